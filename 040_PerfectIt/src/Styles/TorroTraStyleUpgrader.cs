using TorvoTor.DataTypes;
using TorvoTor.DataTypes.Helpers;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Logging.NLog.Helpers;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.Core.Styles.Transforms;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;
using PerfectIt.Styles.Legacy;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.Core.Styles.Helpers;
using static TorvoTor.PerfectIt.Core.Styles.Helpers.OldStyleImportHelpers;
using static TorvoTor.PerfectIt.Core.Styles.Helpers.StyleChecksumHelpers;

namespace PerfectIt.Styles
{
  /// <summary>
  /// Upgrades styles saved by the version 3 add-in. Unlike the version 2 upgrader, each legacy
  /// style is only backed up before conversion, with no check-number update.
  /// </summary>
  public static class TorroTraStyleUpgrader
  {
    private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(TorroTraStyleUpgrader));

    /// <summary>
    /// Import the styles and their settings from any compatible deprecated Perfect It 3 database file, specified by a given path.
    /// </summary>
    /// <param name="styleService">The repository of available checks to be applied</param>
    /// <param name="dbPath">The full path and filename of the file containing the styles to be upgraded</param>
    /// <returns>
    /// A list of style definition containing all of the styles from the database along with any built-in styles that upgraded with the new settings
    /// </returns>
    public static Either<Failure, Lst<StyleDefinition>> Upgrade(IStyleService styleService, string dbPath)
    {
      log.TraceEnter(
        ("styleService", styleService),
        ("dbPath", dbPath));

      // Raw tick count, not a running Stopwatch. It is passed with the end timestamp to the leave
      // trace on both exit paths.
      var sw = Stopwatch.GetTimestamp();

      Either<Failure, Lst<StyleDefinition>> ret;
      try
      {
        // The legacy database is read only when the pipeline runs it. Definition transforms run in
        // list order, and validation then import run only on success.
        ret = TorvoTor.PerfectIt.Core.Styles.StyleUpgrader.Upgrade(
              () => LegacyDatabaseReader.Read(dbPath),
              new List<Func<Style, Either<Failure, Style>>>
              {
                StyleUpgradeHelper.BackupStyle
              },
              new List<Func<StyleDefinition, Either<Failure, StyleDefinition>>>
              {
                HeaderSettingsTransforms.Transform,
                FineTuningMissingValueTransforms.Transform,
                e => StyleIdDecimalTransform.Transform(() => styleService.GetBuiltInStyles(false), e),
              })
            .Bind(e => ValidateAndCreateCommands(styleService, BuiltInStyles, new Lst<StyleDefinition>(e)))
            .Bind(e => StyleImporter.ImportLegacy(styleService, e));
      }
      catch (Exception e)
      {
        // Keeps the entry and exit traces paired when reading or importing throws. The original
        // exception still propagates.
        log.TraceLeave(sw, Stopwatch.GetTimestamp(), ("error", e));
        throw;
      }

      log.TraceLeave(sw, Stopwatch.GetTimestamp(), ret);

      return ret;
    }
  }
}
