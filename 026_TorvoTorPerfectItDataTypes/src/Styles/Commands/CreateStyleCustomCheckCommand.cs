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
    /// Create a new style check
    /// </summary>
    [Serializable]
    public sealed class CreateStyleCustomCheckCommand
        : _StyleCommandBase, IEquatable<CreateStyleCustomCheckCommand>, IComparable<CreateStyleCustomCheckCommand>, IComparable
    {
        /// <summary>
        /// Style Id
        /// </summary>
        public readonly StyleId StyleId;
        /// <summary>
        /// Custom check to create
        /// </summary>
        public readonly StyleCustomCheck CustomCheck;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="StyleId">Id of the style to create the check within</param>
        /// <param name="CustomCheck">Custom check to create</param>
        public CreateStyleCustomCheckCommand(
            StyleId StyleId,
            StyleCustomCheck CustomCheck
        )
        {
            // No argument is checked, so either field may hold null; ToString prints a null field
            // as "Null", and the equality, ordering and hashing helpers are handed the null as is.
            this.StyleId = StyleId;
            this.CustomCheck = CustomCheck;
        }
        /// <summary>
        /// Deserialization constructor
        /// </summary>
        /// <param name="serializationInfo"></param>
        /// <param name="streamingContext"></param>
        CreateStyleCustomCheckCommand(SerializationInfo serializationInfo, StreamingContext streamingContext)
        {
            // Keys come from nameof and must match those written in GetObjectData. Renaming a
            // field changes its key, so data written under the old name would no longer be found.
            StyleId = (StyleId)serializationInfo.GetValue(nameof(StyleId), typeof(StyleId));
            CustomCheck = (StyleCustomCheck)serializationInfo.GetValue(nameof(CustomCheck), typeof(StyleCustomCheck));
        }
        /// <summary>
        /// Tag
        /// </summary>
        public override int Tag => 17;
        /// <summary>
        /// Match
        /// </summary>
        public override RETURN Match<RETURN>(Func<CreateStyleCommand, RETURN> CreateStyleCommand, Func<UpdateStyleCommand, RETURN> UpdateStyleCommand, Func<DeleteStyleCommand, RETURN> DeleteStyleCommand, Func<PublishStyleCommand, RETURN> PublishStyleCommand, Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand, Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand, Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand, Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand, Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand, Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand, Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand, Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand, Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand, Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand, Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand, Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand, Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand, Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand, Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand, Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand, Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand, Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand) =>
            CreateStyleCustomCheckCommand(this);
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="StyleId">Id of the style to create the check within</param>
        /// <param name="CustomCheck">Custom check to create</param>
        public static CreateStyleCustomCheckCommand New(StyleId StyleId, StyleCustomCheck CustomCheck) => 
            new CreateStyleCustomCheckCommand(StyleId, CustomCheck);

        /// <summary>
        /// Deconstructor
        /// </summary>
        public void Deconstruct(out StyleId StyleId, out StyleCustomCheck CustomCheck)
        {
            // Outputs follow constructor order, so deconstructing a command and passing the parts
            // to New gives an equal command.
            StyleId = this.StyleId;
            CustomCheck = this.CustomCheck;
        }

        /// <summary>
        /// Add the values to the serialization info
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These keys must stay identical to the ones the deserialization constructor reads.
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CustomCheck), CustomCheck);
        }

        /// <summary>
        /// Equality override
        /// </summary>
        /// <param name="x">Item on the left of the equality operator</param>
        /// <param name="y">Item on the right of the equality operator</param>
        /// <returns>True if x and y are equal</returns>
        public static bool operator ==(CreateStyleCustomCheckCommand x, CreateStyleCustomCheckCommand y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        /// <summary>
        /// Non-equality override
        /// </summary>
        /// <param name="x">Item on the left of the equality operator</param>
        /// <param name="y">Item on the right of the equality operator</param>
        /// <returns>True if x and y are not equal</returns>
        public static bool operator !=(CreateStyleCustomCheckCommand x, CreateStyleCustomCheckCommand y) =>
            !(x == y);

        /// <summary>
        /// Greater than override
        /// </summary>
        /// <param name="x">Item on the left of the equality operator</param>
        /// <param name="y">Item on the right of the equality operator</param>
        /// <returns>True if x is greater than y</returns>
        public static bool operator >(CreateStyleCustomCheckCommand x, CreateStyleCustomCheckCommand y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && (x.CompareTo(y) > 0);

        /// <summary>
        /// Less than override
        /// </summary>
        /// <param name="x">Item on the left of the equality operator</param>
        /// <param name="y">Item on the right of the equality operator</param>
        /// <returns>True if x is less than y</returns>
        public static bool operator <(CreateStyleCustomCheckCommand x, CreateStyleCustomCheckCommand y) =>
            !ReferenceEquals(x, y) && ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || (x.CompareTo(y) < 0));

        /// <summary>
        /// Greater than or equal to override
        /// </summary>
        /// <param name="x">Item on the left of the equality operator</param>
        /// <param name="y">Item on the right of the equality operator</param>
        /// <returns>True if x is equal or greater than y</returns>
        public static bool operator >=(CreateStyleCustomCheckCommand x, CreateStyleCustomCheckCommand y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && (x.CompareTo(y) >= 0));

        /// <summary>
        /// Less than or equal to override
        /// </summary>
        /// <param name="x">Item on the left of the equality operator</param>
        /// <param name="y">Item on the right of the equality operator</param>
        /// <returns>True if x is less than or equal to y</returns>
        public static bool operator <=(CreateStyleCustomCheckCommand x, CreateStyleCustomCheckCommand y) =>
            ReferenceEquals(x, y) || ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || (x.CompareTo(y) <= 0));

        /// <summary>
        /// Equality test
        /// </summary>
        /// <param name="other">Right-hand-side of the equality operator</param>
        /// <returns>True if equal</returns>
        public bool Equals(CreateStyleCustomCheckCommand other)
        {
            // A null argument is never equal here, though the == operator counts two null
            // references as equal. Fields are tested in declaration order and the first mismatch
            // ends the test.
            if (isnull(other)) return false;
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if (!default(EqDefault<StyleCustomCheck>).Equals(CustomCheck, other.CustomCheck)) return false;
            return true;
        }

        /// <summary>
        /// Equality test
        /// </summary>
        /// <param name="obj">Right-hand-side of the equality operator</param>
        /// <returns>True if equal</returns>
        public override bool Equals(object obj) => 
            obj is CreateStyleCustomCheckCommand objCreateStyleCustomCheckCommand && Equals(objCreateStyleCustomCheckCommand);
    
        /// <summary>
        /// Equality test
        /// </summary>
        /// <param name="obj">Right-hand-side of the equality operator</param>
        /// <returns>True if equal</returns>
        public override bool Equals(StyleCommand obj) => 
            obj is CreateStyleCustomCheckCommand objCreateStyleCustomCheckCommand && Equals(objCreateStyleCustomCheckCommand);

        /// <summary>
        /// Order test
        /// </summary>
        /// <remarks>
        /// Used for ordering in collections
        /// </remarks>
        /// <param name="obj">Right-hand-side of the order operator</param>
        /// <returns>0 if equal, -1 if left is less than right, 1 if left is greater than right</returns>
        public override int CompareTo(object obj) =>
            obj is CreateStyleCustomCheckCommand objCreateStyleCustomCheckCommand ? CompareTo(objCreateStyleCustomCheckCommand) : 1;
        
        /// <summary>
        /// Order test
        /// </summary>
        /// <remarks>
        /// Used for ordering in collections
        /// </remarks>
        /// <param name="obj">Right-hand-side of the order operator</param>
        /// <returns>0 if equal, -1 if left is less than right, 1 if left is greater than right</returns>
        public override int CompareTo(StyleCommand obj) => 
            obj is CreateStyleCustomCheckCommand objCreateStyleCustomCheckCommand ? CompareTo(objCreateStyleCustomCheckCommand) : obj != null ? Tag.CompareTo(obj.Tag) : 1;

        /// <summary>
        /// Order test
        /// </summary>
        /// <remarks>
        /// Used for ordering in collections
        /// </remarks>
        /// <param name="other">Right-hand-side of the order operator</param>
        /// <returns>0 if equal, -1 if left is less than right, 1 if left is greater than right</returns>
        public int CompareTo(CreateStyleCustomCheckCommand other) 
        {
            // A non-null command sorts after null, so a null other returns 1. StyleId decides the
            // order, and CustomCheck is consulted only when the StyleIds tie; swapping the two
            // steps reorders every sorted collection. Against other command types,
            // CompareTo(StyleCommand) orders by Tag, so this type (17) sorts after
            // CreateStyleCustomOptionCommand (11).
            if (isnull(other)) return 1; 
            var x = 0;
            x = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if(x != 0) return x;
            x = default(OrdDefault<StyleCustomCheck>).Compare(CustomCheck, other.CustomCheck);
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
            // moves the value from 0x811C9DC5 to 0x050C5D1F, and swapping the fields gives other
            // results. Hash the same fields that Equals compares so that equal commands hash
            // alike.
            const int hashOffsetBasis = unchecked((int)2166136261);
            const int hashFactor = 16777619;
            var hash = hashOffsetBasis;
            unchecked
            {
                hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * hashFactor;
                hash = (default(HashableDefault<StyleCustomCheck>).GetHashCode(CustomCheck) ^ hash) * hashFactor;
            }
            return hash;
        }

        /// <summary>
        /// Return a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            // With both fields null the output is "CreateStyleCustomCheckCommand(Null, Null)".
            var sb = new StringBuilder("CreateStyleCustomCheckCommand(");
            sb.Append(isnull(StyleId) ? "Null" : $"{StyleId}");
            sb.Append(", ");
            sb.Append(isnull(CustomCheck) ? "Null" : $"{CustomCheck}");
            sb.Append(')');
            return sb.ToString();
        }
        /// <summary>
        /// Construct from new values
        /// </summary>
        public CreateStyleCustomCheckCommand With(StyleId StyleId = null, StyleCustomCheck CustomCheck = null) => 
            new CreateStyleCustomCheckCommand(StyleId ?? this.StyleId, CustomCheck ?? this.CustomCheck);
            /// <summary>
        /// StyleId lens
        /// </summary>
       public static Lens<CreateStyleCustomCheckCommand, StyleId> styleId =>
            LensCache.StyleIdLens;
        /// <summary>
        /// CustomCheck lens
        /// </summary>
       public static Lens<CreateStyleCustomCheckCommand, StyleCustomCheck> customCheck =>
            LensCache.CustomCheckLens;

        /// <summary>
        /// Lens instances
        /// </summary>
        static class LensCache
        {
            /// <summary>
            /// The setter goes through With, where null means "keep the current value". Setting
            /// StyleId to null through this lens therefore returns a copy that still has the old
            /// StyleId. Both lenses are built once in this nested class and shared by every read of
            /// the lens properties.
            /// </summary>
            public static readonly Lens<CreateStyleCustomCheckCommand, StyleId> StyleIdLens =
                Lens<CreateStyleCustomCheckCommand, StyleId>.New(v => v.StyleId, v => c => c.With(StyleId: v));
            /// <summary>
            /// The same With rule applies: a null value leaves CustomCheck unchanged.
            /// </summary>
            public static readonly Lens<CreateStyleCustomCheckCommand, StyleCustomCheck> CustomCheckLens =
                Lens<CreateStyleCustomCheckCommand, StyleCustomCheck>.New(v => v.CustomCheck, v => c => c.With(CustomCheck: v));
        }
    }
}
