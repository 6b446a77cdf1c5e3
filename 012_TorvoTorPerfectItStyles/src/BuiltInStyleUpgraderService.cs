/*
 * Decides whether a custom style needs upgrading because a later edition of the built-in style it
 * derives from exists. The public CanUpgradeStyle loads the style with its parent, and the private
 * overloads then look at most two levels up. A built-in direct parent gives UpdateRequired. A
 * custom parent whose own parent is built in gives SecondGenUpdateRequired. Anything else gives
 * NoUpdateRequired. Both newer-edition tests use GetLatestVersionOfStyle, and the public methods
 * trace entry and exit with elapsed time and rethrow after logging.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;
using System;
using System.Linq;
using static TorvoTor.PerfectIt.Styles.DataTypes.BuiltInStyleUpgraderStatusCon;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles
{
    public static class BuiltInStyleUpgraderService
    {
        /// <summary>
        /// Shared tracer for the public methods; each logs its arguments on entry and its result or
        /// exception on leave.
        /// </summary>
        private static readonly LoggerAdapter LOGGER = LogManagerAdapter.GetLogger(typeof(BuiltInStyleUpgraderService));

        /// <summary>
        /// Will check if Style requires an upgrade to become the latest version of the built in style with the same base name and edition.
        /// </summary>
        /// <param name="styleService"></param>
        /// <param name="styleId"></param>
        /// <returns>A right holding the upgrade status of the input style id.</returns>
        public static Either<Failure, BuiltInStyleUpgraderStatus> CanUpgradeStyle(this IStyleReaderService styleService, StyleId styleId)
        {
            LOGGER.TraceEnter(nameof(CanUpgradeStyle), null, new string[] { nameof(styleService), nameof(styleId) }, new object[] { styleService, styleId });
            long loggingStartTime = System.Diagnostics.Stopwatch.GetTimestamp();

            Either<Failure, BuiltInStyleUpgraderStatus> result;
            try
            {
                IStyleReaderService service = styleService;
                Either<Failure, (StyleDefinition CurrentStyle, Option<StyleDefinition> ParentStyle)> existingStyleAndParent = service.GetChildAndParentStyles(styleId);
                // Map runs only on a Right, so a Failure from loading the style and its parent is
                // returned unchanged and only a successful load is classified.
                result = existingStyleAndParent.Map(x => service.CanUpgradeStyle(x));
            }
            catch (Exception ex)
            {
                LOGGER.TraceLeave(nameof(CanUpgradeStyle), null, loggingStartTime, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { "{exception}" }, new object[] { ex });
                // Exceptions are not turned into a Failure; after logging they propagate to the
                // caller as they are.
                throw;
            }

            LOGGER.TraceLeave(nameof(CanUpgradeStyle), null, loggingStartTime, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Classifies a loaded style. Example: a custom style whose parent is built-in edition 2,
        /// while edition 3 exists, gets UpdateRequired with the custom id and the edition-2 id. A
        /// built-in style itself always gets NoUpdateRequired.
        /// </summary>
        private static BuiltInStyleUpgraderStatus CanUpgradeStyle(this IStyleReaderService x, (StyleDefinition CurrentStyle, Option<StyleDefinition> ParentStyle) y)
        {
            (StyleDefinition CurrentStyle, Option<StyleDefinition> ParentStyle) = y;

            //If the style given is a builtin style there is nothing to do
            if (CurrentStyle.IsBuiltInStyle)
            {
                return NoUpdateRequired();
            }

            // Case gives the held definition when the option is Some and null when it is None, so
            // a style with no parent falls through to NoUpdateRequired.
            var parentBuiltInStyle = ParentStyle.Case as StyleDefinition;

            //If the parent is a builtin style, we need to upgrade CurrentStyle
            if (parentBuiltInStyle != null)
            {
                if (parentBuiltInStyle.IsBuiltInStyle)
                {
                    if (x.NewerVersionExists(parentBuiltInStyle))
                    {
                        return UpdateRequired(CurrentStyle.Id, parentBuiltInStyle.Id);
                    }
                    else
                    {
                        return NoUpdateRequired();
                    }
                }

                var parent = parentBuiltInStyle;

                //The parent might be the result of a previous upgrade, if it is we can continue with that parent
                if (!parent.IsBuiltInStyle)
                {
                    return x.CanUpgradeStyle(CurrentStyle, parent);
                }
            }

            return NoUpdateRequired();
        }

        /// <summary>
        /// Despite its name, grandParent receives the style's direct parent here; the method looks
        /// up that style's own parent and reports no update if none is found.
        /// </summary>
        private static BuiltInStyleUpgraderStatus CanUpgradeStyle(this IStyleReaderService x, StyleDefinition y, StyleDefinition grandParent)
        {
            var grandGrandParentOpt = x.GetParentBuilInStyleOrInclusive(grandParent);
            return
              grandGrandParentOpt.Match(
                parent => x.UpdateGrandParentReferenceRequired(y, parent, grandParent),
                () => NoUpdateRequired());
        }

        private static Option<StyleDefinition> GetParentBuilInStyleOrInclusive(this IStyleReaderService x, StyleDefinition y)
        {
            // Both steps must succeed: the result is None when the style records no ParentStyle
            // value, or when GetParentStyle finds nothing for that value and ParentStyleId.
            return
              y.ParentStyle
                .Bind(checksum => x.GetParentStyle(checksum, y.ParentStyleId));
        }

        private static bool NewerVersionExists(this IStyleReaderService x, StyleDefinition y)
        {
            var newerStyleId = x.GetLatestVersionOfStyle(y.Id);
            // Compares with StyleId's less-than operator, so the style counts as outdated only if
            // the latest match sorts after its own id.
            return y.Id < newerStyleId;
        }

        private static BuiltInStyleUpgraderStatus UpdateGrandParentReferenceRequired(this IStyleReaderService x, StyleDefinition y, StyleDefinition grandParent, StyleDefinition grandGrandParent)
        {
            // The ancestor must itself be built in; a chain of two custom styles is never reported
            // for upgrade.
            if (grandParent.IsBuiltInStyle)
            {
                if (x.NewerVersionExists(grandParent))
                {
                    return SecondGenUpdateRequired(y.Id, grandGrandParent.Id, grandParent.Id);
                }
                else
                {
                    return NoUpdateRequired();
                }
            }
            else
            {
                return NoUpdateRequired();
            }
        }

        public static StyleId GetLatestVersionOfStyle(this IStyleReaderService styleService, StyleId parent)
        {
            LOGGER.TraceEnter(nameof(GetLatestVersionOfStyle), null, new string[] { nameof(styleService), nameof(parent) }, new object[] { styleService, parent });
            long loggingStartTime = System.Diagnostics.Stopwatch.GetTimestamp();

            StyleId result;
            try
            {
                var baseParent = parent;
                var parents = styleService.GetBuiltInStyles(false);
                // Matching is by substring of Name, so any built-in style whose name contains the
                // given name is a candidate. The highest Edition wins, and with no candidate
                // FirstOrDefault returns the default StyleId.
                result = parents.Filter(x => x.Name.Contains(baseParent.Name)).OrderByDescending(x => x.Edition).FirstOrDefault();
            }
            catch (Exception ex)
            {
                LOGGER.TraceLeave(nameof(GetLatestVersionOfStyle), null, loggingStartTime, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { "{exception}" }, new object[] { ex });
                throw;
            }

            LOGGER.TraceLeave(nameof(GetLatestVersionOfStyle), null, loggingStartTime, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }
    }
}
