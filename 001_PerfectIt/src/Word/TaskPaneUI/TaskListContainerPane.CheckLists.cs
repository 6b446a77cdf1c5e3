// Written new: members of the task list container that the Word task pane calls and the first
// commit does not hold. Only what the callers use, in the container's own style.
namespace PerfectIt.Word.TaskPaneUI
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using PerfectIt.DataTypes;
    using PerfectIt.Helpers;
    using PerfectIt.Models;
    using TorvoTor.PerfectIt.Core.Checks.Configuration;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using CheckBox = System.Windows.Forms.CheckBox;

    public partial class TaskListContainerPane
    {
        // The check lists of the task list, one per category; the English spelling lists sit in
        // their own group boxes.
        internal ListBox ListboxAppearance;
        internal ListBox ListboxFormatting;
        internal ListBox ListboxConsistency;
        internal ListBox ListboxTablesFigures;
        internal ListBox ListboxUkEnglish;
        internal ListBox ListboxUsEnglish;
        internal GroupBox UKEnglishGroupbox;
        internal GroupBox USEnglishGroupbox;
        internal GroupBox IndentationGroupBox;
        internal Button IDOReportsButton;

        // The replace boxes paired with the four match lists, and the filter box.
        internal TextBox MainReplaceTextbox;
        internal TextBox ReverseReplaceTextbox;
        internal TextBox ExtraMainReplaceTextbox;
        internal TextBox ExtraReverseReplaceTextbox;
        internal TextBox FilterEditBox;

        // The settings of the quotation mark and brackets checks.
        internal Panel IndicatorsHolder;
        internal TextBox MinQuoteMarkLengthTextbox;
        internal TextBox MaxQuoteMarkLengthTextbox;
        internal TextBox MinBracesTextbox;
        internal TextBox MaxBracesTextbox;
        internal TextBox MinQuoteMarkLengthTextboxEX;
        internal TextBox MaxQuoteMarkLengthTextboxEX;
        internal TextBox MinBracesTextboxEX;
        internal TextBox MaxBracesTextboxEX;

        internal AdditionalTasksHolderPane AdditionalTasksHolder;
        internal TaskHolderPane TaskPane;
        internal InternetSearchPane InternetSearch;
        internal Panel FillHolder;
        internal CheckTile Checks;
        internal StartSkipButton StartButton;
        internal TaskListModel Model = new TaskListModel();

        // The parts of the current result.
        internal FlashControl ext_ucControl;
        internal ErrorDisplayControl ext_ucMainError;
        internal MatchDisplayControl ext_ucMainMatch;
        internal MatchDisplayControl ext_ucReverseMatch;
        internal FindDisplayControl ext_ucMainReverse;
        internal MiscPropertiesControl ext_ucMiscProperties;
        internal BespokeFilterControl ucBespokeFilter;
        internal ConsistentControl ucConsistent;
        internal PageEndControl ucPageEnd;
        internal FindReplaceControl FindReplaceControl;

        internal readonly string MainTabName = "Main";
        internal readonly string ExtraTabName = "Extra";
        internal readonly string AdditionalTasksTabName = "AdditionalTasks";

        /// <summary>
        /// The tab of the list shown in front: the main or reverse list is the main tab, their extra
        /// lists the extra tab, and the additional tasks list its own tab.
        /// </summary>
        internal string CurrentlyShowingTabName
        {
            get
            {
                if (AdditionalTasksListbox.Visible)
                    return AdditionalTasksTabName;
                if (ExtraMainMatchListbox.Visible || ExtraReverseMatchListbox.Visible)
                    return ExtraTabName;
                return MainTabName;
            }
        }

        /// <summary>
        /// The tile holding the focus, or the whole check tile when none does.
        /// </summary>
        internal CheckTile CurrentActiveTile => Checks.Controls.OfType<CheckTile>().FirstOrDefault(t => t.ContainsFocus) ?? Checks;

        internal CheckTile TaskList => Checks;

        /// <summary>
        /// The outstanding tasks, listed in the additional tasks list.
        /// </summary>
        internal IEnumerable<ErrorItem> Tasks
        {
            set
            {
                AdditionalTasksListbox.Items.Clear();
                AdditionalTasksListbox.Items.AddRange(value.Cast<object>().ToArray());
            }
        }

        internal Control GetControl(string name) => Controls.Find(name, true).FirstOrDefault();

        /// <summary>
        /// Populates the task list on Check all: every list starts empty and unselected, and the
        /// checks are shown.
        /// </summary>
        internal void Initialise()
        {
            foreach (var list in new[] { ListboxAppearance, ListboxFormatting, ListboxConsistency, ListboxTablesFigures, ListboxUkEnglish, ListboxUsEnglish })
                list.SelectedIndex = -1;
            AdditionalTasksListbox.Items.Clear();
            Checks.Visible = true;
        }

        /// <summary>
        /// Raised for the abbreviation checks' run and table; the pane handles it with its table of
        /// abbreviations command.
        /// </summary>
        internal event System.EventHandler AbbreviationTable;

        /// <summary>
        /// Ticks the checks named (a tile's name, or "AllAbb" for the abbreviation checks) and, when
        /// asked, clears the others first. "AllAbb" then runs the abbreviation checks over the
        /// document and shows their table, as the pane's reports list does (AbbreviationTable).
        /// </summary>
        internal Task TurboListChecks(string checks, bool clearOthers)
        {
            if (clearOthers)
                Checks.DeselectAll();
            foreach (var box in Checks.Controls.OfType<CheckBox>().Where(b => (b.Tag as string) == checks))
                box.Checked = true;
            Checks.Visible = true;
            if (checks == "AllAbb")
                AbbreviationTable?.Invoke(this, System.EventArgs.Empty);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Shows the additional tasks list in front for the tasks view and the main list otherwise.
        /// </summary>
        internal void TaskListVisible(CurrentViews view)
        {
            var tasks = view == CurrentViews.Tasks;
            AdditionalTasksListbox.Visible = tasks;
            MainMatchListbox.Visible = !tasks;
            (tasks ? AdditionalTasksListbox : MainMatchListbox).BringToFront();
        }

        /// <summary>
        /// Fix All is offered only for the checks that can fix all, and the extra locations boxes
        /// only while a check is chosen.
        /// </summary>
        internal void ShowCheckExtraPanelsBasedOnCheckType<TDocument, TRange>(AppModel<TDocument, TRange> model)
        {
            FixAllButton.Visible = model.CurrentCheck.ActivateFixAll();
            MainShowExtraMatchesCheckbox.Visible = model.CurrentCheck != null;
            ReverseShowExtraMatchesCheckbox.Visible = model.CurrentCheck != null;
        }

        /// <summary>
        /// The length settings are shown for the long quotations and open brackets checks only.
        /// </summary>
        internal void ShowCheckSettingsBasedOnModel(CheckType checkType)
        {
            IndicatorsHolder.Visible = checkType == CheckTypes.LongQuotes || checkType == CheckTypes.OpenBrackets;
        }

        private void InitializeMissingComponent()
        {
            ListboxAppearance = new ListBox { Name = nameof(ListboxAppearance), Dock = DockStyle.Top, Visible = false };
            ListboxFormatting = new ListBox { Name = nameof(ListboxFormatting), Dock = DockStyle.Top, Visible = false };
            ListboxConsistency = new ListBox { Name = nameof(ListboxConsistency), Dock = DockStyle.Top, Visible = false };
            ListboxTablesFigures = new ListBox { Name = nameof(ListboxTablesFigures), Dock = DockStyle.Top, Visible = false };
            ListboxUkEnglish = new ListBox { Name = nameof(ListboxUkEnglish), Dock = DockStyle.Fill };
            ListboxUsEnglish = new ListBox { Name = nameof(ListboxUsEnglish), Dock = DockStyle.Fill };
            UKEnglishGroupbox = new GroupBox { Name = nameof(UKEnglishGroupbox), Dock = DockStyle.Top, Visible = false };
            UKEnglishGroupbox.Controls.Add(ListboxUkEnglish);
            USEnglishGroupbox = new GroupBox { Name = nameof(USEnglishGroupbox), Dock = DockStyle.Top, Visible = false };
            USEnglishGroupbox.Controls.Add(ListboxUsEnglish);
            IndentationGroupBox = new GroupBox { Name = nameof(IndentationGroupBox), Dock = DockStyle.Top, Visible = false };
            IDOReportsButton = new Button { Name = nameof(IDOReportsButton), Dock = DockStyle.Top, Visible = false };

            MainReplaceTextbox = new TextBox { Name = nameof(MainReplaceTextbox), Dock = DockStyle.Top, Visible = false };
            ReverseReplaceTextbox = new TextBox { Name = nameof(ReverseReplaceTextbox), Dock = DockStyle.Top, Visible = false };
            ExtraMainReplaceTextbox = new TextBox { Name = nameof(ExtraMainReplaceTextbox), Dock = DockStyle.Top, Visible = false };
            ExtraReverseReplaceTextbox = new TextBox { Name = nameof(ExtraReverseReplaceTextbox), Dock = DockStyle.Top, Visible = false };
            FilterEditBox = new TextBox { Name = nameof(FilterEditBox), Dock = DockStyle.Top, Visible = false };

            // The eight boxes are there for the keyboard code, which names them: the panel takes a few pixels, so the match list
            // below keeps its room.
            IndicatorsHolder = new Panel { Name = nameof(IndicatorsHolder), Dock = DockStyle.Top, Height = 4, Visible = false };
            MinQuoteMarkLengthTextbox = new TextBox { Name = nameof(MinQuoteMarkLengthTextbox), Dock = DockStyle.Top };
            MaxQuoteMarkLengthTextbox = new TextBox { Name = nameof(MaxQuoteMarkLengthTextbox), Dock = DockStyle.Top };
            MinBracesTextbox = new TextBox { Name = nameof(MinBracesTextbox), Dock = DockStyle.Top };
            MaxBracesTextbox = new TextBox { Name = nameof(MaxBracesTextbox), Dock = DockStyle.Top };
            MinQuoteMarkLengthTextboxEX = new TextBox { Name = nameof(MinQuoteMarkLengthTextboxEX), Dock = DockStyle.Top };
            MaxQuoteMarkLengthTextboxEX = new TextBox { Name = nameof(MaxQuoteMarkLengthTextboxEX), Dock = DockStyle.Top };
            MinBracesTextboxEX = new TextBox { Name = nameof(MinBracesTextboxEX), Dock = DockStyle.Top };
            MaxBracesTextboxEX = new TextBox { Name = nameof(MaxBracesTextboxEX), Dock = DockStyle.Top };
            IndicatorsHolder.Controls.AddRange(new Control[] { MinQuoteMarkLengthTextbox, MaxQuoteMarkLengthTextbox, MinBracesTextbox, MaxBracesTextbox,
                MinQuoteMarkLengthTextboxEX, MaxQuoteMarkLengthTextboxEX, MinBracesTextboxEX, MaxBracesTextboxEX });

            AdditionalTasksHolder = new AdditionalTasksHolderPane { Name = nameof(AdditionalTasksHolder), Dock = DockStyle.Top, Visible = false };
            TaskPane = new TaskHolderPane { Name = nameof(TaskPane), Dock = DockStyle.Top, Visible = false };
            InternetSearch = new InternetSearchPane { Name = nameof(InternetSearch), Dock = DockStyle.Top, Visible = false };
            FillHolder = new Panel { Name = nameof(FillHolder), Dock = DockStyle.Top, Visible = false };
            Checks = new CheckTile { Name = nameof(Checks), Dock = DockStyle.Top, Visible = false };
            StartButton = new StartSkipButton { Name = nameof(StartButton), Dock = DockStyle.Bottom, Text = PerfectIt.Properties.StringResource.start };

            ext_ucControl = new FlashControl { Name = nameof(ext_ucControl), Visible = false };
            ext_ucMainError = new ErrorDisplayControl { Name = nameof(ext_ucMainError), Visible = false };
            ext_ucMainMatch = new MatchDisplayControl { Name = nameof(ext_ucMainMatch), Visible = false };
            ext_ucReverseMatch = new MatchDisplayControl { Name = nameof(ext_ucReverseMatch), Visible = false };
            ext_ucMainReverse = new FindDisplayControl { Name = nameof(ext_ucMainReverse), Visible = false };
            ext_ucMiscProperties = new MiscPropertiesControl { Name = nameof(ext_ucMiscProperties), Visible = false };
            ucBespokeFilter = new BespokeFilterControl { Name = nameof(ucBespokeFilter), Visible = false };
            ucConsistent = new ConsistentControl { Name = nameof(ucConsistent), Visible = false };
            ucPageEnd = new PageEndControl { Name = nameof(ucPageEnd), Visible = false };
            FindReplaceControl = new FindReplaceControl { Name = nameof(FindReplaceControl), Visible = false };

            Controls.AddRange(new Control[] { ListboxAppearance, ListboxFormatting, ListboxConsistency, ListboxTablesFigures, UKEnglishGroupbox, USEnglishGroupbox,
                IndentationGroupBox, IDOReportsButton, MainReplaceTextbox, ReverseReplaceTextbox, ExtraMainReplaceTextbox, ExtraReverseReplaceTextbox, FilterEditBox,
                IndicatorsHolder, AdditionalTasksHolder, TaskPane, InternetSearch, FillHolder, Checks,
                ext_ucControl, ext_ucMainError, ext_ucMainMatch, ext_ucReverseMatch, ext_ucMainReverse, ext_ucMiscProperties, ucBespokeFilter, ucConsistent, ucPageEnd, FindReplaceControl });
            // Skip belongs with the results' bottom row, which the finalization tasks and reports hide (MakeScreen).
            BottomPanel.Controls.Add(StartButton);
            BottomPanel.Height += StartButton.Height;
        }
    }
}
