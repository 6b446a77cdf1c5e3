/*
 * Defines two immutable cases of a style-command union: one replaces a custom check on a style,
 * and one replaces a custom option belonging to a check within a style. Each case holds readonly
 * fields and dispatches itself through Match to the single handler for its case. Each also
 * provides value equality, ordering, hashing, a string form and serialization, all built field by
 * field in declaration order. Ordering within one case goes by fields, and across cases it goes by
 * Tag. With copies an instance with chosen fields replaced, and the static lenses, built on With,
 * let callers read or replace one field without mutation.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

using OPTION_LENS = LanguageExt.Lens<
   TorvoTor.PerfectIt.DataTypes.Styles.Commands.UpdateStyleCustomOptionCommand,
   TorvoTor.PerfectIt.DataTypes.Styles.Commands.StyleCustomOption>;

using STYLEID_LENS = LanguageExt.Lens<
   TorvoTor.PerfectIt.DataTypes.Styles.Commands.UpdateStyleCustomOptionCommand,
   TorvoTor.PerfectIt.DataTypes.Styles.Commands.StyleId>;

using CHECK_STYLEID_LENS = LanguageExt.Lens<
   TorvoTor.PerfectIt.DataTypes.Styles.Commands.UpdateStyleCustomCheckCommand,
   TorvoTor.PerfectIt.DataTypes.Styles.Commands.StyleId>;

using CHECKID_LENS = LanguageExt.Lens<
   TorvoTor.PerfectIt.DataTypes.Styles.Commands.UpdateStyleCustomOptionCommand,
   TorvoTor.PerfectIt.DataTypes.Checks.CheckId>;
using CUSTOMCHECK_LENS = LanguageExt.Lens<
   TorvoTor.PerfectIt.DataTypes.Styles.Commands.UpdateStyleCustomCheckCommand,
   TorvoTor.PerfectIt.DataTypes.Styles.Commands.StyleCustomCheck>;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands {
    #region Style Custom Checks

    /// <summary>
    /// Immutable case that replaces one custom check on a style. Both fields are set only in
    /// constructors, so any change goes through With or the lenses, which build a new instance.
    /// </summary>
    [Serializable]
    public sealed class UpdateStyleCustomCheckCommand : _StyleCommandBase,
        IEquatable<UpdateStyleCustomCheckCommand>,
        IComparable<UpdateStyleCustomCheckCommand>,
        IComparable {
        /// <summary>
        /// Identifies this case among style commands; CompareTo(StyleCommand) falls back on it when
        /// the other command is a different case.
        /// </summary>
        public override Int32 Tag => (Int32)StyleCommandTags.UpdateStyleCustomCheckCommandTag;

        /// <summary>
        /// Takes one handler per style-command case and calls only the
        /// UpdateStyleCustomCheckCommand handler with this instance, so callers get exhaustive
        /// dispatch without type tests.
        /// </summary>
        public override RETURN Match<RETURN>(
            Func<CreateStyleCommand, RETURN> CreateStyleCommand,
            Func<UpdateStyleCommand, RETURN> UpdateStyleCommand,
            Func<DeleteStyleCommand, RETURN> DeleteStyleCommand,
            Func<PublishStyleCommand, RETURN> PublishStyleCommand,
            Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand,
            Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand,
            Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand,
            Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand,
            Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand,
            Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand,
            Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand,
            Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand,
            Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand,
            Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand,
            Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand,
            Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand,
            Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand,
            Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand,
            Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand,
            Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand,
            Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand,
            Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand)
            => UpdateStyleCustomCheckCommand(this);

        /// <summary>
        /// Factory that matches the public constructor and can be passed where a function value is
        /// wanted.
        /// </summary>
        public static UpdateStyleCustomCheckCommand New(
            StyleId StyleId,
            StyleCustomCheck CustomCheck
        ) => new UpdateStyleCustomCheckCommand(StyleId, CustomCheck);

        /// <summary>
        /// Lets callers write var (styleId, check) = command; the outputs come in the same order as
        /// the constructor parameters.
        /// </summary>
        public void Deconstruct(
            out StyleId StyleId,
            out StyleCustomCheck CustomCheck
        ) {
            StyleId = this.StyleId;
            CustomCheck = this.CustomCheck;
        }

        /// <summary>
        /// Neither the constructor nor the factory checks for null, so either field can hold null,
        /// and ToString prints such a field as null.
        /// </summary>
        public readonly StyleId StyleId;
        public readonly StyleCustomCheck CustomCheck;

        public UpdateStyleCustomCheckCommand(
            StyleId StyleId,
            StyleCustomCheck CustomCheck
        ) {
            this.StyleId = StyleId;
            this.CustomCheck = CustomCheck;
        }

        /// <summary>
        /// Rebuilds the instance from the two entries that GetObjectData writes. The keys come from
        /// nameof, so renaming a field changes its key, and data stored under the old name would no
        /// longer be found.
        /// </summary>
        private UpdateStyleCustomCheckCommand(
            SerializationInfo info,
            StreamingContext context
        ) {
            this.StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
            CustomCheck = (StyleCustomCheck)info.GetValue(nameof(CustomCheck), typeof(StyleCustomCheck));
        }

        /// <summary>
        /// Writes each field under its own name; it must stay in step with the private constructor
        /// above, which reads the same keys as the same types.
        /// </summary>
        public void GetObjectData(
            SerializationInfo info,
            StreamingContext context
        ) {
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CustomCheck), CustomCheck);
        }

        #region Operators

        /// <summary>
        /// True when both sides are the same reference, including both null; otherwise x must be
        /// non-null and Equals compares the fields, so null == instance is false without
        /// dereferencing null.
        /// </summary>
        public static Boolean
            operator ==(UpdateStyleCustomCheckCommand x, UpdateStyleCustomCheckCommand y)
            => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);

        public static Boolean
            operator !=(UpdateStyleCustomCheckCommand x, UpdateStyleCustomCheckCommand y)
            => !(x == y);

        /// <summary>
        /// True only when x is non-null and compares above y; a non-null x counts as greater than a
        /// null y because CompareTo returns 1 for null.
        /// </summary>
        public static Boolean operator >(UpdateStyleCustomCheckCommand x, UpdateStyleCustomCheckCommand y)
            => !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts first: a null x is less than any non-null y, while two nulls or the same
        /// reference are never less; for a non-null x, the field ordering decides.
        /// </summary>
        public static Boolean
            operator <(UpdateStyleCustomCheckCommand x, UpdateStyleCustomCheckCommand y)
            => !ReferenceEquals(x, y)
               && (ReferenceEquals(x, null) && !ReferenceEquals(y, null)
                   || x.CompareTo(y) < 0);

        /// <summary>
        /// The same reference, or both null, counts as &gt;=; a null x against a non-null y is
        /// false, which is consistent with null sorting first.
        /// </summary>
        public static Boolean
            operator >=(UpdateStyleCustomCheckCommand x, UpdateStyleCustomCheckCommand y) => ReferenceEquals(x, y)
            || !ReferenceEquals(x, null)
            && x.CompareTo(y) >= 0;

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this reads: same reference, or a null x with a
        /// non-null y, or x.CompareTo(y) &lt;= 0, and the last arm is reached only when x is
        /// non-null.
        /// </summary>
        public static Boolean
            operator <=(UpdateStyleCustomCheckCommand x, UpdateStyleCustomCheckCommand y)
            => ReferenceEquals(x, y)
               || ReferenceEquals(x, null)
               && !ReferenceEquals(y, null)
               || x.CompareTo(y) <= 0;

        /// <summary>
        /// Compares fields in declaration order and stops at the first difference; a null other is
        /// never equal.
        /// </summary>
        public Boolean Equals(UpdateStyleCustomCheckCommand other) {
            if (isnull(other)) {
                return false;
            }

            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) {
                return false;
            }

            if (!default(EqDefault<StyleCustomCheck>).Equals(CustomCheck, other.CustomCheck)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The Object and StyleCommand overloads both route to the typed Equals, so a command of
        /// any other case is never equal to this one.
        /// </summary>
        public override Boolean Equals(Object obj)
            => obj is UpdateStyleCustomCheckCommand lc && Equals(lc);

        public override Boolean Equals(StyleCommand obj)
            => obj is UpdateStyleCustomCheckCommand lc && Equals(lc);

        /// <summary>
        /// Anything that is not this case, including null, returns 1 and so orders below this
        /// instance.
        /// </summary>
        public override Int32 CompareTo(Object obj)
            => obj is UpdateStyleCustomCheckCommand lc ? CompareTo(lc) : 1;

        /// <summary>
        /// Within the command family, different cases order by Tag; for example, if this Tag is
        /// lower than the other command's Tag, the result is negative, and a null command gives 1.
        /// </summary>
        public override Int32 CompareTo(StyleCommand obj)
            => obj is UpdateStyleCustomCheckCommand lc
               ? CompareTo(lc)
               : !(obj is null) ? Tag.CompareTo(obj.Tag) : 1;

        /// <summary>
        /// Lexicographic order: StyleId decides first, and CustomCheck only breaks ties, so two
        /// commands with equal StyleIds are ordered by their checks' default ordering.
        /// </summary>
        public Int32 CompareTo(UpdateStyleCustomCheckCommand other) {
            if (isnull(other)) {
                return 1;
            }

            var rez = 0;

            rez = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);

            if (rez != 0) {
                return rez;
            }


            rez = default(OrdDefault<StyleCustomCheck>).Compare(CustomCheck, other.CustomCheck);

            if (rez != 0) {
                return rez;
            }

            return 0;
        }

        /// <summary>
        /// Uses an FNV-1a style fold over the field hashes: start from the offset basis, then for
        /// each field XOR its hash in and multiply by the prime, so field order matters and
        /// swapping values between fields changes the result.
        /// </summary>
        public override Int32 GetHashCode() {
            const Int32 p = 16777619;
            // The explicit unchecked is required because 2166136261 is above Int32.MaxValue; the
            // cast keeps the bit pattern as a negative Int32.
            var hash = unchecked((Int32)2166136261);

            hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * p;

            hash = (default(HashableDefault<StyleCustomCheck>).GetHashCode(CustomCheck) ^ hash) * p;

            return hash;
        }

        /// <summary>
        /// Produces the type name followed by the fields in parentheses; for example, a null
        /// CustomCheck yields "UpdateStyleCustomCheckCommand(&lt;style&gt;, null)", where
        /// &lt;style&gt; is the StyleId's own string form.
        /// </summary>
        public override String ToString() {
            var rez = new StringBuilder("UpdateStyleCustomCheckCommand").Append('(');
            rez.Append(isnull(StyleId) ? "null" : $"{StyleId}");
            rez.Append(", ");
            rez.Append(isnull(CustomCheck) ? "null" : $"{CustomCheck}");
            return rez.Append(')').ToString();
        }

        /// <summary>
        /// Copies the instance with replacements: an omitted or null argument keeps the current
        /// value, so With can change a field but never set it to null, which only the constructor
        /// can do.
        /// </summary>
        public UpdateStyleCustomCheckCommand With(
            StyleId StyleId = null,
            StyleCustomCheck CustomCheck = null
        ) => new UpdateStyleCustomCheckCommand(
            StyleId ?? this.StyleId,
            CustomCheck ?? this.CustomCheck);

        #endregion Operators

        #region Lens

        /// <summary>
        /// Returns lenses built once in the nested Lenses class; each getter reads one field, and
        /// each setter returns a new command through With.
        /// </summary>
        public static CHECK_STYLEID_LENS styleId
            => Lenses.StyleIdLens;

        public static CUSTOMCHECK_LENS customCheck
            => Lenses.CustomCheckLens;

        private static class Lenses {
            /// <summary>
            /// The setter passes the new value as With's first positional argument, which is
            /// StyleId; a null new value leaves StyleId unchanged because of With's null fallback.
            /// </summary>
            public static readonly CHECK_STYLEID_LENS StyleIdLens
                = CHECK_STYLEID_LENS.New(_ => _.StyleId, nstyleId => _ => _.With(nstyleId));

            public static readonly CUSTOMCHECK_LENS CustomCheckLens
                = CUSTOMCHECK_LENS.New(_ => _.CustomCheck, ncustomCheck => _ => _.With(CustomCheck: ncustomCheck));
        }

        #endregion Lens
    }

    #endregion Style Custom Checks

    #region Style Custom Options

    /// <summary>
    /// Immutable case that replaces a custom option belonging to one check within a style; it
    /// follows the custom-check command's pattern but has three fields, with CheckId between
    /// StyleId and CustomOption.
    /// </summary>
    [Serializable]
    public sealed class UpdateStyleCustomOptionCommand : _StyleCommandBase,
        IEquatable<UpdateStyleCustomOptionCommand>,
        IComparable<UpdateStyleCustomOptionCommand>,
        IComparable {
        /// <summary>
        /// Has its own tag, so against the custom-check update case, ordering falls back to
        /// comparing the two tag values.
        /// </summary>
        public override Int32 Tag => (Int32)StyleCommandTags.UpdateStyleCustomOptionCommandTag;

        /// <summary>
        /// Calls only the UpdateStyleCustomOptionCommand handler, passing this instance.
        /// </summary>
        public override RETURN Match<RETURN>(
            Func<CreateStyleCommand, RETURN> CreateStyleCommand,
            Func<UpdateStyleCommand, RETURN> UpdateStyleCommand,
            Func<DeleteStyleCommand, RETURN> DeleteStyleCommand,
            Func<PublishStyleCommand, RETURN> PublishStyleCommand,
            Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand,
            Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand,
            Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand,
            Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand,
            Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand,
            Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand,
            Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand,
            Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand,
            Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand,
            Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand,
            Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand,
            Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand,
            Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand,
            Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand,
            Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand,
            Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand,
            Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand,
            Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand)
            => UpdateStyleCustomOptionCommand(this);

        /// <summary>
        /// The parameter order StyleId, CheckId, CustomOption is shared by the factory, the
        /// constructor, Deconstruct, serialization and With.
        /// </summary>
        public static UpdateStyleCustomOptionCommand New(
            StyleId StyleId,
            CheckId CheckId,
            StyleCustomOption CustomOption
        ) => new UpdateStyleCustomOptionCommand(StyleId, CheckId, CustomOption);

        public void Deconstruct(
            out StyleId StyleId,
            out CheckId CheckId,
            out StyleCustomOption CustomOption
        ) {
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            CustomOption = this.CustomOption;
        }

        public readonly StyleId StyleId;
        public readonly CheckId CheckId;
        public readonly StyleCustomOption CustomOption;

        public UpdateStyleCustomOptionCommand(
            StyleId StyleId,
            CheckId CheckId,
            StyleCustomOption CustomOption
        ) {
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.CustomOption = CustomOption;
        }

        /// <summary>
        /// Reads the three entries written by GetObjectData under their nameof keys; a new field
        /// has to be added in both places.
        /// </summary>
        private UpdateStyleCustomOptionCommand(
            SerializationInfo info,
            StreamingContext context
        ) {
            this.StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
            CheckId = (CheckId)info.GetValue(nameof(CheckId), typeof(CheckId));
            CustomOption = (StyleCustomOption)info.GetValue(nameof(CustomOption), typeof(StyleCustomOption));
        }

        public void GetObjectData(
            SerializationInfo info,
            StreamingContext context
        ) {
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CheckId), CheckId);
            info.AddValue(nameof(CustomOption), CustomOption);
        }

        #region Operators

        /// <summary>
        /// Same null rules as the custom-check command: two nulls are equal, and a null left side
        /// against an instance is unequal.
        /// </summary>
        public static Boolean
            operator ==(UpdateStyleCustomOptionCommand x, UpdateStyleCustomOptionCommand y)
            => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);

        public static Boolean
            operator !=(UpdateStyleCustomOptionCommand x, UpdateStyleCustomOptionCommand y)
            => !(x == y);

        public static Boolean operator >(UpdateStyleCustomOptionCommand x, UpdateStyleCustomOptionCommand y)
            => !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// A null x is less than a non-null y; otherwise the three-field ordering decides.
        /// </summary>
        public static Boolean
            operator <(UpdateStyleCustomOptionCommand x, UpdateStyleCustomOptionCommand y)
            => !ReferenceEquals(x, y)
               && (ReferenceEquals(x, null) && !ReferenceEquals(y, null)
                   || x.CompareTo(y) < 0);

        public static Boolean
            operator >=(UpdateStyleCustomOptionCommand x, UpdateStyleCustomOptionCommand y) => ReferenceEquals(x, y)
            || !ReferenceEquals(x, null)
            && x.CompareTo(y) >= 0;

        public static Boolean
            operator <=(UpdateStyleCustomOptionCommand x, UpdateStyleCustomOptionCommand y)
            => ReferenceEquals(x, y)
               || ReferenceEquals(x, null)
               && !ReferenceEquals(y, null)
               || x.CompareTo(y) <= 0;

        /// <summary>
        /// Checks StyleId, then CheckId, then CustomOption, and returns false at the first
        /// mismatch.
        /// </summary>
        public Boolean Equals(UpdateStyleCustomOptionCommand other) {
            if (isnull(other)) {
                return false;
            }

            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) {
                return false;
            }

            if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) {
                return false;
            }

            if (!default(EqDefault<StyleCustomOption>).Equals(CustomOption, other.CustomOption)) {
                return false;
            }

            return true;
        }

        public override Boolean Equals(Object obj)
            => obj is UpdateStyleCustomOptionCommand lc && Equals(lc);

        public override Boolean Equals(StyleCommand obj)
            => obj is UpdateStyleCustomOptionCommand lc && Equals(lc);

        public override Int32 CompareTo(Object obj)
            => obj is UpdateStyleCustomOptionCommand lc ? CompareTo(lc) : 1;

        /// <summary>
        /// Different cases order by Tag and null returns 1; only another custom-option update
        /// reaches the field comparison.
        /// </summary>
        public override Int32 CompareTo(StyleCommand obj)
            => obj is UpdateStyleCustomOptionCommand lc
               ? CompareTo(lc)
               : !(obj is null) ? Tag.CompareTo(obj.Tag) : 1;

        /// <summary>
        /// Lexicographic over three keys: with equal StyleIds, the lower CheckId puts its command
        /// first whatever the options are, and CustomOption decides only when both ids match.
        /// </summary>
        public Int32 CompareTo(UpdateStyleCustomOptionCommand other) {
            if (isnull(other)) {
                return 1;
            }

            var rez = 0;

            rez = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);

            if (rez != 0) {
                return rez;
            }


            rez = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);

            if (rez != 0) {
                return rez;
            }


            rez = default(OrdDefault<StyleCustomOption>).Compare(CustomOption, other.CustomOption);

            if (rez != 0) {
                return rez;
            }

            return 0;
        }

        /// <summary>
        /// Same FNV-style fold as the custom-check command, now over three field hashes in
        /// declaration order.
        /// </summary>
        public override Int32 GetHashCode() {
            const Int32 p = 16777619;
            var hash = unchecked((Int32)2166136261);

            hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * p;

            hash = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * p;

            hash = (default(HashableDefault<StyleCustomOption>).GetHashCode(CustomOption) ^ hash) * p;

            return hash;
        }

        /// <summary>
        /// Writes the three comma-separated fields, each shown as null when unset.
        /// </summary>
        public override String ToString() {
            var rez = new StringBuilder("UpdateStyleCustomOptionCommand").Append('(');
            rez.Append(isnull(StyleId) ? "null" : $"{StyleId}");
            rez.Append(", ");
            rez.Append(isnull(CheckId) ? "null" : $"{CheckId}");
            rez.Append(", ");
            rez.Append(isnull(CustomOption) ? "null" : $"{CustomOption}");
            return rez.Append(')').ToString();
        }

        /// <summary>
        /// Named arguments replace single fields: With(CheckId: x) changes only the check id and
        /// keeps the other two, and null arguments keep the current value.
        /// </summary>
        public UpdateStyleCustomOptionCommand With(
            StyleId StyleId = null,
            CheckId CheckId = null,
            StyleCustomOption CustomOption = null
        ) => new UpdateStyleCustomOptionCommand(
            StyleId ?? this.StyleId,
            CheckId ?? this.CheckId,
            CustomOption ?? this.CustomOption);

        #endregion Operators

        #region Lens

        /// <summary>
        /// Each accessor returns the shared lens instance from the nested Lenses class.
        /// </summary>
        public static STYLEID_LENS styleId
            => Lenses.StyleIdLens;

        public static CHECKID_LENS checkId
            => Lenses.CheckIdLens;

        public static OPTION_LENS customOption
            => Lenses.CustomOptionLens;

        private static class Lenses {
            /// <summary>
            /// The positional With(nstyleId) binds to the first parameter, StyleId; the other two
            /// lenses name their argument because they target later parameters.
            /// </summary>
            public static readonly STYLEID_LENS StyleIdLens
                = STYLEID_LENS.New(_ => _.StyleId, nstyleId => _ => _.With(nstyleId));

            public static readonly CHECKID_LENS CheckIdLens
                = CHECKID_LENS.New(_ => _.CheckId, ncheckId => _ => _.With(CheckId: ncheckId));

            public static readonly OPTION_LENS CustomOptionLens
                = OPTION_LENS.New(_ => _.CustomOption, ncustomOption => _ => _.With(CustomOption: ncustomOption));
        }

        #endregion Lens
    }

    #endregion Style Custom Options
}
