using System;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.PerfectIt.Styles.Transforms;
using LanguageExt;
using PerfectIt.Styles.Legacy;
using static LanguageExt.Prelude;

namespace PerfectIt.Styles;

/// <summary>
/// Provides a method to upgrade style settings.
/// </summary>
public static class PerfectIt2StyleUpgrader
{
    private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(PerfectIt2StyleUpgrader));

    /// <summary>
    /// Imports the style from the legacy PerfectIt 2 file.
    /// </summary>
    /// <param name="styleService">The style service.</param>
    /// <param name="dbPath">Path of the legacy PerfectIt2 xml database.</param>
    /// <param name="backupPath">Path to back up the original style settings.</param>
    /// <returns>The parsed list of legacy PerfectIt styles.</returns>
    public static Either<Failure, Lst<StyleDefinition>> Upgrade(IStyleService styleService, string dbPath, string backupPath = "")
    {
        // Disposing the trace at the end of the method closes the traced call, whichever side of
        // the Either is returned.
        using var trace = Logger.TraceMethod(null, new { styleService, dbPath, backupPath });

        // Each Bind runs only when the step before returned Right, so a failure while reading,
        // upgrading or validating skips the commands and nothing is stored. The backup step is
        // listed ahead of the check-number update in the per-style steps.
        return
            StyleUpgrader.Upgrade(
                () => LegacyDatabaseReader.Read(dbPath),
                List<Func<Style, Either<Failure, Style>>>(
                    style => style.BackupStyle(backupPath),
                    StyleUpgradeHelper.UpdateCheckNumbers
                ),
                List(HeaderSettingsTransforms.Transform, FineTuningMissingValueTransforms.Transform, Transform(styleService))
            )
            .Bind(styles => OldStyleImportHelpers.ValidateAndCreateCommands(styleService, StyleChecksumHelpers.BuiltInStyles, new Lst<StyleDefinition>(styles)))
            .Bind(commands => styleService.RunCommands(commands));
    }

    /// <summary>
    /// The built-in styles are passed as a function, so the service is queried only when the
    /// transform invokes it and not when this delegate is built.
    /// </summary>
    private static Func<StyleDefinition, Either<Failure, StyleDefinition>> Transform(IStyleService styleService) =>
        style => StyleIdDecimalTransform.Transform(() => styleService.GetBuiltInStyles(false), style);
}
