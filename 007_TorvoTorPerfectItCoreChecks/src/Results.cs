/*
 * Turns the outcome of a check into display text and decides from a count array whether a check's
 * result is singular. DisplayResults asks CreateArgsTuple for the heading. That heading is the
 * matching choice group's name when the result strings select a non-empty group, and the check
 * type's display name otherwise. DisplayResults then joins one ResultToMessage clause for each row
 * whose count is positive. IsItSingular reads only the count array and the check type's Id. A
 * static logger records entry, exit, the result or the exception for the traced method, which
 * rethrows after logging.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Utilities;
using System.Linq;
using System.Text;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks
{
    public static class Results
    {

        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(Results));

        /// <summary>
        /// Index 0 gets no joiner and every later clause starts with " and ". Only the number is
        /// upper-cased; the word is appended unchanged and is left out when null or empty. Each
        /// clause ends in a space, which DisplayResults removes with TrimEnd.
        /// </summary>
        private static string ResultToMessage(int index, string number, string word)
        {
            var sb = new StringBuilder();

            if (index > 0)
            {
                sb.Append(" and ");
            }

            sb.Append(number.ToUpper() + " ");

            if (!string.IsNullOrEmpty(word))
            {
                sb.Append(word + " ");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Check types not named in the switch return false. GetUpperBound(0) == 0 means the count
        /// array has exactly one row, and -1 means it has none.
        /// </summary>
        public static bool IsItSingular(CheckType checkType, int[,] arrCountResults)
        {
            logger.TraceEnter(nameof(IsItSingular), null, new[] { nameof(checkType), nameof(arrCountResults) }, new object[] { checkType, arrCountResults }); var startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                var booResult = false;
                switch ((int)checkType.Id)
                {
                    // Singular when the first row's count is 1, however many rows follow. This is
                    // the only group that reads [0,0] without checking rows first, so an empty
                    // array throws here; the catch logs and rethrows.
                    case CheckTypeId.SincluseFrench:
                    case CheckTypeId.SincluseNorwegian:
                        if (arrCountResults[0, 0] == 1) { booResult = true; }
                        break;

                    case CheckTypeId.ScapFormat:
                    case CheckTypeId.ScurrencyFormat:
                    case CheckTypeId.SdateFormat:
                    case CheckTypeId.SdateOrderAlignment:
                    case CheckTypeId.SdescribeComponents:
                    case CheckTypeId.ShyphenUtilisation:
                    case CheckTypeId.SmagnitudeDefinition:
                    case CheckTypeId.SmetricFormat:
                    case CheckTypeId.SnumberDigitIntervals:
                    case CheckTypeId.SobscurePhrases:
                    case CheckTypeId.SphoneFormat:
                    case CheckTypeId.SpoliticalCorrect:
                    case CheckTypeId.SpreferredSpelling:
                    case CheckTypeId.Swia:
                        // One row of results is enough, whatever its count: a single row with
                        // count 5 is still singular.
                        if (arrCountResults.GetUpperBound(0) == 0) { booResult = true; }
                        break;
                    case CheckTypeId.SlegalReferenceFrance:
                    case CheckTypeId.SlegalReferenceItaly:
                    case CheckTypeId.SlinksHypertextFormatting:
                    case CheckTypeId.Ssplit:
                        // Needs both exactly one row and a count of 1. The && stops before
                        // indexing when there are no rows, so an empty array gives false rather
                        // than throwing.
                        if (arrCountResults.GetUpperBound(0) == 0 && arrCountResults[0, 0] == 1) { booResult = true; }
                        break;
                }
                logger.TraceLeave(nameof(IsItSingular), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { booResult }); return booResult;
            }
            catch (System.Exception err) { logger.TraceLeave(nameof(IsItSingular), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(err) }, new object[] { err }); throw; }
        }

        /// <summary>
        /// The display text of one check's results: the check's (or its choice group's) name, then
        /// one clause per result row with a count, e.g. "Hyphenation: 3 E-MAIL and 2 EMAIL". A run
        /// with no counted row gives an empty string; a document path, when given, comes first.
        /// </summary>
        public static string DisplayResults(CheckType checkType, TorvoTor.PerfectIt.Core.DataTypes.TestData data, string docPath = "")
        {
            // A null or empty count array returns early, before any heading lookup is done.
            if (data.arrResultsCount == null || data.arrResultsCount.Length == 0)
            {
                return string.Empty;
            }

            // The heading is taken from result 0; the group description in the second slot is
            // discarded here.
            var (name, _) = CreateArgsTuple(checkType, string.Empty, data.arrResultsString, 0);
            var sb = new StringBuilder();
            var index = 0;
            for (var i = 0; i <= data.arrResultsCount.GetUpperBound(0); i++)
            {
                var count = data.arrResultsCount[i, 0];
                // Rows with a zero or negative count are skipped and do not advance index. Counts
                // 0 then 4 therefore give "4 …" with no leading " and ".
                if (count > 0)
                {
                    // A null string array, or one with fewer rows than the counts, gives an empty
                    // word, so that clause holds only the number.
                    var word = data.arrResultsString != null && i <= data.arrResultsString.GetUpperBound(0) ? data.arrResultsString[i, 0] : string.Empty;
                    sb.Append(ResultToMessage(index, count.ToString(), word));
                    index++;
                }
            }

            // When every count is non-positive, the result is empty even though the array had
            // rows.
            if (index == 0)
            {
                return string.Empty;
            }

            var text = name + ": " + sb.ToString().TrimEnd();
            return string.IsNullOrEmpty(docPath) ? text : docPath + ": " + text;
        }

        /// <summary>
        /// Returns (name, description). With a null array or StyleChoiceGroup.Empty, the name is
        /// the check's DisplayName and resText passes through unchanged as the description.
        /// </summary>
        private static (string, string) CreateArgsTuple(CheckType checkType, string resText, string[,] arrResults, int firstResult)
        {
            if (arrResults == null)
            {
                return (checkType.DisplayName.Value, resText);
            }

            // The choice group is looked up from the slice of result strings that firstResult
            // selects.
            var group = checkType.GetChoiceGroup(arrResults.Slice(firstResult).ToArray());
            if (group == StyleChoiceGroup.Empty)
            {
                return (checkType.DisplayName.Value, resText);
            }

            return (group.Name.Value, group.Description.Value);
        }
    }
}
