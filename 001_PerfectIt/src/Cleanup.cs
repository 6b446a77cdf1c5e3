using System;
using System.IO;
using System.Windows.Forms;
using TorvoTor.Controls.DPIHelpers;
using TorvoTor.Controls.Forms;
using TorvoTor.Controls.Helpers;
using TorvoTor.Controls.Utilities;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.Spelling;
using PerfectIt.Helpers;
using PerfectIt.Presenters;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.Licensing.Core.Models;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.PerfectIt.Interop.Word;
using PerfectIt.Word.Services;
using LanguageExt;
using PerfectIt.Shared.Preferences;
using SectionsData = TorvoTor.PerfectIt.DataTypes.Sections.SectionsData;

namespace PerfectIt
{
    /// <summary>
    /// Per-run state lives in fields: the document range, the wait window, the progress counters
    /// and the revisions flag. A second Start on the same instance therefore keeps the revisions
    /// flag from the first run but rebuilds the range and the wait window.
    /// </summary>
    public class Cleanup : Form
    {
        /// <summary>
        /// Windows message that asks which part of the window lies under the cursor; WndProc
        /// rewrites its answer so that dragging the edges does not resize the form.
        /// </summary>
        private const int WM_NCHITTEST = 0x84;

        /// <summary>
        /// Shared application model: docTesting is the document being checked and CurrentStyle the
        /// style sheet in use. Both are read and written here, and the null check in the
        /// constructor means it is a reference, so other holders of the same model see the changes.
        /// </summary>
        private readonly Models.AppModel<TorvoTor.PerfectIt.Interop.Word.Document, TorvoTor.PerfectIt.Interop.Word.Range> model;
        /// <summary>
        /// Called with the new style id when a run switches to a different style sheet, such as the
        /// customized copy made when the ticked options differ from the sheet.
        /// </summary>
        private readonly Action<StyleId> currentStyleChanged;
        private int maxNumberOfMatches = 0;
        /// <summary>
        /// Size of the part of the progress bar that setRate divides among sections;
        /// ResetProgressTracking sets it back to 50.
        /// </summary>
        private decimal progressBarMaxValue = 50;
        /// <summary>
        /// Part of progressBarMaxValue given to the current section by setRate.
        /// </summary>
        private decimal valueOfBarForSection = 0;
        /// <summary>
        /// Bar units added per counted item; it is zero until setRate runs, so AddValue moves
        /// nothing before then.
        /// </summary>
        private decimal valuePerCount = 0;
        /// <summary>
        /// Running total in bar units, kept with its fraction so that many small steps still add up
        /// to whole-unit moves of the bar.
        /// </summary>
        private decimal currentValue = 0;
        /// <summary>
        /// Range the cleanup runs over. AllowStart sets it to the whole document, Start sets it
        /// again, and it is then narrowed to the selection if the user accepts; its Text is read to
        /// detect an empty document and its Revisions to choose the mode.
        /// </summary>
        private Range docRange;
        /// <summary>
        /// Wait window created anew for each run; it stays null until the first run, which is why
        /// the end of the Start handler hides it through a null-conditional call.
        /// </summary>
        private WaitForm oWait;
        /// <summary>
        /// Selection-search (revisions) mode flag. It lasts beyond one run, and SetRevisionsMode
        /// compares its old and new values to decide whether to record and hide the document
        /// display or to restore it.
        /// </summary>
        private bool blnSelectionSearch = false;
        private readonly AppName applicationName;
        private readonly ILoggerService logger;
        private readonly ISpellingService spellingService;
        private readonly HelpDocumentationService helpService;
        private readonly IStyleReaderWriterService styleService;
        private readonly IFeaturesService featuresService;
        /// <summary>
        /// Handed unchanged to the style sheet editor opened by Edit Styles.
        /// </summary>
        private readonly Lst<StyleCombiner.Combiner> combiners = Lst<StyleCombiner.Combiner>.Empty;
        private readonly ILicenseModel licenseModel;
        /// <summary>
        /// Read in the constructor, again before each run and on every style change, and written
        /// when the revisions-mode answer or the warning checkbox changes. It also holds the
        /// display and Find settings recorded at the start, which closing uses to restore them.
        /// </summary>
        private readonly UserPreferences userPreferences;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonLaunchStyles;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonStartFix;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelStyleSheet;
        private TorvoTor.Controls.ExComboBox dropdownSelectStyle;
        private System.Windows.Forms.CheckBox checkboxRemoveBookmarks;
        private System.Windows.Forms.CheckBox checkboxRemoveColumnBreaks;
        private System.Windows.Forms.CheckBox checkboxRemovePageBreaks;
        private System.Windows.Forms.CheckBox checkboxRemoveSectionBreaks;
        private System.Windows.Forms.CheckBox checkboxRemoveBlankParagraphs;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkboxRemoveSpaceBeforeClosingQuotes;
        private System.Windows.Forms.CheckBox checkboxRemoveSpaceAfterOpeningQuotes;
        private System.Windows.Forms.CheckBox checkboxRemoveSpaceAfterOpeningParenthesis;
        private System.Windows.Forms.CheckBox checkboxRemoveSpaceBeforePunctuation;
        private System.Windows.Forms.CheckBox checkboxRemoveSpaceAfterBeforeParagraph;
        private System.Windows.Forms.CheckBox checkboxRemoveSoftHyphens;
        private System.Windows.Forms.CheckBox checkboxRemoveSpaceBetweenNumberAndPercent;
        private System.Windows.Forms.CheckBox checkboxRemoveOptionalHyphens;
        private System.Windows.Forms.CheckBox checkboxRemoveAutoNumbering;
        private System.Windows.Forms.CheckBox checkboxRemoveTableShading;
        private System.Windows.Forms.CheckBox checkboxReplaceUnderliningToItalics;
        private System.Windows.Forms.CheckBox checkboxReplaceFontColourToBlack;
        private System.Windows.Forms.CheckBox checkboxChangeHiddenTextToVisible;
        private System.Windows.Forms.CheckBox checkboxChangeAllCapsToUppercaseText;
        private System.Windows.Forms.CheckBox checkboxReplaceDoubleSpaceHyphenToDash;
        private System.Windows.Forms.CheckBox checkboxReplaceRangeSeparatorToEndash;
        private System.Windows.Forms.CheckBox checkboxReplaceManualLineBreaksToSpaces;
        private System.Windows.Forms.CheckBox checkboxChangeAutomaticListNumberingToText;
        private System.Windows.Forms.CheckBox checkboxChangeAutoTextToPlainTextInWordFields;
        private System.Windows.Forms.CheckBox checkboxRemoveHyperlinks;
        private System.Windows.Forms.CheckBox checkboxAutoFormatSmartQuotes;
        private System.Windows.Forms.CheckBox checkboxReplaceNonBreakingSpacesWithSpace;
        private System.Windows.Forms.CheckBox checkboxReplaceNonBreakingHyphensWithHyphen;
        private System.Windows.Forms.CheckBox checkboxRemoveMultipleSpaces;
        private System.Windows.Forms.CheckBox checkboxReplaceTabToSpace;
        private System.Windows.Forms.CheckBox checkboxAcceptTrackedRevisions;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private PerfectIt.CustomControls.ColorDropDownList dropdownHighlight;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonDeselect;
        private System.Windows.Forms.Button buttonSelect;

        /// <summary>
        /// Must be set before Start is clicked: the start handler reads its Selection and
        /// ActiveWindow without a null check, while ErrorInfo, the closing handler and the error
        /// path check it first.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.Application WordApp { get; set; }
        /// <summary>
        /// Passed to the cleanup engine before a run and copied back from the style sheet editor;
        /// it is set to true when opening the editor throws.
        /// </summary>
        public bool HitError { get; set; }

        /// <summary>
        /// Display text of the highlight preference found by the value "All highlights"; it is the
        /// fallback whenever a style has no highlight option.
        /// </summary>
        public string AllHighlightsValue => CheckPreferenceTypes.HighlightStylePreferences.FromValue("All highlights").Value.Value;
        /// <summary>
        /// Display text of the "Off" highlight preference, which Deselect All uses when the style
        /// defines a highlight option.
        /// </summary>
        public string HighlightColourOffKeyValue => CheckPreferenceTypes.HighlightStylePreferences.FromValue("Off").Value.Value;

        /// <summary>
        /// Getter and setter delegates given to the style sheet editor, so it can read and change
        /// the autosave notification preference without holding UserPreferences itself.
        /// </summary>
        private Func<bool> getShowAutosaveNotification => () => userPreferences.ShowAutosaveNotification;
        private Action<bool> setShowAutosaveNotification => b => userPreferences.ShowAutosaveNotification = b;

        /// <summary>
        /// Every dependency except combiners is null-checked. The controls are then built, the
        /// preferences read, and the current style's cleanup rules loaded into the controls. If the
        /// style cannot be loaded, only its failure message is shown and the boxes keep their
        /// designer state.
        /// </summary>
        public Cleanup(
            AppName applicationName,
            ISpellingService spellingService,
            ILoggerService logger,
            IStyleReaderWriterService styleService,
            IFeaturesService featuresService,
            Lst<StyleCombiner.Combiner> combiners,
            UserPreferences userPreferences,
            Models.AppModel<TorvoTor.PerfectIt.Interop.Word.Document, TorvoTor.PerfectIt.Interop.Word.Range> model,
            HelpDocumentationService helpService,
            ILicenseModel licenseModel,
            Action<StyleId> currentStyleChanged)
        {
            this.applicationName = applicationName ?? throw new ArgumentNullException(nameof(applicationName));
            this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
            this.spellingService = spellingService ?? throw new ArgumentNullException(nameof(spellingService));
            this.model = model ?? throw new ArgumentNullException(nameof(model));
            this.helpService = helpService ?? throw new ArgumentNullException(nameof(helpService));
            this.currentStyleChanged = currentStyleChanged ?? throw new ArgumentNullException(nameof(currentStyleChanged));

            this.styleService = styleService ?? throw new ArgumentNullException(nameof(styleService));
            this.featuresService = featuresService ?? throw new ArgumentNullException(nameof(featuresService));
            this.licenseModel = licenseModel ?? throw new ArgumentNullException(nameof(licenseModel));
            this.combiners = combiners;

            // The controls must exist before the highlight list, the style list and the checkboxes
            // are filled below.
            InitializeComponent();

            // Read in profile list settings
            this.userPreferences = userPreferences ?? throw new ArgumentNullException(nameof(userPreferences));
            // Reading first makes the CurrentStyle assigned next come from the stored preferences.
            this.userPreferences.Read();

            // Set the default style
            model.CurrentStyle = userPreferences.CurrentStyle;

            // Update title with current style.
            this.Text = "Cleanup - (" + model.CurrentStyle.Name + ")";

            // The style list respects the licence's style locks and leaves out hidden and old styles.
            var styles = styleService
                .GetAvailableStyles(licenseModel.CurrentLicense.GetStyleLocks(), showHiddenStyles: false, filterOldStyles: true);

            // Each highlight preference becomes a ComboboxItem whose Text is the display value and
            // whose Value is the key as an int. preferenceValue in the start handler turns that
            // Value back into a key, so the two must stay in step, and the items must be in place
            // before PopulateCheckboxes sets the dropdown text.
            CheckPreferenceTypes.HighlightStylePreferences
                .Map(i => new ComboboxItem { Text = i.Value.Value, Value = i.Value.Key.Value })
                .ToList()
                .ForEach(i => dropdownHighlight.Items.Add(i));
            // Fills the style sheet list and shows the stored style, or the custom-style entry
            // when the stored style is not among those offered.
            FillListOfStyles(model.CurrentStyle, styles);

            styleService.GetStyleAsEither(model.CurrentStyle)
                .Match(
                    s =>
                    {
                        // Find returns None when the style has no cleanup rules.
                        // GetCleanupSettingsFromRules then returns an empty map, and
                        // PopulateCheckboxes clears every box and sets the highlight to all
                        // highlights.
                        var options = s.Rules.Find(CheckTypes.Cleanup.Id);
                        PopulateCheckboxes(GetCleanupSettingsFromRules(options));
                    },
                    l => DialogHelper.ShowBox(this, l.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None)
                );


            this.buttonHelp.Visible = true;
        }

        /// <summary>
        /// Builds a map from option label to string value: "True" or "False" for each checkbox
        /// option, taken from SetCheckBoxValue, plus the highlight display text under "Remove
        /// highlight". The labels must match those in GetCleanupSettingsFromUi and
        /// PopulateCheckboxes exactly, because the start handler compares this map with the UI map
        /// to decide whether a customized copy is needed. With no cleanup rules (None) the result
        /// is an empty map.
        /// </summary>
        private Map<string, string> GetCleanupSettingsFromRules(Option<StyleRules> rules)
            => rules.Match(
                r => LanguageExt.Prelude.Map
                    (
                        SetCheckBoxValueKvp(r.Options, "Remove blank paragraphs"),
                        SetCheckBoxValueKvp(r.Options, "Remove section breaks"),
                        SetCheckBoxValueKvp(r.Options, "Remove hyperlinks"),
                        SetCheckBoxValueKvp(r.Options, "Remove auto-numbering"),
                        SetCheckBoxValueKvp(r.Options, "Remove column breaks"),
                        SetCheckBoxValueKvp(r.Options, "Remove optional hyphens"),
                        SetCheckBoxValueKvp(r.Options, "Remove table shading"),
                        SetCheckBoxValueKvp(r.Options, "Remove bookmarks"),
                        SetCheckBoxValueKvp(r.Options, "Remove soft hyphens"),
                        SetCheckBoxValueKvp(r.Options, "Remove multiple spaces"),
                        SetCheckBoxValueKvp(r.Options, "Remove page breaks"),
                        SetCheckBoxValueKvp(r.Options, "Remove space after opening quotes"),
                        SetCheckBoxValueKvp(r.Options, "Remove space after / before paragraph"),
                        SetCheckBoxValueKvp(r.Options, "Remove space between number and %"),
                        SetCheckBoxValueKvp(r.Options, "Remove space before punctuation"),
                        SetCheckBoxValueKvp(r.Options, "Remove space before closing quotes"),
                        SetCheckBoxValueKvp(r.Options, "Remove space after opening parentheses"),
                        SetCheckBoxValueKvp(r.Options, "Change hidden text to visible"),
                        SetCheckBoxValueKvp(r.Options, "Change non-breaking spaces to space"),
                        SetCheckBoxValueKvp(r.Options, "Change non-breaking hyphens to hyphen"),
                        SetCheckBoxValueKvp(r.Options, "Change tab to space"),
                        SetCheckBoxValueKvp(r.Options, "Change all caps to uppercase"),
                        SetCheckBoxValueKvp(r.Options, "Change manual line breaks to spaces"),
                        SetCheckBoxValueKvp(r.Options, "Change auto text to plain in word fields"),
                        SetCheckBoxValueKvp(r.Options, "Change font colour to black"),
                        SetCheckBoxValueKvp(r.Options, "Change range separator to endash"),
                        SetCheckBoxValueKvp(r.Options, "Change double space hyphen to dash"),
                        SetCheckBoxValueKvp(r.Options, "Change automatic list numbering to text"),
                        SetCheckBoxValueKvp(r.Options, "Change underline to italics"),
                        SetCheckBoxValueKvp(r.Options, "Auto format smart quotes"),
                        SetCheckBoxValueKvp(r.Options, "Accept revisions"),
                        SetHighlightDropDownIndexValueKvp(r.Options)
                    ),
                () => LanguageExt.Prelude.Map<string, string>()
            );

        /// <summary>
        /// Mirror of GetCleanupSettingsFromRules built from the controls, with one entry per
        /// checkbox plus the highlight entry; bool.ToString gives the same "True"/"False" strings,
        /// so an untouched form compares equal. The highlight entry is SelectedItem.ToString(),
        /// which for a ComboboxItem is its Text. An item must therefore be selected in
        /// dropdownHighlight, or the call on a null SelectedItem throws.
        /// </summary>
        private Map<string, string> GetCleanupSettingsFromUi() =>
            LanguageExt.Prelude.Map
                (
                    ("Remove blank paragraphs", checkboxRemoveBlankParagraphs.Checked.ToString()),
                    ("Remove section breaks", checkboxRemoveSectionBreaks.Checked.ToString()),
                    ("Remove hyperlinks", checkboxRemoveHyperlinks.Checked.ToString()),
                    ("Remove auto-numbering", checkboxRemoveAutoNumbering.Checked.ToString()),
                    ("Remove column breaks", checkboxRemoveColumnBreaks.Checked.ToString()),
                    ("Remove optional hyphens", checkboxRemoveOptionalHyphens.Checked.ToString()),
                    ("Remove table shading", checkboxRemoveTableShading.Checked.ToString()),
                    ("Remove bookmarks", checkboxRemoveBookmarks.Checked.ToString()),
                    ("Remove soft hyphens", checkboxRemoveSoftHyphens.Checked.ToString()),
                    ("Remove multiple spaces", checkboxRemoveMultipleSpaces.Checked.ToString()),
                    ("Remove page breaks", checkboxRemovePageBreaks.Checked.ToString()),
                    ("Remove space after opening quotes", checkboxRemoveSpaceAfterOpeningQuotes.Checked.ToString()),
                    ("Remove space after / before paragraph", checkboxRemoveSpaceAfterBeforeParagraph.Checked.ToString()),
                    ("Remove space between number and %", checkboxRemoveSpaceBetweenNumberAndPercent.Checked.ToString()),
                    ("Remove space before punctuation", checkboxRemoveSpaceBeforePunctuation.Checked.ToString()),
                    ("Remove space before closing quotes", checkboxRemoveSpaceBeforeClosingQuotes.Checked.ToString()),
                    ("Remove space after opening parentheses", checkboxRemoveSpaceAfterOpeningParenthesis.Checked.ToString()),
                    ("Change hidden text to visible", checkboxChangeHiddenTextToVisible.Checked.ToString()),
                    ("Change non-breaking spaces to space", checkboxReplaceNonBreakingSpacesWithSpace.Checked.ToString()),
                    ("Change non-breaking hyphens to hyphen", checkboxReplaceNonBreakingHyphensWithHyphen.Checked.ToString()),
                    ("Change tab to space", checkboxReplaceTabToSpace.Checked.ToString()),
                    ("Change all caps to uppercase", checkboxChangeAllCapsToUppercaseText.Checked.ToString()),
                    ("Change manual line breaks to spaces", checkboxReplaceManualLineBreaksToSpaces.Checked.ToString()),
                    ("Change auto text to plain in word fields", checkboxChangeAutoTextToPlainTextInWordFields.Checked.ToString()),
                    ("Change font colour to black", checkboxReplaceFontColourToBlack.Checked.ToString()),
                    ("Change range separator to endash", checkboxReplaceRangeSeparatorToEndash.Checked.ToString()),
                    ("Change double space hyphen to dash", checkboxReplaceDoubleSpaceHyphenToDash.Checked.ToString()),
                    ("Change automatic list numbering to text", checkboxChangeAutomaticListNumberingToText.Checked.ToString()),
                    ("Change underline to italics", checkboxReplaceUnderliningToItalics.Checked.ToString()),
                    ("Auto format smart quotes", checkboxAutoFormatSmartQuotes.Checked.ToString()),
                    ("Accept revisions", checkboxAcceptTrackedRevisions.Checked.ToString()),
                    ("Remove highlight", this.dropdownHighlight.SelectedItem.ToString())
                );

        /// <summary>
        /// Rebuilds the style sheet list from scratch on every call and sets the shown text to the
        /// current style when it is among the entries, using StyleId equality.
        /// </summary>
        private void FillListOfStyles(StyleId currentStyle, Lst<StyleId> styleNames)
        {
            this.dropdownSelectStyle.Items.Clear();

            var blnFoundStyle = false;

            foreach (StyleId item in styleNames)
            {
                // Ids with a null or empty name are skipped. Example: current style B with the
                // list [A, "", B] gives entries A and B and shows B; with current style C the text
                // would instead come from the entry built from StyleListHelper.MyStyleName.
                if (string.IsNullOrEmpty(item.Name)) continue;

                this.dropdownSelectStyle.Items.Add(StyleListItem.New(item));

                if (currentStyle == item)
                {
                    blnFoundStyle = true;
                }
            }
            dropdownSelectStyle.Text = blnFoundStyle
                ? StyleListItem.New(currentStyle).ToString()
                : StyleListItem.New(StyleId.New(Helpers.StyleListHelper.MyStyleName)).ToString();
        }

        /// <summary>
        /// Method to Populate CheckBoxes
        /// </summary>
        public void PopulateCheckboxes(Map<string, string> settings)
        {
            // Each box looks up its label in the map. A found value goes through
            // Convert.ToBoolean, so it must read "True" or "False" (case is ignored) or a
            // FormatException is thrown; a missing label clears the box.
            this.checkboxRemoveBlankParagraphs.Checked = settings.Find(x => x.Item1 == "Remove blank paragraphs").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
            );
            this.checkboxRemoveSectionBreaks.Checked = settings.Find(x => x.Item1 == "Remove section breaks").Match(
               setting => Convert.ToBoolean(setting.Item2),
               () => false
           );
            this.checkboxRemoveHyperlinks.Checked = settings.Find(x => x.Item1 == "Remove hyperlinks").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxRemoveAutoNumbering.Checked = settings.Find(x => x.Item1 == "Remove auto-numbering").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxRemoveColumnBreaks.Checked = settings.Find(x => x.Item1 == "Remove column breaks").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxRemoveOptionalHyphens.Checked = settings.Find(x => x.Item1 == "Remove optional hyphens").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxRemoveTableShading.Checked = settings.Find(x => x.Item1 == "Remove table shading").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxRemoveBookmarks.Checked = settings.Find(x => x.Item1 == "Remove bookmarks").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxRemoveSoftHyphens.Checked = settings.Find(x => x.Item1 == "Remove soft hyphens").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxRemoveMultipleSpaces.Checked = settings.Find(x => x.Item1 == "Remove multiple spaces").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxRemovePageBreaks.Checked = settings.Find(x => x.Item1 == "Remove page breaks").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxRemoveSpaceAfterOpeningQuotes.Checked = settings.Find(x => x.Item1 == "Remove space after opening quotes").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxRemoveSpaceAfterBeforeParagraph.Checked = settings.Find(x => x.Item1 == "Remove space after / before paragraph").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxRemoveSpaceBetweenNumberAndPercent.Checked = settings.Find(x => x.Item1 == "Remove space between number and %").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxRemoveSpaceBeforePunctuation.Checked = settings.Find(x => x.Item1 == "Remove space before punctuation").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxRemoveSpaceBeforeClosingQuotes.Checked = settings.Find(x => x.Item1 == "Remove space before closing quotes").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxRemoveSpaceAfterOpeningParenthesis.Checked = settings.Find(x => x.Item1 == "Remove space after opening parentheses").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxChangeHiddenTextToVisible.Checked = settings.Find(x => x.Item1 == "Change hidden text to visible").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxReplaceNonBreakingSpacesWithSpace.Checked = settings.Find(x => x.Item1 == "Change non-breaking spaces to space").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxReplaceNonBreakingHyphensWithHyphen.Checked = settings.Find(x => x.Item1 == "Change non-breaking hyphens to hyphen").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxReplaceTabToSpace.Checked = settings.Find(x => x.Item1 == "Change tab to space").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxChangeAllCapsToUppercaseText.Checked = settings.Find(x => x.Item1 == "Change all caps to uppercase").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxReplaceManualLineBreaksToSpaces.Checked = settings.Find(x => x.Item1 == "Change manual line breaks to spaces").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxChangeAutoTextToPlainTextInWordFields.Checked = settings.Find(x => x.Item1 == "Change auto text to plain in word fields").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxReplaceFontColourToBlack.Checked = settings.Find(x => x.Item1 == "Change font colour to black").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxReplaceRangeSeparatorToEndash.Checked = settings.Find(x => x.Item1 == "Change range separator to endash").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxReplaceDoubleSpaceHyphenToDash.Checked = settings.Find(x => x.Item1 == "Change double space hyphen to dash").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxChangeAutomaticListNumberingToText.Checked = settings.Find(x => x.Item1 == "Change automatic list numbering to text").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxReplaceUnderliningToItalics.Checked = settings.Find(x => x.Item1 == "Change underline to italics").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxAutoFormatSmartQuotes.Checked = settings.Find(x => x.Item1 == "Auto format smart quotes").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            this.checkboxAcceptTrackedRevisions.Checked = settings.Find(x => x.Item1 == "Accept revisions").Match(
                setting => Convert.ToBoolean(setting.Item2),
                () => false
           );
            // The highlight entry holds display text, which FromValue maps back to its preference
            // before the display text is taken again; a missing entry falls back to all
            // highlights.
            this.dropdownHighlight.Text = settings.Find(x => x.Item1 == "Remove highlight").Match(
                setting => CheckPreferenceTypes.HighlightStylePreferences.FromValue(setting.Item2).Value.Value,
                () => AllHighlightsValue
           );
        }

        /// <summary>
        /// Pairs the highlight display text with the "Remove highlight" label, for the rules map.
        /// </summary>
        private (string, string) SetHighlightDropDownIndexValueKvp(Lst<StyleOption> options)
            => ("Remove highlight", SetHighlightDropDownIndexValue(options));
        /// <summary>
        /// Pairs a cleanup option label with "True" or "False" from SetCheckBoxValue.
        /// </summary>
        private (string, string) SetCheckBoxValueKvp(Lst<StyleOption> options, string cleanUpOption)
            => (cleanUpOption, SetCheckBoxValue(options, cleanUpOption).ToString());

        /// <summary>
        /// Finds the style option whose key matches the cleanup option called "Remove highlight",
        /// reads its value as a highlight preference key and returns that preference's display
        /// text. A style without the option gives the all-highlights text.
        /// </summary>
        private String SetHighlightDropDownIndexValue(Lst<StyleOption> options)
        {
            var highlightIndexOption = CheckOptionTypes.CleanupStyleOptions.FromValue("Remove highlight");
            var highlightPreference = options.Find(x => x.Key == highlightIndexOption.Key);
            return highlightPreference.Match(d => CheckPreferenceTypes.HighlightStylePreferences.FromKey(d.Value).Value.Value,
                () => AllHighlightsValue);
        }

        /// <summary>
        /// Version used by Select All and Deselect All. When the style defines a highlight option,
        /// the result is the all-highlights text for select and the "Off" text for deselect,
        /// whatever value is stored; without the option it is the all-highlights text in both
        /// cases.
        /// </summary>
        private String SetHighlightDropDownIndexValue(Lst<StyleOption> options, bool select)
        {
            var highlightIndexOption = CheckOptionTypes.CleanupStyleOptions.FromValue("Remove highlight");
            var highlightPreference = options.Find(x => x.Key == highlightIndexOption.Key);
            return highlightPreference.Match(
                s => select ? this.AllHighlightsValue : this.HighlightColourOffKeyValue,
                () => this.AllHighlightsValue);
        }

        /// <summary>
        /// Looks up the option by its cleanup option key and returns true only when its value, read
        /// as an on/off preference key, has the display value "On". A style without the option
        /// gives false.
        /// </summary>
        private Boolean SetCheckBoxValue(Lst<StyleOption> options, string cleanUpOption)
        {
            var checkBoxIndexOption = CheckOptionTypes.CleanupStyleOptions.FromValue(cleanUpOption);
            var checkBoxValue = options.Find(x => x.Key == checkBoxIndexOption.Key);
            return checkBoxValue.Match
            (
                option => CheckPreferenceTypes.OnOffStylePreferences.FromKey(option.Value).Value.Value == "On",
                () => false
            );
        }

        /// <summary>
        /// Used by SelectAll: returns checkBoxValue when the style defines the option and false
        /// otherwise. So Select All ticks only the options the current style has, and options
        /// missing from it are cleared by both buttons.
        /// </summary>
        private Boolean SetCheckBoxValue(Lst<StyleOption> options, string cleanUpOption, bool checkBoxValue)
        {
            var checkBoxIndexOption = CheckOptionTypes.CleanupStyleOptions.FromValue(cleanUpOption);
            var checkBoxFromOption = options.Find(x => x.Key == checkBoxIndexOption.Key);
            return checkBoxFromOption.Match
            (
                s => checkBoxValue,
                () => false
            );

        }

        /// <summary>
        /// Checks that a usable document exists before a run. As a side effect it fills
        /// model.docTesting (when empty) and docRange. It returns false after showing a message
        /// when no document can be got, when the protection is anything other than none or
        /// allow-only-revisions, or when the document range holds no text; the blank-document
        /// message is skipped while the MultiDoc setting is on.
        /// </summary>
        private bool AllowStart()
        {
            var blnContinueAutoFix = true;

            if (model.docTesting == null)
            {
                try
                {
                    // ActiveDocument can throw, for example with no document open. The exception
                    // is swallowed and the null check below reports the problem instead.
                    model.docTesting = WordApp.ActiveDocument;
                }
                catch (Exception)
                {
                }

            }

            if (model.docTesting != null)
            {


                // Allow-only-revisions protection still lets the run go ahead; every other
                // protection type blocks it.
                if (model.docTesting.ProtectionType != WdProtectionType.wdAllowOnlyRevisions && model.docTesting.ProtectionType != WdProtectionType.wdNoProtection)
                {
                    blnContinueAutoFix = false;
                    DialogHelper.ShowBox(this, "This document is protected. Please remove protection or close iCE.", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                }

                if (blnContinueAutoFix)
                {
                    //Check document isn't empty
                    this.docRange = model.docTesting.Range(Type.Missing, Type.Missing);

                    // A text length below 1 means the whole document range is empty.
                    if (docRange.Text.Length < 1)
                    {
                        blnContinueAutoFix = false;
                        //Dont scream about this for MultiDoc
                        if (!Properties.Settings.Default.MultiDoc) DialogHelper.ShowBox(this, "The document is blank. Please run iCE on a full document.", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                }
            }
            else
            {
                blnContinueAutoFix = false;
                DialogHelper.ShowBox(this, "Either no document is open or a document is in protected view. If a document is open in protected view, please click 'Enable Editing' to use iCE.", "", MessageBoxButtons.OK, MessageBoxIcon.None);
            }

            return blnContinueAutoFix;
        }

        /// <summary>
        /// Decides whether the run works in selection-search (revisions) mode. Always mode
        /// always turns it on. Sometimes mode turns it on when the range has revisions or tracking
        /// is on. Never mode starts with it off and asks the user.
        /// </summary>
        private void SetRevisionsMode()
        {
            // Records whether an earlier run on this form already used selection search, because
            // the flag is kept between runs.
            var blnAlreadySelectionSearch = false;

            if (this.blnSelectionSearch)
            {
                blnAlreadySelectionSearch = true;
            }

            // The Always and Sometimes branches never clear the flag, so once it is on it stays on
            // for the life of the form; only Never mode resets it. Example: in Sometimes mode, a
            // first run on a range with 2 revisions turns it on, and a later run with none leaves
            // it on.
            if (userPreferences.RevMode == RevisionsMode.Always)
                this.blnSelectionSearch = true;
            else if (userPreferences.RevMode == RevisionsMode.Sometimes)
            {
                if (this.docRange.Revisions.Count > 0
                    || model.docTesting.TrackRevisions) this.blnSelectionSearch = true;
            }
            else if (userPreferences.RevMode == RevisionsMode.Never)
            {
                this.blnSelectionSearch = false;
                // In Never mode the question is only put when there are more than 5 revisions or
                // tracking is on, and revisions are currently shown.
                if (this.docRange.Revisions.Count > 5 || model.docTesting.TrackRevisions)
                {
                    // Example: 3 revisions with tracking off gives no question; 6 revisions, or
                    // tracking on, while revisions are shown gives the question. If revisions are
                    // hidden, the run goes on without selection search and nothing is asked.
                    if (model.docTesting.ShowRevisions)
                    {
                        var dr = DialogHelper.ShowBox(this, "Revisions mode increases accuracy and is essential " +
                                       "for working with tracked changes. However, it is slower and means you " +
                                       "cannot see tracked changes while checking with iCE. Turn revisions mode on now?", "Revisions Mode", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (DialogHelper.IsYesOrOK(dr))
                        {
                            // Answering yes stores Sometimes mode, so later runs follow the
                            // Sometimes rule without asking.
                            userPreferences.RevMode = RevisionsMode.Sometimes;
                            userPreferences.Write();
                            this.blnSelectionSearch = true;
                        }
                    }
                }
            }

            // On the first switch into selection search, the current revisions and ruler display
            // are recorded so that AutoFix_FormClosing and the switch-back path below can restore
            // them.
            if (blnSelectionSearch)
            {
                if (!blnAlreadySelectionSearch)
                {
                    userPreferences.StartedWithRevisions = model.docTesting.ShowRevisions;
                    userPreferences.StartedWithRulers = WordApp.ActiveWindow.DisplayRulers;
                }

                // The display only changes in Always mode or when revisions were showing at the
                // start. Otherwise the flag stays on but revisions and rulers are left as they
                // are.
                if ((userPreferences.RevMode == RevisionsMode.Always
                    || userPreferences.StartedWithRevisions))
                {
                    // The warning appears while RevisionsModeWarning is true; confirming with the
                    // stop-showing box ticked stores false, so it does not appear again.
                    if (userPreferences.RevisionsModeWarning)
                    {
                        using (var confirm = new ConfirmBox("Rulers and tracked revisions cannot be seen while iCE is running in revisions mode. Your document has not been altered. Revisions will be displayed again when you close iCE.", flowLogo: false, chkStopShowingText: "Revisions Mode"))
                        {
                            confirm.StartPosition = FormStartPosition.CenterParent;
                            if (DialogHelper.IsYesOrOK(confirm.ShowDialog()))
                            {
                                userPreferences.RevisionsModeWarning = !confirm.StopShowingCheckbox;
                                userPreferences.Write();
                            }
                        }
                    }

                    this.blnSelectionSearch = true;
                    model.docTesting.ShowRevisions = false;

                    WordApp.ActiveWindow.DisplayRulers = false;
                }
            }
            else if (blnAlreadySelectionSearch)
            {
                // Reached only in Never mode when an earlier run turned selection search on and
                // the user did not accept it this time. The user is told a restart is needed, and
                // the display recorded earlier is restored.
                DialogHelper.ShowBox(this, "To change modes, please restart", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                if (userPreferences.StartedWithRevisions) model.docTesting.ShowRevisions = true;
                if (userPreferences.StartedWithRulers) WordApp.ActiveWindow.DisplayRulers = true;
            }
        }

        /// <summary>
        /// Builds a plain-text diagnostic block with one "Key: value" line each for the application
        /// version, Word version, Windows version, stage, sender, region, file name, style and
        /// selection-search flag. Each version lookup has its own try, so a failure there only
        /// drops that line; any other exception returns whatever had been built up to that point.
        /// </summary>
        public string ErrorInfo(String senderString)
        {
            String errorInfoString = "";

            try
            {
                errorInfoString = errorInfoString + String.Format("PerfectIt: {0}", VersionHelper.VersionAndBuildType) + Environment.NewLine;

                try
                {
                    // The Word version line appears only when WordApp is set.
                    // ShowErrorFormAndContinue looks for this line to tell whether the details are
                    // already present.
                    if (WordApp != null)
                        errorInfoString = errorInfoString + String.Format("Word: {0}", WordApp.Version) + Environment.NewLine;
                }
                catch (Exception ex)
                {
                    // A failed Word version lookup is written to the log file straight away, with
                    // its exception.
                    logger.LogCritical("Cannot get Word version");
                    logger.LogCritical(ex);
                    PerfectIt.Helpers.LogHelper.WriteLog(logger);
                }

                try
                {
                    errorInfoString += String.Format("Windows Version: {0}{1}", Environment.OSVersion.Version, Environment.NewLine);
                }
                catch (Exception)
                {
                    logger.LogCritical("Cannot get Windows version");
                    PerfectIt.Helpers.LogHelper.WriteLog(logger);
                }

                errorInfoString = errorInfoString + "Stage: " + Convert.ToString(60) + Environment.NewLine;

                errorInfoString = errorInfoString + "Sender: " + senderString + Environment.NewLine;

                System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InstalledUICulture;
                // Region is the installed UI culture name in upper case, for example "EN-GB".
                string strRegion = culture.Name.ToUpper();
                errorInfoString = errorInfoString + "Region: " + strRegion + Environment.NewLine;

                if (model.docTesting != null)
                    errorInfoString = errorInfoString + "File: " + FileHelper.EscapeFilename(model.docTesting.Name) + Environment.NewLine;

                if (model != null)
                {
                    errorInfoString += String.Format("Style: {0}{1}", model.CurrentStyle, Environment.NewLine);
                }

                errorInfoString += String.Format("Selection search: {0}{1}", this.blnSelectionSearch, Environment.NewLine);
            }
            catch (Exception)
            {
                //we don't mind... no error needed if we're already here.
            }

            return errorInfoString;
        }

        /// <summary>
        /// Single point for tidying up (form).
        /// </summary>
        public bool ShowErrorFormAndContinue(string strLogText, bool blnShowContinue)
        {
            // Returns whether work should carry on: true when the error form is confirmed or when
            // MultiDoc is on (no form is shown), and false when the form is dismissed. If anything
            // throws, this dialog is closed and the value held at that moment is returned.
            var showContinue = false;
            try
            {
                // The log is flushed to a file and read back; when its contents are not empty,
                // they replace the text passed in.
                var logPath = PerfectIt.Helpers.LogHelper.WriteLog(logger);
                var readFile = new StreamReader(logPath);
                string fileText = readFile.ReadToEnd();
                readFile.Close();
                if (!string.IsNullOrEmpty(fileText)) strLogText = string.Copy(fileText);

                try
                {
                    // ErrorInfo is appended only when the text has no "Word: " line yet, so the
                    // details are not added twice.
                    if (strLogText.IndexOf("Word: ") == -1)
                    {
                        strLogText += ErrorInfo("Missing details");
                    }
                }
                catch (Exception)
                {
                }

                if (!string.IsNullOrEmpty(strLogText))
                {
                    // Keeps only the text after the last log-start marker, where 17 is the
                    // marker's length so the marker itself is cut off. Example: a marker at index
                    // 40 of 100 characters leaves the last 43 characters. A marker that is missing
                    // or at index 0 leaves the text whole.
                    int posStart = strLogText.LastIndexOf("New PerfectIt Log");
                    if (posStart > 0) strLogText = strLogText.Substring(posStart + 17, strLogText.Length - posStart - 17);

                    // Rotates the text so the version line comes first. Example: with the version
                    // at index 30 of 200 characters, the last 170 characters come first, then
                    // CRLF, then the first 30. At index 0 nothing changes.
                    int posVersion = strLogText.IndexOf("PerfectIt: ");
                    if (posVersion > 0)
                    {
                        //put PerfectIt version first
                        string newString = strLogText.Substring(posVersion, strLogText.Length - posVersion);
                        newString = newString + "\r\n" + strLogText.Substring(0, posVersion);
                        strLogText = string.Copy(newString);
                    }

                    //tidy for easier reading
                    strLogText = strLogText.Replace("C:\\Users\\Developer\\Documents\\Visual Studio 2010\\Projects\\PerfectIt Working\\trunk\\", string.Empty);
                    strLogText = strLogText.Replace("qPbnCCmUw$GTwM8$VeIKfmEyBQIuVIAINqDCWiNBLQe6BBQQ5gSp2IpY6I43As14vb4b8BhzQpCPEa0zEloPQ8g", string.Empty);
                    strLogText = strLogText.Replace("qNZKcaZiCW5V1SHMq62wTK7qXr_IYHzW$IGYAfdSl6i1bqO260BAHfIWqVl5JKW6H.#=q7_QgS_dBH0z3_ECo4pAxXw", string.Empty);
                    strLogText = strLogText.Replace("qddZZ4ocIIody8gdhhltaMpdj9PBdy", string.Empty);
                    strLogText = strLogText.Replace("qj$iYHpehS3LImiGH143G0Dq13bXXNzOV5PeOlhrcVbw", string.Empty);
                    strLogText = strLogText.Replace("qwYf3VGK0hdYcFt9v4kxJN7DGoio3SLPvaZOpJdd3pff_XfURRnc7bOcCqm9o18Oo", string.Empty);
                }
                // With MultiDoc on no form is shown, and the result is always to continue.
                if (!Properties.Settings.Default.MultiDoc)
                {
                    using (var oErrorForm = new PerfectIt.Shared.ExceptionHandling.ExceptionForm(strLogText, blnShowContinue))
                    {
                        oErrorForm.StartPosition = FormStartPosition.CenterParent;
                        if (DialogHelper.IsYesOrOK(oErrorForm.ShowDialog())) showContinue = true;
                        else showContinue = false;
                    }
                }
                else showContinue = true;

                // Screen updating is switched back on here, because a failed run may have left it
                // off.
                if (WordApp != null) WordApp.ScreenUpdating = true;
            }
            catch (Exception)
            {
                // Any failure while logging or showing the form closes this dialog.
                Close();
            }

            return showContinue;
        }

        /// <summary>
        /// Handler for WildcardFR.UpdateForm. Each argument acts only when above zero, so one call
        /// can do any mix. The order matters: a count is added at the old rate before a new rate is
        /// set, and countDirect bypasses the rate and moves the bar by that many units.
        /// </summary>
        private void TrackProgress(int count = 0, int topValue = 0, int proportionOfBar = 0, int countDirect = 0)
        {
            if (count > 0)
                AddValue(count);
            if ((topValue > 0) && (proportionOfBar > 0))
                setRate(topValue, proportionOfBar);
            if (countDirect > 0)
                AddToProgressBar(countDirect);
        }

        /// <summary>
        /// Queues the update on the form's UI thread through BeginInvoke and returns without
        /// waiting, so the engine can report progress while it runs. The form's handle must exist,
        /// and oWait must be set when the queued call runs.
        /// </summary>
        private void AddToProgressBar(int count)
        {
            this.BeginInvoke(
                        () =>
                        {
                            oWait.AddToProgress(count);
                        });
            return;
        }

        /// <summary>
        /// Calculate the value a count will increment progress bar by.
        /// </summary>
        /// <param name="topValue">number of "counts" expected</param>
        /// <param name="proportionOfBar">proportion (percentage) of progress bar this count uses, i.e. 25 for 25 per cent</param>
        public void setRate(int topValue, decimal proportionOfBar)
        {
            // Worked example: topValue 200 and proportionOfBar 25 with progressBarMaxValue 50 give
            // valueOfBarForSection 12.5 and valuePerCount 0.0625. A topValue of 0 would divide a
            // decimal by zero and throw, which is why TrackProgress only calls this with topValue
            // above zero.
            maxNumberOfMatches = topValue;
            valueOfBarForSection = (proportionOfBar / 100) * progressBarMaxValue;
            valuePerCount = valueOfBarForSection / maxNumberOfMatches;
        }

        /// <summary>
        /// Add to the count of operations completed.
        /// Update the progress bar if progress bar is divisible by count complete
        /// </summary>
        /// <param name="count">count to add</param>
        public void AddValue(int count)
        {
            // Only whole-unit changes reach the bar, and the fraction is carried in currentValue.
            // Example: currentValue 1.4, count 2 and valuePerCount 0.0625 give 1.525; Math.Round
            // gives 1 before and 2 after, so the bar moves by 1. Decimal Math.Round rounds halves
            // to even, so 2.5 becomes 2.
            int oldVal = (int)Math.Round(this.currentValue);
            this.currentValue += count * this.valuePerCount;
            int newVal = (int)Math.Round(this.currentValue);

            if ((newVal - oldVal) >= 1)
                AddToProgressBar(newVal - oldVal);
        }

        /// <summary>
        /// Clears the counters and the rate so a new pass starts from zero; maxNumberOfMatches is
        /// left as it was until the next setRate replaces it.
        /// </summary>
        public void ResetProgressTracking()
        {
            this.progressBarMaxValue = 50;
            this.currentValue = 0;
            this.valuePerCount = 0;
            this.valueOfBarForSection = 0;
        }

        /// <summary>
        /// Acts only when selection search was used. It puts back the rulers, the Find match-case
        /// and wildcard options saved at Start, and the revisions display recorded by
        /// SetRevisionsMode. The Find options and revisions are restored only when a Selection
        /// object exists, and any COM failure while closing is ignored.
        /// </summary>
        private void AutoFix_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.blnSelectionSearch)
            {
                try
                {
                    if (WordApp != null)
                    {
                        if (userPreferences.StartedWithRulers) WordApp.ActiveWindow.DisplayRulers = true;

                        if (WordApp.Selection != null)
                        {
                            WordApp.Selection.Find.MatchCase = userPreferences.StartedSearchMatchCase;
                            WordApp.Selection.Find.MatchWildcards = userPreferences.StartedSearchMatchWild;
                            if (userPreferences.StartedWithRevisions) model.docTesting.ShowRevisions = true;
                        }
                    }

                }
                catch (Exception)
                {
                    // Don't log issue when the forms closes and the object is not available.
                }
            }
        }

        /// <summary>
        /// Preferences are re-read first. The chosen item's StyleId then becomes the model's
        /// current style, and its cleanup rules replace whatever the user had ticked. Every item is
        /// a StyleListItem, because FillListOfStyles adds nothing else.
        /// </summary>
        private void dropdownSelectStyle_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            userPreferences.Read();

            model.CurrentStyle = ((StyleListItem)this.dropdownSelectStyle.SelectedItem).StyleId;

            styleService.GetStyleAsEither(model.CurrentStyle)
                .Match(
                    s =>
                    {
                        var options = s.Rules.Find(CheckTypes.Cleanup.Id);
                        this.PopulateCheckboxes(GetCleanupSettingsFromRules(options));
                    },
                    l => DialogHelper.ShowBox(this, l.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None)
                );
        }

        private void buttonHelp_Click_1(object sender, EventArgs e)
        {
            helpService.Cleanup();
        }

        private void buttonCancel_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs one cleanup pass in this order: refresh the document, validate it, choose revisions
        /// mode, offer to limit the run to the selection, turn the ticked options into a style (a
        /// customized copy when they differ from the sheet), run WildcardFR on the range, then show
        /// the summary or the error form. The form stays disabled during the run and is enabled
        /// again at the end.
        /// </summary>
        private void buttonStartFix_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Taking the active document on each click lets a run follow a switch to another
                // open document; if the call throws, the document from a previous run stays.
                model.docTesting = WordApp.ActiveDocument;
            }
            catch (Exception)
            {
            }

            // AllowStart shows its own message when it refuses, and it also sets docRange.
            var contwithAutoFix = AllowStart();
            if (contwithAutoFix == true)
            {
                // Re-read so that the revisions mode and warning flags come from the stored
                // preferences at the moment the run starts.
                userPreferences.Read();
                this.Enabled = false;

                // Saved so that AutoFix_FormClosing can restore these Find options when selection
                // search was used.
                userPreferences.StartedSearchMatchCase = WordApp.Selection.Find.MatchCase;
                userPreferences.StartedSearchMatchWild = WordApp.Selection.Find.MatchWildcards;

                // Reset to the whole document on every run, because a previous run may have
                // narrowed this field to a selection.
                this.docRange = model.docTesting.Range(Type.Missing, Type.Missing);

                SetRevisionsMode();

                //Offer select
                if ((WordApp.Selection.End - WordApp.Selection.Start) > 2)
                {
                    DialogResult yesno = DialogHelper.ShowBox(this, "Do you want iCE to only check the selected text?", "Check selection?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.None);
                    if (DialogHelper.IsYesOrOK(yesno))
                    {
                        this.docRange.SetRange(WordApp.Selection.Start, WordApp.Selection.End);
                    }
                    else if (yesno == DialogResult.Cancel) contwithAutoFix = false;
                }

                if (contwithAutoFix)
                {
                    string cleanupResults = String.Empty;

                    Cursor.Current = Cursors.WaitCursor;

                    var fixData = new FixData();
                    var testData = new TestData()
                    {
                        TestType = CheckTypes.Cleanup,
                        CheckRunType = CheckRunTypes.SingleFile
                    };

                    // A new wait window for each run, shown owned by the window from
                    // WinAPI.GetOwnerWindow. Its bar is driven by AddToProgress calls here and by
                    // TrackProgress during the engine run.
                    this.oWait = new WaitForm($"Please wait while {this.applicationName} is working", $"{this.applicationName} is checking your document");
                    if (this.oWait.Visible == false)
                    {
                        this.Enabled = false;
                        this.oWait.ResetProgress();
                        this.oWait.Show(WinAPI.GetOwnerWindow());
                    }

                    this.oWait.AddInstruction(testData.TestType.GetDescriptionForSelector(null, true), "Cleanup is checking your document");
                    this.oWait.AddToProgress(50);
                    this.oWait.Refresh();

                    // This presenter targets the current style; the next step replaces it once the
                    // style to write to is known.
                    var presenter = new CleanupPresenter(this.styleService, this.model.CurrentStyle);

                    var resultST = this.styleService.GetStyleAsEither(this.model.CurrentStyle);

                    // Step 1 compares the settings shown in the UI with the style's stored cleanup
                    // settings. Map comparison is by content, so any changed box or highlight
                    // choice makes a customized copy under the StyleListHelper.MyStyleName id and
                    // sets SelectedPreferencesChanged. So does a style without cleanup rules,
                    // whose map is empty. An unchanged sheet is used as it is.
                    Either<TorvoTor.DataTypes.Failure, (StyleDefinition Style, bool SelectedPreferencesChanged)> intermediate = resultST
                        .Bind<(StyleDefinition Style, bool SelectedPreferencesChanged)>(style =>
                        {
                            Map<string, string> ruleTable = this.GetCleanupSettingsFromUi();
                            var options = style.Rules.Find(CheckTypes.Cleanup.Id);
                            var currentValue = GetCleanupSettingsFromRules(options);
                            if (ruleTable != currentValue)
                            {
                                var customStylePresenter = new StyleCustomizationPreparer(this.styleService, StyleId.New(PerfectIt.Helpers.StyleListHelper.MyStyleName));
                                var prepareResult = customStylePresenter.Prepare(style);
                                return prepareResult.Map(x => (x.GetStyle(), true));
                            }
                            else
                                return (style, false);
                        });

                    // Step 2 walks every option in a fixed order and collects one bool per option.
                    // When a copy was made, each value is also written to it through
                    // presenter.Update, and the first failure (Left) skips every later option
                    // because Bind stops on Left.
                    Either<TorvoTor.DataTypes.Failure, (StyleDefinition Style, Lst<bool> Results)> result = intermediate
                        .Bind(results =>
                        {
                            this.Text = $"Cleanup - ({results.Style.Id.Name})";

                            presenter = new CleanupPresenter(this.styleService, results.Style.Id);

                            // Turns the selected ComboboxItem's Value back into a preference key
                            // for the option, looks that preference up, and records whether its
                            // key is non-zero; so the highlight choice counts as selected unless
                            // its key is 0.
                            Either<TorvoTor.DataTypes.Failure, Lst<bool>> preferenceValue(String option, object value, Lst<bool> state)
                            {
                                var cleanupOption = CheckOptionTypes.CleanupStyleOptions.FromValue(option);
                                var condition = CheckPreferenceTypeKey.New(((ComboboxItem)value).Value);
                                var preference = cleanupOption.Preferences.FromKey(condition).Value.Key.Value;

                                return results.SelectedPreferencesChanged
                                    ? presenter.Update(cleanupOption, preference).Map(r => state.Add(preference != 0))
                                    : state.Add(preference != 0);
                            }

                            // Records the box state, writing it to the copied style first when
                            // SelectedPreferencesChanged is true; without a copy the sheet itself
                            // is not updated.
                            Either<TorvoTor.DataTypes.Failure, Lst<bool>> checkboxValue(String option, bool value, Lst<bool> state)
                            {
                                var checkOption = CheckOptionTypes.CleanupStyleOptions.FromValue(option);
                                return results.SelectedPreferencesChanged
                                    ? presenter.Update(checkOption, value).Map(z => state.Add(value))
                                    : state.Add(value);
                            }

                            // The list grows in the same order as the chain below; only its Any
                            // result is used later.
                            var initialState = Lst<bool>.Empty;

                            var resultCleanUpRemoveSectionBreak = checkboxValue("Remove blank paragraphs", this.checkboxRemoveBlankParagraphs.Checked, initialState);
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Remove section breaks", this.checkboxRemoveSectionBreaks.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Remove hyperlinks", this.checkboxRemoveHyperlinks.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Remove auto-numbering", this.checkboxRemoveAutoNumbering.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Remove column breaks", this.checkboxRemoveColumnBreaks.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Remove optional hyphens", this.checkboxRemoveOptionalHyphens.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Remove table shading", this.checkboxRemoveTableShading.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Remove bookmarks", this.checkboxRemoveBookmarks.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Remove soft hyphens", this.checkboxRemoveSoftHyphens.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Remove multiple spaces", this.checkboxRemoveMultipleSpaces.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Remove page breaks", this.checkboxRemovePageBreaks.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Remove space after opening quotes", this.checkboxRemoveSpaceAfterOpeningQuotes.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Remove space after / before paragraph", this.checkboxRemoveSpaceAfterBeforeParagraph.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Remove space between number and %", this.checkboxRemoveSpaceBetweenNumberAndPercent.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Remove space before punctuation", this.checkboxRemoveSpaceBeforePunctuation.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Remove space before closing quotes", this.checkboxRemoveSpaceBeforeClosingQuotes.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Remove space after opening parentheses", this.checkboxRemoveSpaceAfterOpeningParenthesis.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Change hidden text to visible", this.checkboxChangeHiddenTextToVisible.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Change non-breaking spaces to space", this.checkboxReplaceNonBreakingSpacesWithSpace.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Change non-breaking hyphens to hyphen", this.checkboxReplaceNonBreakingHyphensWithHyphen.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Change tab to space", this.checkboxReplaceTabToSpace.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Change all caps to uppercase", this.checkboxChangeAllCapsToUppercaseText.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Change manual line breaks to spaces", this.checkboxReplaceManualLineBreaksToSpaces.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Change auto text to plain in word fields", this.checkboxChangeAutoTextToPlainTextInWordFields.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Change font colour to black", this.checkboxReplaceFontColourToBlack.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Change range separator to endash", this.checkboxReplaceRangeSeparatorToEndash.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Change double space hyphen to dash", this.checkboxReplaceDoubleSpaceHyphenToDash.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Change automatic list numbering to text", this.checkboxChangeAutomaticListNumberingToText.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Change underline to italics", this.checkboxReplaceUnderliningToItalics.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Auto format smart quotes", this.checkboxAutoFormatSmartQuotes.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => checkboxValue("Accept revisions", this.checkboxAcceptTrackedRevisions.Checked, state));
                            resultCleanUpRemoveSectionBreak = resultCleanUpRemoveSectionBreak
                                .Bind(state => preferenceValue("Remove highlight", this.dropdownHighlight.SelectedItem, state));

                            // Pairs the collected bools with the style chosen in step 1.
                            return resultCleanUpRemoveSectionBreak.Map(x => (results.Style, x));
                        });

                    // Step 3 reduces the bools to AnySelected and re-reads the style by id from
                    // styleService after the Update calls, so the run uses what the service
                    // returns now rather than the object from step 1.
                    result
                        .Map(results => (Style: results.Style, AnySelected: results.Results.Any(x => x)))
                        .Bind(results => styleService.GetStyleAsEither(results.Style.Id).Map(x => (Style: x, AnySelected: results.AnySelected)))
                        .Match(
                        results =>
                        {
                            // When the run moved to the customized copy, the model and the
                            // currentStyleChanged callback are given the new style id.
                            if (this.model.CurrentStyle != results.Style.Id)
                            {
                                this.model.CurrentStyle = results.Style.Id;
                                this.currentStyleChanged(this.model.CurrentStyle);
                            }

                            this.oWait.AddToProgress(75);
                            this.oWait.Refresh();

                            // One section that covers docRange, which is either the whole document
                            // or the accepted selection.
                            var oDocSections = SectionsData.Empty
                            .With
                            (
                                TextPosition.New(this.docRange.Start), TextPosition.New(this.docRange.End)
                            );

                            bool hitError = false;
                            var arrExpected = new int[1];
                            // Result tables with one row per cleanup option plus one and four
                            // columns. They are handed to WildcardFR and read back from it after
                            // RunCleanupList to build the summary.
                            var arrStringResults = new string[results.Style.Rules[CheckTypes.Cleanup.Id].Options.Count + 1, 4];
                            var arrCountResults = new int[results.Style.Rules[CheckTypes.Cleanup.Id].Options.Count + 1, 4];
                            var arrMainMatches = new Range[1, 1];

                            var oWild = new WildcardFR(this.spellingService, this.logger, this.styleService);
                            try
                            {
                                // Progress reports from the engine arrive through UpdateForm and
                                // go to TrackProgress.
                                oWild.UpdateForm += new WildcardFR.UpdateFormHandler(TrackProgress);
                                oWild.HitError = HitError;
                                // The selection-search flag chosen by SetRevisionsMode and the
                                // possibly narrowed docRange are what the engine runs with.
                                oWild.selectionSearch = blnSelectionSearch;
                                oWild.WordApp = WordApp;
                                oWild.docTesting = model.docTesting;
                                oWild.FunctionChooser = CheckTypes.Cleanup;

                                // oStyle is assigned only when ToStyleResults returns a value;
                                // otherwise this code leaves it unset.
                                StyleResultsConverter.ToStyleResults(results.Style, CheckTypes.Cleanup).IfSome(r => oWild.oStyle = r);

                                oWild.arrExpected = arrExpected;
                                oWild.oPrefs = userPreferences;
                                oWild.oSections = oDocSections;
                                oWild.arrMainMatches = arrMainMatches;
                                oWild.arrStringResults = arrStringResults;
                                oWild.arrCountResults = arrCountResults;
                                oWild.gbLngWordVer = 12;
                                oWild.docRange = this.docRange;
                                // Screen updating stays off during the run, and the finally block
                                // turns it back on even if the run throws.
                                WordApp.ScreenUpdating = false;
                                oWild.RunCleanupList(this.applicationName);
                                testData.arrResultsCount = oWild.arrCountResults;
                                testData.arrResultsString = oWild.arrStringResults;
                                // The counts and strings returned by the engine become the summary
                                // text that the report shows.
                                cleanupResults += SummaryOfChangesService.PresentResults(this.logger, testData.TestType, testData, fixData, string.Empty);
                                oWait.AddToProgress(100);
                                oWait.Refresh();
                                // The wait window is hidden here on success; the later Hide calls
                                // cover the other paths.
                                if (oWait != null) oWait.Hide();
                            }
                            catch (Exception ex)
                            {
                                // Exceptions from the run are logged together with the diagnostic
                                // block and kept in hitError instead of being rethrown.
                                string errorString2 = this.ErrorInfo("oGetRanges.GetRangeArrays");
                                this.logger.LogCritical(errorString2, ex);
                                hitError = true;
                            }
                            finally
                            {
                                if (WordApp != null) WordApp.ScreenUpdating = true;
                            }

                            // The summary is shown only when neither the engine nor this code
                            // reported an error. AnySelected is checked after the run, so with
                            // every option off the run still takes place and only then asks for a
                            // selection. Showing the report closes this dialog.
                            if (!oWild.HitError && !hitError)
                            {
                                if (results.AnySelected)
                                {
                                    if (string.IsNullOrEmpty(cleanupResults))
                                        cleanupResults = "Cleanup did not make any changes to your document";
                                    // Line feeds become CRLF before the text is handed to the
                                    // report.
                                    var dc = new ReportDisplay(cleanupResults.Replace("\n", "\r\n"), "Cleanup");
                                    dc.ShowDialog();
                                    Close();
                                }
                                else
                                    DialogHelper.ShowBox(this, "Please select cleanup items before clicking 'Start'", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                            }

                            oWait.AddToProgress(100);
                            oWait.Refresh();

                            // An error flagged by the engine itself is logged at debug level and
                            // clears hitError, so the error form below is not shown for it.
                            if (oWild.HitError)
                            {
                                string errorString2 = this.ErrorInfo("AutoFix");
                                this.logger.LogDebug(errorString2);
                                hitError = false;
                            }

                            if (hitError)
                            {
                                // The error form asks whether to continue; declining hides this
                                // dialog and the wait window.
                                if (!this.ShowErrorFormAndContinue(this.logger.ToText(), true))
                                {
                                    this.Hide();
                                    if (this.oWait != null) this.oWait.Hide();
                                }
                            }
                        },
                        l => DialogHelper.ShowBox(this, l.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None)
                    );

                    // The list is rebuilt because the run may have created the customized style
                    // and switched to it.
                    FillListOfStyles
                    (
                        this.model.CurrentStyle,
                        this.styleService
                            .GetAvailableStyles(this.licenseModel.CurrentLicense.GetStyleLocks(), showHiddenStyles: false, filterOldStyles: true)
                    );
                    this.oWait.Hide();
                }

            }

            // Reached after every path that does not throw, including a refused start, so the form
            // is enabled again.
            this.Enabled = true;
            this.oWait?.Hide();
        }

        /// <summary>
        /// Opens the style sheet editor for the current style in cleanup-options mode, with
        /// per-monitor DPI awareness for as long as the editor is open. On OK the current style is
        /// reloaded and the checkboxes and style list are refreshed. Any exception is logged, sets
        /// HitError and closes this dialog.
        /// </summary>
        private void buttonLaunchStyles_Click_1(object sender, EventArgs e)
        {
            try
            {
                using (new DpiContextBlock(DpiHelper.DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE))
                using (var frm = new TorvoTor.PerfectIt.StyleSheetEditor.StyleSheetEditor(
                    this.applicationName,
                    this.styleService,
                    this.logger,
                    this.featuresService,
                    this.combiners,
                    () => helpService.BuildingAStyle(),
                    model.CurrentStyle,
                    StyleId.New(PerfectIt.Helpers.StyleListHelper.MyStyleName),
                    TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.EditorMode.EditCleanUpOptions,
                    this.getShowAutosaveNotification,
                    this.setShowAutosaveNotification
                    )
                )
                {
                    if (DialogHelper.IsYesOrOK(frm.ShowDialog(WinAPI.GetOwnerWindow())))
                    {
                        // A style that can no longer be found is replaced by StyleDefinition.Empty
                        // instead of being reported, and its cleanup rules, if any, fill the
                        // boxes.
                        var options = this.styleService.GetStyle(this.model.CurrentStyle).IfNone(StyleDefinition.Empty).Rules.Find(CheckTypes.Cleanup.Id);
                        PopulateCheckboxes(GetCleanupSettingsFromRules(options));
                        FillListOfStyles
                        (
                            this.model.CurrentStyle,
                            this.styleService
                                .GetAvailableStyles(this.licenseModel.CurrentLicense.GetStyleLocks(), showHiddenStyles: false, filterOldStyles: true)
                        );
                    }
                    // The editor's error flag is copied whatever the dialog result was.
                    this.HitError = frm.HitError;
                }
            }
            catch (Exception exception)
            {
                this.logger.LogDebug(exception);
                this.HitError = true;
                this.Close();
            }
        }

        private void buttonDeselect_Click(object sender, EventArgs e)
        {
            SelectAll(false);
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            SelectAll(true);
        }

        /// <summary>
        /// Sets every box and the highlight choice from the current style: options the style
        /// defines get selectValue, and options it lacks are cleared. A missing style shows the
        /// style-does-not-exist message, and a style without cleanup rules leaves the controls
        /// unchanged.
        /// </summary>
        private void SelectAll(bool selectValue)
        {
            this.styleService.GetStyle(model.CurrentStyle)
                .Match(
                    s => s.Rules.Find(CheckTypes.Cleanup.Id).IfSome(r =>
                    {
                        checkboxRemoveBlankParagraphs.Checked = this.SetCheckBoxValue(r.Options, "Remove blank paragraphs", selectValue);
                        checkboxRemoveSectionBreaks.Checked = this.SetCheckBoxValue(r.Options, "Remove section breaks", selectValue);
                        checkboxRemoveHyperlinks.Checked = this.SetCheckBoxValue(r.Options, "Remove hyperlinks", selectValue);
                        checkboxRemoveAutoNumbering.Checked = this.SetCheckBoxValue(r.Options, "Remove auto-numbering", selectValue);
                        checkboxRemoveColumnBreaks.Checked = this.SetCheckBoxValue(r.Options, "Remove column breaks", selectValue);
                        checkboxRemoveOptionalHyphens.Checked = this.SetCheckBoxValue(r.Options, "Remove optional hyphens", selectValue);
                        checkboxRemoveTableShading.Checked = this.SetCheckBoxValue(r.Options, "Remove table shading", selectValue);
                        checkboxRemoveBookmarks.Checked = this.SetCheckBoxValue(r.Options, "Remove bookmarks", selectValue);
                        checkboxRemoveSoftHyphens.Checked = this.SetCheckBoxValue(r.Options, "Remove soft hyphens", selectValue);
                        checkboxRemoveMultipleSpaces.Checked = this.SetCheckBoxValue(r.Options, "Remove multiple spaces", selectValue);
                        checkboxRemovePageBreaks.Checked = this.SetCheckBoxValue(r.Options, "Remove page breaks", selectValue);
                        checkboxRemoveSpaceAfterOpeningQuotes.Checked = this.SetCheckBoxValue(r.Options, "Remove space after opening quotes", selectValue);
                        checkboxRemoveSpaceAfterBeforeParagraph.Checked = this.SetCheckBoxValue(r.Options, "Remove space after / before paragraph", selectValue);
                        checkboxRemoveSpaceBetweenNumberAndPercent.Checked = this.SetCheckBoxValue(r.Options, "Remove space between number and %", selectValue);
                        checkboxRemoveSpaceBeforePunctuation.Checked = this.SetCheckBoxValue(r.Options, "Remove space before punctuation", selectValue);
                        checkboxRemoveSpaceBeforeClosingQuotes.Checked = this.SetCheckBoxValue(r.Options, "Remove space before closing quotes", selectValue);
                        checkboxRemoveSpaceAfterOpeningParenthesis.Checked = this.SetCheckBoxValue(r.Options, "Remove space after opening parentheses", selectValue);
                        checkboxChangeHiddenTextToVisible.Checked = this.SetCheckBoxValue(r.Options, "Change hidden text to visible", selectValue);
                        checkboxReplaceNonBreakingSpacesWithSpace.Checked = this.SetCheckBoxValue(r.Options, "Change non-breaking spaces to space", selectValue);
                        checkboxReplaceNonBreakingHyphensWithHyphen.Checked = this.SetCheckBoxValue(r.Options, "Change non-breaking hyphens to hyphen", selectValue);
                        checkboxReplaceTabToSpace.Checked = this.SetCheckBoxValue(r.Options, "Change tab to space", selectValue);
                        checkboxChangeAllCapsToUppercaseText.Checked = this.SetCheckBoxValue(r.Options, "Change all caps to uppercase", selectValue);
                        checkboxReplaceManualLineBreaksToSpaces.Checked = this.SetCheckBoxValue(r.Options, "Change manual line breaks to spaces", selectValue);
                        checkboxChangeAutoTextToPlainTextInWordFields.Checked = this.SetCheckBoxValue(r.Options, "Change auto text to plain in word fields", selectValue);
                        checkboxReplaceFontColourToBlack.Checked = this.SetCheckBoxValue(r.Options, "Change font colour to black", selectValue);
                        checkboxReplaceRangeSeparatorToEndash.Checked = this.SetCheckBoxValue(r.Options, "Change range separator to endash", selectValue);
                        checkboxReplaceDoubleSpaceHyphenToDash.Checked = this.SetCheckBoxValue(r.Options, "Change double space hyphen to dash", selectValue);
                        checkboxChangeAutomaticListNumberingToText.Checked = this.SetCheckBoxValue(r.Options, "Change automatic list numbering to text", selectValue);
                        checkboxReplaceUnderliningToItalics.Checked = this.SetCheckBoxValue(r.Options, "Change underline to italics", selectValue);
                        checkboxAutoFormatSmartQuotes.Checked = this.SetCheckBoxValue(r.Options, "Auto format smart quotes", selectValue);
                        checkboxAcceptTrackedRevisions.Checked = this.SetCheckBoxValue(r.Options, "Accept revisions", selectValue);
                        dropdownHighlight.Text = this.SetHighlightDropDownIndexValue(r.Options, selectValue);
                    }),
                    () => DialogHelper.ShowBox(this, TorvoTor.PerfectIt.Styles.DataTypes.StylesFailure.StyleDoesNotExist.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None)
                );
        }


        /// <summary>
        /// Entry in the highlight dropdown: Text is what is shown and what GetCleanupSettingsFromUi
        /// records, and Value is the preference key that preferenceValue converts back.
        /// </summary>
        [Obsolete("Move to the CustomComboBoxItem when Dev branch gets merged")]
        private class ComboboxItem
        {
            public string Text { get; set; }
            public int Value { get; set; }
            /// <summary>
            /// Returning Text lets the dropdown display and GetCleanupSettingsFromUi both see the
            /// display value.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }

        }

        /// <summary>
        /// The default handler first works out the hit test. Answers 10 to 17, the Win32 codes for
        /// the sizing edges and corners, are then replaced by 18, the plain border code, so the
        /// window cannot be resized by dragging.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_NCHITTEST)
            { // trap hit test
                int result = m.Result.ToInt32();
                if (result >= 10 && result <= 17)
                    m.Result = (IntPtr)18; // HT_BORDER 
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container's components; base.Dispose then disposes the form
            // and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cleanup));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonLaunchStyles = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonStartFix = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkboxReplaceUnderliningToItalics = new System.Windows.Forms.CheckBox();
            this.checkboxReplaceFontColourToBlack = new System.Windows.Forms.CheckBox();
            this.checkboxReplaceTabToSpace = new System.Windows.Forms.CheckBox();
            this.checkboxChangeAutomaticListNumberingToText = new System.Windows.Forms.CheckBox();
            this.checkboxChangeAutoTextToPlainTextInWordFields = new System.Windows.Forms.CheckBox();
            this.checkboxReplaceNonBreakingHyphensWithHyphen = new System.Windows.Forms.CheckBox();
            this.checkboxChangeHiddenTextToVisible = new System.Windows.Forms.CheckBox();
            this.checkboxChangeAllCapsToUppercaseText = new System.Windows.Forms.CheckBox();
            this.checkboxReplaceDoubleSpaceHyphenToDash = new System.Windows.Forms.CheckBox();
            this.checkboxReplaceRangeSeparatorToEndash = new System.Windows.Forms.CheckBox();
            this.checkboxReplaceManualLineBreaksToSpaces = new System.Windows.Forms.CheckBox();
            this.checkboxReplaceNonBreakingSpacesWithSpace = new System.Windows.Forms.CheckBox();
            this.checkboxRemoveSpaceBetweenNumberAndPercent = new System.Windows.Forms.CheckBox();
            this.checkboxRemoveOptionalHyphens = new System.Windows.Forms.CheckBox();
            this.checkboxRemoveAutoNumbering = new System.Windows.Forms.CheckBox();
            this.checkboxRemoveTableShading = new System.Windows.Forms.CheckBox();
            this.checkboxRemoveHyperlinks = new System.Windows.Forms.CheckBox();
            this.checkboxAutoFormatSmartQuotes = new System.Windows.Forms.CheckBox();
            this.checkboxRemoveMultipleSpaces = new System.Windows.Forms.CheckBox();
            this.checkboxAcceptTrackedRevisions = new System.Windows.Forms.CheckBox();
            this.checkboxRemoveSpaceBeforeClosingQuotes = new System.Windows.Forms.CheckBox();
            this.checkboxRemoveSpaceAfterOpeningQuotes = new System.Windows.Forms.CheckBox();
            this.checkboxRemoveSpaceAfterOpeningParenthesis = new System.Windows.Forms.CheckBox();
            this.checkboxRemoveSpaceBeforePunctuation = new System.Windows.Forms.CheckBox();
            this.checkboxRemoveSpaceAfterBeforeParagraph = new System.Windows.Forms.CheckBox();
            this.checkboxRemoveSoftHyphens = new System.Windows.Forms.CheckBox();
            this.checkboxRemoveBookmarks = new System.Windows.Forms.CheckBox();
            this.checkboxRemoveColumnBreaks = new System.Windows.Forms.CheckBox();
            this.checkboxRemovePageBreaks = new System.Windows.Forms.CheckBox();
            this.checkboxRemoveSectionBreaks = new System.Windows.Forms.CheckBox();
            this.checkboxRemoveBlankParagraphs = new System.Windows.Forms.CheckBox();
            this.labelStyleSheet = new System.Windows.Forms.Label();
            this.dropdownSelectStyle = new TorvoTor.Controls.ExComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dropdownHighlight = new PerfectIt.CustomControls.ColorDropDownList();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.buttonDeselect = new System.Windows.Forms.Button();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(11, 11);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(905, 50);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Cleanup";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 21);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(824, 20);
            this.label1.TabIndex = 18;
            this.label1.Text = "Cleanup runs the checked tasks below. To change the defaults, pick a style sheet o" +
    "r click Edit Styles, then click Start to begin.";
            // 
            // buttonLaunchStyles
            // 
            this.buttonLaunchStyles.Location = new System.Drawing.Point(481, 476);
            this.buttonLaunchStyles.Margin = new System.Windows.Forms.Padding(2);
            this.buttonLaunchStyles.Name = "buttonLaunchStyles";
            this.buttonLaunchStyles.Size = new System.Drawing.Size(141, 30);
            this.buttonLaunchStyles.TabIndex = 21;
            this.buttonLaunchStyles.Text = "Edit Styles";
            this.buttonLaunchStyles.UseVisualStyleBackColor = true;
            this.buttonLaunchStyles.Click += new System.EventHandler(this.buttonLaunchStyles_Click_1);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(629, 476);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(141, 30);
            this.buttonCancel.TabIndex = 20;
            this.buttonCancel.Text = "Exit";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click_1);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(481, 440);
            this.buttonHelp.Margin = new System.Windows.Forms.Padding(2);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(141, 30);
            this.buttonHelp.TabIndex = 18;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click_1);
            // 
            // buttonStartFix
            // 
            this.buttonStartFix.Location = new System.Drawing.Point(776, 476);
            this.buttonStartFix.Margin = new System.Windows.Forms.Padding(2);
            this.buttonStartFix.Name = "buttonStartFix";
            this.buttonStartFix.Size = new System.Drawing.Size(141, 30);
            this.buttonStartFix.TabIndex = 19;
            this.buttonStartFix.Text = "Start";
            this.buttonStartFix.UseVisualStyleBackColor = true;
            this.buttonStartFix.Click += new System.EventHandler(this.buttonStartFix_Click_1);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkboxReplaceUnderliningToItalics);
            this.groupBox1.Controls.Add(this.checkboxReplaceFontColourToBlack);
            this.groupBox1.Controls.Add(this.checkboxReplaceTabToSpace);
            this.groupBox1.Controls.Add(this.checkboxChangeAutomaticListNumberingToText);
            this.groupBox1.Controls.Add(this.checkboxChangeAutoTextToPlainTextInWordFields);
            this.groupBox1.Controls.Add(this.checkboxReplaceNonBreakingHyphensWithHyphen);
            this.groupBox1.Controls.Add(this.checkboxChangeHiddenTextToVisible);
            this.groupBox1.Controls.Add(this.checkboxChangeAllCapsToUppercaseText);
            this.groupBox1.Controls.Add(this.checkboxReplaceDoubleSpaceHyphenToDash);
            this.groupBox1.Controls.Add(this.checkboxReplaceRangeSeparatorToEndash);
            this.groupBox1.Controls.Add(this.checkboxReplaceManualLineBreaksToSpaces);
            this.groupBox1.Controls.Add(this.checkboxReplaceNonBreakingSpacesWithSpace);
            this.groupBox1.Location = new System.Drawing.Point(11, 260);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(905, 105);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Change";
            // 
            // checkboxReplaceUnderliningToItalics
            // 
            this.checkboxReplaceUnderliningToItalics.AutoSize = true;
            this.checkboxReplaceUnderliningToItalics.Location = new System.Drawing.Point(740, 76);
            this.checkboxReplaceUnderliningToItalics.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxReplaceUnderliningToItalics.Name = "checkboxReplaceUnderliningToItalics";
            this.checkboxReplaceUnderliningToItalics.Size = new System.Drawing.Size(155, 24);
            this.checkboxReplaceUnderliningToItalics.TabIndex = 41;
            this.checkboxReplaceUnderliningToItalics.Text = "Underline to italics";
            this.checkboxReplaceUnderliningToItalics.UseVisualStyleBackColor = true;
            // 
            // checkboxReplaceFontColourToBlack
            // 
            this.checkboxReplaceFontColourToBlack.AutoSize = true;
            this.checkboxReplaceFontColourToBlack.Location = new System.Drawing.Point(740, 49);
            this.checkboxReplaceFontColourToBlack.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxReplaceFontColourToBlack.Name = "checkboxReplaceFontColourToBlack";
            this.checkboxReplaceFontColourToBlack.Size = new System.Drawing.Size(163, 24);
            this.checkboxReplaceFontColourToBlack.TabIndex = 41;
            this.checkboxReplaceFontColourToBlack.Text = "Font colour to black";
            this.checkboxReplaceFontColourToBlack.UseVisualStyleBackColor = true;
            // 
            // checkboxReplaceTabToSpace
            // 
            this.checkboxReplaceTabToSpace.AutoSize = true;
            this.checkboxReplaceTabToSpace.Location = new System.Drawing.Point(740, 21);
            this.checkboxReplaceTabToSpace.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxReplaceTabToSpace.Name = "checkboxReplaceTabToSpace";
            this.checkboxReplaceTabToSpace.Size = new System.Drawing.Size(114, 24);
            this.checkboxReplaceTabToSpace.TabIndex = 41;
            this.checkboxReplaceTabToSpace.Text = "Tab to space";
            this.checkboxReplaceTabToSpace.UseVisualStyleBackColor = true;
            // 
            // checkboxChangeAutomaticListNumberingToText
            // 
            this.checkboxChangeAutomaticListNumberingToText.AutoSize = true;
            this.checkboxChangeAutomaticListNumberingToText.Location = new System.Drawing.Point(475, 76);
            this.checkboxChangeAutomaticListNumberingToText.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxChangeAutomaticListNumberingToText.Name = "checkboxChangeAutomaticListNumberingToText";
            this.checkboxChangeAutomaticListNumberingToText.Size = new System.Drawing.Size(246, 24);
            this.checkboxChangeAutomaticListNumberingToText.TabIndex = 41;
            this.checkboxChangeAutomaticListNumberingToText.Text = "Automatic list numbering to text";
            this.checkboxChangeAutomaticListNumberingToText.UseVisualStyleBackColor = true;
            // 
            // checkboxChangeAutoTextToPlainTextInWordFields
            // 
            this.checkboxChangeAutoTextToPlainTextInWordFields.AutoSize = true;
            this.checkboxChangeAutoTextToPlainTextInWordFields.Location = new System.Drawing.Point(475, 49);
            this.checkboxChangeAutoTextToPlainTextInWordFields.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxChangeAutoTextToPlainTextInWordFields.Name = "checkboxChangeAutoTextToPlainTextInWordFields";
            this.checkboxChangeAutoTextToPlainTextInWordFields.Size = new System.Drawing.Size(241, 24);
            this.checkboxChangeAutoTextToPlainTextInWordFields.TabIndex = 41;
            this.checkboxChangeAutoTextToPlainTextInWordFields.Text = "Auto text to plain in word fields";
            this.checkboxChangeAutoTextToPlainTextInWordFields.UseVisualStyleBackColor = true;
            // 
            // checkboxReplaceNonBreakingHyphensWithHyphen
            // 
            this.checkboxReplaceNonBreakingHyphensWithHyphen.AutoSize = true;
            this.checkboxReplaceNonBreakingHyphensWithHyphen.Location = new System.Drawing.Point(475, 21);
            this.checkboxReplaceNonBreakingHyphensWithHyphen.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxReplaceNonBreakingHyphensWithHyphen.Name = "checkboxReplaceNonBreakingHyphensWithHyphen";
            this.checkboxReplaceNonBreakingHyphensWithHyphen.Size = new System.Drawing.Size(251, 24);
            this.checkboxReplaceNonBreakingHyphensWithHyphen.TabIndex = 41;
            this.checkboxReplaceNonBreakingHyphensWithHyphen.Text = "Non-breaking hyphens to hyphen";
            this.checkboxReplaceNonBreakingHyphensWithHyphen.UseVisualStyleBackColor = true;
            // 
            // checkboxChangeHiddenTextToVisible
            // 
            this.checkboxChangeHiddenTextToVisible.AutoSize = true;
            this.checkboxChangeHiddenTextToVisible.Location = new System.Drawing.Point(11, 21);
            this.checkboxChangeHiddenTextToVisible.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxChangeHiddenTextToVisible.Name = "checkboxChangeHiddenTextToVisible";
            this.checkboxChangeHiddenTextToVisible.Size = new System.Drawing.Size(173, 24);
            this.checkboxChangeHiddenTextToVisible.TabIndex = 41;
            this.checkboxChangeHiddenTextToVisible.Text = "Hidden text to visible";
            this.checkboxChangeHiddenTextToVisible.UseVisualStyleBackColor = true;
            // 
            // checkboxChangeAllCapsToUppercaseText
            // 
            this.checkboxChangeAllCapsToUppercaseText.AutoSize = true;
            this.checkboxChangeAllCapsToUppercaseText.Location = new System.Drawing.Point(11, 49);
            this.checkboxChangeAllCapsToUppercaseText.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxChangeAllCapsToUppercaseText.Name = "checkboxChangeAllCapsToUppercaseText";
            this.checkboxChangeAllCapsToUppercaseText.Size = new System.Drawing.Size(173, 24);
            this.checkboxChangeAllCapsToUppercaseText.TabIndex = 41;
            this.checkboxChangeAllCapsToUppercaseText.Text = "All caps to uppercase";
            this.checkboxChangeAllCapsToUppercaseText.UseVisualStyleBackColor = true;
            // 
            // checkboxReplaceDoubleSpaceHyphenToDash
            // 
            this.checkboxReplaceDoubleSpaceHyphenToDash.AutoSize = true;
            this.checkboxReplaceDoubleSpaceHyphenToDash.Location = new System.Drawing.Point(230, 76);
            this.checkboxReplaceDoubleSpaceHyphenToDash.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxReplaceDoubleSpaceHyphenToDash.Name = "checkboxReplaceDoubleSpaceHyphenToDash";
            this.checkboxReplaceDoubleSpaceHyphenToDash.Size = new System.Drawing.Size(227, 24);
            this.checkboxReplaceDoubleSpaceHyphenToDash.TabIndex = 41;
            this.checkboxReplaceDoubleSpaceHyphenToDash.Text = "Double space hyphen to dash";
            this.checkboxReplaceDoubleSpaceHyphenToDash.UseVisualStyleBackColor = true;
            // 
            // checkboxReplaceRangeSeparatorToEndash
            // 
            this.checkboxReplaceRangeSeparatorToEndash.AutoSize = true;
            this.checkboxReplaceRangeSeparatorToEndash.Location = new System.Drawing.Point(11, 76);
            this.checkboxReplaceRangeSeparatorToEndash.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxReplaceRangeSeparatorToEndash.Name = "checkboxReplaceRangeSeparatorToEndash";
            this.checkboxReplaceRangeSeparatorToEndash.Size = new System.Drawing.Size(209, 24);
            this.checkboxReplaceRangeSeparatorToEndash.TabIndex = 41;
            this.checkboxReplaceRangeSeparatorToEndash.Text = "Range separator to endash";
            this.checkboxReplaceRangeSeparatorToEndash.UseVisualStyleBackColor = true;
            // 
            // checkboxReplaceManualLineBreaksToSpaces
            // 
            this.checkboxReplaceManualLineBreaksToSpaces.AutoSize = true;
            this.checkboxReplaceManualLineBreaksToSpaces.Location = new System.Drawing.Point(230, 49);
            this.checkboxReplaceManualLineBreaksToSpaces.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxReplaceManualLineBreaksToSpaces.Name = "checkboxReplaceManualLineBreaksToSpaces";
            this.checkboxReplaceManualLineBreaksToSpaces.Size = new System.Drawing.Size(221, 24);
            this.checkboxReplaceManualLineBreaksToSpaces.TabIndex = 41;
            this.checkboxReplaceManualLineBreaksToSpaces.Text = "Manual line breaks to spaces";
            this.checkboxReplaceManualLineBreaksToSpaces.UseVisualStyleBackColor = true;
            // 
            // checkboxReplaceNonBreakingSpacesWithSpace
            // 
            this.checkboxReplaceNonBreakingSpacesWithSpace.AutoSize = true;
            this.checkboxReplaceNonBreakingSpacesWithSpace.Location = new System.Drawing.Point(230, 21);
            this.checkboxReplaceNonBreakingSpacesWithSpace.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxReplaceNonBreakingSpacesWithSpace.Name = "checkboxReplaceNonBreakingSpacesWithSpace";
            this.checkboxReplaceNonBreakingSpacesWithSpace.Size = new System.Drawing.Size(231, 24);
            this.checkboxReplaceNonBreakingSpacesWithSpace.TabIndex = 41;
            this.checkboxReplaceNonBreakingSpacesWithSpace.Text = "Non-breaking spaces to space";
            this.checkboxReplaceNonBreakingSpacesWithSpace.UseVisualStyleBackColor = true;
            // 
            // checkboxRemoveSpaceBetweenNumberAndPercent
            // 
            this.checkboxRemoveSpaceBetweenNumberAndPercent.AutoSize = true;
            this.checkboxRemoveSpaceBetweenNumberAndPercent.Location = new System.Drawing.Point(475, 21);
            this.checkboxRemoveSpaceBetweenNumberAndPercent.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxRemoveSpaceBetweenNumberAndPercent.Name = "checkboxRemoveSpaceBetweenNumberAndPercent";
            this.checkboxRemoveSpaceBetweenNumberAndPercent.Size = new System.Drawing.Size(188, 24);
            this.checkboxRemoveSpaceBetweenNumberAndPercent.TabIndex = 41;
            this.checkboxRemoveSpaceBetweenNumberAndPercent.Text = "Between number and %";
            this.checkboxRemoveSpaceBetweenNumberAndPercent.UseVisualStyleBackColor = true;
            // 
            // checkboxRemoveOptionalHyphens
            // 
            this.checkboxRemoveOptionalHyphens.AutoSize = true;
            this.checkboxRemoveOptionalHyphens.Location = new System.Drawing.Point(230, 49);
            this.checkboxRemoveOptionalHyphens.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxRemoveOptionalHyphens.Name = "checkboxRemoveOptionalHyphens";
            this.checkboxRemoveOptionalHyphens.Size = new System.Drawing.Size(147, 24);
            this.checkboxRemoveOptionalHyphens.TabIndex = 41;
            this.checkboxRemoveOptionalHyphens.Text = "Optional hyphens";
            this.checkboxRemoveOptionalHyphens.UseVisualStyleBackColor = true;
            // 
            // checkboxRemoveAutoNumbering
            // 
            this.checkboxRemoveAutoNumbering.AutoSize = true;
            this.checkboxRemoveAutoNumbering.Location = new System.Drawing.Point(740, 21);
            this.checkboxRemoveAutoNumbering.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxRemoveAutoNumbering.Name = "checkboxRemoveAutoNumbering";
            this.checkboxRemoveAutoNumbering.Size = new System.Drawing.Size(141, 24);
            this.checkboxRemoveAutoNumbering.TabIndex = 41;
            this.checkboxRemoveAutoNumbering.Text = "Auto-numbering";
            this.checkboxRemoveAutoNumbering.UseVisualStyleBackColor = true;
            // 
            // checkboxRemoveTableShading
            // 
            this.checkboxRemoveTableShading.AutoSize = true;
            this.checkboxRemoveTableShading.Location = new System.Drawing.Point(475, 49);
            this.checkboxRemoveTableShading.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxRemoveTableShading.Name = "checkboxRemoveTableShading";
            this.checkboxRemoveTableShading.Size = new System.Drawing.Size(122, 24);
            this.checkboxRemoveTableShading.TabIndex = 41;
            this.checkboxRemoveTableShading.Text = "Table shading";
            this.checkboxRemoveTableShading.UseVisualStyleBackColor = true;
            // 
            // checkboxRemoveHyperlinks
            // 
            this.checkboxRemoveHyperlinks.AutoSize = true;
            this.checkboxRemoveHyperlinks.Location = new System.Drawing.Point(475, 21);
            this.checkboxRemoveHyperlinks.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxRemoveHyperlinks.Name = "checkboxRemoveHyperlinks";
            this.checkboxRemoveHyperlinks.Size = new System.Drawing.Size(100, 24);
            this.checkboxRemoveHyperlinks.TabIndex = 41;
            this.checkboxRemoveHyperlinks.Text = "Hyperlinks";
            this.checkboxRemoveHyperlinks.UseVisualStyleBackColor = true;
            // 
            // checkboxAutoFormatSmartQuotes
            // 
            this.checkboxAutoFormatSmartQuotes.AutoSize = true;
            this.checkboxAutoFormatSmartQuotes.Location = new System.Drawing.Point(475, 21);
            this.checkboxAutoFormatSmartQuotes.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxAutoFormatSmartQuotes.Name = "checkboxAutoFormatSmartQuotes";
            this.checkboxAutoFormatSmartQuotes.Size = new System.Drawing.Size(202, 24);
            this.checkboxAutoFormatSmartQuotes.TabIndex = 41;
            this.checkboxAutoFormatSmartQuotes.Text = "Auto format smart quotes";
            this.checkboxAutoFormatSmartQuotes.UseVisualStyleBackColor = true;
            // 
            // checkboxRemoveMultipleSpaces
            // 
            this.checkboxRemoveMultipleSpaces.AutoSize = true;
            this.checkboxRemoveMultipleSpaces.Location = new System.Drawing.Point(230, 76);
            this.checkboxRemoveMultipleSpaces.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxRemoveMultipleSpaces.Name = "checkboxRemoveMultipleSpaces";
            this.checkboxRemoveMultipleSpaces.Size = new System.Drawing.Size(134, 24);
            this.checkboxRemoveMultipleSpaces.TabIndex = 41;
            this.checkboxRemoveMultipleSpaces.Text = "Multiple spaces";
            this.checkboxRemoveMultipleSpaces.UseVisualStyleBackColor = true;
            // 
            // checkboxAcceptTrackedRevisions
            // 
            this.checkboxAcceptTrackedRevisions.AutoSize = true;
            this.checkboxAcceptTrackedRevisions.Location = new System.Drawing.Point(740, 21);
            this.checkboxAcceptTrackedRevisions.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxAcceptTrackedRevisions.Name = "checkboxAcceptTrackedRevisions";
            this.checkboxAcceptTrackedRevisions.Size = new System.Drawing.Size(138, 24);
            this.checkboxAcceptTrackedRevisions.TabIndex = 41;
            this.checkboxAcceptTrackedRevisions.Text = "Accept revisions";
            this.checkboxAcceptTrackedRevisions.UseVisualStyleBackColor = true;
            // 
            // checkboxRemoveSpaceBeforeClosingQuotes
            // 
            this.checkboxRemoveSpaceBeforeClosingQuotes.AutoSize = true;
            this.checkboxRemoveSpaceBeforeClosingQuotes.Location = new System.Drawing.Point(11, 49);
            this.checkboxRemoveSpaceBeforeClosingQuotes.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxRemoveSpaceBeforeClosingQuotes.Name = "checkboxRemoveSpaceBeforeClosingQuotes";
            this.checkboxRemoveSpaceBeforeClosingQuotes.Size = new System.Drawing.Size(175, 24);
            this.checkboxRemoveSpaceBeforeClosingQuotes.TabIndex = 29;
            this.checkboxRemoveSpaceBeforeClosingQuotes.Text = "Before closing quotes";
            this.checkboxRemoveSpaceBeforeClosingQuotes.UseVisualStyleBackColor = true;
            // 
            // checkboxRemoveSpaceAfterOpeningQuotes
            // 
            this.checkboxRemoveSpaceAfterOpeningQuotes.AutoSize = true;
            this.checkboxRemoveSpaceAfterOpeningQuotes.Location = new System.Drawing.Point(11, 21);
            this.checkboxRemoveSpaceAfterOpeningQuotes.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxRemoveSpaceAfterOpeningQuotes.Name = "checkboxRemoveSpaceAfterOpeningQuotes";
            this.checkboxRemoveSpaceAfterOpeningQuotes.Size = new System.Drawing.Size(172, 24);
            this.checkboxRemoveSpaceAfterOpeningQuotes.TabIndex = 28;
            this.checkboxRemoveSpaceAfterOpeningQuotes.Text = "After opening quotes";
            this.checkboxRemoveSpaceAfterOpeningQuotes.UseVisualStyleBackColor = true;
            // 
            // checkboxRemoveSpaceAfterOpeningParenthesis
            // 
            this.checkboxRemoveSpaceAfterOpeningParenthesis.AutoSize = true;
            this.checkboxRemoveSpaceAfterOpeningParenthesis.Location = new System.Drawing.Point(230, 49);
            this.checkboxRemoveSpaceAfterOpeningParenthesis.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxRemoveSpaceAfterOpeningParenthesis.Name = "checkboxRemoveSpaceAfterOpeningParenthesis";
            this.checkboxRemoveSpaceAfterOpeningParenthesis.Size = new System.Drawing.Size(206, 24);
            this.checkboxRemoveSpaceAfterOpeningParenthesis.TabIndex = 27;
            this.checkboxRemoveSpaceAfterOpeningParenthesis.Text = "After opening parentheses";
            this.checkboxRemoveSpaceAfterOpeningParenthesis.UseVisualStyleBackColor = true;
            // 
            // checkboxRemoveSpaceBeforePunctuation
            // 
            this.checkboxRemoveSpaceBeforePunctuation.AutoSize = true;
            this.checkboxRemoveSpaceBeforePunctuation.Location = new System.Drawing.Point(740, 21);
            this.checkboxRemoveSpaceBeforePunctuation.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxRemoveSpaceBeforePunctuation.Name = "checkboxRemoveSpaceBeforePunctuation";
            this.checkboxRemoveSpaceBeforePunctuation.Size = new System.Drawing.Size(158, 24);
            this.checkboxRemoveSpaceBeforePunctuation.TabIndex = 26;
            this.checkboxRemoveSpaceBeforePunctuation.Text = "Before punctuation";
            this.checkboxRemoveSpaceBeforePunctuation.UseVisualStyleBackColor = true;
            // 
            // checkboxRemoveSpaceAfterBeforeParagraph
            // 
            this.checkboxRemoveSpaceAfterBeforeParagraph.AutoSize = true;
            this.checkboxRemoveSpaceAfterBeforeParagraph.Location = new System.Drawing.Point(230, 21);
            this.checkboxRemoveSpaceAfterBeforeParagraph.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxRemoveSpaceAfterBeforeParagraph.Name = "checkboxRemoveSpaceAfterBeforeParagraph";
            this.checkboxRemoveSpaceAfterBeforeParagraph.Size = new System.Drawing.Size(195, 24);
            this.checkboxRemoveSpaceAfterBeforeParagraph.TabIndex = 25;
            this.checkboxRemoveSpaceAfterBeforeParagraph.Text = "After / before paragraph";
            this.checkboxRemoveSpaceAfterBeforeParagraph.UseVisualStyleBackColor = true;
            // 
            // checkboxRemoveSoftHyphens
            // 
            this.checkboxRemoveSoftHyphens.AutoSize = true;
            this.checkboxRemoveSoftHyphens.Location = new System.Drawing.Point(11, 76);
            this.checkboxRemoveSoftHyphens.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxRemoveSoftHyphens.Name = "checkboxRemoveSoftHyphens";
            this.checkboxRemoveSoftHyphens.Size = new System.Drawing.Size(116, 24);
            this.checkboxRemoveSoftHyphens.TabIndex = 24;
            this.checkboxRemoveSoftHyphens.Text = "Soft hyphens";
            this.checkboxRemoveSoftHyphens.UseVisualStyleBackColor = true;
            // 
            // checkboxRemoveBookmarks
            // 
            this.checkboxRemoveBookmarks.AutoSize = true;
            this.checkboxRemoveBookmarks.Location = new System.Drawing.Point(740, 49);
            this.checkboxRemoveBookmarks.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxRemoveBookmarks.Name = "checkboxRemoveBookmarks";
            this.checkboxRemoveBookmarks.Size = new System.Drawing.Size(104, 24);
            this.checkboxRemoveBookmarks.TabIndex = 22;
            this.checkboxRemoveBookmarks.Text = "Bookmarks";
            this.checkboxRemoveBookmarks.UseVisualStyleBackColor = true;
            // 
            // checkboxRemoveColumnBreaks
            // 
            this.checkboxRemoveColumnBreaks.AutoSize = true;
            this.checkboxRemoveColumnBreaks.Location = new System.Drawing.Point(11, 49);
            this.checkboxRemoveColumnBreaks.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxRemoveColumnBreaks.Name = "checkboxRemoveColumnBreaks";
            this.checkboxRemoveColumnBreaks.Size = new System.Drawing.Size(129, 24);
            this.checkboxRemoveColumnBreaks.TabIndex = 21;
            this.checkboxRemoveColumnBreaks.Text = "Column breaks";
            this.checkboxRemoveColumnBreaks.UseVisualStyleBackColor = true;
            // 
            // checkboxRemovePageBreaks
            // 
            this.checkboxRemovePageBreaks.AutoSize = true;
            this.checkboxRemovePageBreaks.Location = new System.Drawing.Point(475, 76);
            this.checkboxRemovePageBreaks.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxRemovePageBreaks.Name = "checkboxRemovePageBreaks";
            this.checkboxRemovePageBreaks.Size = new System.Drawing.Size(110, 24);
            this.checkboxRemovePageBreaks.TabIndex = 20;
            this.checkboxRemovePageBreaks.Text = "Page breaks";
            this.checkboxRemovePageBreaks.UseVisualStyleBackColor = true;
            // 
            // checkboxRemoveSectionBreaks
            // 
            this.checkboxRemoveSectionBreaks.AutoSize = true;
            this.checkboxRemoveSectionBreaks.Location = new System.Drawing.Point(230, 21);
            this.checkboxRemoveSectionBreaks.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxRemoveSectionBreaks.Name = "checkboxRemoveSectionBreaks";
            this.checkboxRemoveSectionBreaks.Size = new System.Drawing.Size(127, 24);
            this.checkboxRemoveSectionBreaks.TabIndex = 19;
            this.checkboxRemoveSectionBreaks.Text = "Section breaks";
            this.checkboxRemoveSectionBreaks.UseVisualStyleBackColor = true;
            // 
            // checkboxRemoveBlankParagraphs
            // 
            this.checkboxRemoveBlankParagraphs.AutoSize = true;
            this.checkboxRemoveBlankParagraphs.Location = new System.Drawing.Point(11, 21);
            this.checkboxRemoveBlankParagraphs.Margin = new System.Windows.Forms.Padding(2);
            this.checkboxRemoveBlankParagraphs.Name = "checkboxRemoveBlankParagraphs";
            this.checkboxRemoveBlankParagraphs.Size = new System.Drawing.Size(146, 24);
            this.checkboxRemoveBlankParagraphs.TabIndex = 18;
            this.checkboxRemoveBlankParagraphs.Text = "Blank paragraphs";
            this.checkboxRemoveBlankParagraphs.UseVisualStyleBackColor = true;
            // 
            // labelStyleSheet
            // 
            this.labelStyleSheet.AutoSize = true;
            this.labelStyleSheet.Location = new System.Drawing.Point(6, 29);
            this.labelStyleSheet.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelStyleSheet.Name = "labelStyleSheet";
            this.labelStyleSheet.Size = new System.Drawing.Size(122, 20);
            this.labelStyleSheet.TabIndex = 17;
            this.labelStyleSheet.Text = "Select style sheet";
            // 
            // dropdownSelectStyle
            // 
            this.dropdownSelectStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dropdownSelectStyle.FormattingEnabled = true;
            this.dropdownSelectStyle.ItemHeight = 13;
            this.dropdownSelectStyle.Location = new System.Drawing.Point(199, 22);
            this.dropdownSelectStyle.Margin = new System.Windows.Forms.Padding(2);
            this.dropdownSelectStyle.Name = "dropdownSelectStyle";
            this.dropdownSelectStyle.Size = new System.Drawing.Size(220, 28);
            this.dropdownSelectStyle.TabIndex = 16;
            this.dropdownSelectStyle.SelectedIndexChanged += new System.EventHandler(this.dropdownSelectStyle_SelectedIndexChanged_1);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labelStyleSheet);
            this.groupBox3.Controls.Add(this.dropdownSelectStyle);
            this.groupBox3.Location = new System.Drawing.Point(11, 434);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(432, 62);
            this.groupBox3.TabIndex = 23;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Style Sheet";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.dropdownHighlight);
            this.groupBox4.Controls.Add(this.checkboxAcceptTrackedRevisions);
            this.groupBox4.Controls.Add(this.checkboxAutoFormatSmartQuotes);
            this.groupBox4.Location = new System.Drawing.Point(11, 371);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox4.Size = new System.Drawing.Size(905, 56);
            this.groupBox4.TabIndex = 24;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Other";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 22);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(126, 20);
            this.label2.TabIndex = 43;
            this.label2.Text = "Remove highlight";
            // 
            // dropdownHighlight
            // 
            this.dropdownHighlight.Location = new System.Drawing.Point(199, 19);
            this.dropdownHighlight.Margin = new System.Windows.Forms.Padding(2);
            this.dropdownHighlight.Name = "dropdownHighlight";
            this.dropdownHighlight.Size = new System.Drawing.Size(220, 28);
            this.dropdownHighlight.TabIndex = 42;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkboxRemoveAutoNumbering);
            this.groupBox5.Controls.Add(this.checkboxRemoveOptionalHyphens);
            this.groupBox5.Controls.Add(this.checkboxRemoveTableShading);
            this.groupBox5.Controls.Add(this.checkboxRemoveBlankParagraphs);
            this.groupBox5.Controls.Add(this.checkboxRemoveSectionBreaks);
            this.groupBox5.Controls.Add(this.checkboxRemoveColumnBreaks);
            this.groupBox5.Controls.Add(this.checkboxRemoveSoftHyphens);
            this.groupBox5.Controls.Add(this.checkboxRemoveHyperlinks);
            this.groupBox5.Controls.Add(this.checkboxRemoveMultipleSpaces);
            this.groupBox5.Controls.Add(this.checkboxRemoveBookmarks);
            this.groupBox5.Controls.Add(this.checkboxRemovePageBreaks);
            this.groupBox5.Location = new System.Drawing.Point(11, 68);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox5.Size = new System.Drawing.Size(905, 102);
            this.groupBox5.TabIndex = 25;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Remove";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.checkboxRemoveSpaceAfterOpeningQuotes);
            this.groupBox6.Controls.Add(this.checkboxRemoveSpaceAfterBeforeParagraph);
            this.groupBox6.Controls.Add(this.checkboxRemoveSpaceBeforePunctuation);
            this.groupBox6.Controls.Add(this.checkboxRemoveSpaceBetweenNumberAndPercent);
            this.groupBox6.Controls.Add(this.checkboxRemoveSpaceBeforeClosingQuotes);
            this.groupBox6.Controls.Add(this.checkboxRemoveSpaceAfterOpeningParenthesis);
            this.groupBox6.Location = new System.Drawing.Point(11, 178);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox6.Size = new System.Drawing.Size(905, 75);
            this.groupBox6.TabIndex = 26;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Remove space";
            // 
            // buttonDeselect
            // 
            this.buttonDeselect.Location = new System.Drawing.Point(629, 440);
            this.buttonDeselect.Margin = new System.Windows.Forms.Padding(2);
            this.buttonDeselect.Name = "buttonDeselect";
            this.buttonDeselect.Size = new System.Drawing.Size(141, 30);
            this.buttonDeselect.TabIndex = 27;
            this.buttonDeselect.Text = "Deselect All";
            this.buttonDeselect.UseVisualStyleBackColor = true;
            this.buttonDeselect.Click += new System.EventHandler(this.buttonDeselect_Click);
            // 
            // buttonSelect
            // 
            this.buttonSelect.Location = new System.Drawing.Point(776, 440);
            this.buttonSelect.Margin = new System.Windows.Forms.Padding(2);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(141, 30);
            this.buttonSelect.TabIndex = 28;
            this.buttonSelect.Text = "Select All";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // Cleanup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(928, 515);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.buttonDeselect);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonLaunchStyles);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonStartFix);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Cleanup";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cleanup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutoFix_FormClosing);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
