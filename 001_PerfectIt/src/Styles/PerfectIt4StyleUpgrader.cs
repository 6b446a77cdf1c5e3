using System;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.Styles.Transforms;
using LanguageExt;
using static LanguageExt.Prelude;

namespace PerfectIt.Styles;

/// <summary>
/// Provides a method to upgrade style settings from Perfectit 4.
/// </summary>
public static class PerfectIt4StyleUpgrader
{
    private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(PerfectIt4StyleUpgrader));

    /// <summary>
    /// Imports the style from the legacy PerfectIt 4 database file.
    /// </summary>
    /// <param name="styleService">The style service.</param>
    /// <param name="dbPath">Path of the legacy PerfectIt db file.</param>
    /// <param name="backupPath">Path to back up the original style settings.</param>
    /// <returns>The result of the import/upgrade.</returns>
    /// <remarks>The <see cref="Either{TL, TR}.Left()"/> indicates an error and the <see cref="Either{TL, TR}.Right()"/> is the successful result.</remarks>
    public static Either<Failure, Lst<StyleDefinition>> Upgrade(IStyleService styleService, string dbPath, string backupPath = "")
    {
        // The trace covers the whole import and is disposed on return.
        using var trace = Logger.TraceMethod(null, new { styleService, dbPath, backupPath });

        // This reader yields StyleDefinition values directly, so the backup and the two checksum
        // and consistency transforms all work on StyleDefinition, and no second list of transforms
        // is passed.
        return
            StyleUpgrader.Upgrade(
                () => DatabaseReader.Read(dbPath),
                List<Func<StyleDefinition, Either<Failure, StyleDefinition>>>(
                    style => style.BackupStyle(backupPath),
                    UpdateParentLegacyChecksumTransform.Transform,
                    UpdateOldCheckConsistencyToNewTransform.Transform
                )
            )
            .Bind(styles => OldStyleImportHelpers.ValidateAndCreateCommands(styleService, StyleChecksumHelpers.BuiltInStyles, new Lst<StyleDefinition>(styles)))
            .Bind(commands => styleService.RunCommands(commands));
    }
}
