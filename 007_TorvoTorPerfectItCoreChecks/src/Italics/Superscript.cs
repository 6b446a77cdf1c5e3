/*
 * Supplies the user-facing strings and result setup for the superscript check, built on
 * ItalicsBase with CheckTypes.Superscript as its check type. Each override reads the Issue's
 * FixCode or location counts and returns text: a fix string stripped of line breaks, a button
 * label, an empty instruction, and a summary with <p> tags. WrapOldResult sets the Issue's default
 * buttons and Bespoke flag to agree with the labels GetOptionButtonString gives for the same
 * FixCode. Every method follows one tracing pattern: log entry with argument names and values,
 * take a timestamp, then log leave with either the result or the exception, which is rethrown.
 */
using System;
using System.Diagnostics;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.Spelling;

namespace TorvoTor.PerfectIt.Core.Checks.Italics
{
    using global::TorvoTor.Logging.NLog.Tracer.Adapters;
    
	public class Superscript : ItalicsBase
    {
        public Superscript() : base(Configuration.CheckTypes.Superscript) { }

        /// <summary>
        /// Shared by every instance; each method in this class traces through it.
        /// </summary>
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(Superscript));
        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
        {
            // Argument names are listed in the same order as the values that follow, so adding a
            // parameter means updating both lists.
            logger.TraceEnter("GetFixString", null, new string[] {
                "spellingService",
                "locationType",
                "draftData",
                "textResult",
                "oldWord",
                "locationIndex"
            }, spellingService, locationType, draftData, textResult, oldWord, locationIndex);
            // Paired with the timestamp taken at leave so the trace records how long the call ran.
            long startTimestamp = Stopwatch.GetTimestamp();
            string returnResult;
            
            try
            {
                // Removes every Environment.NewLine occurrence, e.g. "m" + NewLine + "2" comes
                // back as "m2"; a null oldWord throws here and is logged, then rethrown.
                returnResult = oldWord.Replace(Environment.NewLine, string.Empty);
            }
            catch (Exception exception)
            {
                logger.TraceLeave("GetFixString", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] {
                    "exception"
                }, exception);
                // A bare throw keeps the original stack trace after the leave record is written.
                throw;
            }
            
            logger.TraceLeave("GetFixString", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, returnResult);
            return returnResult;
            
        }

        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            logger.TraceEnter("GetOptionButtonString", null, new string[] {
                "locationType",
                "draftData",
                "textResult",
                "oldWord",
                "fixWord"
            }, locationType, draftData, textResult, oldWord, fixWord);
            long startTimestamp = Stopwatch.GetTimestamp();
            string returnResult;
            
            try
            {
                // FixCode is compared against SuperscriptPreferenceTypes values cast to int; a
                // code matching none of the four falls through to an empty label.
                if (textResult.FixCode == (int)SuperscriptPreferenceTypes.Consistency)
                {
                    // For consistency issues the main location gets "Match the" and any other
                    // location gets "Make it", the same pair WrapOldResult stores as top and
                    // bottom defaults.
                    returnResult = locationType.IsMain ? "Match the" : "Make it";
                }
                else if (textResult.FixCode == (int)SuperscriptPreferenceTypes.Subscript)
                {
                    returnResult = "Subscript";
                }
                else if (textResult.FixCode == (int)SuperscriptPreferenceTypes.Superscript)
                {
                    returnResult = "Superscript";
                }
                else if (textResult.FixCode == (int)SuperscriptPreferenceTypes.NoSuperOrSubscript)
                {
                    returnResult = "Make it";
                }
                else
                {
                    returnResult = string.Empty;    
                }
            }
            catch (Exception exception)
            {
                logger.TraceLeave("GetOptionButtonString", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] {
                    "exception"
                }, exception);
                throw;
            }
            
            logger.TraceLeave("GetOptionButtonString", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, returnResult);
            return returnResult;
            
        }

        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            logger.TraceEnter("GetOptionInstructionString", null, new string[] {
                "locationType",
                "locationIndex",
                "draftData",
                "textResult",
                "oldWord",
                "fixWord"
            }, locationType, locationIndex, draftData, textResult, oldWord, fixWord);
            long startTimestamp = Stopwatch.GetTimestamp();
            string returnResult;
            
            try
            {
                // This check gives no instruction text, whatever the arguments.
                returnResult = string.Empty;
            }
            catch (Exception exception)
            {
                logger.TraceLeave("GetOptionInstructionString", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] {
                    "exception"
                }, exception);
                throw;
            }
            
            logger.TraceLeave("GetOptionInstructionString", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, returnResult);
            return returnResult;
            
        }
        
        public override string GetResultSummaryString(Issue textResult)
        {
            logger.TraceEnter("GetResultSummaryString", null, new string[] {
                "textResult"
            }, textResult);
            long startTimestamp = Stopwatch.GetTimestamp();
            string returnResult;
            
            try
            {
                // Each suffix is chosen from its own count: a count of 1 selects "pe" and 2 or
                // more selects "pes". For example, main 3 and reverse 1 give "pes" and "pe".
                string mainSuffix = textResult.MainLocationsCount > 1 ? "pes" : "pe";
                string reverseSuffix = textResult.ReverseLocationsCount > 1 ? "pes" : "pe";
                // With no reverse locations, the summary mentions only the main text and count;
                // the <p> tags wrap each found text value.
                if (textResult.ReverseLocationsCount > 0)
                {
                    returnResult = "<p>" + textResult.MainTextFound + "</p> and the <p>" + textResult.ReverseTextFound + "</p> are used in the document. There are <p>" + textResult.MainTextFound + "</p> occurrences of the " + textResult.MainLocationsCount + mainSuffix + "e, and <p>" + textResult.ReverseTextFound + "</p> occurrences of the " + textResult.ReverseLocationsCount + reverseSuffix + "e.";
                }
                else
                {
                    returnResult = "<p>" + textResult.MainTextFound + "</p> occurrences of the " + textResult.MainLocationsCount + mainSuffix + "e.";
                }    
            }
            catch (Exception exception)
            {
                logger.TraceLeave("GetResultSummaryString", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] {
                    "exception"
                }, exception);
                throw;
            }
            
            logger.TraceLeave("GetResultSummaryString", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, returnResult);
            return returnResult;
            
        }
        
        public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
        {
            logger.TraceEnter("WrapOldResult", null, new string[] {
                "newResult",
                "oldResult",
                "oldArrayIndex"
            }, newResult, oldResult, oldArrayIndex);
            long startTimestamp = Stopwatch.GetTimestamp();
            Issue returnResult;
            
            try
            {
                // The base runs first, so the fields set below are applied after whatever it sets
                // on newResult.
                base.WrapOldResult(newResult, oldResult, oldArrayIndex);
                // Consistency issues offer two plain buttons. Every other FixCode is marked
                // Bespoke with the bottom button text cleared, and the top text is left as it was.
                if (newResult.FixCode == (int) SuperscriptPreferenceTypes.Consistency)
                {
                    newResult.DefaultTopOptionButtonText = "Match the";
                    newResult.DefaultBottomOptionButtonText = "Make it";
                    newResult.Bespoke = false;
                }
                else
                {
                    newResult.DefaultBottomOptionButtonText = string.Empty;
                    newResult.Bespoke = true;
                }

                // The same Issue object passed in is returned, changed in place.
                returnResult = newResult;
            }
            catch (Exception exception)
            {
                logger.TraceLeave("WrapOldResult", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] {
                    "exception"
                }, exception);
                throw;
            }
            
            logger.TraceLeave("WrapOldResult", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, returnResult);
            return returnResult;
            
        }
    }
}
