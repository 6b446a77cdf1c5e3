/*
 * Pairs a style id with the global setting to delete. The command is immutable, and Record
 * compares both fields.
 */
using JetBrains.Annotations;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Commands
{
    public sealed class DeleteStyleGlobalSettingCommand : Record<DeleteStyleGlobalSettingCommand>
    {
        [NotNull]
        public readonly StyleId Id;

        [NotNull]
        public readonly StyleGlobalSetting GlobalSetting;

        /// <summary>
        /// Sets both readonly fields once. NotNull is not enforced at runtime.
        /// </summary>
        public DeleteStyleGlobalSettingCommand(
            [NotNull] StyleId id,
            [NotNull] StyleGlobalSetting globalSetting
        )
        {
            Id = id;
            GlobalSetting = globalSetting;
        }
    }
}
