/*
 * Builds the list of style commands that turn a parent StyleDefinition into a child one, or an
 * empty list when their checksums match. Rules (per check type), global settings and custom checks
 * are compared separately. Each comparison returns a pair: the entries only the child has, and
 * delete/update commands for entries the parent had. When the Ids differ, the child-only entries
 * are packed into one create-style command placed first. When they match, an optional update of
 * the style's own fields leads instead. Rule, global-setting and custom-check commands follow in
 * that order, each step building new immutable collections without changing its inputs.
 */
using LanguageExt;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.DataTypes;
using System.Collections.Generic;
using System.Linq;

using TorvoTor.Logging.NLog.Tracer.Adapters;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Styles
{
    /// <summary>
    /// Stateless helpers that compare two style definitions and emit commands; every helper returns
    /// a fresh (entries, commands) pair instead of mutating anything.
    /// </summary>
    public static class StyleMerger
    {
        #region Properties
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(StyleMerger));
        #endregion

        /// <summary>
        /// Only Right values are produced here: each branch builds a Lst that is implicitly lifted
        /// into the Either.
        /// </summary>
        public static Either<Failure, Lst<StyleCommand>> CalculateChanges(StyleDefinition parent, StyleDefinition child)
        {
            // Equal checksums are taken as "no differences" and skip every comparison below, so a
            // change that leaves the checksum equal yields no commands.
            if (parent.Checksum == child.Checksum)
                return Lst<StyleCommand>.Empty;

            // Each helper gets child.Id so every generated command targets the child style; the
            // parent's collections go in as the first list and the child's as the second.
            var (rc, rco) = CalculateRuleChanges(child.Id, parent.Rules, child.Rules);
            // Parent settings bind to the parameter named current and the child's to previous; the
            // helpers below follow that binding, so the returned list holds child-only settings.
            var (gsc, gsco) = CalculateGlobalSettingsChanges(child.Id, parent.GlobalSettings, child.GlobalSettings);
            var (cc, cco) = CalculateCustomChecksChanges(child.Id, parent.CustomChecks, child.CustomChecks);

            // Same Id: the leading command is the optional update from CalculateParentChanges, and
            // rc, gsc and cc are dropped so only their commands remain. Different Id: one create
            // command carries the child-only entries, the parent's checksum and the parent's Id,
            // followed by all diff commands.
            return (child.Id == parent.Id
                        ? CalculateParentChanges(parent, child).Match(c => Prelude.List(c), () => Prelude.List<StyleCommand>())
                        : Prelude.List<StyleCommand>(StyleCommandCon.CreateStyleCommand(new StyleDefinition(child.Id,
                                                                                                           parent.Checksum,
                                                                                                           parent.Id,
                                                                                                           child.Description,
                                                                                                           rc,
                                                                                                           gsc,
                                                                                                           cc,
                                                                                                           child.IsBuiltInStyle,
                                                                                                           child.BrandingImage,
                                                                                                           child.PoweredByImage,
                                                                                                           child.IsProprietaryBranding
                                                                                                           ))))
                                                                                                           .AddRange(rco)
                                                                                                           .AddRange(gsco)
                                                                                                           .AddRange(cco);
        }

        /// <summary>
        /// A difference in Id, Description, ParentStyle, ParentStyleId, IsBuiltInStyle, the
        /// images or IsProprietaryBranding produces an update. If all of these match, the result
        /// is None.
        /// </summary>
        private static Option<StyleCommand> CalculateParentChanges(StyleDefinition parent, StyleDefinition child)
        {
            // Reached from CalculateChanges only when the Ids are equal, so on that path the Id
            // slot is always None. Each other slot is filled only for a field that differs, e.g. a
            // changed Description with everything else equal gives an update whose only non-None
            // slot is the description.
            return
                child.Id == parent.Id &&
                child.Description == parent.Description &&
                child.ParentStyle == parent.ParentStyle &&
                child.IsBuiltInStyle == parent.IsBuiltInStyle &&
                child.ParentStyleId == parent.ParentStyleId &&
                child.BrandingImage == parent.BrandingImage &&
                child.PoweredByImage == parent.PoweredByImage &&
                child.IsProprietaryBranding == parent.IsProprietaryBranding
                    ? Option<StyleCommand>.None
                    : Some((StyleCommand) new UpdateStyleCommand(child.Id,
                                                                 child.Id != parent.Id
                                                                     ? Option<StyleId>.Some(child.Id)
                                                                     : None,
                                                                 child.Description != parent.Description
                                                                     ? Option<StyleDescription>.Some(child.Description)
                                                                     : None,
                                                                 parent.ParentStyle != child.ParentStyle
                                                                    ? child.ParentStyle
                                                                    : None,
                                                                 child.ParentStyleId != parent.ParentStyleId
                                                                    ? child.ParentStyleId
                                                                    : None,
                                                                 child.IsBuiltInStyle != parent.IsBuiltInStyle
                                                                    ? Some(child.IsBuiltInStyle) 
                                                                    : None,
                                                                 child.BrandingImage != parent.BrandingImage
                                                                    ? Some(child.BrandingImage) 
                                                                    : None,
                                                                 child.PoweredByImage != parent.PoweredByImage
                                                                    ? Some(child.PoweredByImage) 
                                                                    : None,
                                                                 child.IsProprietaryBranding != parent.IsProprietaryBranding
                                                                    ? Some(child.IsProprietaryBranding) 
                                                                    : None));
        }

        /// <summary>
        /// Folds over CheckTypes.All from an empty map and empty command list, so only check ids in
        /// that list are compared; rule keys outside it are ignored in both styles.
        /// </summary>
        private static (Map<CheckId, StyleRules> rc, IEnumerable<StyleCommand>) CalculateRuleChanges(StyleId id, Map<CheckId, StyleRules> previous, Map<CheckId, StyleRules> current)
        {
            return CheckTypes.All.Fold<(Map<CheckId, StyleRules>, IEnumerable<StyleCommand>)>((Map<CheckId, StyleRules>.Empty, Lst<StyleCommand>.Empty), (acc, ct) => acc.CalculateChanges(id, ct.Id, previous.Find(ct.Id), current.Find(ct.Id)));
        }

        /// <summary>
        /// Chooses by presence of the check's rules in each style: both present gives an
        /// item-by-item diff, parent only gives deletes for every item, child only copies the rules
        /// into the map, and neither leaves the accumulator untouched.
        /// </summary>
        private static (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) CalculateChanges(this (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) acc, StyleId id, CheckId cid, Option<StyleRules> prev, Option<StyleRules> curr)
        {
            return prev.Match(
                Some: p => curr.Match(
                    Some: c => acc.CalculateChanges(id, cid, p, c),
                    None: () => acc.CalculateChangesDelete(id, cid, p)),
                None: () => curr.Match(
                    Some: c => acc.CalculateChanges(id, cid, c),
                    None: () => acc));
        }

        /// <summary>
        /// Rules only the child has are copied whole into the map, with no commands, so they travel
        /// inside the create command.
        /// </summary>
        private static (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) CalculateChanges(this (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) acc, StyleId id, CheckId cid, StyleRules curr)
        {
            return (acc.Item1.Add(cid, curr), acc.Item2);
        }

        /// <summary>
        /// The four categories run in this fixed order on one accumulator, so a later category can
        /// append to a map entry for cid that an earlier one created.
        /// </summary>
        private static (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) CalculateChanges(this (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) acc, StyleId id, CheckId cid, StyleRules prev, StyleRules curr)
        {
            return acc.CalculateChanges(id, cid, prev.Choices, curr.Choices)
                      .CalculateChanges(id, cid, prev.Options, curr.Options)
                      .CalculateChanges(id, cid, prev.CustomOptions, curr.CustomOptions)
                      .CalculateChanges(id, cid, prev.FineTuning, curr.FineTuning);
        }

        /// <summary>
        /// The map is left alone; every choice, option, custom option and fine tuning the parent
        /// had under cid becomes a delete command.
        /// </summary>
        private static (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) CalculateChangesDelete(this (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) acc, StyleId id, CheckId cid, StyleRules prev)
        {           
            return (acc.Item1,
                acc.Item2
                    .Concat(prev.Choices.Map(p => new DeleteStyleChoiceCommand(id, cid, p)))
                    .Concat(prev.Options.Map(p => new DeleteStyleOptionCommand(id, cid, p)))
                    .Concat(prev.CustomOptions.Map(p => new DeleteStyleCustomOptionCommand(id, cid, p)))
                    .Concat(prev.FineTuning.Map(p => new DeleteStyleFineTuningCommand(id, cid, p))));
        }


        /// <summary>
        /// Example: previous [A,B], current [B,C] gives matched [B], inserted [C], removed [A]; C
        /// is added to the map under cid and the commands are Delete A then Update B. Equality is
        /// whatever Intersect and Substract use for StyleChoice.
        /// </summary>
        private static (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) CalculateChanges(this (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) acc, StyleId id, CheckId cid, Lst<StyleChoice> previous, Lst<StyleChoice> current)
        {
            var matched = previous.Intersect(current);
            var inserted = current.Substract(previous);
            var removed = previous.Substract(current);

            // With nothing inserted the map keeps no entry for cid; otherwise the existing entry
            // (from this check's earlier steps) is extended or a new StyleRules holding only this
            // category is created.
            return (!inserted.Any() ? acc.Item1 : acc.Item1.AddOrUpdate(cid, r => r.With(Choices: r.Choices.AddRange(inserted)), () => new StyleRules(inserted, Lst<StyleOption>.Empty, Lst<StyleCustomOption>.Empty, Lst<StyleFineTuning>.Empty)), 
                    acc.Item2
                        .Concat(removed.Map(r => new DeleteStyleChoiceCommand(id, cid, r)))
                        .Concat(matched.Map(m => new UpdateStyleChoiceCommand(id, cid, m))));
        }

        /// <summary>
        /// Same pattern as the choices diff: child-only options go into the map, parent-only ones
        /// become deletes and shared ones become updates.
        /// </summary>
        private static (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) CalculateChanges(this (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) acc, StyleId id, CheckId cid, Lst<StyleOption> previous, Lst<StyleOption> current)
        {
            var intersected = previous.Intersect(current);
            var inserted = current.Substract(previous);
            var removed = previous.Substract(current);

            return (!inserted.Any() ? acc.Item1 : acc.Item1.AddOrUpdate(cid, r => r.With(Options: r.Options.AddRange(inserted)), () => new StyleRules(Lst<StyleChoice>.Empty, inserted, Lst<StyleCustomOption>.Empty, Lst<StyleFineTuning>.Empty)),
                    acc.Item2
                        .Concat(removed.Map(r => new DeleteStyleOptionCommand(id, cid, r)))
                        .Concat(intersected.Map(m => new UpdateStyleOptionCommand(id, cid, m))));
        }

        /// <summary>
        /// Same pattern for custom options; a map entry for cid may already exist from the choices
        /// or options step and is extended.
        /// </summary>
        private static (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) CalculateChanges(this (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) acc, StyleId id, CheckId cid, Lst<StyleCustomOption> previous, Lst<StyleCustomOption> current)
        {
            var intersected = previous.Intersect(current);
            var inserted = current.Substract(previous);
            var removed = previous.Substract(current);

            return (!inserted.Any() ? acc.Item1 : acc.Item1.AddOrUpdate(cid, r => r.With(CustomOptions: r.CustomOptions.AddRange(inserted)), () => new StyleRules(Lst<StyleChoice>.Empty, Lst<StyleOption>.Empty, inserted, Lst<StyleFineTuning>.Empty)),
                acc.Item2
                    .Concat(removed.Map(r => new DeleteStyleCustomOptionCommand(id, cid, r)))
                    .Concat(intersected.Map(m => new UpdateStyleCustomOptionCommand(id, cid, m))));
        }

        /// <summary>
        /// Last category for a check; whatever this step adds completes that check's entry in the
        /// map.
        /// </summary>
        private static (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) CalculateChanges(this (Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) acc, StyleId id, CheckId cid, Lst<StyleFineTuning> previous, Lst<StyleFineTuning> current)
        {
            var intersected = previous.Intersect(current);
            var inserted = current.Substract(previous);
            var removed = previous.Substract(current);

            return (!inserted.Any() ? acc.Item1 : acc.Item1.AddOrUpdate(cid, r => r.With(FineTuning: r.FineTuning.AddRange(inserted)), () => new StyleRules(Lst<StyleChoice>.Empty, Lst<StyleOption>.Empty, Lst<StyleCustomOption>.Empty, inserted)),
                acc.Item2
                    .Concat(removed.Map(r => new DeleteStyleFineTuningCommand(id, cid, r)))
                    .Concat(intersected.Map(m => new UpdateStyleFineTuningCommand(id, cid, m))));
        }

        /// <summary>
        /// Here current holds the parent's settings and previous the child's. Only the child has
        /// settings: they are returned as-is with no commands. Both empty: two empty lists. Only
        /// the parent has settings: every one becomes a delete. Both non-empty: the item diff
        /// below.
        /// </summary>
        private static (Lst<StyleGlobalSetting> gsc, IEnumerable<StyleCommand>) CalculateGlobalSettingsChanges(StyleId id, Lst<StyleGlobalSetting> current, Lst<StyleGlobalSetting> previous)
        {
            return current.Count == 0
                ? (previous.Count > 0 ? (previous, Lst<StyleCommand>.Empty) : (Lst<StyleGlobalSetting>.Empty, Lst<StyleCommand>.Empty))
                : previous.Count == 0
                    ? CalculateGlobalSettingsChangesAdded(id, current)
                    : CalculateGlobalSettingsChangesUpdated(id, current, previous);
        }

        /// <summary>
        /// Receives the parent's settings and returns no entries plus one delete command per
        /// setting.
        /// </summary>
        private static (Lst<StyleGlobalSetting>, IEnumerable<StyleCommand>) CalculateGlobalSettingsChangesAdded(StyleId id, Lst<StyleGlobalSetting> current)
        {
            return (Lst<StyleGlobalSetting>.Empty, current.Map(r => new DeleteStyleGlobalSettingCommand(id, r)));
        }

        /// <summary>
        /// Gets parent settings as previous and child settings as current. Example: parent [X,Y],
        /// child [Y,Z] returns [Z] to carry forward plus Delete X and Update Y, deletes first.
        /// </summary>
        private static (Lst<StyleGlobalSetting>, IEnumerable<StyleCommand>) CalculateGlobalSettingsChangesUpdated(StyleId id, Lst<StyleGlobalSetting> previous, Lst<StyleGlobalSetting> current)
        {
            var intersected = previous.Intersect(current);
            var inserted = current.Substract(previous);
            var removed = previous.Substract(current);

            return (inserted.Count == 0 ? Lst<StyleGlobalSetting>.Empty : inserted,
                Lst<StyleCommand>.Empty.AddRange(removed.Map(r => new DeleteStyleGlobalSettingCommand(id, r)))
                    .AddRange(intersected.Map(m => new UpdateStyleGlobalSettingCommand(id, m))));
        }

        /// <summary>
        /// Same case analysis as global settings, again with the parent's list bound to current and
        /// the child's to previous.
        /// </summary>
        private static (Lst<StyleCustomCheck> cc, IEnumerable<StyleCommand>) CalculateCustomChecksChanges(StyleId id, Lst<StyleCustomCheck> current, Lst<StyleCustomCheck> previous)
        {
            return current.Count == 0
                ? previous.Count > 0 ? (previous, Lst<StyleCommand>.Empty) : (Lst<StyleCustomCheck>.Empty, Lst<StyleCommand>.Empty)
                : previous.Count == 0
                    ? CalculateCustomChecksChangesAdded(id, current)
                    : CalculateCustomChecksChangesUpdated(id, current, previous);
        }

        /// <summary>
        /// Receives the parent's custom checks and turns each into a delete command, carrying none
        /// forward.
        /// </summary>
        private static (Lst<StyleCustomCheck>, IEnumerable<StyleCommand>) CalculateCustomChecksChangesAdded(StyleId id, Lst<StyleCustomCheck> current)
        {
            return (Lst<StyleCustomCheck>.Empty, current.Map(p => new DeleteStyleCustomCheckCommand(id, p)));
        }

        /// <summary>
        /// Child-only custom checks are returned for the create command; parent-only ones are
        /// deleted and shared ones updated, deletes listed before updates.
        /// </summary>
        private static (Lst<StyleCustomCheck>, IEnumerable<StyleCommand>) CalculateCustomChecksChangesUpdated(StyleId id, Lst<StyleCustomCheck> previous, Lst<StyleCustomCheck> current)
        {
            var intersected = previous.Intersect(current);
            var inserted = current.Substract(previous);
            var removed = previous.Substract(current);

            return (inserted.Count == 0 ? Lst<StyleCustomCheck>.Empty : inserted,
                Lst<StyleCommand>.Empty.AddRange(removed.Map(r => new DeleteStyleCustomCheckCommand(id, r)))
                    .AddRange(intersected.Map(m => new UpdateStyleCustomCheckCommand(id, m))));
        }
    }

}
