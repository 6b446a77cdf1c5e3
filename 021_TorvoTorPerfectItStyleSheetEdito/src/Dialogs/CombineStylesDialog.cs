/*
 * Lets the user pick a base style and an additional style, suggests a name for the combination and
 * checks the choice before closing with OK. The constructor fills both combo boxes from one list
 * of available styles and stores each style's ToString text as the item value. The selection
 * handlers parse that text back into StyleIds to build the suggested name. After the dialog
 * returns OK, the caller reads RootStyle, AdditionalStyle and TextInputted.
 */
using TorvoTor.Controls;
using TorvoTor.Controls.Helpers;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Dialogs
{
    #region Form

    /// <summary>
    /// Form for modifying a set of styles together as one
    /// </summary>
    public partial class CombineStylesDialog : System.Windows.Forms.Form
    {
        #region Private Fields

        #region Logging

        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(CombineStylesDialog));

        #endregion

        /// <summary>
        /// Kept from construction so the OK handler can ask whether the chosen additional style is
        /// built in.
        /// </summary>
        private readonly IStyleReaderService _styleService;

        #endregion
        #region Interface

        #region Properties

        public string TextInputted => nameTextBox.Text;

        /// <summary>
        /// Yields StyleId.Empty instead of failing when no item is selected.
        /// </summary>
        public StyleId RootStyle => rootStylesCombo.GetSelectedStyleId().IfNone(StyleId.Empty);

        public StyleId AdditionalStyle => additionalStylesCombo.GetSelectedStyleId().IfNone(StyleId.Empty);

        #endregion

        #region Logic

        /// <summary>
        /// Initializes combo boxes with available styles from the service.
        /// </summary>
        /// <param name="service">The dialog's service instance</param>
        /// <param name="defaultMyStyle">The default style name of the dialog</param>
        /// <param name="styleLocks">Locked styles that are available to the user</param>
        public CombineStylesDialog(IStyleReaderService service, StyleId defaultMyStyle, StyleLocks styleLocks)
        {
            InitializeComponent();
            ActiveControl = nameTextBox;
            _styleService = service;

            rootStylesCombo.Visible = true;
            additionalStylesCombo.Visible = true;
            Lst<StyleId> rootStyles = service.GetAvailableStyles(styleLocks, false, true);
            // Value holds the full ToString form because the selection handlers rebuild the
            // StyleId from it with StyleId.New, so the two forms must round-trip.
            Func<StyleId, CustomComboBoxItem> convertToCustomComboBoxItem = style => new CustomComboBoxItem()
            {
                Text = style.Name,
                Value = style.ToString(),
            };
            // Styles are matched by ToString text, so the default style is dropped from the base
            // list even when it is a different StyleId instance. The additional list keeps the
            // default style but drops built-in styles.
            var rootItems = rootStyles.Filter(m => m.ToString() != defaultMyStyle.ToString()).Map(convertToCustomComboBoxItem).ToArray();
            var additionalItems = rootStyles.Filter(style => !service.IsCurrentStyleBuiltInStyle(style)).Map(convertToCustomComboBoxItem).ToArray();
            rootStylesCombo.Items.AddRange(rootItems.ToArray());
            // Removing all built in styles since trying to overwrite over them doesn't make much sense.
            additionalStylesCombo.Items.AddRange(additionalItems.ToArray());
        }

        #endregion

        private void SetDefaultStyleName(StyleId styleId)
        {
            nameTextBox.Text = styleId.Name;
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // 0x84 is the Win32 hit-test message. Results 10 to 17 are the resize-edge and corner
            // codes, and 18 is the plain border code, so dragging an edge no longer resizes the
            // dialog.
            if (m.Msg == 0x84)
            {
                var val = m.Result.ToInt32();
                if (val >= 10 && val <= 17)
                    m.Result = new IntPtr(18);
            }
        }
        #region Event Handlers

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // An unselected combo gives a placeholder id, so a missing choice is found by
            // comparing against an empty id. The checks run in order: base style, additional
            // style, built-in confirmation, then sameness. Each failure leaves the dialog open.
            var empty = new StyleId(string.Empty, 0.0m);
            if (RootStyle != empty)
            {
                if (AdditionalStyle != empty)
                {
                    bool shouldProceed = true;
                    if (_styleService.IsCurrentStyleBuiltInStyle(AdditionalStyle))
                    {
                        shouldProceed = DialogHelper.ShowBox(this, Consistency.BuiltInInfo, "Are you sure?", MessageBoxButtons.OKCancel) == DialogResult.OK;
                    }
                    if (shouldProceed)
                    {
                        if (RootStyle == AdditionalStyle)
                        {
                            DialogHelper.ShowBox(this, "First and second style are the same. Please pick a different second style.");
                            return;
                        }
                        // Setting DialogResult on a modally shown form closes it. The name text is
                        // not checked here.
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
                else
                {
                    DialogHelper.ShowBox(this, "Please select an additional style.");
                }
            }
            else
            {
                DialogHelper.ShowBox(this, "Please select a base style.");
            }
        }

        private void NameTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs the same checks as the Combine button.
                okButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Runs only when both combos have a selection. Each change overwrites any name the user
        /// typed with the new suggestion.
        /// </summary>
        private void RootStylesCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (additionalStylesCombo.SelectedItem is CustomComboBoxItem additionalStyle && rootStylesCombo.SelectedItem is CustomComboBoxItem rootStyle)
            {
                SetDefaultStyleName(StyleIdHelpers.CreateStyleIdFromRootAndAdditional(StyleId.New(rootStyle.Value), StyleId.New(additionalStyle.Value)));
            }
        }

        private void AdditionalStylesCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the base-combo handler, so changing either side refreshes the suggested
            // name.
            if (additionalStylesCombo.SelectedItem is CustomComboBoxItem additionalStyle && rootStylesCombo.SelectedItem is CustomComboBoxItem rootStyle)
            {
                SetDefaultStyleName(StyleIdHelpers.CreateStyleIdFromRootAndAdditional(StyleId.New(rootStyle.Value), StyleId.New(additionalStyle.Value)));
            }
        }

        #endregion
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    #endregion
}
