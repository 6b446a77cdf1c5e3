// Written new: the child controls of the task list container that the Word task pane calls and the
// first commit does not hold. Each holds only the members the pane uses.
namespace PerfectIt.Word.TaskPaneUI
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using PerfectIt.DataTypes;
    using TorvoTor.PerfectIt.DataTypes.Checks;

    /// <summary>
    /// Holds the additional task entries below a search box; entries are numbered from 1 in their
    /// names ("FirstAdditionalEntry1", "FirstAdditionalEntry2"...).
    /// </summary>
    public class AdditionalTasksHolderPane : UserControl
    {
        internal TextBox SearchEntry = new TextBox { Name = nameof(SearchEntry), Dock = DockStyle.Top };
        private readonly FlowLayoutPanel entries = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };

        public AdditionalTasksHolderPane()
        {
            Controls.Add(entries);
            Controls.Add(SearchEntry);
        }

        internal int AdditionalEntriesCount => entries.Controls.Count;

        internal Control FirstAdditionalEntry => entries.Controls.Count > 0 ? entries.Controls[0] : SearchEntry;

        /// <summary>
        /// The entry after the focused one, or null when the focused one is the last.
        /// </summary>
        internal Control NextAdditionalEntry
        {
            get
            {
                var focused = entries.Controls.Cast<Control>().FirstOrDefault(c => c.Focused);
                var index = focused == null ? 0 : entries.Controls.GetChildIndex(focused) + 1;
                return index < entries.Controls.Count ? entries.Controls[index] : null;
            }
        }
    }

    /// <summary>
    /// The styles holder: the button applying the chosen style.
    /// </summary>
    public class StyleHolderPane : UserControl
    {
        internal Button ApplyStyleButton = new Button { Name = nameof(ApplyStyleButton), Dock = DockStyle.Top };

        public StyleHolderPane()
        {
            Controls.Add(ApplyStyleButton);
        }
    }

    /// <summary>
    /// The task page: a search box above the styles holder.
    /// </summary>
    public class TaskHolderPane : UserControl
    {
        internal TextBox SearchEntry = new TextBox { Name = nameof(SearchEntry), Dock = DockStyle.Top };
        internal StyleHolderPane StyleHolder = new StyleHolderPane { Name = nameof(StyleHolder), Dock = DockStyle.Fill };

        public TaskHolderPane()
        {
            Controls.Add(StyleHolder);
            Controls.Add(SearchEntry);
        }
    }

    /// <summary>
    /// The internet search box.
    /// </summary>
    public class InternetSearchPane : UserControl
    {
        internal TextBox InternetEditBox = new TextBox { Name = nameof(InternetEditBox), Dock = DockStyle.Top };

        public InternetSearchPane()
        {
            Controls.Add(InternetEditBox);
        }
    }

    /// <summary>
    /// A tile of check boxes, one per check.
    /// </summary>
    public class CheckTile : FlowLayoutPanel
    {
        /// <summary>
        /// Puts the focus on the first check of the tile.
        /// </summary>
        internal void FocusTileChecks()
        {
            if (Controls.Count > 0)
                Controls[0].Focus();
            else
                Focus();
        }

        /// <summary>
        /// Clears every check of the tile.
        /// </summary>
        internal void DeselectAll()
        {
            foreach (var box in Controls.OfType<CheckBox>())
                box.Checked = false;
        }
    }

    /// <summary>
    /// State of the last check run from the task list.
    /// </summary>
    public class TaskListModel
    {
        internal bool CheckExecuted;
        internal bool Success;
    }

    /// <summary>
    /// The one button that reads Start or Skip.
    /// </summary>
    public class StartSkipButton : Button
    {
        internal Image GithubImage;

        internal void ShowGithubImage() => Image = GithubImage;

        internal string GetCurrentText() => Text;
    }

    /// <summary>
    /// Whether a result shown is flashed at once.
    /// </summary>
    public class FlashControl : UserControl
    {
        internal bool FlashModel;
    }

    /// <summary>
    /// The error shown for the current result, with its label and its kind.
    /// </summary>
    public class ErrorDisplayControl : UserControl
    {
        internal Label Ext_ucError = new Label { Name = nameof(Ext_ucError), Dock = DockStyle.Fill };
        internal ErrorType ErrorType;
        internal ErrorType InitialErrorState;

        public ErrorDisplayControl()
        {
            Controls.Add(Ext_ucError);
        }
    }

    /// <summary>
    /// An expression search typed for a match.
    /// </summary>
    public class ExpressionSearch
    {
        internal string Expression;
        internal bool IsValid;
    }

    /// <summary>
    /// The match shown for the current result.
    /// </summary>
    public class MatchDisplayControl : UserControl
    {
        internal string Highlighted = string.Empty;
        internal ExpressionSearch ExpressionSearch;
    }

    /// <summary>
    /// The reverse term, with its find box.
    /// </summary>
    public class FindDisplayControl : UserControl
    {
        internal TextBox Ext_ucFind = new TextBox { Name = nameof(Ext_ucFind), Dock = DockStyle.Top };

        public FindDisplayControl()
        {
            Controls.Add(Ext_ucFind);
        }
    }

    /// <summary>
    /// The skip and no-prefer settings of the current check.
    /// </summary>
    public class MiscPropertiesControl : UserControl
    {
        internal int Skip;
        internal int NoPrefer;
    }

    /// <summary>
    /// The bespoke filter: how many results it skipped.
    /// </summary>
    public class BespokeFilterControl : UserControl
    {
        internal int CountSkippedFilteredOut;
    }

    /// <summary>
    /// The alternate expressions of the current result.
    /// </summary>
    public class AlternateExpressionsControl : UserControl
    {
        internal List<string> Selections = new List<string>();
        internal string Found;
        internal int CaseQuestion;
        internal CheckType Type;
    }

    /// <summary>
    /// The consistency settings: the find text, the word to skip and the alternate expressions.
    /// </summary>
    public class ConsistentControl : UserControl
    {
        internal string Find = string.Empty;
        internal ComboBox cboSkipWord = new ComboBox { Name = nameof(cboSkipWord), Dock = DockStyle.Top };
        internal AlternateExpressionsControl ucAlternateExpressions = new AlternateExpressionsControl { Name = nameof(ucAlternateExpressions), Dock = DockStyle.Fill };

        public ConsistentControl()
        {
            Controls.Add(ucAlternateExpressions);
            Controls.Add(cboSkipWord);
        }
    }

    /// <summary>
    /// The page end: the bookmark of the next result.
    /// </summary>
    public class PageEndControl : UserControl
    {
        internal string NextBookmarkName = string.Empty;
    }

    /// <summary>
    /// The find and replace texts of the current result.
    /// </summary>
    public class FindReplaceControl : UserControl
    {
        internal string CurrentText = string.Empty;
        internal string ReplacementText = string.Empty;
    }
}

namespace PerfectIt.Word.TaskPaneUI
{
    using System.Windows.Forms;

    /// <summary>
    /// The tree of the final checks; the pane clears its selection before moving on.
    /// </summary>
    public class FinalCheckTree : TreeView
    {
        internal void Deselect() => SelectedNode = null;
    }
}
