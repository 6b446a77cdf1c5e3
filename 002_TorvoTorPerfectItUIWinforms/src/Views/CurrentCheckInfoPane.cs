/*
 * A user control that shows the current check's name in a navigation strip, the issue description
 * and an optional "See more" button, and lets the user pick another check from a popup tree.
 * PopulateControls copies an IssueInfoViewModel into these controls, starting with the Empty model
 * in the constructor. The select-check button opens the popup, and when it closes, focus returns
 * to the pane. Height is driven by two flags: Minimize switches between the heights captured at
 * construction, and LowHeight adds or removes a DPI-scaled offset. Images and colours are
 * refreshed on construction and whenever the Office theme message arrives.
 */
using TorvoTor.Controls;
using TorvoTor.Controls.Utilities;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.UI.Winforms.Enums;
using TorvoTor.PerfectIt.UI.Winforms.ViewModels;
using LanguageExt;
using PerfectIt.UI.Winforms.Helpers;
using PerfectIt.UI.Winforms.Themes;
using System;
using System.Windows.Forms;

namespace TorvoTor.PerfectIt.UI.Winforms.Views
{
    public partial class CurrentCheckInfoPane : UserControl
    {
        /// <summary>
        /// Both heights are read in the constructor after InitializeComponent, so they hold the
        /// designer's Height and MinimumSize.Height.
        /// </summary>
        private int _collapsedHeight;
        private int _expandedHeight;
        /// <summary>
        /// DPI-scaled step used by LowHeight to shrink the pane, and reported by
        /// GetAdvancedHeightOffset.
        /// </summary>
        private int _offset = Utils.GetDPISize(20);
        public PopupTreeView PopupTreeView { get; }

        private bool _lowHeight = false;
        public bool LowHeight
        {
            get { return _lowHeight; }
            set
            {
                if (_lowHeight != value)
                {
                    _lowHeight = value;
                    // The inequality guard above means each real change shifts Height once. With
                    // an offset of 20, a height of 131 becomes 111, and setting the flag back to
                    // false restores 131.
                    Height += _offset * (_lowHeight ? (-1) : 1);
                }
            }
        }

        //the issue being displayed in the pane
        IssueInfoViewModel currentIssueInfoViewModel = IssueInfoViewModel.Empty;

        public CurrentCheckInfoPane()
        {
            InitializeComponent();
            // Must run after InitializeComponent, or these would capture sizes from before the
            // designer layout.
            _expandedHeight = Height;
            _collapsedHeight = MinimumSize.Height;

            PopupTreeView = new PopupTreeView();
            ((ToolStripDropDown)PopupTreeView.PopupWindow).Opened += (e, f) =>
            {
                // Moves keyboard focus into the tree as soon as the dropdown shows.
                PopupTreeView.Focus();
            };
            ((ToolStripDropDown)PopupTreeView.PopupWindow).Closed += OnPopupTreeViewClosed;

            buttonSelectCheck.Cursor = DpiCursors.Hand.GetCursor(Utils.DPI);
            buttonRepeat.Cursor = DpiCursors.Hand.GetCursor(Utils.DPI);

            // Loads the Empty model so the labels and tooltip hold consistent content before any
            // real issue is assigned.
            PopulateControls(currentIssueInfoViewModel);
            UpdateImages();
            UpdateColorScheme();

            //select check event to show the check list
            buttonSelectCheck.Click += (e, f) =>
            {
                PopupTreeView.Show(navigationPane);
            };
        }

        #region Styling & Theming

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            // The base handler runs first, then the theme message re-applies the images and
            // colours.
            if (m.Msg == Utils.CM_OfficeThemeChanged)
            {
                UpdateImages();
                UpdateColorScheme();
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            // Parent is null when the control is removed, so images are reloaded only when it is
            // attached.
            if (Parent != null)
            {
                UpdateImages();
            }
        }

        private void UpdateImages()
        {
            buttonSelectCheck.Picture = DpiImages.ArrowDown.GetImage(Utils.DPI);
            buttonRepeat.Picture = DpiImages.Repeat.GetImage(Utils.DPI);
            DescriptionOfCheck.ResetToolTip();
        }

        private void UpdateColorScheme()
        {
            DescriptionOfCheck.ForeColor = ColorHelper.ChooseColor(ColorResource.DarkGray, ColorSettingType.Text);
            DescriptionOfCheck.BackColor = ColorHelper.ChooseColor(ColorResource.PaleGray, ColorSettingType.Background);

            buttonSeeMore.ForeColor = ColorHelper.ChooseColor(ColorResource.DarkGray, ColorSettingType.ButtonText);
            buttonSeeMore.BackColor = ColorHelper.ChooseColor(ColorResource.DarkPaleGray, ColorSettingType.ButtonBackground);
            buttonSeeMore.FlatAppearance.MouseOverBackColor = ColorHelper.ChooseColor(ColorResource.PaleMidGray, ColorSettingType.SelectedTextBackground);
        }

        #endregion

        public int GetAdvancedHeightOffset()
        {
            // Returns 0 unless the LowHeight reduction is in effect.
            if (!LowHeight) return 0;
            return _offset;
        }

        private void OnPopupTreeViewClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Returns focus to the pane after the popup closes.
            Focus();
        }

        private bool isMinimized = false;
        public bool Minimize
        {
            get
            {
                return isMinimized;
            }
            set
            {
                if (isMinimized != value)
                {
                    isMinimized = value;
                    // Switches between the two heights captured in the constructor, not the
                    // current Height.
                    Height = isMinimized ? _collapsedHeight : _expandedHeight;
                }
            }
        }

        public Either<Failure, Unit> PopulateControls(IssueInfoViewModel model)
        {
            currentIssueInfoViewModel = model;
            PopupTreeView.Text = model.CheckName;
            labelCurrentCheck.Text = model.CheckName;
            // Uses the explanation's SeeMoreText when one exists, otherwise an empty string.
            buttonSeeMore.Text = model.DetailedExplanation.Match(e => e.SeeMoreText, () => String.Empty);
            buttonSeeMore.Visible = model.DetailedExplanationAvailable;
            DescriptionOfCheck.Text = model.DescriptionOfIssue;
            // With the designer sizes, the panel is 90 high and the button 25, so the description
            // gets 65 when the button is shown and 90 when it is hidden.
            if (model.DetailedExplanationAvailable)
                DescriptionOfCheck.Height = pnlTop.Height - buttonSeeMore.Height;
            else
                DescriptionOfCheck.Height = pnlTop.Height;
            DescriptionOfCheck.ToolTipText = model.TooltipText.IfNone(string.Empty);
            // Every path returns the Unit success value; no Failure is produced here.
            return Unit.Default;
        }
    }
}
