// Written new: members of the indicators pane that the Word task pane calls and the first commit
// does not hold.
namespace PerfectIt.Word.TaskPaneUI
{
    public partial class IndicatorsPane
    {
        /// <summary>
        /// Puts the focus on the indicators (Alt+1 in the task pane).
        /// </summary>
        internal void Activate()
        {
            Focus();
        }
    }
}
