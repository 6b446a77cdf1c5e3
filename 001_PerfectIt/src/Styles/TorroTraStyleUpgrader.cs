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
/// Provides a method to upgrade style settings from V3.
/// </summary>
public static class TorroTraStyleUpgrader
{
    private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(TorroTraStyleUpgrader));

    /// <summary>
    /// Imports the style from the legacy PerfectIt 3 database file.
    /// </summary>
    /// <param name="styleService">The style service.</param>
    /// <param name="dbPath">Path of the legacy PerfectIt db file.</param>
    /// <param name="backupPath">Path to back up the original style settings.</param>
    /// <returns>The result of the import/upgrade.</returns>
    /// <remarks>The <see cref="Either{TL, TR}.Left()"/> indicates an error and the <see cref="Either{TL, TR}.Right()"/> is the successful result.</remarks>
    public static Either<Failure, Lst<StyleDefinition>> Upgrade(IStyleService styleService, string dbPath, string backupPath = "")
    {
        // The trace is disposed when the method returns, on success or failure.
        using var trace = Logger.TraceMethod(null, new { styleService, dbPath, backupPath });

        // The per-style list holds only the backup step; unlike the version 2 path, check numbers
        // are not updated here. A Left from any step skips the later Binds, so no commands run.
        return
            StyleUpgrader.Upgrade(
                () => LegacyDatabaseReader.Read(dbPath),
                List<Func<Style, Either<Failure, Style>>>(
                    style => style.BackupStyle(backupPath)
                ),
                List(HeaderSettingsTransforms.Transform, FineTuningMissingValueTransforms.Transform, Transform(styleService))
            )
            .Bind(styles => OldStyleImportHelpers.ValidateAndCreateCommands(styleService, StyleChecksumHelpers.BuiltInStyles, styles.Freeze()))
            .Bind(commands => styleService.RunCommands(commands));
    }

    /// <summary>
    /// The built-in styles are supplied through a function, so the service is called only when the
    /// transform invokes it. False is always passed here.
    /// </summary>
    private static Func<StyleDefinition, Either<Failure, StyleDefinition>> Transform(IStyleService styleService) =>
        style => StyleIdDecimalTransform.Transform(() => styleService.GetBuiltInStyles(false), style);
}
