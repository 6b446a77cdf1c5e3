/*
 * Wraps another check analyzer. Analyze forwards the call unchanged to the wrapped one and, when
 * it succeeds, passes its run results through and sets each returned issue's TestType to the
 * CheckType given at construction. A failure from the wrapped analyzer is returned as it is,
 * because Map on the Either touches only the success side.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;

using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Checks
{
  /// <summary>
  /// The extension analyzer can be used to wrap analyzers if they need to do anything extra.
  /// </summary>
  public class ExtensionAnalyzer : ICheckAnalyzer
  {
    /// <summary>
    /// The analyzer whose results are re-tagged; it is set once in the constructor and not
    /// replaced.
    /// </summary>
    private readonly ICheckAnalyzer _parent;

    private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(ExtensionAnalyzer));

    public ExtensionAnalyzer(CheckType checkType, ICheckAnalyzer parent)
    {
      Logger.TraceEnter("{checkType} {parent}", checkType, parent);
      var timestamp = Stopwatch.GetTimestamp();
      try
      {
        CheckType = checkType;
        _parent = parent;
      }
      catch (Exception ex)
      {
        Logger.TraceLeave(nameof(ExtensionAnalyzer), null, timestamp, Stopwatch.GetTimestamp(), "Exception: {ex}", ex);
        throw;
      }

      // Reached only when both assignments complete, because the catch logs and then rethrows.
      Logger.TraceLeave(nameof(ExtensionAnalyzer), null, timestamp, Stopwatch.GetTimestamp(), null, null);
    }

    public CheckType CheckType { get; }

    public Either<Failure, (RunResults runResults, IEnumerable<Issue> issues)> Analyze(CheckRunType runType, IDraftData draftData, StyleResults styleForCheck)
    {
      Logger.TraceEnter("{runType} {draftData} {styleForCheck}", runType, draftData, styleForCheck);
      var timestamp = Stopwatch.GetTimestamp();
      try
      {
        var runResult = _parent.Analyze(runType, draftData, styleForCheck);

        var returnValue = runResult.Map(x => Map(x));

        Logger.TraceLeave(nameof(Analyze), null, timestamp, Stopwatch.GetTimestamp(), null, returnValue);
        return returnValue;
      }
      catch (Exception ex)
      {
        Logger.TraceLeave(nameof(Analyze), null, timestamp, Stopwatch.GetTimestamp(), "Exception: {ex}", ex);
        throw;
      }

    }

    private (RunResults runResults, IEnumerable<Issue> issues) Map((RunResults runResults, IEnumerable<Issue> issues) x)
    {
      return
        (
          x.runResults,
          x.issues.Map(issue => MapIssue(issue))
        );
    }

    private Issue MapIssue(Issue issue)
    {
      // Sets the field on the same instance the wrapped analyzer produced rather than on a copy,
      // so any other holder of that issue also sees the new TestType.
      issue.TestType = CheckType;
      return issue;
    }
  }
}
