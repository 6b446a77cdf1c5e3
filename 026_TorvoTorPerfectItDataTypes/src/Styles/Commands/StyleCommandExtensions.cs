/*
 * Turns a command's runtime type into a StyleCommandType value by looking up the type's simple
 * name in a fixed table. The table is built once, when the class is first used, and is only read
 * after that. GetStyleCommandType reads Type.Name, which has no namespace, so a type from any
 * namespace with a matching name maps the same way. A name not in the table gives
 * StyleCommandType.Unknown instead of an error, and a null Type throws a NullReferenceException
 * when its Name is read.
 */
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    /// <summary>
    /// Methods for dealing with styles.
    /// </summary>
    internal static class StyleCommandExtensions
    {
        #region Fields

        /// <summary>
        /// Has 22 entries: four for the style itself (create, update, delete, publish) and create,
        /// update and delete for each of six parts. The keys must match Type.Name exactly, so
        /// renaming a command class without changing its key here makes it map to Unknown. For
        /// example, UpdateStyleOptionCommand maps to UpdateStyleOption. A generic type's Name
        /// carries a backtick and arity suffix, such as "Name`1", so it never matches.
        /// </summary>
        private static readonly Map<string, StyleCommandType> StyleCommandTypeMap =
            Map(
                ("CreateStyleCommand", StyleCommandType.CreateStyle),
                ("UpdateStyleCommand", StyleCommandType.UpdateStyle),
                ("DeleteStyleCommand", StyleCommandType.DeleteStyle),
                ("PublishStyleCommand", StyleCommandType.PublishStyle),
                ("CreateStyleChoiceCommand", StyleCommandType.CreateStyleChoice),
                ("UpdateStyleChoiceCommand", StyleCommandType.UpdateStyleChoice),
                ("DeleteStyleChoiceCommand", StyleCommandType.DeleteStyleChoice),
                ("CreateStyleOptionCommand", StyleCommandType.CreateStyleOption),
                ("UpdateStyleOptionCommand", StyleCommandType.UpdateStyleOption),
                ("DeleteStyleOptionCommand", StyleCommandType.DeleteStyleOption),
                ("CreateStyleCustomOptionCommand", StyleCommandType.CreateStyleCustomOption),
                ("UpdateStyleCustomOptionCommand", StyleCommandType.UpdateStyleCustomOption),
                ("DeleteStyleCustomOptionCommand", StyleCommandType.DeleteStyleCustomOption),
                ("CreateStyleFineTuningCommand", StyleCommandType.CreateStyleFineTuning),
                ("UpdateStyleFineTuningCommand", StyleCommandType.UpdateStyleFineTuning),
                ("DeleteStyleFineTuningCommand", StyleCommandType.DeleteStyleFineTuning),
                ("CreateStyleCustomCheckCommand", StyleCommandType.CreateStyleCustomCheck),
                ("UpdateStyleCustomCheckCommand", StyleCommandType.UpdateStyleCustomCheck),
                ("DeleteStyleCustomCheckCommand", StyleCommandType.DeleteStyleCustomCheck),
                ("CreateStyleGlobalSettingCommand", StyleCommandType.CreateStyleGlobalSetting),
                ("UpdateStyleGlobalSettingCommand", StyleCommandType.UpdateStyleGlobalSetting),
                ("DeleteStyleGlobalSettingCommand", StyleCommandType.DeleteStyleGlobalSetting));

        #endregion

        #region Command Type

        /// <summary>
        /// Gets the style command type.
        /// </summary>
        /// <param name="styleCommandType">Type of the style command.</param>
        internal static StyleCommandType GetStyleCommandType(System.Type styleCommandType) =>
            StyleCommandTypeMap.Find(styleCommandType.Name).IfNone(StyleCommandType.Unknown);

        #endregion
    }
}
