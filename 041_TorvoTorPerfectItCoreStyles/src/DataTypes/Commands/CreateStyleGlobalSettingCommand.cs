/*
 * Pairs a style id with a global setting in an immutable command. Record equality compares both
 * fields, and no check id is involved.
 */
using JetBrains.Annotations;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands
{
    public sealed class CreateStyleGlobalSettingCommand : Record<CreateStyleGlobalSettingCommand>
    {
        [NotNull]
        public readonly StyleId Id;

        [NotNull]
        public readonly StyleGlobalSetting GlobalSetting;

        /// <summary>
        /// Assigns both readonly fields once. NotNull is not enforced at runtime.
        /// </summary>
        public CreateStyleGlobalSettingCommand(
            [NotNull] StyleId id,
            [NotNull] StyleGlobalSetting globalSetting
        )
        {
            Id = id;
            GlobalSetting = globalSetting;
        }
    }
}
