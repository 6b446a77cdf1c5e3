/*
 * Builds the command for importing a style and reads the style id from any style command.
 * NewImportStyleCommand copies a definition under a new id, runs it through the header settings
 * transform and wraps the result in a create command, passing any Failure through unchanged. GetId
 * dispatches on the concrete command type and reads that type's Id. It throws for any type it does
 * not list.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Styles.Transforms;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Styles.Helpers
{
    /// <summary>
    /// A class for helper methods involving style commands in PerfectIt.
    /// </summary>
    public static class StyleCommandHelpers
    {
        /// <summary>
        /// Creates a <see cref="CreateStyleCommand"/> and can update branding information.
        /// </summary>
        /// <param name="styleDefinition">The style definition.</param>
        /// <param name="newStyleId">A new id for the style, if required.</param>
        public static Either<Failure, CreateStyleCommand> NewImportStyleCommand(StyleDefinition styleDefinition, StyleId newStyleId)
        {
            // With receives the new id, null for each of the next six arguments and false for the
            // last. Apply passes that copy to HeaderSettingsTransforms.Transform. Map wraps the
            // Either result in a CreateStyleCommand only on success, so a Left skips the wrapping.
            return styleDefinition
                .With(newStyleId, null, null, null, null, null, null, false)
                .Apply(HeaderSettingsTransforms.Transform)
                .Map(x => new CreateStyleCommand(x));
        }

        /// <summary>
        /// Gets the id from a <see cref="StyleCommand"/>.
        /// </summary>
        /// <param name="cmd">The command.</param>
        /// <returns>A <see cref="StyleId"/>.</returns>
        public static StyleId GetId(this StyleCommand cmd)
        {
            // Type patterns are tested from top to bottom and never match null, so a null command
            // falls through to default and throws.
            switch (cmd)
            {
                case CreateStyleChoiceCommand c:
                    return c.Id;
                case CreateStyleCommand c:
                    return c.Id;
                case CreateStyleCustomCheckCommand c:
                    return c.Id;
                case CreateStyleCustomOptionCommand c:
                    return c.Id;
                case CreateStyleFineTuningCommand c:
                    return c.Id;
                case CreateStyleGlobalSettingCommand c:
                    return c.Id;
                case CreateStyleOptionCommand c:
                    return c.Id;
                case DeleteStyleChoiceCommand c:
                    return c.Id;
                case DeleteStyleCommand c:
                    return c.Id;
                case DeleteStyleCustomCheckCommand c:
                    return c.Id;
                case DeleteStyleCustomOptionCommand c:
                    return c.Id;
                case DeleteStyleFineTuningCommand c:
                    return c.Id;
                case DeleteStyleGlobalSettingCommand c:
                    return c.Id;
                case DeleteStyleOptionCommand c:
                    return c.Id;
                case PublishStyleCommand c:
                    return c.Id;
                case UpdateStyleCommand c:
                    return c.Id;
                case UpdateStyleChoiceCommand c:
                    return c.Id;
                case UpdateStyleCustomCheckCommand c:
                    return c.Id;
                case UpdateStyleCustomOptionCommand c:
                    return c.Id;
                case UpdateStyleFineTuningCommand c:
                    return c.Id;
                case UpdateStyleGlobalSettingCommand c:
                    return c.Id;
                case UpdateStyleOptionCommand c:
                    return c.Id;
                // Each new command type needs its own case here. Without one, GetId throws
                // ArgumentOutOfRangeException for that type at run time.
                default:
                    throw new ArgumentOutOfRangeException("The command type was no recognised.");
            }
        }
    }
}
