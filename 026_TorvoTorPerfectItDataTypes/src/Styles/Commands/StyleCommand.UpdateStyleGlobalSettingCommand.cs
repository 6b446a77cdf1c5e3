using System;
using System.Runtime.Serialization;
using System.Text;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;
namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    /// <summary>
    /// Command that updates the style's Global Settings.
    /// </summary>
    [Serializable]
    public sealed class UpdateStyleGlobalSettingCommand : _StyleCommandBase, IEquatable<UpdateStyleGlobalSettingCommand>, IComparable<UpdateStyleGlobalSettingCommand>, IComparable
    {
        /// <summary>
        /// Fields are public and readonly, so an instance never changes after construction; With or
        /// the lenses return a changed copy instead.
        /// </summary>
        public readonly StyleId StyleId;
        public readonly StyleGlobalSetting GlobalSetting;

        /// <summary>
        /// Constructor
        /// </summary>
        public UpdateStyleGlobalSettingCommand(StyleId StyleId, StyleGlobalSetting GlobalSetting)
        {
            // Both arguments are stored as given, with no null checks; ToString prints a null
            // field as "null".
            this.StyleId = StyleId;
            this.GlobalSetting = GlobalSetting;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private UpdateStyleGlobalSettingCommand(SerializationInfo info, StreamingContext context)
        {
            // These keys must match the ones written in GetObjectData; renaming a key on one side
            // stops previously serialized commands from being read back.
            StyleId = (StyleId)info.GetValue(@"StyleId", typeof(StyleId));
            GlobalSetting = (StyleGlobalSetting)info.GetValue(@"GlobalSetting", typeof(StyleGlobalSetting));
        }

        /// <summary>
        /// Field tag
        /// </summary>
        public override Int32 Tag => 21;

        /// <summary>
        /// Pattern matching
        /// </summary>
        public override RETURN Match<RETURN>
        (
            // Commands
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
            Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand
        ) => UpdateStyleGlobalSettingCommand(this);

        /// <summary>
        /// Constructor function.
        /// 
        /// Captures the command to update the style's global settings.
        /// </summary>
        /// <param name="StyleId">Target Style Id</param>
        /// <param name="GlobalSetting">New Global Settings.</param>
        public static UpdateStyleGlobalSettingCommand New(StyleId StyleId,
            StyleGlobalSetting GlobalSetting) =>
            new UpdateStyleGlobalSettingCommand(StyleId, GlobalSetting);

        /// <summary>
        /// Deconstruct pattern-match into the fields of the record
        /// </summary>
        /// <param name="StyleId">Target Style Id</param>
        /// <param name="GlobalSetting">New Global Settings.</param>
        public void Deconstruct(out StyleId StyleId, out StyleGlobalSetting GlobalSetting)
        {
            // The out parameters follow constructor order, so "var (s, g) = cmd" yields StyleId,
            // then GlobalSetting.
            StyleId = this.StyleId;
            GlobalSetting = this.GlobalSetting;
        }

        /// <summary>
        /// GetObjectData is required by the ISerializable interface and can be used to control
        /// custom serialization, but can alternatively be ignored as the [<Serializable>] attribute
        /// ensures that all fields are serialized by default..
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Both keys are read back by the private serialization constructor, so keep the two
            // key lists identical.
            info.AddValue(@"StyleId", StyleId);
            info.AddValue(@"GlobalSetting", GlobalSetting);
        }

        /// <summary>
        /// Equality operator
        /// </summary>
        public static bool operator ==(UpdateStyleGlobalSettingCommand x, UpdateStyleGlobalSettingCommand y) =>
            ReferenceEquals(x, y) || ( x?.Equals(y) ?? false );

        /// <summary>
        /// Inequality operator
        /// </summary>
        public static bool operator !=(UpdateStyleGlobalSettingCommand x, UpdateStyleGlobalSettingCommand y) => !(x == y);

        /// <summary>
        /// Greater than operator
        /// </summary>
        public static bool operator >(UpdateStyleGlobalSettingCommand x, UpdateStyleGlobalSettingCommand y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Less than operator
        /// </summary>
        public static bool operator <(UpdateStyleGlobalSettingCommand x, UpdateStyleGlobalSettingCommand y) =>
            !ReferenceEquals(x, y) && ( x is null || x.CompareTo(y) < 0 );

        /// <summary>
        /// Greater than or equal operator
        /// </summary>
        public static bool operator >=(UpdateStyleGlobalSettingCommand x, UpdateStyleGlobalSettingCommand y) =>
            ReferenceEquals(x, y) || ( !(x is null) && x.CompareTo(y) >= 0 );

        /// <summary>
        /// Less than or equal operator
        /// </summary>
        public static bool operator <=(UpdateStyleGlobalSettingCommand x, UpdateStyleGlobalSettingCommand y) =>
            ReferenceEquals(x, y) || ( x is null || x.CompareTo(y) <= 0 );

        /// <summary>
        /// Equality test.
        /// </summary>
        public bool Equals(UpdateStyleGlobalSettingCommand other)
        {
            // Equality is structural. A null argument is never equal, and both fields must match,
            // in the same order CompareTo uses.
            if (isnull(other)) return false;
            if (!(default(EqDefault<StyleId>).Equals(StyleId, other.StyleId))) return false;
            if (!(default(EqDefault<StyleGlobalSetting>).Equals(GlobalSetting, other.GlobalSetting))) return false;

            return true;
        }

        /// <summary>
        /// Equality override
        /// </summary>
        public override bool Equals(object obj) => obj is UpdateStyleGlobalSettingCommand objT && Equals(objT);

        /// <summary>
        /// Equality override
        /// </summary>
        public override bool Equals(StyleCommand obj) => obj is UpdateStyleGlobalSettingCommand objT && Equals(objT);

        /// <summary>
        /// Object value comparison
        /// </summary>
        public override Int32 CompareTo(object obj) => obj is UpdateStyleGlobalSettingCommand objT
            ? CompareTo(objT)
            : 1;

        /// <summary>
        /// Object value comparison
        /// </summary>
        public override Int32 CompareTo(StyleCommand obj) => obj is UpdateStyleGlobalSettingCommand objT
            ? CompareTo(objT)
            : obj is null
                ? 1
                : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Comparison
        /// </summary>
        public Int32 CompareTo(UpdateStyleGlobalSettingCommand other)
        {
            // A null argument sorts below every instance, hence 1. StyleId decides first, and
            // GlobalSetting only breaks ties. Commands of other cases are ordered by Tag (21 here)
            // in CompareTo(StyleCommand), so this tag must differ from every other case's.
            if (isnull(other)) return 1;
            var res = 0;
            res = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (res != 0) return res;
            res = default(OrdDefault<StyleGlobalSetting>).Compare(GlobalSetting, other.GlobalSetting);
            if (res != 0) return res;
            return 0;
        }

        /// <summary>
        /// Get hash code
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiplications wrap around rather than throw OverflowException
            // under checked builds.
            unchecked
            {
                // FNV-1a style: start at the 32-bit offset basis (2166136261 as a signed int). XOR
                // in each field's hash, then multiply by 16777619. StyleId is mixed before
                // GlobalSetting, and swapping them changes the result.
                int hash = -2128831035;
                hash = ( hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId) ) * 16777619;
                hash = ( hash ^ default(HashableDefault<StyleGlobalSetting>).GetHashCode(GlobalSetting) ) * 16777619;
                return hash;
            }
        }

        /// <summary>
        /// To string override
        /// </summary>
        public override string ToString()
        {
            // The result looks like "StyleCommand.UpdateStyleGlobalSettingCommand (s,g)", with no
            // space after the comma.
            var sb = new StringBuilder("StyleCommand.UpdateStyleGlobalSettingCommand (");
            sb.Append(isnull(StyleId) ? "null" : $"{StyleId}");
            sb.Append(@",");
            sb.Append(isnull(GlobalSetting) ? "null" : $"{GlobalSetting}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Construct a new record from the current one overriding any field that's
        /// passed in as non-null
        /// </summary>
        public UpdateStyleGlobalSettingCommand With(StyleId StyleId = null, StyleGlobalSetting GlobalSetting = null) =>
            new UpdateStyleGlobalSettingCommand(StyleId ?? this.StyleId, GlobalSetting ?? this.GlobalSetting);

        /// <summary>
        /// Lens to StyleId
        /// </summary>
        public static Lens<UpdateStyleGlobalSettingCommand, StyleId> styleId => LensStatics.styleId;

        /// <summary>
        /// Lens to GlobalSetting
        /// </summary>
        public static Lens<UpdateStyleGlobalSettingCommand, StyleGlobalSetting> globalSetting => LensStatics.globalSetting;

        /// <summary>
        /// Setters go through With, where null means "keep the current value". Setting either lens
        /// to null returns an unchanged copy, so no lens can clear a field. The lenses are created
        /// once, on first use of this nested class.
        /// </summary>
        private static class LensStatics
        {
            public static readonly Lens<UpdateStyleGlobalSettingCommand, StyleId> styleId =
                Lens<UpdateStyleGlobalSettingCommand, StyleId>.New(
                    a => a.StyleId,
                    b => a => a.With(StyleId: b)
                );

            public static readonly Lens<UpdateStyleGlobalSettingCommand, StyleGlobalSetting> globalSetting =
                Lens<UpdateStyleGlobalSettingCommand, StyleGlobalSetting>.New(
                    a => a.GlobalSetting,
                    b => a => a.With(GlobalSetting: b)
                );
        }
    }
}
