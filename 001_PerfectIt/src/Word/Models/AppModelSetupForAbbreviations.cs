/*
 * Runs the abbreviation analysis over a draft's text and stores its acronyms, acronym definitions
 * and sentences in the app model's shared check data. One extension method builds an
 * AbbreviationsBase over the text and calls GetInitialList, AcronymsSentenceMethod and
 * SetAcroLocations in that order. It then gives the model a new CommonCheckData holding the
 * results. Entry, exit and any exception are traced against the start timestamp, and exceptions
 * are rethrown.
 */
using System;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Core.Checks.Abbreviations;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using PerfectIt.Models;

namespace PerfectIt.Word.Models
{
    public static class AppModelSetupForAbbreviations
    {
        private static LoggerAdapter s_tracer = LogManagerAdapter.GetLogger(typeof(AppModelSetupForAbbreviations));

        public static AppModel<Document, Range> RunAbbreviationsAndUpdateCommonCheckData(this AppModel<Document, Range> appModel, string draftText, CheckType checkType, StyleResults styleResults, bool findBespoke)
        {
            s_tracer.TraceEnter();
            var originalTimestamp = Stopwatch.GetTimestamp();

            try
            {
                // The flag goes onto the same StyleResults object that the check receives as
                // StyleData below, so it is in place before any check step runs.
                styleResults.BespokeExists = findBespoke;
                var check = new AbbreviationsBase(checkType)
                {
                    InputText = draftText,
                    docTextForRegex = draftText,
                    blnHitError = false,
                    StyleData = styleResults
                };
                // GetInitialList takes these arrays by ref, so they are passed as small starting
                // arrays, and their contents are not read here afterwards.
                var intIndexLocations = new int[2, 2];
                var cellsOfInterest = new String[1, 1];
                check.GetInitialList(ref cellsOfInterest, ref intIndexLocations, CheckTypes.GenerateAbbrevTable.Id);
                check.AcronymsSentenceMethod();
                check.SetAcroLocations();

                // The check data is replaced rather than merged, so acronym data from an earlier
                // run is dropped.
                appModel.CommonCheckData = new CommonCheckDataModel();
                appModel.CommonCheckData.ListOfAllAcronyms = check.ListOfAllAcronyms;
                appModel.CommonCheckData.AcronymDefinitions = check.acronymMatches;
                appModel.CommonCheckData.Sentences = check.sentences;

                appModel.CommonCheckData = new CommonCheckDataModel();
                appModel.CommonCheckData.ListOfAllAcronyms = check.ListOfAllAcronyms;
                appModel.CommonCheckData.AcronymDefinitions = check.acronymMatches;
                appModel.CommonCheckData.Sentences = check.sentences;

                // Returns the same appModel instance it was given, so the call can be chained.
                return s_tracer.TraceLeave(originalTimestamp, appModel);
            }
            catch (Exception exception)
            {
                s_tracer.TraceLeaveException(originalTimestamp, exception);
                throw;
            }
        }
    }
}
