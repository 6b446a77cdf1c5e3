/*
 * Shows a dialog that lists the checks the current style includes as a checkbox tree, one parent
 * node per category, and pre-ticks those already saved in the user preferences. The constructor
 * builds the controls, stores the preferences, fills the tree and then sets the select all/none
 * label; that order matters because each step reads what the one before it set up. Hovering a node
 * shows that check's description, and the toggle button ticks or clears every node. Continue maps
 * the ticked child nodes back to checks by display name, writes them to the preferences and closes
 * with an OK result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Styles;
using LanguageExt;
using PerfectIt.Helpers;
using PerfectIt.Preferences;
using static TorvoTor.Controls.Utilities.Utils;


namespace PerfectIt
{
    /// <summary>
    /// Provides a dialog for choosing which checks to undertake on the specified document
    /// </summary>
    public class ChooseChecks : Form
    {
        #region Private Member Variables

        private readonly IFeaturesService m_OFeaturesService;
        private readonly IStyleService m_StyleService;
        private readonly StyleId m_CurrentStyle;
        private readonly Help _helpService;
        /// <summary>
        /// Snapshot of every test the features service offers, not only those the style includes;
        /// both hover descriptions and the save step resolve node text against this list.
        /// </summary>
        private readonly Lst<CheckType> m_AvailableChecks;
        

        /// <summary>
        /// Fallback for the hover text when the hovered node matches no check, such as a category
        /// node.
        /// </summary>
        private string m_SelectionDescription = string.Empty;

        /// <summary>
        /// Seeded from the saved preferences to tick the tree, then replaced with a fresh list when
        /// Continue is clicked.
        /// </summary>
        private List<CheckType> m_SelectedChecks;

        // The user's preferences information
        private UserPreferences _userPreferences;

        private IContainer components;
        private Panel uxContainerPanel;
        private ExTreeView chooseTests;
        private GroupBox m_uxDescriptionGroup;
        private Button okButton;
        private Label m_uxChecksDescription;
        private Button _cmdContinue;
        private Button cmdSettings;
        private Button _cmdCancel;

        #endregion Private Member Variables
        #region Constructor

        /// <summary>
        /// Initialises a new instance of the <see cref="ChooseChecks"/> class
        /// </summary>
        /// <param name="styleService"></param>
        /// <param name="featuresService"></param>
        /// <param name="oPrefs"></param>
        /// <param name="currentStyle"></param>
        /// <param name="strProgName"></param>
        /// <param name="helpService"></param>
        /// <exception cref="ArgumentNullException">
        /// Thrown if any parameter is <see langword="null"/>
        /// </exception>
        public ChooseChecks(IStyleService styleService,
                            IFeaturesService featuresService,
                            UserPreferences oPrefs,
                            StyleId currentStyle,
                            string strProgName,
                            Help helpService
        )
        {
            m_OFeaturesService = featuresService ??
                                 throw new ArgumentNullException(nameof(featuresService));

            m_StyleService = styleService ?? throw new ArgumentNullException(nameof(styleService));

            m_CurrentStyle = currentStyle;
            _helpService = helpService ?? throw new ArgumentNullException(nameof(helpService));
            // Read once here, so checks the features service adds later do not appear in this
            // dialog instance.
            m_AvailableChecks = new Lst<CheckType>(featuresService.AvailableTests);

            // The controls must exist before any of the following steps, since each of them sets
            // control properties.
            InitializeComponent();
            // Must run before the tree is filled, because InitialiseTestTree reads the selection
            // from these preferences.
            InitialisePreferences(oPrefs);
            InitialiseSelectionDescription(strProgName);
            InitialiseTestTree();
            // Runs after the tree is filled so the label reflects the pre-ticked state.
            InitialiseForwardButton();
            EnableExTreeViewDPIRescaling();

            // When hidden, OnSelectionButtonClick has no trigger, so the dialog cannot save a
            // selection.
            _cmdContinue.Visible = !featuresService.IsSolriza();
        }

        #endregion Constructors

        #region Private Methods


        /// <summary>
        /// Initialises the check selection dialogue preferences
        /// </summary>
        /// <param name="e"></param>
        private void InitialisePreferences(UserPreferences e)
        {
            _userPreferences = e;
        }

        /// <summary>
        /// Initialize the "Your selection" text label
        /// </summary>
        /// <param name="e"></param>
        private void InitialiseSelectionDescription(string e)
        {
            // For example, an argument of "GB English" gives "Your selection: GB English.".
            m_uxChecksDescription.Text = @"Your selection: " + e + @".";
        }


        /// <summary>
        /// Initialises the chooseTests tree view
        /// </summary>
        private void InitialiseTestTree()
        {
            chooseTests.BeginUpdate();

            // Narrows the available checks to those the current style includes; only these become
            // tree nodes.
            var checksToInclude = new Lst<CheckType>(ChecksToIncludeHelper.GetChecksToIncludeFromStyle(
                m_StyleService,
                m_CurrentStyle,
                m_AvailableChecks.ToList()));

            var checksByCategory = checksToInclude.GroupBy(e => e.Category);

            foreach (var category in checksByCategory)
            {
                // Checks in this category never get a node, so they can never be ticked or saved
                // from this dialog.
                if (category.Key == CheckCategories.None)
                {
                    // Skip adding this category
                    continue;
                }

                // The node text is the only link back to its CheckType; later lookups use Find, so
                // two checks sharing a display name both resolve to the first match.
                var checks = category.Map(e => new TreeNode(e.DisplayName.Value)).ToArray();
                var parent = new TreeNode(category.Key.Description, checks);

                chooseTests.Nodes.Add(parent);
            }

            
            // BeginUpdate and EndUpdate bracket the node additions so the tree does not repaint
            // after each one.
            chooseTests.Refresh();
            chooseTests.EndUpdate();

            // Set check boxes
            _userPreferences.Read(false);
            m_SelectedChecks = _userPreferences.SelectedChecks;

            foreach (TreeNode n in chooseTests.Nodes)
            {
                // For each child node
                foreach (TreeNode testNode in n.Nodes)
                {
                    // Nodes with no text cannot match a check by name, so they are left as they
                    // are.
                    if (string.IsNullOrEmpty(testNode.Text))
                        continue;

                        // A node is ticked only if its name resolves to an included check and that
                        // check is in the saved selection; a name with no match gives an unticked
                        // node.
                        testNode.Checked =
                            checksToInclude
                                .Find(e => e.DisplayName.Value == testNode.Text)
                                .Match(
                                e => m_SelectedChecks.Contains(e),
                                () => false);
                }
            }
        }

        /// <summary>
        /// Initializes the state of the Ok button
        /// </summary>
        private void InitialiseForwardButton()
        {
            // The label names what a click will do: when every node is ticked, the next click
            // clears them.
            if (TreeViewExtensions.IsAllChecked(chooseTests))
            {
                okButton.Text = @"Select none";
            }
            else
            {
                okButton.Text = @"Select all";
            }
        }

        /// <summary>
        /// set the ItemHeight of treeview depending on the DPI
        /// </summary>
        private void EnableExTreeViewDPIRescaling()
        {
            // 96 DPI is the standard Windows scale, so the row height is enlarged only on
            // higher-DPI displays.
            if (DPI > 96)
            {
                chooseTests.ItemHeight = GetDPISize(16);
            }
        }

        #region Message Handling

        /// <summary>
        /// Interceptor WndProc called by Windows when system is sending us a message
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The base call runs first so m.Result holds the default hit-test code before it is
            // inspected.
            base.WndProc(ref m);

            if (m.Msg == 0x84) /* WM_NCHITTEST */
            {
                int result = m.Result.ToInt32();

                // Codes 10 to 17 are the sizing edges and corners; reporting 18 instead means
                // dragging the frame does not resize the dialog.
                if (result >= 10 && result <= 17)
                    m.Result = (IntPtr)18; // HT_CAPTION
            }
        }


        #endregion Message Handling
        #region Control event handlers

        /// <summary>
        /// Handles the cancel button being clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCancelButtonClick(object sender, EventArgs e)
        {
            // Closes without writing the preferences, so the saved selection stays as it was.
            Close();
        }

        /// <summary>
        /// Handles the tree view being clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTreeViewClick(object sender, EventArgs e)
        {
            // A click may have toggled a checkbox, so the select all/none label is recomputed.
            InitialiseForwardButton();
        }

        /// <summary>
        /// Handles the mouse hovering over a node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnNodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            var test = e.Node.Text;

            // Searches all available checks; a miss, such as a category node, shows the selection
            // text built from m_SelectionDescription instead of the text set at construction.
            m_uxChecksDescription.Text = m_AvailableChecks
                    .Find(t => t.DisplayName.Value == test)
                    .Match(t => t.SelectorDescription, () => $"Your selection: {m_SelectionDescription}.");
        }

        /// <summary>
        /// Handles the settings button being clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSettings_Click(object sender, EventArgs e)
        {
            // Any failure in the options window is swallowed so that this dialog stays open and
            // usable.
            try { _helpService.Options(); }
            catch (Exception) { } // Ignore any exceptions thrown
        }

        /// <summary>
        /// Stores the selected checks and closes the dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectionButtonClick(object sender, EventArgs e)
        {
            // Initialize the list of selected checks
            m_SelectedChecks = new List<CheckType>();

            // Check all the child nodes in the tree and work out which ones are on
            foreach (TreeNode n in chooseTests.Nodes)
            {
                // For each child node
                foreach (TreeNode testNode in n.Nodes)
                {
                    if (string.IsNullOrEmpty(testNode.Text))
                        continue;

                        // A child counts as selected if it is Checked or shows state image 1; a
                        // name with no matching available check is dropped without notice.
                        if (testNode.StateImageIndex == 1 || testNode.Checked)
                            m_AvailableChecks
                                .Find(by => by.DisplayName.Value == testNode.Text)
                                .IfSome(check => m_SelectedChecks.Add(check));
                }
            }

            // Store the selections
            _userPreferences.SelectedChecks = m_SelectedChecks;
            // The preferences are written before the dialog closes, so the caller sees the new
            // selection once the OK result is returned.
            _userPreferences.Write();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Handles the Select all/none button being clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOkButtonClick(object sender, EventArgs e)
        {
            // If every node is ticked, all are cleared; if even one is unticked, all are ticked.
            TreeViewExtensions.SetAllChecked(chooseTests, !TreeViewExtensions.IsAllChecked(chooseTests));
            InitialiseForwardButton();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Control event handlers

        #endregion Private Methods
        static LoggerAdapter Tracer = LogManagerAdapter.GetLogger(typeof(ChooseChecks));
        
        #region Windows Form Designer generated code

        /// <summary>
        /// Do not change the contents of this method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ChooseChecks));
            uxContainerPanel = new Panel();
            m_uxDescriptionGroup = new GroupBox();
            okButton = new Button();
            m_uxChecksDescription = new Label();
            chooseTests = new ExTreeView();
            _cmdContinue = new Button();
            cmdSettings = new Button();
            _cmdCancel = new Button();
            uxContainerPanel.SuspendLayout();
            m_uxDescriptionGroup.SuspendLayout();
            SuspendLayout();
            // 
            // uxContainerPanel
            // 
            uxContainerPanel.BackColor = Color.White;
            uxContainerPanel.Controls.Add(m_uxDescriptionGroup);
            uxContainerPanel.Controls.Add(chooseTests);
            uxContainerPanel.Location = new Point(12, 12);
            uxContainerPanel.Margin = new Padding(2);
            uxContainerPanel.Name = "uxContainerPanel";
            uxContainerPanel.Size = new Size(384, 408);
            uxContainerPanel.TabIndex = 0;
            // 
            // m_uxDescriptionGroup
            // 
            m_uxDescriptionGroup.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_uxDescriptionGroup.Controls.Add(okButton);
            m_uxDescriptionGroup.Controls.Add(m_uxChecksDescription);
            m_uxDescriptionGroup.Location = new Point(8, 319);
            m_uxDescriptionGroup.Margin = new Padding(2);
            m_uxDescriptionGroup.Name = "m_uxDescriptionGroup";
            m_uxDescriptionGroup.Padding = new Padding(2);
            m_uxDescriptionGroup.Size = new Size(358, 74);
            m_uxDescriptionGroup.TabIndex = 6;
            m_uxDescriptionGroup.TabStop = false;
            m_uxDescriptionGroup.Text = @"Description";
            // 
            // okButton
            // 
            okButton.Location = new Point(248, 20);
            okButton.Margin = new Padding(2);
            okButton.Name = "okButton";
            okButton.Size = new Size(101, 30);
            okButton.TabIndex = 6;
            okButton.Text = @"Select all";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += OnOkButtonClick;
            // 
            // m_uxChecksDescription
            // 
            m_uxChecksDescription.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            m_uxChecksDescription.Location = new Point(8, 21);
            m_uxChecksDescription.Margin = new Padding(2, 0, 2, 0);
            m_uxChecksDescription.Name = "m_uxChecksDescription";
            m_uxChecksDescription.Size = new Size(230, 45);
            m_uxChecksDescription.TabIndex = 0;
            m_uxChecksDescription.Text = @"Your selection: 0 errors.";
            // 
            // chooseTests
            // 
            chooseTests.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            chooseTests.CheckBoxes = true;
            chooseTests.Location = new Point(8, 12);
            chooseTests.Margin = new Padding(2);
            chooseTests.Name = "chooseTests";
            chooseTests.Size = new Size(364, 301);
            chooseTests.TabIndex = 5;
            chooseTests.NodeMouseHover += OnNodeMouseHover;
            chooseTests.Click += OnTreeViewClick;
            // 
            // _cmdContinue
            // 
            _cmdContinue.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _cmdContinue.Location = new Point(273, 427);
            _cmdContinue.Margin = new Padding(2);
            _cmdContinue.Name = "_cmdContinue";
            _cmdContinue.Size = new Size(124, 30);
            _cmdContinue.TabIndex = 9;
            _cmdContinue.Text = @"Continue...";
            _cmdContinue.UseVisualStyleBackColor = true;
            _cmdContinue.Click += OnSelectionButtonClick;
            // 
            // cmdSettings
            // 
            cmdSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdSettings.Location = new Point(147, 427);
            cmdSettings.Margin = new Padding(2);
            cmdSettings.Name = "cmdSettings";
            cmdSettings.Size = new Size(122, 30);
            cmdSettings.TabIndex = 8;
            cmdSettings.Text = @"Settings...";
            cmdSettings.UseVisualStyleBackColor = true;
            cmdSettings.Click += cmdSettings_Click;
            // 
            // _cmdCancel
            // 
            _cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _cmdCancel.Location = new Point(21, 427);
            _cmdCancel.Margin = new Padding(2);
            _cmdCancel.Name = "_cmdCancel";
            _cmdCancel.Size = new Size(122, 30);
            _cmdCancel.TabIndex = 7;
            _cmdCancel.Text = @"Cancel";
            _cmdCancel.UseVisualStyleBackColor = true;
            _cmdCancel.Click += OnCancelButtonClick;
            // 
            // ChooseChecks
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = SystemColors.Control;
            ClientSize = new Size(405, 470);
            Controls.Add(_cmdCancel);
            Controls.Add(cmdSettings);
            Controls.Add(_cmdContinue);
            Controls.Add(uxContainerPanel);
            Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ChooseChecks";
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = @"Select US or GB English";
            uxContainerPanel.ResumeLayout(false);
            m_uxDescriptionGroup.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
