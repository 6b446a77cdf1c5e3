/*
 * Holds a style id and a global-setting value as immutable fields, forming the StyleCommand case
 * with tag 22, and gives that case value semantics. Match passes the instance to the caller's
 * handler for this case. Equality, ordering and hashing walk StyleId and then GlobalSetting, and
 * ordering against a different case compares Tag instead. Changes go through With or the lenses in
 * LensStatics, which build new instances and treat a null argument as keep the current value.
 * GetObjectData and the private constructor agree on two named entries for runtime serialization.
 */
namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using static LanguageExt.Prelude;

    /// <summary>
    /// Sealed, so the 'is DeleteStyleGlobalSettingCommand' checks in Equals and CompareTo only ever
    /// match this exact type.
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class DeleteStyleGlobalSettingCommand : _StyleCommandBase, System.IEquatable<DeleteStyleGlobalSettingCommand>, System.IComparable<DeleteStyleGlobalSettingCommand>, System.IComparable
    {
        /// <summary>
        /// Readonly fields set once in the constructor; StyleId is the first key and GlobalSetting
        /// the second in Equals, CompareTo and GetHashCode.
        /// </summary>
        public readonly StyleId StyleId;
        public readonly StyleGlobalSetting GlobalSetting;

        /// <summary>
        /// Stores both arguments as given, with no null check; ToString prints null for a null
        /// field, and the static New factory forwards here.
        /// </summary>
        public DeleteStyleGlobalSettingCommand(StyleId StyleId, StyleGlobalSetting GlobalSetting)
        {
            this.StyleId = StyleId;
            this.GlobalSetting = GlobalSetting;
        }

        /// <summary>
        /// Deserialization path: it reads the same key strings GetObjectData writes and chains into
        /// the public constructor, so both key lists must stay identical for round-tripping.
        /// </summary>
        private DeleteStyleGlobalSettingCommand(SerializationInfo info, StreamingContext context) : this(
            StyleId: (StyleId)info.GetValue("StyleId", typeof(StyleId)),
            GlobalSetting: (StyleGlobalSetting)info.GetValue("GlobalSetting", typeof(StyleGlobalSetting)))
        {
        }

        /// <summary>
        /// Case number within StyleCommand. At 22 it is the last of Match's 22 handler positions,
        /// so in cross-case ordering this case sorts after every lower tag; against a
        /// DeleteStyleFineTuningCommand, 22.CompareTo(16) = 1.
        /// </summary>
        public override int Tag => 22;

        /// <summary>
        /// Invokes only the final DeleteStyleGlobalSettingCommand handler with this instance; the
        /// other 21 handlers are never called.
        /// </summary>
        public override RETURN Match<RETURN>(Func<CreateStyleCommand, RETURN> CreateStyleCommand, Func<UpdateStyleCommand, RETURN> UpdateStyleCommand, Func<DeleteStyleCommand, RETURN> DeleteStyleCommand, Func<PublishStyleCommand, RETURN> PublishStyleCommand, Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand, Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand, Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand, Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand, Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand, Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand, Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand, Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand, Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand, Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand, Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand, Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand, Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand, Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand, Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand, Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand, Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand, Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand) =>
            DeleteStyleGlobalSettingCommand(this);
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>The preferred way to construct an instance</remarks>
        public static DeleteStyleGlobalSettingCommand New(StyleId StyleId, StyleGlobalSetting GlobalSetting) =>
            new DeleteStyleGlobalSettingCommand(StyleId, GlobalSetting);

        /// <summary>
        /// Deconstruct the object
        /// </summary>
        /// <remarks>Allows for automatic deconstruction with Pattern-Matching</remarks>
        public void Deconstruct(out StyleId StyleId, out StyleGlobalSetting GlobalSetting)
        {
            // Out values follow constructor order, so var (style, setting) = command unpacks
            // positionally.
            StyleId = this.StyleId;
            GlobalSetting = this.GlobalSetting;
        }

        /// <summary>
        /// Writes both fields under the key names the private constructor reads back.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("StyleId", this.StyleId);
            info.AddValue("GlobalSetting", this.GlobalSetting);
        }

        /// <summary>
        /// Equality operator
        /// </summary>
        public static bool operator ==(DeleteStyleGlobalSettingCommand x, DeleteStyleGlobalSettingCommand y)
        {
            // The same instance or two nulls are equal without reaching Equals.
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            // A null x with a non-null y yields null through x?. and so false; otherwise the typed
            // Equals decides, and it returns false for a null y.
            return x?.Equals(y) ?? false;
        }

        /// <summary>
        /// Inequality operator
        /// </summary>
        public static bool operator !=(DeleteStyleGlobalSettingCommand x, DeleteStyleGlobalSettingCommand y) =>
            !(x == y);

        /// <summary>
        /// Greater than operator
        /// </summary>
        public static bool operator >(DeleteStyleGlobalSettingCommand x, DeleteStyleGlobalSettingCommand y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Less than operator
        /// </summary>
        public static bool operator <(DeleteStyleGlobalSettingCommand x, DeleteStyleGlobalSettingCommand y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) || x.CompareTo(y) < 0);

        /// <summary>
        /// Greater than or equal to operator
        /// </summary>
        public static bool operator >=(DeleteStyleGlobalSettingCommand x, DeleteStyleGlobalSettingCommand y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !(x.CompareTo(y) < 0));

        /// <summary>
        /// Less than or equal to operator
        /// </summary>
        public static bool operator <=(DeleteStyleGlobalSettingCommand x, DeleteStyleGlobalSettingCommand y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) || !(x.CompareTo(y) > 0));

        /// <summary>
        /// Equality implementation
        /// </summary>
        public bool Equals(DeleteStyleGlobalSettingCommand other)
        {
            // Deal with head being null first
            if (isnull(other)) return false;

            // Test tails in order

            {
                // StyleId is checked first, and a mismatch returns false before GlobalSetting is
                // compared.
                var cmp = default(EqDefault<StyleId>).Equals(StyleId, other.StyleId);
                if (!cmp) return false;
            }
        

            {
                var cmp = default(EqDefault<StyleGlobalSetting>).Equals(GlobalSetting, other.GlobalSetting);
                if (!cmp) return false;
            }
        

            // Reached only when both fields passed their EqDefault comparison.
            return true;
        }

        /// <summary>
        /// Equality override
        /// </summary>
        public override bool Equals(object obj) =>
            obj is DeleteStyleGlobalSettingCommand x && Equals(x);

        /// <summary>
        /// Only an instance of this exact case can be equal; other StyleCommand cases and null
        /// always give false.
        /// </summary>
        public override bool Equals(StyleCommand obj) =>
            obj is DeleteStyleGlobalSettingCommand x && Equals(x);

        /// <summary>
        /// Compare to object
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is DeleteStyleGlobalSettingCommand x
                ? CompareTo(x)
                : 1;

        /// <summary>
        /// The same case compares field by field, null gives +1, and other cases are ordered by
        /// Tag. The comparison operators use the typed CompareTo for a non-null left side and rank
        /// a null left side below any non-null value.
        /// </summary>
        public override int CompareTo(StyleCommand obj) =>
            obj is DeleteStyleGlobalSettingCommand x
                ? CompareTo(x)
                : obj is null
                    ? +1
                    : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Compare to this type
        /// </summary>
        public int CompareTo(DeleteStyleGlobalSettingCommand other)
        {
            // Null ranks below any instance, so x > null is true for every non-null x.
            if (isnull(other)) return +1;

            var cmp = 0;
            
            // StyleId decides the order first; GlobalSetting matters only when StyleIds tie. For
            // example, StyleId comparing +1 gives +1 regardless of GlobalSetting.
            cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (cmp != 0) return cmp;
        
            cmp = default(OrdDefault<StyleGlobalSetting>).Compare(GlobalSetting, other.GlobalSetting);
            if (cmp != 0) return cmp;
        
            // Both fields compared as 0.
            return 0;
        }

        /// <summary>
        /// Get hash code
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked keeps the multiplications wrapping silently even in builds that enable
            // overflow checking.
            unchecked
            {
                var x = -2128831035;            

                // Each field's hash is XORed into the running value and then multiplied by
                // 0x1000193, so swapping the two field values generally changes the result.
                x = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ x) * 0x1000193;
            

                x = (default(HashableDefault<StyleGlobalSetting>).GetHashCode(GlobalSetting) ^ x) * 0x1000193;
            
                return (int) x;
            }
        }
  
        /// <summary>
        /// To string override
        /// </summary>
        public override string ToString()
        {
            // Produces text like DeleteStyleGlobalSettingCommand(a, b), writing null for a null
            // field.
            var sb = new StringBuilder("DeleteStyleGlobalSettingCommand(");

            sb.Append(isnull(StyleId) ? "null" : $"{StyleId}");                
            sb.Append(", ");                

            sb.Append(isnull(GlobalSetting) ? "null" : $"{GlobalSetting}");                
            sb.Append(')');

            return sb.ToString();
        }

        /// <summary>
        /// With... function allows for partial modification of the
        /// immutable structure.  This function makes a clone of the object
        /// copies across any property values that are given and returns
        /// the newly mutated object.
        /// </summary>
        public DeleteStyleGlobalSettingCommand With(
            StyleId StyleId = null, 
            StyleGlobalSetting GlobalSetting = null) =>
            new DeleteStyleGlobalSettingCommand(
                StyleId ?? this.StyleId,
                GlobalSetting ?? this.GlobalSetting
            );
                

        /// <summary>
        /// State the StyleId lens
        /// </summary>
        public static Lens<DeleteStyleGlobalSettingCommand, StyleId> styleId =>
            LensStatics.styleId;

        /// <summary>
        /// State the GlobalSetting lens
        /// </summary>
        public static Lens<DeleteStyleGlobalSettingCommand, StyleGlobalSetting> globalSetting =>
            LensStatics.globalSetting;

        /// <summary>
        /// Lenses are built once as static readonly fields, so each public lens property returns
        /// the same object on every call.
        /// </summary>
        private static class LensStatics
        {
            /// <summary>
            /// The setter goes through With and returns a new command, leaving the source
            /// unchanged; a null value keeps the existing StyleId.
            /// </summary>
            public static readonly Lens<DeleteStyleGlobalSettingCommand, StyleId> styleId =
                Lens<DeleteStyleGlobalSettingCommand, StyleId>.New(
                    a => a.StyleId,
                    b =>  (DeleteStyleGlobalSettingCommand a) => a.With(StyleId: b)
                );

            /// <summary>
            /// Reads or replaces GlobalSetting the same way; setting null through this lens leaves
            /// GlobalSetting as it was, because With treats null as keep.
            /// </summary>
            public static readonly Lens<DeleteStyleGlobalSettingCommand, StyleGlobalSetting> globalSetting =
                Lens<DeleteStyleGlobalSettingCommand, StyleGlobalSetting>.New(
                    a => a.GlobalSetting,
                    b =>  (DeleteStyleGlobalSettingCommand a) => a.With(GlobalSetting: b)
                );
        }
    }
}
