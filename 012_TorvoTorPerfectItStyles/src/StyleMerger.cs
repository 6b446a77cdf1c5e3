/*
 * Computes the style commands that turn a parent style definition into a child definition, along
 * with the rules, global settings and custom checks to carry into a newly created child.
 * CalculateChanges runs three independent comparisons: per-check rules folded over CheckTypes.All,
 * global settings with the partner-style setting handled on its own, and custom checks. Each
 * comparison returns a pair of kept values and commands. A style-level command goes first: an
 * update of changed fields when the ids match, otherwise a create command built from the child and
 * the kept values. Identical checksums short-circuit to an empty list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles.DataTypes;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;
using static LanguageExt.Prelude;
using static TorvoTor.PerfectIt.DataTypes.Styles.Commands.StyleCommandCon;

namespace TorvoTor.PerfectIt.Styles
{
	public static partial class StyleMerger
    {
        /// <summary>
        /// Every return here is a Lst that converts implicitly to a Right, so the shown code never
        /// yields a Left.
        /// </summary>
        public static Either<TorvoTor.DataTypes.Failure, Lst<StyleCommand>> CalculateChanges(StyleDefinition parent, StyleDefinition child)
        {
            // If the StyleDefinitions are the same we auto match.
            if (parent.Checksum == child.Checksum)
            {
                return Lst<StyleCommand>.Empty;
            }

            // The choices map only matters for the create path below. It holds rules present only
            // on the child side. The commands hold deletions, group moves and updates for the
            // same-id path.
            var (choices, choiceCommands) =
                FindExtraChoices(child.Id, parent.Rules, child.Rules);

            // Returns the settings to keep plus delete or update commands, with the partner-style
            // setting resolved separately from the rest.
            var (globalSettings, globalSettingsCommands) =
                FindExtraGlobalSettings(child.Id, parent.GlobalSettings, child.GlobalSettings);
            
            // Parent custom checks are compared with the child's in the same way: kept checks plus
            // delete commands.
            var (customCheckSettings, customChecksCommands) =
                FindExtraCustomCheckSettings(child.Id, parent.CustomChecks, child.CustomChecks);

            // Partial Update Command.
            var partialUpdateCommand = 
                
                // If the StyleDefinition has been changed, build the Style Command.
                (parent.Id == child.Id 
                    ? BuildStyleCommandIfChanged(parent, child)
                    : Some<StyleCommand>(CreateStyleCommand(
                        new StyleDefinition(
                            child.Id,
                            parent.Checksum,
                            parent.Id,
                            child.Description,
                            choices,
                            globalSettings,
                            customCheckSettings,
                            child.IsBuiltInStyle,
                            child.BrandingImage,
                            child.PoweredByImage,
                            child.IsProprietaryBranding))) )

                // The List will contain either zero or one commands.
                // Firstly if the StyleDefinition has been updated and
                // nothing has changed. Or assuming the StyleDefinition
                // has been changed we set the parent relationship.
                .Match(x => List(x),
                    () => Lst<StyleCommand>.Empty);


            // Create a List of commands to return.
            var commands = partialUpdateCommand
                .AddRange(choiceCommands)
                .AddRange(globalSettingsCommands)
                .AddRange(customChecksCommands);

            // The order is fixed: style-level command, then choice, global-setting and
            // custom-check commands.
            return commands;
        }

        /// <summary>
        /// x is the earlier definition and y the newer one. Checksum and rule contents are not
        /// compared here, so changes only in rules produce no style-level command.
        /// </summary>
        private static Option<StyleCommand> BuildStyleCommandIfChanged(StyleDefinition x, StyleDefinition y)
        {
            // Every field sent in the update is compared, so a change to any of them gives an update.
            if (x.Id == y.Id &&
                x.Description == y.Description &&
                x.ParentStyle == y.ParentStyle &&
                x.ParentStyleId == y.ParentStyleId &&
                x.IsBuiltInStyle == y.IsBuiltInStyle &&
                x.BrandingImage == y.BrandingImage &&
                x.PoweredByImage == y.PoweredByImage &&
                x.IsProprietaryBranding == y.IsProprietaryBranding)
            {
                // None becomes an empty list in CalculateChanges.
                return None;
            }

            // The target is always y.Id, and each slot carries y's value only where it differs,
            // otherwise None. If only Description changed, the call is (y.Id, None, y.Description,
            // None, None, None, None, None, None). From CalculateChanges the ids are equal, so the
            // second slot is always None.
            return new UpdateStyleCommand(
                y.Id,
                x.Id != y.Id ? y.Id : None,
                x.Description != y.Description ? y.Description : None,
                x.ParentStyle != y.ParentStyle ? y.ParentStyle : None,
                x.ParentStyleId != y.ParentStyleId ? y.ParentStyleId : None,
                x.IsBuiltInStyle != y.IsBuiltInStyle ? y.IsBuiltInStyle : None,
                x.BrandingImage != y.BrandingImage ? y.BrandingImage : None,
                x.PoweredByImage != y.PoweredByImage ? y.PoweredByImage : None,
                x.IsProprietaryBranding != y.IsProprietaryBranding ? y.IsProprietaryBranding : None);
        }

        /// <summary>
        /// Folds over every check type, starting from an empty map and no commands. x is the style
        /// id stamped on commands, y the parent rules and z the child rules.
        /// </summary>
        private static (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) FindExtraChoices(StyleId x, Map<CheckId, StyleRules> y, Map<CheckId, StyleRules> z)
        {
            return CheckTypes.All.Fold(
                (LanguageExt.Map<CheckId, StyleRules>.Empty, (IEnumerable<StyleCommand>)Lst<StyleCommand>.Empty),
                (xy, next) => xy.Find(x, next.Id, y.Find(next.Id), z.Find(next.Id)));
        }

        /// <summary>
        /// There are four cases per check. Both sides present diffs the two rule sets. Parent only
        /// emits deletions for everything the parent had. Child only keeps the child rules with no
        /// command. Neither leaves the accumulator unchanged.
        /// </summary>
        private static (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) Find(this (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) x, StyleId y,
            CheckId check, Option<StyleRules> a, Option<StyleRules> b)
        {
            return a.Match(
                parentRules => b.Match(
                    childRules => x.UpdateMissingValues(y, check, parentRules, childRules),
                    () => x.AddMissingStyleValues(y, check, parentRules)),
                () => b.Match(
                    childRules => x.Replace(y, check, childRules),
                    () => x));
        }

        /// <summary>
        /// Map.Add in LanguageExt throws on an existing key, so this relies on each check id being
        /// visited once by the fold. The accumulator map is otherwise untouched for this check.
        /// </summary>
        private static (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) Replace(this (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) x, StyleId y,
            CheckId check, StyleRules rules)
        {
            return (
                x.Item1.Add(check, rules),
                x.Item2);
        }

        /// <summary>
        /// The map is left as is, and only delete commands are appended. A parent group with two
        /// choices plus one option gives three commands: two DeleteStyleChoiceCommand and one
        /// DeleteStyleOptionCommand.
        /// </summary>
        private static (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) AddMissingStyleValues(this (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) x, StyleId styleId,
            CheckId checkId, StyleRules rules)
        {
            // Choices are flattened from group to individual choice, so each command names its
            // group and one choice.
            return (x.Item1, x.Item2
                .Concat(((IEnumerable<(StyleChoiceGroup, Lst<StyleChoice>)>)rules.Choices)
                    .Map(k => k.Item2.Map(c => new DeleteStyleChoiceCommand(styleId, checkId, k.Item1, c)))
                    .FlattenValues<DeleteStyleChoiceCommand>())
                .Concat(rules.Options.Map<StyleOption, DeleteStyleOptionCommand>(k => new DeleteStyleOptionCommand(styleId, checkId, k)))
                .Concat(rules.CustomOptions.Map<StyleCustomOption, DeleteStyleCustomOptionCommand>(k => new DeleteStyleCustomOptionCommand(styleId, checkId, k)))
                .Concat(rules.FineTuning.Map<StyleFineTuning, DeleteStyleFineTuningCommand>(k => new DeleteStyleFineTuningCommand(styleId, checkId, k))));
        }

        /// <summary>
        /// The accumulator passes through choices, options, custom options and fine tuning in that
        /// order, so commands appear grouped in the same order.
        /// </summary>
        private static (Map<CheckId, StyleRules>, IEnumerable<StyleCommand> commands) UpdateMissingValues(this (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) x,
            StyleId styleId, CheckId checkId, StyleRules oldRules, StyleRules rules)
        {
            return CreateMissingStyleFineTuningValues(
                CreateMissingStyleCustomOptionValues(
                    CreateMissingStyleOptionValues(
                        x.CreateMissingStyleChoiceValues(styleId, checkId, oldRules.Choices, rules.Choices),
                        styleId, checkId, oldRules.Options, rules.Options),
                    styleId, checkId, oldRules.CustomOptions, rules.CustomOptions),
                styleId, checkId, oldRules.FineTuning, rules.FineTuning);
        }

        /// <summary>
        /// Compares the parent's choice groups with the child's. It collects what only the parent
        /// has, what only the child has, and what changed between them.
        /// </summary>
        private static (Map<CheckId, StyleRules>, IEnumerable<StyleCommand> commands) CreateMissingStyleChoiceValues(this (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) x,
            StyleId styleId, CheckId checkId, Map<StyleChoiceGroup, Lst<StyleChoice>> originalChoices, Map<StyleChoiceGroup, Lst<StyleChoice>> newChoices)
        {
            var missingChoices = originalChoices.GetMissing(newChoices);
            var additionalChoices = newChoices.GetMissing(originalChoices);

            // The helper returns a pair of the child-only choices left over and the groups treated
            // as moved. additionalChoices is reassigned so a moved group is not also added as new.
            var missingChoiceGroups = originalChoices.FindStyleChoiceGroupMoves(additionalChoices);
            additionalChoices = missingChoiceGroups.Item1;
            var movedChoiceGroups = missingChoiceGroups.Item2;

            // Entries present on both sides whose choices differ become update commands.
            var updatedChoices = originalChoices.GetChanges(newChoices);

            var deleteChoiceCommands = missingChoices
                .CreateDeleteStyleChoiceCommands(styleId, checkId);

            var createUpdatedChoiceGroupsCommands = movedChoiceGroups
                .CreateMoveChoiceGroupCommands(styleId, checkId);

            var styleUpdateChoiceCommands = updatedChoices
                .CreateUpdateStyleChoiceCommands(styleId, checkId);
                
            // Deletions come first, then group moves, then updates.
            var missingUpdateCommands = deleteChoiceCommands
                .Concat<StyleCommand>(createUpdatedChoiceGroupsCommands)
                .Concat(styleUpdateChoiceCommands);

            // Nothing is added when no new choices remain. Otherwise the new choices are appended
            // to an existing entry for this check, or a rules entry holding only these choices is
            // created.
            return (additionalChoices.Count == 0 
                    ? x.Item1
                    : x.Item1.AddOrUpdate(checkId,
                        k => k.With(Choices: k.Choices.AddRange(additionalChoices)),
                        () => new StyleRules(additionalChoices, Lst<StyleOption>.Empty, Lst<StyleCustomOption>.Empty, Lst<StyleFineTuning>.Empty)), 
                x.Item2
                    .Concat(missingUpdateCommands));
        }
        
        /// <summary>
        /// x is the style id, y the parent settings and z the child settings. The partner-style
        /// setting is excluded from the general comparison and then merged back in.
        /// </summary>
        private static (Lst<StyleGlobalSetting>, IEnumerable<StyleCommand>) FindExtraGlobalSettings(StyleId x, Lst<StyleGlobalSetting> y, Lst<StyleGlobalSetting> z)
        {
            var partnerStylesKey = CheckOptionTypes.GlobalSettingsStyleOptions[GlobalSettingsKeys.PartnerStyle.Value].Key;
            // Map applies the lambda to the whole pair, so k is a local copy of the tuple.
            // Assigning its items changes only the value that gets returned.
            var result = FindPartnerStyleGlobalSetting(x, y, z, partnerStylesKey).Map(k => {
                // A resulting partner setting and command, when present, are each appended at the
                // end of their list.
                var changes = CalculatePartnerStyleGlobalSettingChanges(x, y, z, partnerStylesKey);
                changes.Item1.IfSome(s => k.Item1 = k.Item1.Add(s));
                changes.Item2.IfSome(s => k.Item2 = k.Item2.Add(s));

                return k;

            });

            return (result.Item1, result.Item2);
        }

        /// <summary>
        /// Only settings whose key is not the partner-style key take part here.
        /// </summary>
        private static (Lst<StyleGlobalSetting>, Lst<StyleCommand>) FindPartnerStyleGlobalSetting(StyleId x, Lst<StyleGlobalSetting> y, Lst<StyleGlobalSetting> z, CheckOptionTypeKey partnerStylesKey)
        {
            var parentGlobalSettings = y
                .Filter(k => k.Key != partnerStylesKey);
            var childGlobalSettings = z
                .Filter(k => k.Key != partnerStylesKey);
            
            // Both empty
            if (parentGlobalSettings.Count <= 0 && childGlobalSettings.Count <= 0)
            {
                return (Lst<StyleGlobalSetting>.Empty, Lst<StyleCommand>.Empty);
            }
            
            // Child contains values, however parent has none
            if (parentGlobalSettings.Count <= 0)
            {
                return (childGlobalSettings, Lst<StyleCommand>.Empty);
            }

            // Parent contains values, however child has none
            if (childGlobalSettings.Count <= 0)
            {
                // A child with none of the parent's settings gets a delete command for each parent
                // setting and keeps nothing.
                return CreateNewChildStyle(x, parentGlobalSettings);
            }

            // Combine
            return CombineNewChildStyle(x, parentGlobalSettings, childGlobalSettings);
        }
        
        /// <summary>
        /// Lst.Find yields the first setting with the partner key on each side, or None.
        /// </summary>
        public static (Option<StyleGlobalSetting>, Option<StyleCommand>) CalculatePartnerStyleGlobalSettingChanges(StyleId styleId, Lst<StyleGlobalSetting> parent,
            Lst<StyleGlobalSetting> child, CheckOptionTypeKey partnerStylesKey)
        {
            var parentPartnerStyle = parent.Find(k => k.Key == partnerStylesKey);
            var childPartnerStyle = child.Find(k => k.Key == partnerStylesKey);
            
            return CalculateStyleCommand(styleId, parentPartnerStyle, childPartnerStyle);
        }

        private static (Option<StyleGlobalSetting>, Option<StyleCommand>) CalculateStyleCommand(
            StyleId x, Option<StyleGlobalSetting> y, Option<StyleGlobalSetting> z)
        {
            // Option.Case gives the contained value for Some and null for None, which lets the
            // tuple patterns tell the four presence cases apart.
            switch (y.Case, z.Case)
            {
                case (StyleGlobalSetting a, null):
                    // When only the parent has the setting, it is kept and a command built from it
                    // is issued.
                    return (a, CreateStyleGlobalSettingCommand(x, a));
                
                case (null, StyleGlobalSetting b) :
                    // When only the child has it, the child's setting is kept with no command.
                    return (b, None);

                case (StyleGlobalSetting a, StyleGlobalSetting b) :
                    return CreateCommands(x, a, b);

                default:
                    return (None, None);
            }
        }

        /// <summary>
        /// y is the parent setting and z the child's. The returned setting is the child's, or None
        /// when both share a UniqueId.
        /// </summary>
        private static (Option<StyleGlobalSetting>, Option<StyleCommand>) CreateCommands(StyleId x, StyleGlobalSetting y,
            StyleGlobalSetting z)
        {
            // Equal settings on both sides keep the child setting and need no command.
            if (y == z)
            {
                // Present in both
                return (z, None);
            }
            
            // Combined 
            var value = y.GetStyleLockFromStringAsInt() | z.GetStyleLockFromStringAsInt();
            
            var partner = z.With(Value: StyleGlobalSettingValue.New(value.ToString()));

            // With the same UniqueId, no setting is kept and only an update carrying the combined
            // value is issued.
            if (y.UniqueId == z.UniqueId)
            {
                return (None, UpdateStyleGlobalSettingCommand(x, partner));
            }
            
            (StyleGlobalSetting, Option<StyleCommand>) result = partner == z
                ? (z, Option<StyleCommand>.None)
                : (z, UpdateStyleGlobalSettingCommand(x, partner));

            // When the combined value equals the child's, the partner equals z and no command is
            // needed.
            return (result.Item1, result.Item2);
        }

        /// <summary>
        /// The kept list is empty. Each parent setting gets a DeleteStyleGlobalSettingCommand,
        /// frozen into a Lst of the base command type.
        /// </summary>
        private static (Lst<StyleGlobalSetting>, Lst<StyleCommand>) CreateNewChildStyle(StyleId x, Lst<StyleGlobalSetting> y)
        {
            return (new Lst<StyleGlobalSetting>(), y.Map(k => new DeleteStyleGlobalSettingCommand(x, k)).Freeze<StyleCommand>());
        }
        
        /// <summary>
        /// An empty parent list gives no commands and keeps the child's checks, or nothing if the
        /// child has none either. An empty child list deletes every parent check. Otherwise both
        /// are combined.
        /// </summary>
        private static (Lst<StyleCustomCheck>, IEnumerable<StyleCommand>) FindExtraCustomCheckSettings(StyleId x, Lst<StyleCustomCheck> y, Lst<StyleCustomCheck> z)
        {
            if (y.Count <= 0)
            {
                var commands = z.Count > 0
                    ? (z, Lst<StyleCommand>.Empty)
                    : (Lst<StyleCustomCheck>.Empty, Lst<StyleCommand>.Empty);
                
                return (commands.Item1, commands.Item2);
            }
            
            if (z.Count <= 0)
            {
                return CreateNewNewStyle(x, y);
            }

            return CombineNewStyle(x, y, z);
        }

        /// <summary>
        /// Nothing is kept, and one DeleteStyleCustomCheckCommand is created for each parent custom
        /// check.
        /// </summary>
        private static (Lst<StyleCustomCheck>, IEnumerable<StyleCommand>) CreateNewNewStyle(StyleId x, Lst<StyleCustomCheck> z)
        {
            return (Lst<StyleCustomCheck>.Empty, z
                    .Map(k => new DeleteStyleCustomCheckCommand(x, k)));
        }
    }
}
