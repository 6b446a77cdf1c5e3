/*
 * Makes sure the style's capitalisation-of-headings rule carries exactly nine options, with keys 0
 * to 8. If that rule is absent, Transform adds a new rule built from the defaults. Otherwise it
 * rebuilds the existing rule's option list through FixOptions, which walks the defaults in key
 * order and, via MergeOption, keeps an existing option with the same key in place of the default.
 * Calls are traced on entry and exit with timing, and exceptions are rethrown after tracing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Transforms
{
    public static class HeaderSettingsTransforms
    {
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(HeaderSettingsTransforms));

        /// <summary>
        /// Ensure that the heading capitalisation rules hold all required options, adding any that are missing.
        /// </summary>
        public static Either<Failure, StyleDefinition> Transform(StyleDefinition style)
        {
            logger.TraceEnter(nameof(Transform), style);
            var startTimestamp = Stopwatch.GetTimestamp();

            Either<Failure, StyleDefinition> result;
            try
            {
                // AddOrUpdate applies FixOptions to an existing entry and otherwise inserts
                // HeaderOptionRule. The default rule is built on every call, even when it is not
                // used.
                result = (style.With(
                    Rules: style.Rules
                        .AddOrUpdate(CheckTypes.CapOfHeadings.Id, x => FixOptions(x), HeaderOptionRule())
                ));
            }
            catch (Exception e)
            {
                // Rethrown after tracing, so failures never come back as a Left.
                logger.TraceLeave(nameof(Transform), startTimestamp, e);
                throw;
            }

            logger.TraceLeave(nameof(Transform), startTimestamp, result);
            return result;
        }

        /// <summary>
        /// Only the options are replaced; the existing rule's choices, custom options and fine
        /// tuning are kept.
        /// </summary>
        private static StyleRules FixOptions(StyleRules x)
        {
            return x.With(
                Options: FixOptions(x.Options)
            );

        }

        private static Lst<StyleOption> FixOptions(Lst<StyleOption> x)
        {
            // The result follows the order and length of the defaults, so options with keys
            // outside 0 to 8 are dropped. For example, existing options with key 2 (preference 5)
            // and key 12 give keys 0 to 8: key 2 keeps preference 5 and its unique id, the other
            // eight keys take preference 0, and key 12 is gone.
            return RequiredOptions().Map(y => MergeOption(y, x));
        }

        private static StyleRules HeaderOptionRule()
        {
            // A rule created from scratch holds only the default options; every other collection
            // starts empty.
            return new StyleRules(
                Choices: LanguageExt.Map<StyleChoiceGroup, Lst<StyleChoice>>.Empty,
                Options: RequiredOptions(),
                CustomOptions: Lst<StyleCustomOption>.Empty,
                FineTuning: Lst<StyleFineTuning>.Empty
            );
        }
        /// <summary>
        /// A new unique id is created on every call, so defaults built by separate calls never
        /// share ids. Every default uses preference key 0.
        /// </summary>
        private static Lst<StyleOption> RequiredOptions()
        {
            return List(StyleOption.Empty.With(
                    Key: CheckOptionTypeKey.New(0),
                    Value: CheckPreferenceTypeKey.New(0),
                    UniqueId: StyleUniqueId.New()
                ),
                StyleOption.Empty.With(
                    Key: CheckOptionTypeKey.New(1),
                    Value: CheckPreferenceTypeKey.New(0),
                    UniqueId: StyleUniqueId.New()
                ),
                StyleOption.Empty.With(
                    Key: CheckOptionTypeKey.New(2),
                    Value: CheckPreferenceTypeKey.New(0),
                    UniqueId: StyleUniqueId.New()
                ),
                StyleOption.Empty.With(
                    Key: CheckOptionTypeKey.New(3),
                    Value: CheckPreferenceTypeKey.New(0),
                    UniqueId: StyleUniqueId.New()
                ),
                StyleOption.Empty.With(
                    Key: CheckOptionTypeKey.New(4),
                    Value: CheckPreferenceTypeKey.New(0),
                    UniqueId: StyleUniqueId.New()
                ),
                StyleOption.Empty.With(
                    Key: CheckOptionTypeKey.New(5),
                    Value: CheckPreferenceTypeKey.New(0),
                    UniqueId: StyleUniqueId.New()
                ),
                StyleOption.Empty.With(
                    Key: CheckOptionTypeKey.New(6),
                    Value: CheckPreferenceTypeKey.New(0),
                    UniqueId: StyleUniqueId.New()
                ),
                StyleOption.Empty.With(
                    Key: CheckOptionTypeKey.New(7),
                    Value: CheckPreferenceTypeKey.New(0),
                    UniqueId: StyleUniqueId.New()
                ),
                StyleOption.Empty.With(
                    Key: CheckOptionTypeKey.New(8),
                    Value: CheckPreferenceTypeKey.New(0),
                    UniqueId: StyleUniqueId.New()
                ));
        }

        private static StyleOption MergeOption(StyleOption x, Lst<StyleOption> y)
        {
            // Find returns the first match, so if keys are duplicated only the first existing
            // option survives. When nothing matches, the default is used as it is.
            var option = y.Find(o => o.Key == x.Key);
            return option.Match(by => by, () => x);
        }
    }
}
