namespace TorvoTor.PerfectIt.Styles;

using System;
using System.Linq;
using DataTypes;
using Helpers;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;

public static class BuiltInStyleUpgraderService
{
    private static LoggerAdapter logger =
        LogManagerAdapter.GetLogger(typeof(BuiltInStyleUpgraderService));

    /// <summary>
    ///  Determines if a style should be upgraded to a newer built-in version.
    /// </summary>
    /// <param name="styleService"> The <see cref="IStyleReaderService" />. </param>
    /// <param name="styleId"> The Style Id of the style to check. </param>
    /// <returns> The upgrade status of the built in style.</returns>
    public static Either<Failure, BuiltInStyleUpgraderStatus>
        CanUpgradeStyle(
            this IStyleReaderService styleService,
            PerfectIt.DataTypes.Styles.StyleId styleId)
    {
        logger.TraceEnter(new { styleService, styleId });

        try
        {
            // Failures from GetChildAndParentStyles pass through unchanged, and only a successful
            // lookup is compared.
            var result =
                styleService
                    .GetChildAndParentStyles(styleId)
                    .Map(x => styleService.CompareChildAndParentStyle(x));
            return logger.TraceLeave(result);
        }
        catch (Exception ex)
        {
            // Records the exception on leaving, then rethrows it with its original stack trace.
            logger.TraceLeave(ex);
            throw;
        }
    }

    private static BuiltInStyleUpgraderStatus CompareChildAndParentStyle(
        this IStyleReaderService styleService,
        (PerfectIt.DataTypes.Styles.StyleDefinition ChildStyle,
        Option<PerfectIt.DataTypes.Styles.StyleDefinition> ParentStyle) childAndParentStyle)
    {
        PerfectIt.DataTypes.Styles.StyleDefinition childStyle = childAndParentStyle.ChildStyle;
        Option<PerfectIt.DataTypes.Styles.StyleDefinition> parentStyle = childAndParentStyle.ParentStyle;

        // All built-in styles have the latest version.
        if (childStyle.IsBuiltInStyle)
        {
            return BuiltInStyleUpgraderStatusCon.NoUpdateRequired();
        }

        // Extract the parent style definition
        if (parentStyle.Case is PerfectIt.DataTypes.Styles.StyleDefinition parent)
        {
            // A first gen style compared with its built-in parent
            if (parent.IsBuiltInStyle)
            {
                return styleService.IsOutOfDate(parent)
                    ? BuiltInStyleUpgraderStatusCon.UpdateRequired(childStyle.Id, parent.Id)
                    : BuiltInStyleUpgraderStatusCon.NoUpdateRequired();
            }

            // From here the parent is not built-in, so the child is at least two levels below any
            // built-in style.
            var secondGenerationChild = parent;
            // Always true at this point, because the built-in parent case has already returned
            // above.
            if (!secondGenerationChild.IsBuiltInStyle)
            {
                return styleService.CompareFirstGenerationWithSecondGenerationStyle(
                    childStyle, secondGenerationChild);
            }
        }

        // 'Orphaned' second gen style?
        return BuiltInStyleUpgraderStatusCon.NoUpdateRequired();
    }

    /// <summary>
    /// A first generation style is a child of a built-in style. Attempt to get the second
    /// generation parent, only if it is a built-in style. Compare if the parent is the latest
    /// version.
    ///
    /// This path does not return the latest version of the built-in style, but returns an upgrade
    /// path based on the child second generation style.
    /// </summary>
    /// <param name="styleService"> The PerfectIt style service. </param>
    /// <param name="firstGenStyle"> The first generation style. </param>
    /// <param name="secondGenStyle"> The second generation style. </param>
    /// <returns>
    /// The upgrade status of the child style, based on the second generation style.
    /// </returns>
    private static BuiltInStyleUpgraderStatus CompareFirstGenerationWithSecondGenerationStyle(
        this IStyleReaderService styleService,
        PerfectIt.DataTypes.Styles.StyleDefinition firstGenStyle,
        PerfectIt.DataTypes.Styles.StyleDefinition secondGenStyle)
    {
        IStyleReaderService ss = styleService;
        PerfectIt.DataTypes.Styles.StyleDefinition fgs = firstGenStyle;
        PerfectIt.DataTypes.Styles.StyleDefinition sgs = secondGenStyle;
        
        // The grandparent is the parent of sgs. It is looked up only when sgs has a parent id, and
        // an empty Option at either step means no upgrade.
        Option<PerfectIt.DataTypes.Styles.StyleDefinition> 
        grandParentStyle = ss.GetGrandParent(sgs);
        return grandParentStyle.Match(
            gp =>
            {
                if (gp.IsBuiltInStyle)
                {
                    // The status carries all three ids, so the upgrade runs through sgs to gp
                    // rather than straight to the newest built-in for fgs.
                    return ss.IsOutOfDate(gp)
                        ? BuiltInStyleUpgraderStatusCon.SecondGenUpdateRequired(
                            fgs.Id, sgs.Id, gp.Id)
                        : BuiltInStyleUpgraderStatusCon.NoUpdateRequired();
                }

                // 'Orphaned' first gen style?
                return BuiltInStyleUpgraderStatusCon.NoUpdateRequired();
            },
            // 'Orphaned' second gen style?
            () => BuiltInStyleUpgraderStatusCon.NoUpdateRequired());
    }

    private static Option<PerfectIt.DataTypes.Styles.StyleDefinition>
        GetGrandParent(
            this IStyleReaderService styleService,
            PerfectIt.DataTypes.Styles.StyleDefinition style) =>
        style.ParentStyle.Bind(
            parentStyleId =>
                styleService.GetParentStyle(parentStyleId, style.ParentStyleId)
        );

    private static bool IsOutOfDate(
        this IStyleReaderService styleService,
        PerfectIt.DataTypes.Styles.StyleDefinition styleDefinition)
    {
        var latestStyleId =
            styleService.GetLatestVersionOfStyle(styleDefinition.Id);

        // Relies on StyleId ordering; the id is out of date only when it sorts below the newest
        // matching built-in id, so an equal id counts as current.
        return styleDefinition.Id < latestStyleId;
    }

    /// <summary>
    ///     Determines the latest built-in style that matches the parent style.
    /// </summary>
    /// <param name="styleService">
    ///     The <see cref="IStyleReaderService" />.
    /// </param>
    /// <param name="parent"> The parent <see cref="PerfectIt.DataTypes.Styles.StyleId" />. </param>
    /// <returns>
    ///     The latest <see cref="PerfectIt.DataTypes.Styles.StyleId" /> that matches the parent.
    /// </returns>
    public static PerfectIt.DataTypes.Styles.StyleId GetLatestVersionOfStyle(
        this IStyleReaderService styleService,
        PerfectIt.DataTypes.Styles.StyleId parent)
    {
        logger.TraceEnter(new { styleService, parent });

        try
        {
            // The false argument is passed through to GetBuiltInStyles unchanged; its meaning lies
            // with the reader service.
            Lst<PerfectIt.DataTypes.Styles.StyleId> builtInStyles =
                styleService.GetBuiltInStyles(false);

            // Any built-in whose name contains the parent's name counts as a match, and the
            // highest edition wins. With no match, FirstOrDefault yields the default StyleId.
            return logger.TraceLeave(
                builtInStyles
                    .Filter(x => x.Name.Contains(parent.Name))
                    .OrderByDescending(x => x.Edition)
                    .FirstOrDefault());
        }
        catch (Exception ex)
        {
            logger.TraceLeave(ex);
            throw;
        }
    }
}
