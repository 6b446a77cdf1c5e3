/*
 * Each result of the hyphen-versus-space check is marked as bespoke or not, then passed to the
 * shared hyphenation wrapping, which fills the result and lowercases it. GetInitialList puts a
 * value above zero in a row's third count column only for a style sheet entry found in the text.
 * That value makes the result bespoke, and GetResultSummaryString then reports just its one form.
 */
using System;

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
    public class HyphenationSpaces : HyphenationBase
    {
        /// <summary>
        /// With this check type, GetFixString in the base swaps the two forms. For example, with
        /// forms 'well-known' and 'well known', the word 'well known' becomes 'well-known', and the
        /// reverse.
        /// </summary>
        public HyphenationSpaces() : base(Configuration.CheckTypes.HyphenationSpaces) { }

        new private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(HyphenationSpaces));

        #region "Overridden methods"

        public override Issue WrapOldResult(Issue newResult, TestData oldResult, Int32 oldArrayIndex)
        {
            HyphenationSpaces.logger.TraceEnter("HyphenationSpaces.WrapOldResult()", null, new string[] { "$newResult=newResult", "$oldResult=oldResult", "$oldArrayIndex=oldArrayIndex" }, new Object[] { newResult, oldResult, oldArrayIndex });
            long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            Issue ioToReturn = null;

            try
            {
                // check for the custom ReplaceText appearing in Configuration.xml
                newResult.Bespoke = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 2) > 0;

                // Bespoke is set before this call, so the result that goes on to the base wrapping
                // and lowercasing already carries it.
                base.WrapOldResult(newResult, oldResult, oldArrayIndex);
                ioToReturn = newResult;
            }
            catch (Exception e1)
            {
                HyphenationSpaces.logger.TraceLeave("HyphenationSpaces.WrapOldResult()", null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { "$error.message=e1" }, new Object[] { e1 });
                throw;
            }

            HyphenationSpaces.logger.TraceLeave("HyphenationSpaces.WrapOldResult()", null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new Object[] { ioToReturn });
            return ioToReturn;
        }

        #endregion
    }
}
