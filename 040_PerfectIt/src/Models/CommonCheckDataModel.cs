/*
 * Holds the data shared by a check run as plain fields behind public get/set properties, with no
 * validation, copying or cross-field logic. Every field keeps its language default until a caller
 * sets it, so a new instance has null arrays and strings, false flags and the zero value of
 * CheckRunType. The array properties hand out the stored instance itself, so a caller that writes
 * into arrTestsPassed or Sentences changes the data that every other holder of this model sees.
 * The constructor does nothing beyond tracing its entry and exit through the static Logger.
 */
using System;
using TorvoTor.PerfectIt.Core.DataTypes;

namespace PerfectIt.Models
{
    public class CommonCheckDataModel
    {
        /// <summary>
        /// Each backing field is marked DebuggerBrowsableState.Never so debugger windows list only
        /// the public properties instead of showing every value twice.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool[] testsPassed;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool cycleAll;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string phrasesInCaps;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string definedPhrases;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string[,] acronymDefinitions;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string listOfAllAcronyms;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isInAspose;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string[,] hyphenMatches;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TorvoTor.PerfectIt.Core.DataTypes.SentenceToInvestigate[] sentences;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string duplicatesToPrevent;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TorvoTor.PerfectIt.DataTypes.Checks.CheckRunType checkRunType;

        /// <summary>
        /// Records a Stopwatch timestamp at entry so each TraceLeave call can report the time from
        /// start to its own closing timestamp.
        /// </summary>
        public CommonCheckDataModel()
        {
            Logger.TraceEnter(ResourceStrings.GetString(384350883), (Tuple<string, string>[])null, (string[])null, (object[])null);
            long start = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
            }
            catch (Exception exception)
            {
                object error;
                error = exception;
                Logger.TraceLeave(ResourceStrings.GetString(384350883), (Tuple<string, string>[])null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new[]
                {
                    ResourceStrings.GetString(384349830)
                }, new[]
                {
                    error
                });
                // A bare throw rethrows the original exception with its stack trace intact, after
                // the failure has been traced under the error label.
                throw;
            }
            Logger.TraceLeave(ResourceStrings.GetString(384350883), (Tuple<string, string>[])null, start, System.Diagnostics.Stopwatch.GetTimestamp(), (string[])null, (object[])null);
        }

        /// <summary>
        /// Static field initializers run before the first instance is built, so Logger is already
        /// set when the constructor traces.
        /// </summary>
        private static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter Logger = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(PerfectIt.Models.CommonCheckDataModel));

        /// <summary>
        /// Returns and accepts the array reference itself; null is allowed and is the state until a
        /// caller assigns an array.
        /// </summary>
        public bool[] arrTestsPassed
        {
            get
            {
                return testsPassed;
            }
            set
            {
                testsPassed = value;
            }
        }

        public bool cycleAllTests
        {
            get
            {
                return cycleAll;
            }
            set
            {
                cycleAll = value;
            }
        }

        public string strPhrasesInCaps
        {
            get
            {
                return phrasesInCaps;
            }
            set
            {
                phrasesInCaps = value;
            }
        }

        public string strDefinedPhrases
        {
            get
            {
                return definedPhrases;
            }
            set
            {
                definedPhrases = value;
            }
        }

        public string[,] arrAcronymDefinitions
        {
            get
            {
                return acronymDefinitions;
            }
            set
            {
                acronymDefinitions = value;
            }
        }

        public string ListOfAllAcronyms
        {
            get
            {
                return listOfAllAcronyms;
            }
            set
            {
                listOfAllAcronyms = value;
            }
        }

        public bool inAspose
        {
            get
            {
                return isInAspose;
            }
            set
            {
                isInAspose = value;
            }
        }

        public string[,] arrHyphenMatches
        {
            get
            {
                return hyphenMatches;
            }
            set
            {
                hyphenMatches = value;
            }
        }

        /// <summary>
        /// Works like the other array properties: assigning a new array swaps it for all readers,
        /// while editing elements changes the one shared instance.
        /// </summary>
        public SentenceToInvestigate[] Sentences
        {
            get
            {
                return sentences;
            }
            set
            {
                sentences = value;
            }
        }

        /// <summary>
        /// Stored as a single string and not parsed here; any format it carries is interpreted by
        /// the code that reads it.
        /// </summary>
        public string preventDuplicates
        {
            get
            {
                return duplicatesToPrevent;
            }
            set
            {
                duplicatesToPrevent = value;
            }
        }

        /// <summary>
        /// No guard on the value: any CheckRunType is stored as given, including numeric values
        /// cast to the enum that it does not define.
        /// </summary>
        public TorvoTor.PerfectIt.DataTypes.Checks.CheckRunType CheckRunType
        {
            get
            {
                return checkRunType;
            }
            set
            {
                checkRunType = value;
            }
        }
    }
}
