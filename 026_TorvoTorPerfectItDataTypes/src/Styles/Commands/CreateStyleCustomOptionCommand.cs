using System;
using System.Runtime.Serialization;
using System.Text;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles.DataModels;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    /// <summary>
    /// Create custom option model
    /// </summary>
    [Serializable]
    public sealed class CreateStyleCustomOptionCommand
        : _StyleCommandBase, IEquatable<CreateStyleCustomOptionCommand>, IComparable<CreateStyleCustomOptionCommand>, IComparable
    {
        /// <summary>
        /// Style Id
        /// </summary>
        public readonly StyleId StyleId;
        /// <summary>
        /// Check Id
        /// </summary>
        public readonly CheckId CheckId;
        /// <summary>
        /// Custom option to create
        /// </summary>
        public readonly StyleCustomOption CustomOption;
        /// <summary>
        /// Constructor
        /// </summary>
        public CreateStyleCustomOptionCommand(
            StyleId StyleId,
            CheckId CheckId,
            StyleCustomOption CustomOption
        )
        {
            // No argument is checked, so any of the three fields may hold null; ToString prints
            // such a field as "Null", and the equality, ordering and hashing helpers receive the
            // null unchanged.
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.CustomOption = CustomOption;
        }
        /// <summary>
        /// Deserialization constructor
        /// </summary>
        /// <param name="serializationInfo"></param>
        /// <param name="streamingContext"></param>
        CreateStyleCustomOptionCommand(SerializationInfo serializationInfo, StreamingContext streamingContext)
        {
            // Keys come from nameof and must match those written in GetObjectData. Renaming a
            // field changes its key, so data written under the old name would no longer be found.
            StyleId = (StyleId)serializationInfo.GetValue(nameof(StyleId), typeof(StyleId));
            CheckId = (CheckId)serializationInfo.GetValue(nameof(CheckId), typeof(CheckId));
            CustomOption = (StyleCustomOption)serializationInfo.GetValue(nameof(CustomOption), typeof(StyleCustomOption));
        }
        /// <summary>
        /// Tag
        /// </summary>
        public override int Tag => 11;
        /// <summary>
        /// Match
        /// </summary>
        public override RETURN Match<RETURN>(Func<CreateStyleCommand, RETURN> CreateStyleCommand, Func<UpdateStyleCommand, RETURN> UpdateStyleCommand, Func<DeleteStyleCommand, RETURN> DeleteStyleCommand, Func<PublishStyleCommand, RETURN> PublishStyleCommand, Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand, Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand, Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand, Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand, Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand, Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand, Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand, Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand, Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand, Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand, Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand, Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand, Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand, Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand, Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand, Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand, Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand, Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand) =>
            CreateStyleCustomOptionCommand(this);
        /// <summary>
        /// Constructor
        /// </summary>
        public static CreateStyleCustomOptionCommand New(StyleId StyleId, CheckId CheckId, StyleCustomOption CustomOption) => 
            new CreateStyleCustomOptionCommand(StyleId, CheckId, CustomOption);

        /// <summary>
        /// Deconstructor
        /// </summary>
        public void Deconstruct(out StyleId StyleId, out CheckId CheckId, out StyleCustomOption CustomOption)
        {
            // Outputs follow constructor order (StyleId, CheckId, CustomOption), so deconstructing
            // and passing the parts to New gives an equal command.
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            CustomOption = this.CustomOption;
        }

        /// <summary>
        /// Add the values to the serialization info
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Each key here must stay identical to the one the deserialization constructor reads
            // for the same field.
            info.AddValue(nameof(StyleId), StyleId);
            // CheckId is written as the CheckId object itself, matching the type read back.
            info.AddValue(nameof(CheckId), CheckId);
            info.AddValue(nameof(CustomOption), CustomOption);
        }

        /// <summary>
        /// Equality override
        /// </summary>
        /// <param name="x">Item on the left of the equality operator</param>
        /// <param name="y">Item on the right of the equality operator</param>
        /// <returns>True if x and y are equal</returns>
        public static bool operator ==(CreateStyleCustomOptionCommand x, CreateStyleCustomOptionCommand y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        /// <summary>
        /// Non-equality override
        /// </summary>
        /// <param name="x">Item on the left of the equality operator</param>
        /// <param name="y">Item on the right of the equality operator</param>
        /// <returns>True if x and y are not equal</returns>
        public static bool operator !=(CreateStyleCustomOptionCommand x, CreateStyleCustomOptionCommand y) =>
            !(x == y);

        /// <summary>
        /// Greater than override
        /// </summary>
        /// <param name="x">Item on the left of the equality operator</param>
        /// <param name="y">Item on the right of the equality operator</param>
        /// <returns>True if x is greater than y</returns>
        public static bool operator >(CreateStyleCustomOptionCommand x, CreateStyleCustomOptionCommand y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && (x.CompareTo(y) > 0);

        /// <summary>
        /// Less than override
        /// </summary>
        /// <param name="x">Item on the left of the equality operator</param>
        /// <param name="y">Item on the right of the equality operator</param>
        /// <returns>True if x is less than y</returns>
        public static bool operator <(CreateStyleCustomOptionCommand x, CreateStyleCustomOptionCommand y) =>
            !ReferenceEquals(x, y) && ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || (x.CompareTo(y) < 0));

        /// <summary>
        /// Greater than or equal to override
        /// </summary>
        /// <param name="x">Item on the left of the equality operator</param>
        /// <param name="y">Item on the right of the equality operator</param>
        /// <returns>True if x is equal or greater than y</returns>
        public static bool operator >=(CreateStyleCustomOptionCommand x, CreateStyleCustomOptionCommand y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && (x.CompareTo(y) >= 0));

        /// <summary>
        /// Less than or equal to override
        /// </summary>
        /// <param name="x">Item on the left of the equality operator</param>
        /// <param name="y">Item on the right of the equality operator</param>
        /// <returns>True if x is less than or equal to y</returns>
        public static bool operator <=(CreateStyleCustomOptionCommand x, CreateStyleCustomOptionCommand y) =>
            ReferenceEquals(x, y) || ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || (x.CompareTo(y) <= 0));

        /// <summary>
        /// Equality test
        /// </summary>
        /// <param name="other">Right-hand-side of the equality operator</param>
        /// <returns>True if equal</returns>
        public bool Equals(CreateStyleCustomOptionCommand other)
        {
            // A null argument is never equal here, though the == operator counts two null
            // references as equal. StyleId, CheckId and CustomOption are tested in that order, and
            // the first mismatch ends the test.
            if (isnull(other)) return false;
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
            if (!default(EqDefault<StyleCustomOption>).Equals(CustomOption, other.CustomOption)) return false;
            return true;
        }

        /// <summary>
        /// Equality test
        /// </summary>
        /// <param name="obj">Right-hand-side of the equality operator</param>
        /// <returns>True if equal</returns>
        public override bool Equals(object obj) => 
            obj is CreateStyleCustomOptionCommand objCreateStyleCustomOptionCommand && Equals(objCreateStyleCustomOptionCommand);
    
        /// <summary>
        /// Equality test
        /// </summary>
        /// <param name="obj">Right-hand-side of the equality operator</param>
        /// <returns>True if equal</returns>
        public override bool Equals(StyleCommand obj) => 
            obj is CreateStyleCustomOptionCommand objCreateStyleCustomOptionCommand && Equals(objCreateStyleCustomOptionCommand);

        /// <summary>
        /// Order test
        /// </summary>
        /// <remarks>
        /// Used for ordering in collections
        /// </remarks>
        /// <param name="obj">Right-hand-side of the order operator</param>
        /// <returns>0 if equal, -1 if left is less than right, 1 if left is greater than right</returns>
        public override int CompareTo(object obj) =>
            obj is CreateStyleCustomOptionCommand objCreateStyleCustomOptionCommand ? CompareTo(objCreateStyleCustomOptionCommand) : 1;
        
        /// <summary>
        /// Order test
        /// </summary>
        /// <remarks>
        /// Used for ordering in collections
        /// </remarks>
        /// <param name="obj">Right-hand-side of the order operator</param>
        /// <returns>0 if equal, -1 if left is less than right, 1 if left is greater than right</returns>
        public override int CompareTo(StyleCommand obj) => 
            obj is CreateStyleCustomOptionCommand objCreateStyleCustomOptionCommand ? CompareTo(objCreateStyleCustomOptionCommand) : obj != null ? Tag.CompareTo(obj.Tag) : 1;

        /// <summary>
        /// Order test
        /// </summary>
        /// <remarks>
        /// Used for ordering in collections
        /// </remarks>
        /// <param name="other">Right-hand-side of the order operator</param>
        /// <returns>0 if equal, -1 if left is less than right, 1 if left is greater than right</returns>
        public int CompareTo(CreateStyleCustomOptionCommand other) 
        {
            // A non-null command sorts after null, so a null other returns 1. Order is
            // lexicographic: StyleId first, then CheckId only on a StyleId tie, then CustomOption
            // only when both tie. Reordering the steps reorders sorted collections. Against other
            // command types, CompareTo(StyleCommand) orders by Tag, so this type (11) sorts before
            // CreateStyleCustomCheckCommand (17).
            if (isnull(other)) return 1; 
            var x = 0;
            x = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if(x != 0) return x;
            x = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
            if(x != 0) return x;
            x = default(OrdDefault<StyleCustomOption>).Compare(CustomOption, other.CustomOption);
            if(x != 0) return x;
            return 0;
        }

        /// <summary>
        /// Generate hash code
        /// </summary>
        public override int GetHashCode()
        {
            // These are the 32-bit FNV-1a offset basis and prime: each field hash is XORed into
            // the running value, which is then multiplied by the prime. unchecked lets the product
            // wrap instead of throwing in a checked build. Order matters: a first field hash of 0
            // moves the value from 0x811C9DC5 to 0x050C5D1F, and the same three hashes taken in
            // another order give a different result. Hash the same fields that Equals compares so
            // that equal commands hash alike.
            const int hashOffsetBasis = unchecked((int)2166136261);
            const int hashFactor = 16777619;
            var hash = hashOffsetBasis;
            unchecked
            {
                hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * hashFactor;
                hash = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * hashFactor;
                hash = (default(HashableDefault<StyleCustomOption>).GetHashCode(CustomOption) ^ hash) * hashFactor;
            }
            return hash;
        }

        /// <summary>
        /// Return a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            // With all three fields null the output is "CreateStyleCustomOptionCommand(Null, Null,
            // Null)". Field values otherwise appear through their own ToString.
            var sb = new StringBuilder("CreateStyleCustomOptionCommand(");
            sb.Append(isnull(StyleId) ? "Null" : $"{StyleId}");
            sb.Append(", ");
            sb.Append(isnull(CheckId) ? "Null" : $"{CheckId}");
            sb.Append(", ");
            sb.Append(isnull(CustomOption) ? "Null" : $"{CustomOption}");
            sb.Append(')');
            return sb.ToString();
        }
        /// <summary>
        /// Construct from new values
        /// </summary>
        public CreateStyleCustomOptionCommand With(StyleId StyleId = null, CheckId CheckId = null, StyleCustomOption CustomOption = null) => 
            new CreateStyleCustomOptionCommand(StyleId ?? this.StyleId, CheckId ?? this.CheckId, CustomOption ?? this.CustomOption);
            /// <summary>
        /// StyleId lens
        /// </summary>
       public static Lens<CreateStyleCustomOptionCommand, StyleId> styleId =>
            LensCache.StyleIdLens;
        /// <summary>
        /// CheckId lens
        /// </summary>
       public static Lens<CreateStyleCustomOptionCommand, CheckId> checkId =>
            LensCache.CheckIdLens;
        /// <summary>
        /// CustomOption lens
        /// </summary>
       public static Lens<CreateStyleCustomOptionCommand, StyleCustomOption> customOption =>
            LensCache.CustomOptionLens;

        /// <summary>
        /// Lens instances
        /// </summary>
        static class LensCache
        {
            /// <summary>
            /// The setter goes through With, where null means "keep the current value". Setting
            /// StyleId to null through this lens therefore returns a copy that still has the old
            /// StyleId. All three lenses are built once in this nested class and shared by every
            /// read of the lens properties.
            /// </summary>
            public static readonly Lens<CreateStyleCustomOptionCommand, StyleId> StyleIdLens =
                Lens<CreateStyleCustomOptionCommand, StyleId>.New(v => v.StyleId, v => c => c.With(StyleId: v));
            /// <summary>
            /// The same With rule applies: a null value leaves CheckId unchanged.
            /// </summary>
            public static readonly Lens<CreateStyleCustomOptionCommand, CheckId> CheckIdLens =
                Lens<CreateStyleCustomOptionCommand, CheckId>.New(v => v.CheckId, v => c => c.With(CheckId: v));
            /// <summary>
            /// The same With rule applies: a null value leaves CustomOption unchanged.
            /// </summary>
            public static readonly Lens<CreateStyleCustomOptionCommand, StyleCustomOption> CustomOptionLens =
                Lens<CreateStyleCustomOptionCommand, StyleCustomOption>.New(v => v.CustomOption, v => c => c.With(CustomOption: v));
        }
   }
}
