// Written new: members of the Word task pane that its parts call and the first commit does not
// hold. Only what the callers use, in the pane's own style.
using System.Collections.Generic;
using System.Windows.Forms;
using AddinExpress.MSO;
using TorvoTor.PerfectIt.Interop.Word;
using Task = System.Threading.Tasks.Task;

namespace PerfectIt
{
    public partial class PerfectItTaskPane
    {
        #region summary report totals

        // Locations found per kind of check, listed by ReportButton_Click when above zero.
        private int iSpellingTotal;
        private int iHyphenationTotal;
        private int iQuotationsTotal;
        private int iNumberTotal;
        private int iDashTotal;
        private int iPunctuationTotal;
        private int iApostrophesTotal;
        private int iCapitalisationTotal;
        private int iLanguageTotal;
        private int iRepeatTotal;
        private int iRepeatSentTotal;
        private int iTypoTotal;
        private int iDefinitionTotal;
        private int iSpaceTotal;
        private int iGrammarTotal;
        private int iPlainEnglishTotal;
        private int iSuspectedWrongWordTotal;

        /// <summary>
        /// Set once the summary report has been shown with the multi-document text.
        /// </summary>
        private bool FullReportCreated { get; set; }

        /// <summary>
        /// The text gathered by the multi-document runs (one line per document and result).
        /// </summary>
        private string MultiDocReportText()
        {
            return strDatabase;
        }

        /// <summary>
        /// Adds the document's comments to the report: one entry per comment text (what was looked
        /// for), commented text and author, listing the numbers of the comments that carry it.
        /// </summary>
        private Task CheckOriginalCommentAsync(Dictionary<ReportItem, List<string>> reportDictionary)
        {
            foreach (Comment comment in Model.docTesting.Comments)
            {
                var key = new ReportItem(comment.Range.Text, comment.Scope.Text, comment.Author);

                if (!reportDictionary.TryGetValue(key, out var numbers))
                {
                    numbers = new List<string>();
                    reportDictionary.Add(key, numbers);
                }

                numbers.Add(comment.Index.ToString());
            }

            return Task.CompletedTask;
        }

        #endregion

        #region keyboard

        /// <summary>
        /// Alt+2: the focus goes to the list of matches shown on top.
        /// </summary>
        private void ActivateFocusOnTaskList()
        {
            var (listbox, _, _, _, _) = NameOfTopListbox();
            listbox.Focus();
        }

        /// <summary>
        /// Alt with an arrow key (left, up, right, down) is let through to the pane.
        /// </summary>
        private static bool IsAllowedAltArrow(ADXKeyDownEventArgs e)
        {
            return e.alt && !e.ctl && e.vkCode >= 37 && e.vkCode <= 40;
        }

        /// <summary>
        /// Alt with the space bar is let through to the pane.
        /// </summary>
        private static bool IsAllowedAltSpace(ADXKeyDownEventArgs e)
        {
            return e.alt && !e.ctl && e.vkCode == 32;
        }

        /// <summary>
        /// From a replace box, down or backtick goes to the box's list of matches when it holds
        /// items. Returns true when the focus was moved.
        /// </summary>
        private bool CheckReplaceFields(Control focused, int vkCode)
        {
            var fields = new (Control replaceBox, ListBox matches)[]
            {
                (TaskListContainer.MainReplaceTextbox, TaskListContainer.MainMatchListbox),
                (TaskListContainer.ReverseReplaceTextbox, TaskListContainer.ReverseMatchListbox),
                (TaskListContainer.ExtraMainReplaceTextbox, TaskListContainer.ExtraMainMatchListbox),
                (TaskListContainer.ExtraReverseReplaceTextbox, TaskListContainer.ExtraReverseMatchListbox)
            };

            foreach (var (replaceBox, matches) in fields)
            {
                if (focused == replaceBox && (vkCode == 40 || vkCode == 192) && matches.Items.Count > 0)
                {
                    matches.Focus();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The numbered-list fix fields (FixText1 to FixText4): down and up move to the next or
        /// previous field. Returns true when the focus was moved.
        /// </summary>
        private bool CheckNumberedListsFields(Control focused, int vkCode)
        {
            if (!focused.Name.StartsWith("FixText") || (vkCode != 40 && vkCode != 38))
                return false;

            return focused.Parent.SelectNextControl(focused, vkCode == 40, true, true, false);
        }

        /// <summary>
        /// Backtick from any field of the task list container that still has the focus (no other
        /// key handling has moved it) goes back to the current tile's checks. Returns true when
        /// the focus was moved.
        /// </summary>
        private bool CheckTaskListContainerFields(Control focused, int vkCode)
        {
            if (vkCode != 192 || !focused.Focused || !TaskListContainer.Contains(focused))
                return false;

            TaskListContainer.CurrentActiveTile.FocusTileChecks();
            return true;
        }

        #endregion
    }
}
