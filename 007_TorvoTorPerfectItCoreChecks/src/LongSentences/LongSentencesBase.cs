using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Spelling;
using System.Text;

namespace TorvoTor.PerfectIt.Core.Checks.LongSentences
{
    /// <summary>
    /// Shared UI text for the long-sentence and long-quote checks. These issues offer no
    /// replacement text, only navigation.
    /// </summary>
    public class LongSentencesBase : PerfectItTest
    {

        public LongSentencesBase(CheckType checkType) : base(checkType) { }

        public ParagraphSentences[] arrParaDetails;

        #region UI methods

        /// <summary>
        /// Long passages cannot be fixed automatically, so no replacement is offered.
        /// </summary>
        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
        {
            using (EnterExit($"{nameof(spellingService)}", spellingService,
                $"{nameof(locationType)}", locationType,
                $"{nameof(draftData)}", draftData,
                $"{nameof(textResult)}", textResult,
                $"{nameof(oldWord)}", oldWord,
                $"{nameof(locationIndex)}", locationIndex))
            {
                return string.Empty;
            }

        }

        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            using (EnterExit($"{nameof(locationType)}", locationType,
                $"{nameof(draftData)}", draftData,
                $"{nameof(textResult)}", textResult,
                $"{nameof(oldWord)}", oldWord,
                $"{nameof(fixWord)}", fixWord))
            {
                // The button shows ">" rather than a fix word, acting as a step to the passage.
                return ">";
            }
        }

        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            using (EnterExit($"{nameof(locationType)}", locationType,
                $"{nameof(locationIndex)}", locationIndex,
                $"{nameof(draftData)}", draftData,
                $"{nameof(textResult)}", textResult,
                $"{nameof(oldWord)}", oldWord,
                $"{nameof(fixWord)}", fixWord))
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds one line per main location, each holding a preview followed by a tab-separated
        /// index.
        /// </summary>
        public override string GetResultSummaryString(Issue textResult)
        {
            using (EnterExit($"{nameof(textResult)}", textResult))
            {
                var sb = new StringBuilder();

                for (var i = 0; i < textResult.MainLocations.Count; i++)
                {
                    var location = textResult.MainLocations[i];
                    // Previews are capped at 60 characters plus an ellipsis. A 75-character
                    // sentence shows its first 60 characters and then '…', while one of exactly 60
                    // characters is shown in full.
                    if (location.OriginalText.Length > 60)
                    {
                        sb.Append(location.OriginalText, 0, 60).Append('…');
                    }
                    else
                    {
                        sb.Append(location.OriginalText);
                    }
                    sb.AppendFormat($"\t\t# {i}").AppendLine();
                }
                return sb.ToString();
            }
        }

        #endregion

    }
}
