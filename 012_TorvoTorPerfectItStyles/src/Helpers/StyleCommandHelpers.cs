/*
 * Builds and inspects style commands. NewImportStyleCommand copies a style definition under a new
 * id, runs the header-settings transform over the copy, and wraps a successful result in a create
 * command. GetId reads the style id from any listed command by matching its concrete type.
 */
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles.Transforms;

using JetBrains.Annotations;

using LanguageExt;

using System;

using static LanguageExt.Prelude;


namespace TorvoTor.PerfectIt.Styles.Helpers
{
    [PublicAPI]
    public static class StyleCommandHelpers
    {
        public static Either<TorvoTor.DataTypes.Failure, CreateStyleCommand> NewImportStyleCommand(StyleDefinition styleDefinition, StyleId newStyleId)
        {
            // The six nulls and false go to With as given. A Failure from the transform skips the
            // Map and is returned unchanged.
            return styleDefinition.With(
                    newStyleId,
                    null, null, null, null, null, null,
                    false
                )
                .Apply(HeaderSettingsTransforms.Transform)
                .Map(x => StyleCommandCon.CreateStyleCommand(x) as CreateStyleCommand);
        }
        
        public static StyleId GetId(this StyleCommand cmd)
        {
            // Each command type carries its own StyleId property, so the id is read separately in
            // each case. Any command type not listed falls through to default and throws, so every
            // new command type needs its own case here.
            switch (cmd)
            {
                case CreateStyleChoiceCommand x: return x.StyleId;
                case CreateStyleCommand x: return x.StyleId;
                case CreateStyleCustomCheckCommand x: return x.StyleId;
                case CreateStyleCustomOptionCommand x: return x.StyleId;
                case CreateStyleFineTuningCommand x: return x.StyleId;
                case CreateStyleGlobalSettingCommand x: return x.StyleId;
                case CreateStyleOptionCommand x: return x.StyleId;
                case DeleteStyleChoiceCommand x: return x.StyleId;
                case DeleteStyleCommand x: return x.StyleId;
                case DeleteStyleCustomCheckCommand x: return x.StyleId;
                case DeleteStyleCustomOptionCommand x: return x.StyleId;
                case DeleteStyleFineTuningCommand x: return x.StyleId;
                case DeleteStyleGlobalSettingCommand x: return x.StyleId;
                case DeleteStyleOptionCommand x: return x.StyleId;
                case PublishStyleCommand x: return x.StyleId;
                case UpdateStyleCommand x: return x.StyleId;
                case UpdateStyleChoiceCommand x: return x.StyleId;
                case UpdateStyleCustomCheckCommand x: return x.StyleId;
                case UpdateStyleCustomOptionCommand x: return x.StyleId;
                case UpdateStyleFineTuningCommand x: return x.StyleId;
                case UpdateStyleGlobalSettingCommand x: return x.StyleId;
                case UpdateStyleOptionCommand x: return x.StyleId;
                default: throw new ArgumentOutOfRangeException(nameof(cmd));
            }
        }
    }
}
