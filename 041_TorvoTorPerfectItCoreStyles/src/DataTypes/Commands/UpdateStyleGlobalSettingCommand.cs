/*
 * Pairs a style id with an updated global setting in an immutable command. Record compares both
 * fields for equality.
 */
using JetBrains.Annotations;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands
{
    public sealed class UpdateStyleGlobalSettingCommand : Record<UpdateStyleGlobalSettingCommand>
    {
        [NotNull]
        public readonly StyleId Id;

        [NotNull]
        public readonly StyleGlobalSetting GlobalSetting;

        /// <summary>
        /// Assigns both readonly fields once. NotNull is not enforced at runtime.
        /// </summary>
        public UpdateStyleGlobalSettingCommand(
            [NotNull] StyleId id,
            [NotNull] StyleGlobalSetting globalSetting
        )
        {
            Id = id;
            GlobalSetting = globalSetting;
        }
    }
}
