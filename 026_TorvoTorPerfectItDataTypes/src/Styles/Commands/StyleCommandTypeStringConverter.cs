/*
 * Fixed, immutable lookup from command names to StyleCommandType values, each key spelled exactly
 * as its enum member.
 */
using TorvoTor.DataTypes;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    internal static class StyleCommandTypeStringConverter
    {
        /// <summary>
        /// 22 entries: Create, Update and Delete for the style itself and for each of six sub-parts
        /// (choice, option, custom option, fine tuning, custom check, global setting), plus
        /// PublishStyle. A StyleCommandType member without an entry here has no string mapping, so
        /// adding an enum value needs a matching line. The LanguageExt Map keeps its keys sorted
        /// and cannot be changed after this initializer runs.
        /// </summary>
        private static readonly Map<string, StyleCommandType> ConverterMap =
            Map(("CreateStyle", StyleCommandType.CreateStyle),
                ("UpdateStyle", StyleCommandType.UpdateStyle),
                ("DeleteStyle", StyleCommandType.DeleteStyle),
                ("PublishStyle", StyleCommandType.PublishStyle),
                ("CreateStyleChoice", StyleCommandType.CreateStyleChoice),
                ("UpdateStyleChoice", StyleCommandType.UpdateStyleChoice),
                ("DeleteStyleChoice", StyleCommandType.DeleteStyleChoice),
                ("CreateStyleOption", StyleCommandType.CreateStyleOption),
                ("UpdateStyleOption", StyleCommandType.UpdateStyleOption),
                ("DeleteStyleOption", StyleCommandType.DeleteStyleOption),
                ("CreateStyleCustomOption", StyleCommandType.CreateStyleCustomOption),
                ("UpdateStyleCustomOption", StyleCommandType.UpdateStyleCustomOption),
                ("DeleteStyleCustomOption", StyleCommandType.DeleteStyleCustomOption),
                ("CreateStyleFineTuning", StyleCommandType.CreateStyleFineTuning),
                ("UpdateStyleFineTuning", StyleCommandType.UpdateStyleFineTuning),
                ("DeleteStyleFineTuning", StyleCommandType.DeleteStyleFineTuning),
                ("CreateStyleCustomCheck", StyleCommandType.CreateStyleCustomCheck),
                ("UpdateStyleCustomCheck", StyleCommandType.UpdateStyleCustomCheck),
                ("DeleteStyleCustomCheck", StyleCommandType.DeleteStyleCustomCheck),
                ("CreateStyleGlobalSetting", StyleCommandType.CreateStyleGlobalSetting),
                ("UpdateStyleGlobalSetting", StyleCommandType.UpdateStyleGlobalSetting),
                ("DeleteStyleGlobalSetting", StyleCommandType.DeleteStyleGlobalSetting));
    }
}
