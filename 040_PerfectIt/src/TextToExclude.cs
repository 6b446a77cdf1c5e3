/*
 * Shows a style's text-exclusion settings in a dialog and writes back only the ones the user
 * changed. The constructor reads each setting from the style service into a snapshot dictionary
 * keyed by strings, then fills the controls from that snapshot. On OK, each control is compared
 * with its snapshot entry, and only differing values go to the presenter under the same key. The
 * same key strings must be used in SetControlValues and UpdateControlValues. Cancel closes without
 * writing anything.
 */
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using PerfectIt.Helpers;
using PerfectIt.Properties;
using TorvoTor.Controls.Helpers;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PerfectIt
{
    public partial class TextToExclude : Form
    {
        private readonly IStyleReaderWriterService _styleService;
        private readonly SkipTextLocationsPresenter _presenter;
        private readonly CheckType _currentCheck;
        private readonly StyleId _currentStyle;
        /// <summary>
        /// Holds the values read at construction. A key renamed here but not in UpdateControlValues
        /// makes the dictionary lookup throw KeyNotFoundException when OK is clicked.
        /// </summary>
        private readonly Dictionary<string, object> _initialValues;

        public TextToExclude(IStyleReaderWriterService styleService, StyleId currentStyle, CheckType currentCheck)
        {
            InitializeComponent();
            _styleService = styleService;
            _currentStyle = currentStyle;
            _currentCheck = currentCheck;
            _presenter = new SkipTextLocationsPresenter(styleService, currentStyle);
            _initialValues = new Dictionary<string, object>();
            // Has to follow InitializeComponent, because it assigns to the controls that call
            // creates.
            SetControlValues();
        }

        public bool HitError { get; set; }

        private void SetControlValues()
        {
            // Dictionary.Add throws on a duplicate key, so this method can run only once per
            // instance; the constructor is its only caller.
            _initialValues.Add("_ignoreReferences", _styleService.GetCurrentStyleIgnoreReferences(_currentStyle));
            _initialValues.Add("_ignoreFootnotes", _styleService.GetCurrentStyleIgnoreFootnotes(_currentStyle));
            _initialValues.Add("_ignoreItalics", _styleService.GetCurrentStyleIgnoreItalics(_currentStyle));
            _initialValues.Add("_ignoreSectionsThatAreNotCheckedOrSpelled", _styleService.GetCurrentStyleIgnoreSectionsWithDoNotCheckSpelling(_currentStyle));
            _initialValues.Add("_ignoreStraightDouble", _styleService.GetCurrentStyleIgnoreStraightDouble(_currentStyle));
            _initialValues.Add("_ignoreStraightSingle", _styleService.GetCurrentStyleIgnoreStraightSingle(_currentStyle));
            _initialValues.Add("_ignoreSmartDouble", _styleService.GetCurrentStyleIgnoreSmartDouble(_currentStyle));
            _initialValues.Add("_ignoreSmartSingle", _styleService.GetCurrentStyleIgnoreSmartSingle(_currentStyle));
            _initialValues.Add("_ignoreGuillemet", _styleService.GetCurrentStyleIgnoreGuillemet(_currentStyle));
            _initialValues.Add("_styleToIgnore", _styleService.GetCurrentStyleStyleToIgnore(_currentStyle));

            // Convert.ToBoolean turns a null object into false, so a setting the service returns
            // as null shows as unchecked.
            _ignoreHyperlinkedText_CB.Checked = Convert.ToBoolean(_initialValues["_ignoreReferences"]);
            _ignoreFootnotesCB.Checked = Convert.ToBoolean(_initialValues["_ignoreFootnotes"]);
            _ignoreItalicsCB.Checked = Convert.ToBoolean(_initialValues["_ignoreItalics"]);
            _ignoreSectionsThatAreNotCheckedOrSpelledCB.Checked = Convert.ToBoolean(_initialValues["_ignoreSectionsThatAreNotCheckedOrSpelled"]);
            _ignoreStraightDoubleQuoteCB.Checked = Convert.ToBoolean(_initialValues["_ignoreStraightDouble"]);
            _ignoreStraightSingleQuoteCB.Checked = Convert.ToBoolean(_initialValues["_ignoreStraightSingle"]);
            _ignoreSmartDoubleQuotesCB.Checked = Convert.ToBoolean(_initialValues["_ignoreSmartDouble"]);
            _ignoreSmartSingleQuotesCB.Checked = Convert.ToBoolean(_initialValues["_ignoreSmartSingle"]);
            _ignoreGuillemetsCB.Checked = Convert.ToBoolean(_initialValues["_ignoreGuillemet"]);
            styleCB.Text = _initialValues["_styleToIgnore"].ToString();

            var name = ProgramProperties.PerfectItName(Settings.Default.Solriza);

            // With this setting on, the product name in both labels is replaced and the Help
            // button is hidden.
            if (Settings.Default.Solriza)
            {                
                label1.Text = label1.Text.Replace("PerfectIt", name);
                label3.Text = label3.Text.Replace("PerfectIt", name);
                helpBT.Visible = false;
            }
        }

        /// <summary>
        /// Prevent resizing by treating the sizing borders as a plain border.
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            // 0x0084 is WM_NCHITTEST. Results 10 to 17 are the eight edge and corner sizing codes,
            // HTLEFT through HTBOTTOMRIGHT, and 18 is HTBORDER. The base handler runs first so
            // that its result can be replaced.
            if (m.Msg == 0x0084)
            {
                var result = m.Result.ToInt32();
                if (result >= 10 && result <= 17)
                    m.Result = (IntPtr)18;
            }
        }

        private void CancelBT_Click(object sender, EventArgs m)
        {
            // DialogResult is never set here, so a modal caller gets Cancel and no setting is
            // written.
            Close();
        }

        private void HelpBT_Click(object sender, EventArgs m)
        {
            try
            {
                // Any exception from the help call is discarded, so a help failure leaves the
                // dialog open and unchanged.
                Word.Configuration.SingletonServices.Help.TextToExclude();
            }
            catch (Exception) { }
        }

        private void OkBT_Click(object sender, EventArgs m)
        {
            // The settings are written before the warning appears and before DialogResult is set,
            // so they are saved whatever the user does with the message box.
            UpdateControlValues();

            // The warning appears only for check ids 1 to 56. For example, an id of 0 or 57 closes
            // the dialog with no message.
            if ((int)_currentCheck.Id > 0 && (int)_currentCheck.Id < 57)  // 1 - 56
            {
                DialogHelper.ShowBox(this, Resources.RechecksWarning);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void UpdateControlValues()
        {
            // The ten updates are passed as separate delegates, and each key string matches an
            // entry in the snapshot.
            this.CursorWait(
                    () => UpdateSectionToExclude("_ignoreReferences", _ignoreHyperlinkedText_CB.Checked),
                    () => UpdateSectionToExclude("_ignoreFootnotes", _ignoreFootnotesCB.Checked),
                    () => UpdateSectionToExclude("_ignoreItalics", _ignoreItalicsCB.Checked),
                    () => UpdateSectionToExclude("_ignoreSectionsThatAreNotCheckedOrSpelled", _ignoreSectionsThatAreNotCheckedOrSpelledCB.Checked),
                    () => UpdateSectionToExclude("_ignoreStraightDouble", _ignoreStraightDoubleQuoteCB.Checked),
                    () => UpdateSectionToExclude("_ignoreStraightSingle", _ignoreStraightSingleQuoteCB.Checked),
                    () => UpdateSectionToExclude("_ignoreSmartDouble", _ignoreSmartDoubleQuotesCB.Checked),
                    () => UpdateSectionToExclude("_ignoreSmartSingle", _ignoreSmartSingleQuotesCB.Checked),
                    () => UpdateSectionToExclude("_ignoreGuillemet", _ignoreGuillemetsCB.Checked),
                    () => UpdateStylesToExcude(styleCB.Text));
        }

        private void UpdateSectionToExclude(string key, bool value)
        {
            // Only a changed value reaches the presenter. For example, a snapshot of true with the
            // box still checked makes no call.
            if (Convert.ToBoolean(_initialValues[key]) != value)
            {
                _presenter.UpdateSectionToSkip(key, value);
            }
        }

        private void UpdateStylesToExcude(string value)
        {
            // String inequality is ordinal and case-sensitive, so a change only in letter case or
            // in surrounding spaces still counts as a change and is written.
            if (_initialValues["_styleToIgnore"].ToString() != value)
            {
                _presenter.UpdateStylesToSkip(styleCB.Text);
            }
        }
    }
}
