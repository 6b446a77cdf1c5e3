/*
 * Merges the per-check options of a root style and an additional style into a third style
 * definition, returning a Failure when both styles share the same Id. Combine folds over every
 * check type in CheckTypes.All, threading the combined style through CombineOptions, which adds
 * one option list per check id. CombineOptions reads both styles' options for that check and
 * either takes the additional list unchanged or hands both lists to CombinerHelpers.CombineRules
 * with MergeOptions as the merge callback. Entry, exit and any exception are traced with
 * timestamps.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Comparers;
using TorvoTor.PerfectIt.Styles.Helpers;
using System;
using System.Diagnostics;

namespace TorvoTor.PerfectIt.Styles.Combiners
{
  public static class StyleOptionsCombiner
  {
    private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof (StyleOptionsCombiner));

    public static LanguageExt.Either<Failure, StyleDefinition> Combine(StyleDefinition rootStyle, StyleDefinition additionalStyle, StyleDefinition combinedStyle)
    {
      Log.TraceEnter("Combine", null, new[] { "rootStyle", "additionalStyle", "combinedStyle" }, new object[] { rootStyle, additionalStyle, combinedStyle });
      // Captured before the work so both the failure and the success trace can report elapsed time
      // from the same start.
      long startTimestamp = Stopwatch.GetTimestamp();
      LanguageExt.Either<Failure, StyleDefinition> result;
      try
      {
        if (rootStyle.Id == additionalStyle.Id)
          result = Failure.New("Root and additional styles are the same!");
        else
          result = CheckTypes.All.Fold(combinedStyle, (style, checkType) => style.CombineOptions(rootStyle, additionalStyle, checkType));
      }
      catch (Exception exception)
      {
        Log.TraceLeave("Combine", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "Failure" }, new object[] { exception });
        // A bare throw rethrows with the original stack trace after the failure has been traced.
        throw;
      }
      Log.TraceLeave("Combine", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
      return result;
    }

    private static StyleDefinition CombineOptions(this StyleDefinition style, StyleDefinition rootStyle, StyleDefinition additionalStyle, CheckType checkType)
    {
      LanguageExt.Lst<StyleOption> rootOptions = rootStyle.FindStyleRules(checkType.Id).Options;
      LanguageExt.Lst<StyleOption> additionalOptions = additionalStyle.FindStyleRules(checkType.Id).Options;
      // When == reports the lists equal there is nothing to merge, so the additional list is
      // stored as is.
      if (rootOptions == additionalOptions)
        return style.Add(checkType.Id, additionalOptions);
      LanguageExt.Lst<StyleOption> options = CombinerHelpers.CombineRules(rootOptions, additionalOptions, checkType, MergeOptions);
      return style.Add(checkType.Id, options);
    }

    /// <summary>
    /// Walks the root options in order from an empty list, passing each to AddChosenStyleOption
    /// along with the additional options, a fixed list of four string values, a matcher that pairs
    /// options by Key, and a function resolving an option's value through the preferences for that
    /// check and key.
    /// </summary>
    private static LanguageExt.Lst<StyleOption> MergeOptions(CheckType checkType, LanguageExt.Lst<StyleOption> rootOptions, LanguageExt.Lst<StyleOption> additionalOptions) =>
      rootOptions.Fold(LanguageExt.Lst<StyleOption>.Empty, (merged, option) => merged.AddChosenStyleOption(checkType, option, additionalOptions, LanguageExt.Prelude.List("64", new[]
      {
        "32",
        "128",
        "0"
      }), existing => StyleRuleComparer.MatchStyleOptionKeys(existing, option), (type, styleOption) => PreferenceListExtensions.GetPreferencesForCheckOption(type, styleOption.Key).FromKey(styleOption.Value)));
  }
}
