/*
 * Holds a style id, a check id and a fine-tuning value as immutable fields, forming the
 * StyleCommand case with tag 16, and gives that case value semantics. Match hands the instance to
 * the caller's handler for this case. Equality, ordering and hashing all walk the three fields in
 * the same declared order, and ordering against a different case falls back to comparing Tag.
 * Instances never change: With and the lenses in LensStatics build new instances, and a null
 * argument there means keep the current value. GetObjectData and the private constructor write and
 * read the same three named entries for runtime serialization.
 */
namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using static LanguageExt.Prelude;

    /// <summary>
    /// Sealed, so the 'is DeleteStyleFineTuningCommand' checks in Equals and CompareTo can only
    /// match this exact type, never a subclass.
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class DeleteStyleFineTuningCommand : _StyleCommandBase, System.IEquatable<DeleteStyleFineTuningCommand>, System.IComparable<DeleteStyleFineTuningCommand>, System.IComparable
    {
        /// <summary>
        /// Readonly fields set once by the constructor; in this order they are the first, second
        /// and third keys in Equals, CompareTo and GetHashCode.
        /// </summary>
        public readonly StyleId StyleId;
        public readonly CheckId CheckId;
        public readonly StyleFineTuning FineTuning;

        /// <summary>
        /// Stores the arguments as given, with no null check; a null field prints as null in
        /// ToString, and the static New factory only forwards here.
        /// </summary>
        public DeleteStyleFineTuningCommand(StyleId StyleId, CheckId CheckId, StyleFineTuning FineTuning)
        {
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.FineTuning = FineTuning;
        }

        /// <summary>
        /// Deserialization path: it reads entries by the same key strings GetObjectData writes, so
        /// renaming a key on one side only breaks round-tripping. It chains into the public
        /// constructor, so no extra rule applies to deserialized instances.
        /// </summary>
        private DeleteStyleFineTuningCommand(SerializationInfo info, StreamingContext context) : this(
            StyleId: (StyleId)info.GetValue("StyleId", typeof(StyleId)),
            CheckId: (CheckId)info.GetValue("CheckId", typeof(CheckId)),
            FineTuning: (StyleFineTuning)info.GetValue("FineTuning", typeof(StyleFineTuning)))
        {
        }

        /// <summary>
        /// Case number within StyleCommand. It equals this case's 1-based position, 16th of 22,
        /// among Match's handler parameters, and CompareTo(StyleCommand) uses it to order different
        /// cases.
        /// </summary>
        public override int Tag => 16;

        /// <summary>
        /// Invokes only the DeleteStyleFineTuningCommand handler with this instance and ignores the
        /// other 21 handlers, so the result is whatever that one handler returns.
        /// </summary>
        public override RETURN Match<RETURN>(Func<CreateStyleCommand, RETURN> CreateStyleCommand, Func<UpdateStyleCommand, RETURN> UpdateStyleCommand, Func<DeleteStyleCommand, RETURN> DeleteStyleCommand, Func<PublishStyleCommand, RETURN> PublishStyleCommand, Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand, Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand, Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand, Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand, Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand, Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand, Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand, Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand, Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand, Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand, Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand, Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand, Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand, Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand, Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand, Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand, Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand, Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand) =>
            DeleteStyleFineTuningCommand(this);
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>The preferred way to construct an instance</remarks>
        public static DeleteStyleFineTuningCommand New(StyleId StyleId, CheckId CheckId, StyleFineTuning FineTuning) =>
            new DeleteStyleFineTuningCommand(StyleId, CheckId, FineTuning);

        /// <summary>
        /// Deconstruct the object
        /// </summary>
        /// <remarks>Allows for automatic deconstruction with Pattern-Matching</remarks>
        public void Deconstruct(out StyleId StyleId, out CheckId CheckId, out StyleFineTuning FineTuning)
        {
            // Out values follow constructor order, so var (style, check, tuning) = command unpacks
            // the fields positionally.
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            FineTuning = this.FineTuning;
        }

        /// <summary>
        /// Writes the three fields under the key names the private constructor reads back; both
        /// sides must change together.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("StyleId", this.StyleId);
            info.AddValue("CheckId", this.CheckId);
            info.AddValue("FineTuning", this.FineTuning);
        }

        /// <summary>
        /// Equality operator
        /// </summary>
        public static bool operator ==(DeleteStyleFineTuningCommand x, DeleteStyleFineTuningCommand y)
        {
            // Covers both operands being the same instance and both being null, so two nulls are
            // equal without calling Equals.
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            // If x is null and y is not, x?. yields null and the result is false; otherwise the
            // typed Equals decides, and it also returns false for a null y.
            return x?.Equals(y) ?? false;
        }

        /// <summary>
        /// Inequality operator
        /// </summary>
        public static bool operator !=(DeleteStyleFineTuningCommand x, DeleteStyleFineTuningCommand y) =>
            !(x == y);

        /// <summary>
        /// Greater than operator
        /// </summary>
        public static bool operator >(DeleteStyleFineTuningCommand x, DeleteStyleFineTuningCommand y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Less than operator
        /// </summary>
        public static bool operator <(DeleteStyleFineTuningCommand x, DeleteStyleFineTuningCommand y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) || x.CompareTo(y) < 0);

        /// <summary>
        /// Greater than or equal to operator
        /// </summary>
        public static bool operator >=(DeleteStyleFineTuningCommand x, DeleteStyleFineTuningCommand y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !(x.CompareTo(y) < 0));

        /// <summary>
        /// Less than or equal to operator
        /// </summary>
        public static bool operator <=(DeleteStyleFineTuningCommand x, DeleteStyleFineTuningCommand y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) || !(x.CompareTo(y) > 0));

        /// <summary>
        /// Equality implementation
        /// </summary>
        public bool Equals(DeleteStyleFineTuningCommand other)
        {
            // Deal with head being null first
            if (isnull(other)) return false;

            // Test tails in order

            {
                // Fields are tested in declared order, and the first mismatch returns false at
                // once without comparing later fields.
                var cmp = default(EqDefault<StyleId>).Equals(StyleId, other.StyleId);
                if (!cmp) return false;
            }
        

            {
                var cmp = default(EqDefault<CheckId>).Equals(CheckId, other.CheckId);
                if (!cmp) return false;
            }
        

            {
                var cmp = default(EqDefault<StyleFineTuning>).Equals(FineTuning, other.FineTuning);
                if (!cmp) return false;
            }
        

            // Reached only when all three fields passed their EqDefault comparison.
            return true;
        }

        /// <summary>
        /// Equality override
        /// </summary>
        public override bool Equals(object obj) =>
            obj is DeleteStyleFineTuningCommand x && Equals(x);

        /// <summary>
        /// Any other StyleCommand case, or null, is unequal even if its fields look alike; only a
        /// matching runtime type reaches the field-by-field Equals.
        /// </summary>
        public override bool Equals(StyleCommand obj) =>
            obj is DeleteStyleFineTuningCommand x && Equals(x);

        /// <summary>
        /// Compare to object
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is DeleteStyleFineTuningCommand x
                ? CompareTo(x)
                : 1;

        /// <summary>
        /// Orders across the whole union. The same case compares field by field and null gives +1.
        /// Any other case is ordered by Tag: against a DeleteStyleGlobalSettingCommand this gives
        /// 16.CompareTo(22) = -1, so this case sorts first. The &lt;, &gt;, &lt;= and &gt;=
        /// operators use the typed CompareTo for a non-null left side and treat a null left side as
        /// less than any non-null value.
        /// </summary>
        public override int CompareTo(StyleCommand obj) =>
            obj is DeleteStyleFineTuningCommand x
                ? CompareTo(x)
                : obj is null
                    ? +1
                    : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Compare to this type
        /// </summary>
        public int CompareTo(DeleteStyleFineTuningCommand other)
        {
            // A null other ranks below any instance, which matches the operators, where x > null
            // is true for any non-null x.
            if (isnull(other)) return +1;

            var cmp = 0;
            
            // Lexicographic order: StyleId decides first, CheckId only breaks StyleId ties, and
            // FineTuning only breaks ties on both. For example, if the StyleId comparison gives
            // -1, the result is -1 whatever the other fields hold.
            cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (cmp != 0) return cmp;
        
            cmp = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
            if (cmp != 0) return cmp;
        
            cmp = default(OrdDefault<StyleFineTuning>).Compare(FineTuning, other.FineTuning);
            if (cmp != 0) return cmp;
        
            // All three fields compared as 0, so neither instance sorts before the other.
            return 0;
        }

        /// <summary>
        /// Get hash code
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiplications wrap around on overflow instead of
            // throwing when the build enables overflow checking.
            unchecked
            {
                var x = -2128831035;            

                // Each step XORs one field's hash into the running value and then multiplies by
                // 0x1000193, so the result depends on field order as well as on the values.
                // Instances that Equals calls equal must keep hashing alike for dictionary lookups
                // to find them.
                x = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ x) * 0x1000193;
            

                x = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ x) * 0x1000193;
            

                x = (default(HashableDefault<StyleFineTuning>).GetHashCode(FineTuning) ^ x) * 0x1000193;
            
                return (int) x;
            }
        }
  
        /// <summary>
        /// To string override
        /// </summary>
        public override string ToString()
        {
            // Produces text like DeleteStyleFineTuningCommand(a, b, null), using each field's own
            // ToString and the word null for a null field.
            var sb = new StringBuilder("DeleteStyleFineTuningCommand(");

            sb.Append(isnull(StyleId) ? "null" : $"{StyleId}");                
            sb.Append(", ");                

            sb.Append(isnull(CheckId) ? "null" : $"{CheckId}");                
            sb.Append(", ");                

            sb.Append(isnull(FineTuning) ? "null" : $"{FineTuning}");                
            sb.Append(')');

            return sb.ToString();
        }

        /// <summary>
        /// With... function allows for partial modification of the
        /// immutable structure.  This function makes a clone of the object
        /// copies across any property values that are given and returns
        /// the newly mutated object.
        /// </summary>
        public DeleteStyleFineTuningCommand With(
            StyleId StyleId = null, 
            CheckId CheckId = null, 
            StyleFineTuning FineTuning = null) =>
            new DeleteStyleFineTuningCommand(
                StyleId ?? this.StyleId,
                CheckId ?? this.CheckId,
                FineTuning ?? this.FineTuning
            );
                

        /// <summary>
        /// State the StyleId lens
        /// </summary>
        public static Lens<DeleteStyleFineTuningCommand, StyleId> styleId =>
            LensStatics.styleId;

        /// <summary>
        /// State the CheckId lens
        /// </summary>
        public static Lens<DeleteStyleFineTuningCommand, CheckId> checkId =>
            LensStatics.checkId;

        /// <summary>
        /// State the FineTuning lens
        /// </summary>
        public static Lens<DeleteStyleFineTuningCommand, StyleFineTuning> fineTuning =>
            LensStatics.fineTuning;

        /// <summary>
        /// Each lens is built once as a static readonly field, so the public lens properties return
        /// the same object on every call.
        /// </summary>
        private static class LensStatics
        {
            /// <summary>
            /// The getter reads StyleId. The setter returns a new command through With, so the
            /// source stays unchanged, and a null new value leaves StyleId as it was because With
            /// treats null as keep.
            /// </summary>
            public static readonly Lens<DeleteStyleFineTuningCommand, StyleId> styleId =
                Lens<DeleteStyleFineTuningCommand, StyleId>.New(
                    a => a.StyleId,
                    b =>  (DeleteStyleFineTuningCommand a) => a.With(StyleId: b)
                );

            public static readonly Lens<DeleteStyleFineTuningCommand, CheckId> checkId =
                Lens<DeleteStyleFineTuningCommand, CheckId>.New(
                    a => a.CheckId,
                    b =>  (DeleteStyleFineTuningCommand a) => a.With(CheckId: b)
                );

            public static readonly Lens<DeleteStyleFineTuningCommand, StyleFineTuning> fineTuning =
                Lens<DeleteStyleFineTuningCommand, StyleFineTuning>.New(
                    a => a.FineTuning,
                    b =>  (DeleteStyleFineTuningCommand a) => a.With(FineTuning: b)
                );
        }
    }
}
