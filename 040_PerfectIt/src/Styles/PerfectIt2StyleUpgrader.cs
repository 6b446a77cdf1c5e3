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
  /// Upgrades styles saved by the version 2 add-in. The steps match the version 3 upgrader except
  /// for the extra check-number step applied to each legacy style.
  /// </summary>
  public static class PerfectIt2StyleUpgrader
  {
    private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(PerfectIt2StyleUpgrader));

    /// <summary>
    /// Import the styles and their settings from any compatible deprecated Perfect It 2 database file, specified by a given path.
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

      // Raw tick count taken before the pipeline runs, so the leave trace can report elapsed time
      // on both the success and the exception paths.
      var sw = Stopwatch.GetTimestamp();

      Either<Failure, Lst<StyleDefinition>> ret;
      try
      {
        // Each Bind step runs only when the previous one succeeded. The first Failure skips
        // validation and import and is returned as the result rather than thrown.
        ret = TorvoTor.PerfectIt.Core.Styles.StyleUpgrader.Upgrade(
              () => LegacyDatabaseReader.Read(dbPath),
              new List<Func<Style, Either<Failure, Style>>>
              {
                StyleUpgradeHelper.BackupStyle,
                StyleUpgradeHelper.UpdateCheckNumbers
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
        // Exceptions are logged with the start timestamp and then rethrown unchanged. A Failure
        // value is not an exception and reaches the normal leave trace instead.
        log.TraceLeave(sw, Stopwatch.GetTimestamp(), ("error", e));
        throw;
      }

      // Logs the Either itself, so a Failure result is recorded the same way as a successful style
      // list.
      log.TraceLeave(sw, Stopwatch.GetTimestamp(), ret);

      return ret;
    }
  }
}
