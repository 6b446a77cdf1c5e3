/*
 * Each result of the hyphen-versus-closed-compound check is flagged as bespoke when GetInitialList
 * put a value above zero in the row's third count column. GetInitialList does that only for a
 * style sheet entry found in the text. The flag is set first, and the shared hyphenation wrapping
 * then fills and lowercases the result. A bespoke result is summarised with its one form alone.
 */
using System;
using System.Diagnostics;

using TorvoTor.Licensing;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Utilities;
using TorvoTor.Utilities.Regex;

using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using static TorvoTor.PerfectIt.Core.Checks.Resources;
using TorvoTor.PerfectIt.Core.Checks.Configuration;

namespace TorvoTor.PerfectIt.Core.Checks.Hyphenation
{
    public class HyphenationWords : HyphenationBase
    {
        /// <summary>
        /// With this check type, a word holding one stored form is swapped for the other, such as
        /// 'e-mail' to 'email'. A word with a hyphen that matches neither form has its hyphens
        /// dropped.
        /// </summary>
        public HyphenationWords() : base(Configuration.CheckTypes.HyphenationWords) { }

        new private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(HyphenationWords));

        #region "Overridden methods"

        public override Issue WrapOldResult(Issue newResult, TestData oldResult, Int32 oldArrayIndex)
        {
            HyphenationWords.logger.TraceEnter("HyphenationWords.WrapOldResult()", null, new string[] { "$newResult=newResult", "$oldResult=oldResult", "$oldArrayIndex=oldArrayIndex" }, new Object[] { newResult, oldResult, oldArrayIndex });
            long startTimestamp = Stopwatch.GetTimestamp();
            Issue ioToReturn = null;

            try
            {
                // check for the custom ReplaceText appearing in Configuration.xml
                newResult.Bespoke = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 2) > 0;

                // The base call fills the rest of the result from the same row and then lowercases
                // it.
                base.WrapOldResult(newResult, oldResult, oldArrayIndex);
                ioToReturn = newResult;
            }
            catch (Exception e1)
            {
                HyphenationWords.logger.TraceLeave("HyphenationWords.WrapOldResult()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { "$error.message=e1" }, new Object[] { e1 });
                throw;
            }

            HyphenationWords.logger.TraceLeave("HyphenationWords.WrapOldResult()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new Object[] { ioToReturn });
            return ioToReturn;
        }

        #endregion
    }
}
