/*
 * Prepares the inputs a check run needs from an AppModel and a style definition. GetStyleResults
 * turns a style into StyleResults for one check type. GetCommonCheckAndCheckDataForAbbreviations
 * uses ShouldGetAbbreviationsData to choose between running the abbreviation setup and only
 * setting the new check type on the existing CheckData. GetTestDataForCheckRunner builds TestData,
 * reusing CheckData when it belongs to the abbreviations category. AppModel is the shared state:
 * its menu flag and CheckData are changed in place.
 */
using System;
using System.Diagnostics;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using PerfectIt.Models;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.Models;

namespace PerfectIt.PowerPoint.Helpers;

public static class PowerPointCheckRunnerHelper
{
    private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(PowerPointCheckRunnerHelper));

    /// <summary>
    /// The &amp;&amp; chain checks that CommonCheckData and CheckData are both non-null before
    /// TestType is read. In the abbreviation branch the checkType and styleResults arguments are
    /// ignored, and the test data comes entirely from CheckData and CommonCheckData. Every other
    /// case, including a null CheckData, gets a fresh TestData built from the arguments.
    /// </summary>
    public static TestData GetTestDataForCheckRunner(this AppModel appModel, StyleResults styleResults, CheckType checkType)
    {
        const string method = "GetTestDataForCheckRunner(AppModel, StyleResults, CheckType)";
        Log.TraceEnter(method, null,
            new[] { nameof(appModel), nameof(styleResults), nameof(checkType) },
            new object[] { appModel, styleResults, checkType });
        var startTimestamp = Stopwatch.GetTimestamp();

        TestData returnValue;
        try
        {
            returnValue = appModel.CommonCheckData != null
                          && appModel.CheckData != null
                          && appModel.CheckData.TestType.Category == CheckCategories.Abbreviations
                              ? appModel.CheckData.ToTestData(appModel.CommonCheckData)
                              : new TestData
                                  {
                                      TestType = checkType,
                                      StyleResults = styleResults
                                  };
        }
        catch (Exception exception)
        {
            Log.TraceLeave(method, null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
            throw;
        }

        Log.TraceLeave(method, null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });

        return returnValue;
    }
    /// <summary>
    /// A null style yields an empty StyleResults rather than an exception. Otherwise the except
    /// terms are merged into the style instructions before conversion, and a None from
    /// ToStyleResults also falls back to an empty StyleResults.
    /// </summary>
    public static StyleResults GetStyleResults(this StyleDefinition style, CheckType checkType)
    {
        const string method = "GetStyleResults(StyleDefinition, CheckType)";
        Log.TraceEnter(method, null,
            new[] { nameof(style), nameof(checkType) },
            new object[] { style, checkType });
        var startTimestamp = Stopwatch.GetTimestamp();

        StyleResults returnValue;
        try
        {
            returnValue = style != null
                              ? style.MergeExceptTermsToStyleInstructions().ToStyleResults(checkType)
                                     .IfNone(new StyleResults())
                              : new StyleResults();
        }
        catch (Exception exception)
        {
            Log.TraceLeave(method, null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
            throw;
        }

        Log.TraceLeave(method, null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });

        return returnValue;
    }

    /// <summary>
    /// Returns either what the abbreviation setup produces or the same appModel instance, changed
    /// in place. styleResults must be non-null when the setup runs, because its BespokeExists is
    /// read. Each call consumes the menu flag through ShouldGetAbbreviationsData.
    /// </summary>
    public static AppModel GetCommonCheckAndCheckDataForAbbreviations(
        this AppModel appModel,
        string draftText,
        CheckType checkType,
        StyleResults styleResults)
    {
        const string method = "GetCommonCheckAndCheckDataForAbbreviations(AppModel, String, CheckType, StyleResults)";
        Log.TraceEnter(method, null,
            new[] { nameof(appModel), nameof(draftText), nameof(checkType), nameof(styleResults) },
            new object[] { appModel, draftText, checkType, styleResults });
        var startTimestamp = Stopwatch.GetTimestamp();

        AppModel returnValue;
        try
        {
            if (appModel.ShouldGetAbbreviationsData())
            {
                returnValue = AppModelSetupForAbbreviations.RunAbbreviationsAndSetupCommonCheckAndCheckData(appModel, checkType, draftText, styleResults, styleResults.BespokeExists);
            }
            else
            {
                // Without a rerun, the existing abbreviation data is kept and only its check type
                // is updated; a null CheckData stays null.
                if (appModel.CheckData != null)
                {
                    appModel.CheckData.TestType = checkType;
                }

                returnValue = appModel;
            }
        }
        catch (Exception exception)
        {
            Log.TraceLeave(method, null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
            throw;
        }

        Log.TraceLeave(method, null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });

        return returnValue;
    }

    /// <summary>
    /// Not a pure query: it reads CheckIsNavigatedToFromMenu and then clears it, so a menu
    /// navigation can make this return true only once.
    /// </summary>
    public static bool ShouldGetAbbreviationsData(this AppModel appModel)
    {
        const string method = "ShouldGetAbbreviationsData(AppModel)";
        Log.TraceEnter(method, null,
            new[] { nameof(appModel) },
            new object[] { appModel });
        var startTimestamp = Stopwatch.GetTimestamp();

        bool returnValue;
        try
        {
            var isNavigatedFromMenu = appModel.CheckIsNavigatedToFromMenu;
            // The flag is cleared before the lookup, so it is reset even if the lookup throws.
            appModel.CheckIsNavigatedToFromMenu = false;

            // Where is lazy, so the filter runs again for Any and for First. Example: if ChecksRun
            // is [AbbrevInTwoForms, AbbrevNotUsed, AbbrevUsedOnlyOnce] and the menu flag was
            // false, only a CurrentCheck of AbbrevNotUsed returns true. Because && binds tighter
            // than ||, the menu flag alone is enough.
            var otherChecks = appModel.ChecksRun.Where(c => c.Category == CheckCategories.Abbreviations && c != CheckTypes.AbbrevInTwoForms);
            returnValue = isNavigatedFromMenu || otherChecks.Any() && appModel.CurrentCheck == otherChecks.First();
        }
        catch (Exception exception)
        {
            Log.TraceLeave(method, null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
            throw;
        }

        Log.TraceLeave(method, null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });

        return returnValue;
    }
}
