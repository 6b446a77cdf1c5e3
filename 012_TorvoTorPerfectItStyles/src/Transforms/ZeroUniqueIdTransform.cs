using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using static TorvoTor.PerfectIt.DataTypes.Helpers.GuidHelper;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Transforms
{
    /// <summary>
    /// A transform to ensure all objects in a style definition do not have a zero guid unique ID.
    /// </summary>
    public static class ZeroUniqueIdTransform
    {
        /// <summary>
        /// Holds the zero id in the StyleUniqueId type so it can be compared with == against each
        /// entry's UniqueId.
        /// </summary>
        private static readonly StyleUniqueId zeroUniqueId;
        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(ZeroUniqueIdTransform));

        static ZeroUniqueIdTransform()
        {
            // Built once so every comparison in this class uses the same zero id value.
            zeroUniqueId = StyleUniqueId.New(Parse(0));
        }

        /// <summary>
        /// Ensures all objects within a style definition do not have a zero guid 
        /// unique ID by replacing it with a new one.
        /// </summary>
        /// <param name="style">The style to transform.</param>
        /// <returns>The updated style.</returns>
        public static Either<Failure, StyleDefinition> Transform(StyleDefinition style)
        {
            // Can't consider this as an iterable process because a new Guids can
            // exist on the same indexes, therefore they are comparable and the
            // fold to change them misses some, hence being explicit.
            return SetStyleGlobalSettings(style)
                .Bind(x => SetStyleCustomChecks(x))
                .Bind(x => SetStyleChoicies(x));
        }

        // As noted above, can't be considered iterable due to new comparable ids destroying
        // the fold iteration enumeration.
        private static Either<Failure, StyleDefinition> SetStyleGlobalSettings(StyleDefinition x)
        {
            return x.GlobalSettings.Fold(x, 
                (y, z) =>
                {
                    // The test is against the old setting z, and z is also what gets removed
                    // before the copy with the new id is added.
                    if(z.UniqueId == zeroUniqueId)
                    {
                        var newUniqueId = StyleUniqueId.New();
                        y = y.RemoveGlobalSetting(z);
                        var gs = z.With(UniqueId: newUniqueId);
                        y = y.AddGlobalSetting(gs);
                    }

                    return y;
                });
        }

        // As noted above, can't be considered iterable due to new comparable ids destroying
        // the fold iteration enumeration.
        private static Either<Failure, StyleDefinition> SetStyleCustomChecks(StyleDefinition x)
        {
            return x.CustomChecks.Fold(x,
                (y, z) =>
                {
                    if (z.UniqueId == zeroUniqueId)
                    {
                        var newUniqueId = StyleUniqueId.New();
                        y = y.RemoveCustomCheck(z);
                        var cc = z.With(UniqueId: newUniqueId);
                        y = y.AddCustomCheck(cc);
                    }

                    return y;
                });
        }

        // As noted above, can't be considered iterable due to new comparable ids destroying
        // the fold iteration enumeration.
        private static Either<Failure, StyleDefinition> SetStyleChoicies(StyleDefinition x)
        {
            // Rules are handled one check at a time, and every entry is removed and added back
            // under the same CheckId it came from.
            return x.Rules.Fold(x,
                (y, z) =>
                {
                    y = SetChoices(y, z.Item1, z.Item2.Choices);
                    y = SetEntries(y, z.Item1, z.Item2.Options, (a, b, c) => a.RemoveOption(b, (StyleOption)c), (a, b, c) => a.AddOption(b, (StyleOption)c), (a, b) => ((StyleOption)a).With(UniqueId: b));
                    y = SetEntries(y, z.Item1, z.Item2.CustomOptions, (a, b, c) => a.RemoveCustomOption(b, (StyleCustomOption)c), (a, b, c) => a.AddCustomOption(b, (StyleCustomOption)c), (a, b) => ((StyleCustomOption)a).With(UniqueId: b));
                    y = SetEntries(y, z.Item1, z.Item2.FineTuning, (a, b, c) => a.RemoveFineTuning(b, (StyleFineTuning)c), (a, b, c) => a.AddFineTuning(b, (StyleFineTuning)c), (a, b) => ((StyleFineTuning)a).With(UniqueId: b));
                    return y;
                });
        }

        /// <summary>
        /// The delegates take and return object, so each caller's casts must match T; a mismatched
        /// lambda throws InvalidCastException.
        /// </summary>
        private static StyleDefinition SetEntries<T>(StyleDefinition x, CheckId y, Lst<T> entries, EntryAction removeEntryAction, EntryAction addEntryAction, SetEntryUniqueId setEntryUniqueIdFunc)
        {
            // The fold walks the entries list passed in, so rebuilding the style in z does not
            // change which entries are visited.
            return entries.Fold(x,
                (z, aa) =>
                {
                    if (IsZeroId(aa))
                    {
                        // Each zero entry gets its own new id, so two zero entries never end up
                        // sharing one.
                        var newUniqueId = StyleUniqueId.New();
                        // Removal uses the entry with its old zero id so the right entry is found;
                        // only then is the re-identified copy added.
                        z = removeEntryAction(z, y, aa);
                        var bb = setEntryUniqueIdFunc(aa, newUniqueId);
                        z = addEntryAction(z, y, bb);
                    }

                    return z;
                });
        }

        private static StyleDefinition SetChoices(StyleDefinition x, CheckId y, Map<StyleChoiceGroup, Lst<StyleChoice>> entries)
        {
            return entries.Fold(x, (a, b) =>
            {
                // Loops over the group's list as it was in the rule, not over the style being
                // updated in a.
                foreach (var c in b.Item2)
                {
                    if (IsZeroId(c))
                    {
                        var uniqueId = StyleUniqueId.New();
                        a = a.RemoveChoice(y, b.Item1, c);
                        var cc = c.With(UniqueId: uniqueId);
                        a = a.AddChoice(y, b.Item1, cc);
                    }
                }

                return a;
            });
        }

        private static bool IsZeroId(object cc)
        {
            // Any object other than these four entry types counts as non-zero and is left in
            // place.
            return (cc is StyleChoice choice && choice.UniqueId == zeroUniqueId) ||
                (cc is StyleOption option && option.UniqueId == zeroUniqueId) ||
                (cc is StyleCustomOption customOption && customOption.UniqueId == zeroUniqueId) ||
                (cc is StyleFineTuning fineTuning && fineTuning.UniqueId == zeroUniqueId);
        }

        private delegate StyleDefinition EntryAction(StyleDefinition style, CheckId checkId, object entry);

        private delegate object SetEntryUniqueId(object entry, StyleUniqueId uniqueId);
    }
}
