using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Checks.Configuration
{
    public static class CheckIdExtensions
    {
        #region Logging

        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(CheckIdExtensions));

        #endregion Logging

        /// <summary>
        /// Retrieves the test associated with this check id.
        /// </summary>
        /// <param name="id"></param>
        /// <returns>The test</returns>
        public static Option<PerfectItTest> GetPerfectItTest(this CheckId id)
        {
            var checkType = CheckTypes.GetById(id);

            // Bind keeps the result as None when either the check type or its test is absent.
            return checkType.Bind(i => i.GetPerfectItTest());
        }

        /// <summary>
        /// Determines whether this id is for an abbreviations check.
        /// </summary>
        /// <param name="id"></param>
        /// <returns>True if an abbreviations check, false if not</returns>
        public static bool IsAbbreviationsCheck(this CheckId id)
        {
            // An id with no known check type yields false rather than failing, so unknown checks
            // are treated as not being abbreviations checks.
            return CheckTypes.GetById(id).Map(i => i.Category == CheckCategories.Abbreviations).IfNone(false);
        }
    }
}
