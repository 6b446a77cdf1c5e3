namespace PerfectIt
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using TorvoTor.Controls.Forms;
    using TorvoTor.Controls.Helpers;
    using TorvoTor.Controls.Utilities;
    using TorvoTor.DataTypes;
    using TorvoTor.Logging;
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using TorvoTor.PerfectIt.Core;
    using TorvoTor.PerfectIt.Core.Checks;
    using TorvoTor.PerfectIt.Core.Checks.Configuration;
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.PerfectIt.Core.DataTypes.Checks;
    using TorvoTor.PerfectIt.Core.Helpers;
    using TorvoTor.PerfectIt.Core.Styles;
    using TorvoTor.PerfectIt.Core.Styles.DataTypes;
    using TorvoTor.PerfectIt.Core.Styles.DataTypes.Legacy.Extensions;
    using TorvoTor.PerfectIt.Core.Styles.Helpers;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Sections;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
    using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
    using TorvoTor.Spelling;
    using LanguageExt;
    using PerfectIt.Helpers;
    using PerfectIt.Models;
    using PerfectIt.Preferences;
    using PerfectIt.Presenters;
    using Word = Microsoft.Office.Interop.Word;

    public partial class Cleanup : Form
    {
        #region Variables

        private readonly ILoggerService logger;
        private readonly ISpellingService spellingService;
        private readonly AppModel model;
        /// <summary>
        /// Callback raised only when a run switches model.CurrentStyle to a different style id, for
        /// example after a customised copy of the style is created.
        /// </summary>
        private readonly Action<StyleId> currentStyleChanged;
        /// <summary>
        /// The Word application is set from outside through WordApp. Run, SetupCleanup and
        /// SetupSearch dereference it, so it must be assigned before the form is used.
        /// </summary>
        private Microsoft.Office.Interop.Word.Application _WordApp;
        /// <summary>
        /// Progress-bar points per counter unit. setRate computes it and AddValue multiplies by it.
        /// It stays 0 until setRate runs, so AddValue moves nothing before then.
        /// </summary>
        private decimal _TotalWork;
        private int _TopValue;
        /// <summary>
        /// The share of the _eachCount scale given to the current stage, already scaled: 40 percent
        /// of 50 gives 20.
        /// </summary>
        private decimal _ProportionOfBar;
        /// <summary>
        /// Base scale that percentages are applied to. Both the constructor and
        /// ResetProgressTracking set it to 50.
        /// </summary>
        private decimal _eachCount;
        /// <summary>
        /// Running fractional progress total. Keeping the fraction between AddValue calls means
        /// small increments build up instead of being lost to rounding.
        /// </summary>
        private decimal _temp;
        /// <summary>
        /// The range the cleanup works on. It starts as the whole document and can be narrowed to
        /// the user's selection during Run.
        /// </summary>
        private Word.Range docRange;
        /// <summary>
        /// Progress window created anew on each Run. The null-conditional hides at the end of Run
        /// cover clicks where none was created.
        /// </summary>
        private WaitForm waitForm;
        private bool _hitError;
        private readonly Help _helpService;
        private readonly IStyleService styleService;
        /// <summary>
        /// True while revision display has been turned off by SetupSearch. The value outlives a
        /// single run, which is how SetupSearch detects a repeat run. It is also passed to
        /// WildcardFR as blnSelectionSearch.
        /// </summary>
        private bool blnResetFormat;
        private readonly IFeaturesService featuresService;
        private readonly UserPreferences userPreferences;
        /// <summary>
        /// Static tracer shared by all instances. Each public method records enter and leave events
        /// with elapsed timestamps through it.
        /// </summary>
        private static readonly LoggerAdapter log = LogManagerAdapter.GetLogger( typeof(Cleanup));
        #endregion

        #region Constructor
        public Cleanup(ISpellingService spellingService, ILoggerService logger, IStyleService styleService, IFeaturesService featuresService, UserPreferences userPreferences, AppModel model, Help helpService, Action<StyleId> currentStyleChanged)
        {
            // The constructor arguments are traced before any null check, so a null argument still
            // appears in the trace.
            log.TraceEnter(nameof(Cleanup), null,
                new[] { nameof(spellingService), nameof(logger), nameof(styleService), nameof(featuresService), nameof(userPreferences), nameof(model), nameof(helpService), nameof(currentStyleChanged) },
                new object[] { spellingService, logger, styleService, featuresService, userPreferences, model, helpService, currentStyleChanged });
            var stopwatch = Stopwatch.GetTimestamp();
            // Gives the progress scale the same starting value that ResetProgressTracking
            // restores.
            _eachCount = 50;

            try
            {
                // The services are null-checked before InitializeComponent, but userPreferences is
                // checked after it. Every failure is traced by the catch block below and rethrown.
                this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
                this.spellingService = spellingService ?? throw new ArgumentNullException(nameof(spellingService));
                this.model = model ?? throw new ArgumentNullException(nameof(model));
                this._helpService = helpService ?? throw new ArgumentNullException(nameof(helpService));
                this.currentStyleChanged = currentStyleChanged ?? throw new ArgumentNullException(nameof(currentStyleChanged));
                this.styleService = styleService ?? throw new ArgumentNullException(nameof(styleService));
                this.featuresService = featuresService ?? throw new ArgumentNullException(nameof(featuresService));
                InitializeComponent();
                this.userPreferences = userPreferences ?? throw new ArgumentNullException(nameof(userPreferences));
                // Preferences are re-read before CurrentStyle is copied from them, so the form
                // opens on the last saved style rather than whatever the model held.
                this.userPreferences.Read(false);
                model.CurrentStyle = userPreferences.CurrentStyle;

                // The window title is the current style name placed between two resource strings.
                // Run rebuilds it the same way if the style changes.
                this.Text = ResourceStrings.GetString(384337468) + model.CurrentStyle.Name + ResourceStrings.GetString(384337418);
                var availableStyles = styleService.GetAvailableStyles(false);

                var highlightStylePreferenceTypes = CheckPreferenceTypes.HighlightStylePreferences;
                // Each highlight preference becomes a PreferenceItem holding its display name and
                // integer key. The list shows the name through ToString, and UpdateComboBox later
                // reads the integer back.
                highlightStylePreferenceTypes.Map(p => ToPreferenceItem(p)).ToList().ForEach(p => this.ColourList_comboBox.Items.Add(p));

                // The style list is filled before the checkboxes are populated. It falls back to
                // the MyStyleName entry if the current style is not among the available ones.
                PopulateSettingsComboBox(model.CurrentStyle, availableStyles);

                var result = styleService.GetStyleAsEither(model.CurrentStyle);
                // A style that cannot be loaded is reported in a dialog rather than thrown, so the
                // form still opens with the checkboxes left unset.
                result.Match(Right: (s) =>
                {
                    var ruleMap = s.Rules;
                    var spec = ruleMap.Find(CheckTypes.Cleanup.Id);
                    // If the style has no Cleanup rule, Find returns None and AsdOptionsMap
                    // returns an empty map. PopulateCheckboxes then clears every checkbox and sets
                    // the colour list to the all-highlights value.
                    PopulateCheckboxes(AsdOptionsMap(spec));
                },
                Left: failure =>
                {
                    DialogHelper.ShowBox(this, failure.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                });
                // The help button is hidden whenever IsSolriza returns true.
                _btn_Help.Visible = !featuresService.IsSolriza();
            }
            catch (Exception e)
            {
                // The exception is traced as the leave event and rethrown, so the caller still
                // sees the construction failure.
                log.TraceLeave(nameof(Cleanup), null, stopwatch, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { e });
                throw;
            }

            log.TraceLeave(nameof(Cleanup), null, stopwatch, Stopwatch.GetTimestamp(), null, null);
        }

        #endregion
        #region Properties
        /// <summary>
        /// Must be assigned by the caller before Run or the error methods rely on it. ErrorInfo and
        /// ShowErrorFormAndContinue check it for null, but Run does not.
        /// </summary>
        public Microsoft.Office.Interop.Word.Application WordApp
        {
            get { return _WordApp; }
            set { _WordApp = value; }
        }

        /// <summary>
        /// Copied into WildcardFR before a run. Customise_Click sets it on failure, and
        /// OpenPreparedStylesheet copies it from the style sheet editor.
        /// </summary>
        public bool HitError
        {
            get { return _hitError; }
            set { _hitError = value; }
        }

        /// <summary>
        /// The getter and setter are handed to the style sheet editor as delegates, so the editor
        /// reads and writes userPreferences.ShowAutosaveNotification live instead of working on a
        /// copy.
        /// </summary>
        private Func<bool> AutosaveGetter() => () => userPreferences.ShowAutosaveNotification;

        private Action<bool> AutosaveSetter() => value => UpdateAutosaveNotification(value);

        private void UpdateAutosaveNotification(bool value) => userPreferences.ShowAutosaveNotification = value;

        /// <summary>
        /// Looks up a highlight preference by a resource value and returns its display name. This
        /// name is the fallback text for the colour list whenever no colour option is found.
        /// </summary>
        public string AllHighlightsValue => CheckPreferenceTypes.HighlightStylePreferences.FromValue(ResourceStrings.GetString(384336054)).Value.Value;
        /// <summary>
        /// Display name of the highlight preference that OnCancel selects when All Off is pressed.
        /// </summary>
        public string HighlightColourOffKeyValue => CheckPreferenceTypes.HighlightStylePreferences.FromValue(ResourceStrings.GetString(384336001)).Value.Value;
        #endregion
        #region Public Methods

        /// <summary>
        /// Copies the preference's display string (e.Value.Value) and its numeric key
        /// (e.Value.Key.Value) into a PreferenceItem.
        /// </summary>
        private static PreferenceItem ToPreferenceItem(CheckPreferenceType e)
        {
            var item = new PreferenceItem();
            item.SetPreferenceName(e.Value.Value);
            item.SetPreferenceValue(e.Value.Key.Value);
            return item;
        }

        /// <summary>
        /// For Some rule, builds a 32-entry map: 31 checkbox keys, each paired with "True" or
        /// "False" from BooleanValue, plus the colour key paired with a display name. For None it
        /// returns an empty map. Keys and value forms must match the parameterless overload so that
        /// UpdateCleanupRules can compare the two maps.
        /// </summary>
        private Map<string, string> AsdOptionsMap(Option<StyleRules> e) => e.Match(m => Prelude.Map<string, string>(CheckBoxValue(m.Options, ResourceStrings.GetString(384342757)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384342727)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384342571)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384342579)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384342551)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384342652)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384342622)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384337315)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384337292)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384337298)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384337397)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384337372)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384337204)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384337256)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384337216)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384337082)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384337041)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384337092)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384336928)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384336918)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384336970)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384336976)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384337805)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384337891)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384337876)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384337714)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384337771)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384337730)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384337588)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384337554)),
            CheckBoxValue(m.Options, ResourceStrings.GetString(384337651)),
            ComboBoxPair(m.Options)),
            () => Prelude.Map<string, string>());

        /// <summary>
        /// Reads the same 32 keys from the controls. Checkbox values use bool.ToString
        /// ("True"/"False") and the colour value is the selected PreferenceItem's display name. If
        /// nothing in the colour list is selected, SelectedItem is null and ToString throws.
        /// </summary>
        private Map<string, string> AsdOptionsMap() => Prelude.Map<string, string>((ResourceStrings.GetString(384342757), topLeftCheckBox1.Checked.ToString()),
            (ResourceStrings.GetString(384342727), topMiddleCheckBox1.Checked.ToString()),
            (ResourceStrings.GetString(384342571), topCentreCheckBox1.Checked.ToString()),
            (ResourceStrings.GetString(384342579), topRightCheckBox1.Checked.ToString()),
            (ResourceStrings.GetString(384342551), topLeftCheckBox2.Checked.ToString()),
            (ResourceStrings.GetString(384342652), topMiddleCheckBox2.Checked.ToString()),
            (ResourceStrings.GetString(384342622), topCentreCheckBox2.Checked.ToString()),
            (ResourceStrings.GetString(384337315), topRightCheckBox2.Checked.ToString()),
            (ResourceStrings.GetString(384337292), topLeftCheckBox3.Checked.ToString()),
            (ResourceStrings.GetString(384337298), topMiddleCheckBox3.Checked.ToString()),
            (ResourceStrings.GetString(384337397), topCentreCheckBox3.Checked.ToString()),
            (ResourceStrings.GetString(384337372), middleLeftCheckBox1.Checked.ToString()),
            (ResourceStrings.GetString(384337204), middleMiddleCheckBox1.Checked.ToString()),
            (ResourceStrings.GetString(384337256), middleCentreCheckBox1.Checked.ToString()),
            (ResourceStrings.GetString(384337216), middleRightCheckBox1.Checked.ToString()),
            (ResourceStrings.GetString(384337082), middleLeftCheckBox2.Checked.ToString()),
            (ResourceStrings.GetString(384337041), middleMiddleCheckBox2.Checked.ToString()),
            (ResourceStrings.GetString(384337092), bottomLeftCheckBox1.Checked.ToString()),
            (ResourceStrings.GetString(384336928), bottomMiddleCheckBox1.Checked.ToString()),
            (ResourceStrings.GetString(384336918), bottomCentreCheckBox1.Checked.ToString()),
            (ResourceStrings.GetString(384336970), bottomRightCheckBox1.Checked.ToString()),
            (ResourceStrings.GetString(384336976), bottomLeftCheckBox2.Checked.ToString()),
            (ResourceStrings.GetString(384337805), bottomMiddleCheckBox2.Checked.ToString()),
            (ResourceStrings.GetString(384337891), bottomCentreCheckBox2.Checked.ToString()),
            (ResourceStrings.GetString(384337876), bottomRightCheckBox2.Checked.ToString()),
            (ResourceStrings.GetString(384337714), bottomLeftCheckBox3.Checked.ToString()),
            (ResourceStrings.GetString(384337771), bottomMiddleCheckBox3.Checked.ToString()),
            (ResourceStrings.GetString(384337730), bottomCentreCheckBox3.Checked.ToString()),
            (ResourceStrings.GetString(384337588), bottomRightCheckBox3.Checked.ToString()),
            (ResourceStrings.GetString(384337554), colourCentreCheckBox.Checked.ToString()),
            (ResourceStrings.GetString(384337651), colourRightCheckBox.Checked.ToString()),
            (ResourceStrings.GetString(384337628), ColourList_comboBox.SelectedItem.ToString()));

        /// <summary>
        /// Rebuilds the style list from scratch and skips styles whose name is null or empty. For
        /// example, with available styles A, "" and B and a current style C, the items are A and B,
        /// and MyStyleName is selected because C was not found.
        /// </summary>
        private void PopulateSettingsComboBox(StyleId currentStyle, Lst<StyleId> availableStyles)
        {
            _comboBoxStyleOptions.Items.Clear();
            bool cleanupStyleFound = false;
            foreach (var item in availableStyles)
            {
                if (string.IsNullOrEmpty(item.Name))
                {
                    continue;
                }

                // Each StyleId is converted to a StyleListItem for display. The current style is
                // matched with StyleId equality, not by display text.
                _comboBoxStyleOptions.Items.Add((StyleListItem)item);
                if (currentStyle == item )
                {
                    cleanupStyleFound = true;
                }
            }

            var toSelect = cleanupStyleFound ? currentStyle : StyleId.New(StyleListHelper.MyStyleName);
            // Selects by setting Text to the string form of a StyleListItem, so the display string
            // must match the one the added items produce.
            _comboBoxStyleOptions.Text = (string)new StyleListItem(toSelect);
        }

        /// <summary>
        /// Sets every checkbox from the map by key; a key that is absent unchecks its box.
        /// Convert.ToBoolean accepts "True"/"False" in any case. Any other string throws
        /// FormatException, which is traced and rethrown, leaving the boxes before it already set.
        /// </summary>
        public void PopulateCheckboxes(Map<string, string> settings)
        {
            log.TraceEnter(nameof(PopulateCheckboxes), null, new[] { nameof(settings) }, new object[] { settings });
            var stopwatch = Stopwatch.GetTimestamp();

            try
            {
            topLeftCheckBox1.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384342757))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            topMiddleCheckBox1.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384342727))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            topCentreCheckBox1.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384342571))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            topRightCheckBox1.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384342579))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            topLeftCheckBox2.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384342551))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            topMiddleCheckBox2.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384342652))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            topCentreCheckBox2.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384342622))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            topRightCheckBox2.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337315))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            topLeftCheckBox3.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337292))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            topMiddleCheckBox3.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337298))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            topCentreCheckBox3.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337397))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);

            middleLeftCheckBox1.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337372))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            middleMiddleCheckBox1.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337204))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            middleCentreCheckBox1.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337256))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            middleRightCheckBox1.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337216))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            middleLeftCheckBox2.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337082))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            middleMiddleCheckBox2.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337041))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);

            bottomLeftCheckBox1.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337092))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            bottomMiddleCheckBox1.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384336928))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            bottomCentreCheckBox1.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384336918))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            bottomRightCheckBox1.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384336970))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            bottomLeftCheckBox2.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384336976))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            bottomMiddleCheckBox2.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337805))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            bottomCentreCheckBox2.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337891))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            bottomRightCheckBox2.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337876))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            bottomLeftCheckBox3.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337714))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            bottomMiddleCheckBox3.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337771))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            bottomCentreCheckBox3.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337730))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            bottomRightCheckBox3.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337588))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);

            colourCentreCheckBox.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337554))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);
            colourRightCheckBox.Checked = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337651))
                .Match(e => Convert.ToBoolean(e.Item2),
                () => false);

            // The colour list takes the stored display name as text. A missing entry falls back to
            // the all-highlights name.
            this.ColourList_comboBox.Text = settings.Find(e => e.Item1 == ResourceStrings.GetString(384337628))
                .Match(e => e.Item2,
                ()
                => AllHighlightsValue);
            }
            catch (Exception e)
            {
                // Traced as a failed leave and rethrown, so a bad value in the map reaches the
                // caller.
                log.TraceLeave(nameof(PopulateCheckboxes), null, stopwatch, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { e });
                throw;
            }

            log.TraceLeave(nameof(PopulateCheckboxes), null, stopwatch, Stopwatch.GetTimestamp(), null, null);
        }

        private ValueTuple<string, string> ComboBoxPair(Lst<StyleOption> e) => (ResourceStrings.GetString(384337628), ComboBoxValue(e));

        /// <summary>
        /// Pairs an option key with "True" or "False", the same string form the parameterless
        /// AsdOptionsMap produces from the checkboxes.
        /// </summary>
        private ValueTuple<string, string> CheckBoxValue(Lst<StyleOption> e, string m) => (m, BooleanValue(e, m).ToString());

        /// <summary>
        /// Finds the option whose key is the colour option's key in CleanupStyleOptions, then maps
        /// its stored value through HighlightStylePreferences to a display name. A style without
        /// that option yields the all-highlights name.
        /// </summary>
        private string ComboBoxValue(Lst<StyleOption> e)
        {
            return e.Find(y => y.Key == CheckOptionTypeExtensions.FromValue(CheckOptionTypes.CleanupStyleOptions, ResourceStrings.GetString(384337628)).Key)
                .Match(g => CheckPreferenceTypeExtensions.FromKey(CheckPreferenceTypes.HighlightStylePreferences, g.Value).Value.Value, () => AllHighlightsValue);
        }
        /// <summary>
        /// Ignores the stored colour value. If the option exists, it returns the Off name when
        /// offFalure is false and the all-highlights name when it is true. With the option absent
        /// it always returns the all-highlights name.
        /// </summary>
        private string ComboBoxValue(Lst<StyleOption> e, bool offFalure)
        {
            return e.Find(y => y.Key == CheckOptionTypeExtensions.FromValue(CheckOptionTypes.CleanupStyleOptions, ResourceStrings.GetString(384337628)).Key)
                .Match(y => !offFalure ? HighlightColourOffKeyValue : AllHighlightsValue, () => AllHighlightsValue);
        }
        /// <summary>
        /// An option counts as checked only when its stored value, looked up in
        /// OnOffStylePreferences, has a display name equal to one fixed resource string. Any other
        /// value, or a missing option, gives false.
        /// </summary>
        private bool BooleanValue(Lst<StyleOption> e, string m)
        {
            return e.Find(y => y.Key == CheckOptionTypeExtensions.FromValue(CheckOptionTypes.CleanupStyleOptions, m).Key)
                .Match(y => CheckPreferenceTypeExtensions.FromKey(CheckPreferenceTypes.OnOffStylePreferences, y.Value).Value.Value == ResourceStrings.GetString(384337445), () => false);
        }
        /// <summary>
        /// Returns t only for options the style actually defines. Missing options stay false, so
        /// All On cannot tick an option the style lacks.
        /// </summary>
        private bool BooleanValue(Lst<StyleOption> e, string m, bool t)
        {
            return e.Find(y => y.Key == CheckOptionTypeExtensions.FromValue(CheckOptionTypes.CleanupStyleOptions, m).Key)
                .Match(y => t, () => false);
        }

        #endregion
        #region Private Helper Methods


        /// <summary>
        /// Returns true only when a document is available, is unprotected or allows only revisions,
        /// and has text. Each refusal shows its own message, except an empty document when MultiDoc
        /// is set, which is refused silently. It also sets docRange to the whole document as a side
        /// effect.
        /// </summary>
        private bool SetupCleanup()
        {
            var result = true;
            // The active document is fetched only when the model has none. Run assigns it
            // beforehand, so this path matters only if that assignment failed.
            if (this.model.docTesting == null)
            {
                try
                {
                    this.model.docTesting = this.WordApp.ActiveDocument;
                }
                // This can go wrong and throw an exception!
                catch (Exception) { }
            }

            if (this.model.docTesting != null)
            {
                switch (this.model.docTesting.ProtectionType)
                {
                    case Word.WdProtectionType.wdNoProtection:
                    // Documents protected only for tracked changes are still allowed; any other
                    // protection type is refused with a message.
                    case Word.WdProtectionType.wdAllowOnlyRevisions:
                        break;
                    default:
                        result = false;
                        DialogHelper.ShowBox(this, ResourceStrings.GetString(384347075), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                        break;
                }

                if (result)
                {
                    this.docRange = this.model.docTesting.Range();
                    // A document whose whole range has no text is refused, so the cleanup never
                    // runs on an empty body.
                    if (this.docRange.Text.Length < 1)
                    {
                        result = false;
                        if (!Properties.Settings.Default.MultiDoc)
                        {
                            DialogHelper.ShowBox(this, ResourceStrings.GetString(384346906), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                        }
                    }
                }
            }
            else
            {
                result = false;
                DialogHelper.ShowBox(this, ResourceStrings.GetString(384346970), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
            }

            return result;
        }

        /// <summary>
        /// Decides from RevMode whether revisions are hidden for the run, recorded in
        /// blnResetFormat. It saves the original revision and ruler display so it can be restored
        /// on a later run. docRange and model.docTesting must already be set.
        /// </summary>
        private void SetupSearch()
        {
            // alreadyReset records that an earlier run hid revisions. This prevents a second run
            // from overwriting the saved original display settings with the already-hidden state.
            var alreadyReset = false;
            if (this.blnResetFormat)
            {
                alreadyReset = true;
            }

            // Caution users if there are revisions, and offer to disable them
            if (this.userPreferences.RevMode == RevisionsMode.DoNotShow)
                this.blnResetFormat = true;
            else if (this.userPreferences.RevMode == RevisionsMode.Prompt)
            {
                // Determine whether there are revisions in the document.
                if (this.docRange.Revisions.Count > 0 || this.model.docTesting.TrackRevisions)
                    this.blnResetFormat = true;
            }
            else if (this.userPreferences.RevMode == RevisionsMode.Show)
            {
                // In Show mode the flag is first cleared and set again only if the user agrees
                // below.
                this.blnResetFormat = false;
                // Show mode asks only when there are more than 5 revisions or tracking is on,
                // whereas Prompt mode acts on any revision. With 3 revisions and tracking off,
                // nothing is asked.
                if (this.docRange.Revisions.Count > 5 || this.model.docTesting.TrackRevisions)
                {
                    if (this.model.docTesting.ShowRevisions)
                    {
                        var reply = DialogHelper.ShowBox(this, ResourceStrings.GetString(384341361), ResourceStrings.GetString(384340994), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (DialogHelper.IsYesOrOK(reply))
                        {
                            // Agreeing switches the saved preference to Prompt and writes it, so
                            // later runs hide revisions without asking.
                            this.userPreferences.RevMode = RevisionsMode.Prompt;
                            this.userPreferences.Write();
                            this.blnResetFormat = true;
                        }
                    }
                }
            }

            if (this.blnResetFormat)
            {
                if (!alreadyReset)
                {
                    // The starting state is captured only on the first reset. A later run
                    // therefore still knows what to restore.
                    this.userPreferences.StartedWithRevisions = this.model.docTesting.ShowRevisions;
                    this.userPreferences.StartedWithRulers = this.WordApp.ActiveWindow.DisplayRulers;
                }

                // Display is changed only when revisions were showing at the start or the mode is
                // DoNotShow; otherwise nothing needs hiding.
                if (this.userPreferences.RevMode == RevisionsMode.DoNotShow || this.userPreferences.StartedWithRevisions)
                {
                    // Warn users if revision mode is being changed to off.
                    if (this.userPreferences.RevisionsModeWarning)
                    {
                        using (var f = new ConfirmBox(ResourceStrings.GetString(384341101), false, ResourceStrings.GetString(384340994), false, string.Empty, string.Empty))
                        {
                            f.StartPosition = FormStartPosition.CenterParent;
                            if (DialogHelper.IsYesOrOK(f.ShowDialog()))
                            {
                                // The warning stays on unless the confirm box was accepted with
                                // its stop-showing box ticked. Cancelling leaves the preference
                                // unchanged.
                                this.userPreferences.RevisionsModeWarning = !f.StopShowingCheckbox;
                                this.userPreferences.Write();
                            }
                        }
                    }


                    // Make sure that revisions are not being seen in case the user intends to amend on the fly!
                    this.blnResetFormat = true;
                    // Both revision markup and rulers are switched off. The restore branch below
                    // turns each back on only if its StartedWith flag is set.
                    this.model.docTesting.ShowRevisions = false;
                    this.WordApp.ActiveWindow.DisplayRulers = false;

                }

            }
            else if (alreadyReset)
            {
                // This runs when an earlier run hid revisions and this one does not. The user is
                // told, and each display setting is turned back on only if it was on at the start.
                DialogHelper.ShowBox(this, ResourceStrings.GetString(384341977), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                if (userPreferences.StartedWithRevisions)
                    this.model.docTesting.ShowRevisions = true;
                if (userPreferences.StartedWithRulers)
                    this.WordApp.ActiveWindow.DisplayRulers = true;
            }
        }
        #endregion
        #region Error Handling
        /// <summary>
        /// Builds a plain-text diagnostic block from assembly, Word, operating system, language,
        /// document, style and revision state. Word and operating system lookups have their own
        /// catch blocks and also switch the logger to a file. Any other failure returns the text
        /// built so far.
        /// </summary>
        public string ErrorInfo(string senderString)
        {
            log.TraceEnter(nameof(ErrorInfo), null, new[] { nameof(senderString) }, new object[] { senderString });
            var stopwatch = Stopwatch.GetTimestamp();

            try
            {
                var strInfo = string.Empty;
                try
                {
                    var a = System.Reflection.Assembly.GetExecutingAssembly();
                    var v = a.GetName();
                    // Writes the version as Major.Minor.Build.Revision and starts with a line
                    // break. ShowErrorFormAndContinue searches for this exact prefix.
                    strInfo = strInfo + "\r\nPerfectIt Version: " + v.Version.Major + "." + v.Version.Minor + "." + v.Version.Build + "." + v.Version.Revision + "\r\n";

                    try
                    {
                        // The Word version is added only when WordApp is set.
                        // ShowErrorFormAndContinue checks for its "Word Version: " label to avoid
                        // adding the block twice.
                        if (WordApp != null)
                            strInfo = strInfo + "Word Version: " + Convert.ToString(WordApp.Version) + "\r\n";
                    }
                    catch (Exception e)
                    {
                        logger.LogCritical("error 8929. Cannot find word version no.");
                        logger.LogCritical(e);
                        LoggerFileRedirect.SwitchToFileLogger(logger);
                    }

                    try
                    {
                        strInfo = strInfo + "Operating System: " + System.Environment.OSVersion.Version.ToString() + ResourceStrings.GetString(384341352);
                    }
                    catch (Exception)
                    {
                        logger.LogCritical("error 8346. Cannot find operating system version");
                        LoggerFileRedirect.SwitchToFileLogger(logger);
                    }

                    strInfo = strInfo + "Error log length:" + Convert.ToString(60) + "\r\n";
                    strInfo = strInfo + "Error encountered: " + senderString + "\r\n";

                    var culture = System.Globalization.CultureInfo.InstalledUICulture;
                    // The installed UI culture name is upper-cased, so "en-US" is written as
                    // "EN-US".
                    strInfo = strInfo + "Language code: " + culture.Name.ToUpper() + "\r\n";

                    if (model.docTesting != null)
                        strInfo = strInfo + "Active document: " + PerfectIt.Helpers.FileHelper.EscapeFilename(this.model.docTesting.Name) + "\r\n";

                    if (this.model != null)
                    {
                        strInfo += $"Current style: {this.model.CurrentStyle}";
                    }
                    strInfo = strInfo + "REVISIONS: " + blnResetFormat.ToString() + "\r\n";
                }
                catch (Exception)
                {
                    // unable to generate error info
                }
                var res = strInfo;
                log.TraceLeave(nameof(ErrorInfo), null, stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { res });
                return res;
            }
            catch (Exception e)
            {
                log.TraceLeave(nameof(ErrorInfo), null, stopwatch, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { e });
                throw;
            }
         }

        /// <summary>
        /// Returns true when the user chooses Yes/OK on the exception form, and always true when
        /// MultiDoc is set. It returns false if the user declines or anything in the inner block
        /// fails. An inner failure also closes this form.
        /// </summary>
        public bool ShowErrorFormAndContinue(string strLogText, bool blnShowContinue)
        {
            log.TraceEnter(nameof(ShowErrorFormAndContinue), null, new[] { nameof(strLogText), nameof(blnShowContinue) }, new object[] { strLogText, blnShowContinue });
            var stopwatch = Stopwatch.GetTimestamp();

            try
            {
                var blnShowError = false;

                // read the log from file
                try
                {
                    // Switching to the file logger returns the path of the log file, which is then
                    // read in full. Non-empty file contents replace the text passed in.
                    var strLogFile = LoggerFileRedirect.SwitchToFileLogger(this.logger);
                    var objReader = new System.IO.StreamReader(strLogFile);
                    var dataFromFile = objReader.ReadToEnd();
                    objReader.Close();

                    // could be an empty error log if an exception was thrown within a client side error handler, so in that case
                    // revert to what is shown on screen.
                    if (!string.IsNullOrEmpty(dataFromFile))
                        strLogText = string.Copy(dataFromFile);

                    // Get additional info only if has not been included
                    try
                    {
                        // ErrorInfo is appended only when the text lacks its Word version label,
                        // so the diagnostics appear at most once.
                        if (strLogText.IndexOf("Word Version: ") == -1)
                        {
                            strLogText = strLogText + ErrorInfo(ResourceStrings.GetString(384340387));
                        }
                    }
                    catch (Exception)
                    {
                        // unable to generate further info
                    }

                    // Further string clean-up for better readability
                    if (!string.IsNullOrEmpty(strLogText))
                    {
                        var intCleanPos = strLogText.LastIndexOf(ResourceStrings.GetString(384340365));
                        // Everything before the last marker is dropped, together with the 17
                        // characters from the marker's start. Only a match past index 0 is cut, so
                        // a marker at the very start leaves the text unchanged.
                        if (intCleanPos > 0)
                            strLogText = strLogText.Substring(intCleanPos + 17, strLogText.Length - intCleanPos - 17);

                        var intStartIDinfo = strLogText.IndexOf("\r\nPerfectIt Version: ");
                        // Moves the diagnostic block to the front. For example, "ABC\r\nPerfectIt
                        // Version: 1..." becomes "\r\nPerfectIt Version: 1..." followed by a
                        // separator and "ABC". A block already at index 0 is left where it is.
                        if (intStartIDinfo > 0)
                        {
                            var tempString = strLogText.Substring(intStartIDinfo, strLogText.Length - intStartIDinfo);
                            tempString = tempString + ResourceStrings.GetString(384341352) + strLogText.Substring(0, intStartIDinfo);
                            strLogText = string.Copy(tempString);
                        }

                        // Each of these resource strings is removed wherever it occurs in the
                        // text.
                        strLogText = strLogText.Replace(ResourceStrings.GetString(384340336), string.Empty);
                        strLogText = strLogText.Replace(ResourceStrings.GetString(384340120), string.Empty);
                        strLogText = strLogText.Replace(ResourceStrings.GetString(384340026), string.Empty);
                        strLogText = strLogText.Replace(ResourceStrings.GetString(384340056), string.Empty);
                        strLogText = strLogText.Replace(ResourceStrings.GetString(384340915), string.Empty);
                        strLogText = strLogText.Replace(ResourceStrings.GetString(384340960), string.Empty);
                    }


                    // With MultiDoc set, no dialog is shown and the method answers true.
                    if (!Properties.Settings.Default.MultiDoc)
                    {
                        using (var form = new ExceptionForm(featuresService, strLogText, blnShowContinue))
                        {
                            form.StartPosition = FormStartPosition.CenterParent;
                            if (DialogHelper.IsYesOrOK(form.ShowDialog()))
                                blnShowError = true;
                            else
                                blnShowError = false;
                        }
                    }
                    else
                    {
                        blnShowError = true;
                    }

                    // Screen updating is switched back on here because the cleanup run turns it
                    // off while it works.
                    if (WordApp != null)
                        WordApp.ScreenUpdating = true;
                }
                catch (Exception)
                {
                    Close();
                }

                var res = blnShowError;
                log.TraceLeave(nameof(ShowErrorFormAndContinue), null, stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { res });
                return res;
            }
            catch (Exception e)
            {
                log.TraceLeave(nameof(ShowErrorFormAndContinue), null, stopwatch, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { e });
                throw;
            }
        }
        #endregion
        #region Progress Tracking

        /// <summary>
        /// Handles WildcardFR.UpdateForm. Only arguments above zero act, in a fixed order: count
        /// units at the current rate, then change the rate, then add raw points. Calling it with
        /// (5, 200, 40, 0) adds 5 units at the old rate and then sets the new one.
        /// </summary>
        private void ProgressSetup(int addValue, int topValue, int proportionOfBar, int justThisMuch)
        {
            if (addValue > 0)
                this.AddValue(addValue);

            if (topValue > 0 && proportionOfBar > 0)
                this.setRate(topValue, proportionOfBar);

            if (justThisMuch > 0)
                this.UpdateProgress(justThisMuch);
        }

        private void UpdateProgress(int justThisMuch)
        { // Increments the progress bar
          // BeginInvoke method for cross thread implementation. Note you need to pass the value to the delegate
            var tempJustThis = justThisMuch;

            // BeginInvoke queues the increment on the thread that owns this form's handle. The
            // value is copied into a local first, so the queued action sends the value passed in.
            BeginInvoke(new Action(() => { this.waitForm.AddToProgress(tempJustThis); }));
        }

        /// <summary>
        /// Converts a percentage share of the bar into points per unit. With topValue 200 and
        /// proportionOfBar 40, _ProportionOfBar is 40 / 100 × 50 = 20 and _TotalWork is 20 / 200 =
        /// 0.1. A topValue of 0 throws DivideByZeroException on the decimal division; ProgressSetup
        /// guards against this, but direct callers do not.
        /// </summary>
        public void setRate(int topValue, decimal proportionOfBar)
        {
            log.TraceEnter(nameof(setRate), null, new[] { nameof(topValue), nameof(proportionOfBar) }, new object[] { topValue, proportionOfBar });
            var stopwatch = Stopwatch.GetTimestamp();

            try
            {
                // number of the progress bar points per runthrough of central DoEvents
                this._TopValue = topValue;
                // progress bar length allocated to the checking
                this._ProportionOfBar = proportionOfBar / 100m * this._eachCount;
                // how many progress bar points are needed per counter unit
                this._TotalWork = this._ProportionOfBar / this._TopValue;
            }
            catch (Exception e)
            {
                log.TraceLeave(nameof(setRate), null, stopwatch, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { e });
                throw;
            }


            log.TraceLeave(nameof(setRate), null, stopwatch, Stopwatch.GetTimestamp(), null, null);
        }

        public void AddValue(int count)
        {
            log.TraceEnter(nameof(AddValue), null, new[] { nameof(count) }, new object[] { count });
            var stopwatch = Stopwatch.GetTimestamp();

            try
            {
                // The bar is advanced by the change in the rounded total, so fractions carry over.
                // At 0.1 per unit, going from 0.4 by 3 units reaches 0.7: Round gives 0 and then
                // 1, so one point is sent. decimal Math.Round rounds halves to even, so 2.5
                // becomes 2.
                var intAddTo = (int)Math.Round(this._temp);
                this._temp = this._temp + count * this._TotalWork;

                var intUpdateBy = (int)Math.Round(this._temp);

                // A change of less than one point sends nothing, and the fraction stays in _temp
                // for the next call.
                if ((intUpdateBy - intAddTo) >= 1)
                    UpdateProgress(intUpdateBy - intAddTo);
            }
            catch (Exception e)
            {
                log.TraceLeave(nameof(AddValue), null, stopwatch, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { e });
                throw;
            }


            log.TraceLeave(nameof(AddValue), null, stopwatch, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Returns the progress counters to their starting values. _TopValue is not cleared here;
        /// the next setRate overwrites it.
        /// </summary>
        public void ResetProgressTracking()
        {
            log.TraceEnter(nameof(ResetProgressTracking), null, null, null);
            var stopwatch = Stopwatch.GetTimestamp();

            try
            {
                this._eachCount = 50m;
                this._temp = 0m;
                this._TotalWork = 0m;
                this._ProportionOfBar = 0m;
            }
            catch (Exception e)
            {
                log.TraceLeave(nameof(ResetProgressTracking), null, stopwatch, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { e });
                throw;
            }


            log.TraceLeave(nameof(ResetProgressTracking), null, stopwatch, Stopwatch.GetTimestamp(), null, null);
        }

        #endregion
        #region Event Handlers
        /// <summary>
        /// Wired to the style list's SelectedIndexChanged despite its name. It makes the picked
        /// style current and reloads every checkbox and the colour list from that style's Cleanup
        /// rule, discarding unsaved ticks.
        /// </summary>
        private void ColourList_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            userPreferences.Read(false);
            // The selected item is cast back from StyleListItem to StyleId, the reverse of the
            // conversion in PopulateSettingsComboBox.
            this.model.CurrentStyle = (StyleId)(_comboBoxStyleOptions.SelectedItem as StyleListItem);
            this.styleService.GetStyleAsEither(this.model.CurrentStyle).Match(
                Right: (s) =>
                 {
                     var ruleMap = s.Rules;
                     var spec = ruleMap.Find(CheckTypes.Cleanup.Id);
                     PopulateCheckboxes(AsdOptionsMap(spec));
                 },
                Left: failure =>
                {
                    DialogHelper.ShowBox(this, failure.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                });
        }

        private void Help_Cleanup_Click(object sender, EventArgs e)
        {
            _helpService.Cleanup();
        }

        /// <summary>
        /// Closes the form without saving; checkbox changes are kept only when a run writes them
        /// into the style.
        /// </summary>
        private void Btn_CloseCleanup_Click(object sender, EventArgs e) => Close();
        /// <summary>
        /// The base window procedure runs first. Its hit-test result is then replaced: Win32 codes
        /// 10 to 17 are the sizing edges and corners, and they are answered with 18, so dragging
        /// the border no longer resizes the form.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x84)
            { //WM_NCHITTEST == 0x84
                int result = m.Result.ToInt32();
                if (result >= 10 && result <= 17) //are we on the Form border?
                    m.Result = (IntPtr)18; //pretend to be the caption bar- 18 == HTCAPTION
            }
        }

        /// <summary>
        /// Runs the cleanup: checks the document, sets revision display, asks about a selection,
        /// saves form changes into the style (customising it if needed), runs WildcardFR, and shows
        /// the report. The form is disabled while this happens and re-enabled at the end whatever
        /// the outcome.
        /// </summary>
        private void Btn_Normalise_Click(object sender, EventArgs e)
        {
            try
            {
                // The active document is re-read on every run, so a document switched in Word
                // since the last run is picked up. A failure leaves the previous value for
                // SetupCleanup to check.
                this.model.docTesting = this.WordApp.ActiveDocument;
            }
            // This can go wrong and throw an exception!
            catch (Exception) { }

            var success = SetupCleanup();
            if (success)
            {
                var applicationName = featuresService.ApplicationName;
                userPreferences.Read(false);
                // Disabled to block further clicks during the run. The final line of the method
                // re-enables it on every path.
                this.Enabled = false;

                // The user's Find match-case and wildcard settings are recorded in preferences
                // before the cleanup changes the search state.
                this.userPreferences.StartedSearchMatchCase = WordApp.Selection.Find.MatchCase;
                this.userPreferences.StartedSearchMatchWild = WordApp.Selection.Find.MatchWildcards;

                // docRange is reset to the whole document before SetupSearch, which counts
                // revisions over it.
                this.docRange = this.model.docTesting.Range();
                SetupSearch();

                // A selection longer than 2 characters triggers a question. Yes narrows docRange
                // to the selection, No keeps the whole document, and Cancel stops the run. A
                // selection from 10 to 11 is ignored.
                if (WordApp.Selection.End - WordApp.Selection.Start > 2)
                {
                    var reply = DialogHelper.ShowBox(this, ResourceStrings.GetString(384346658), ResourceStrings.GetString(384346731), MessageBoxButtons.YesNoCancel, MessageBoxIcon.None);
                    if (DialogHelper.IsYesOrOK(reply))
                    {
                        this.docRange.SetRange(WordApp.Selection.Start, WordApp.Selection.End);
                    }
                    else if (reply == DialogResult.No)
                    {
                        // do nothing just keep going
                    }
                    else if (reply == DialogResult.Cancel)
                        success = false;
                }
                if (success)
                {
                    var output = string.Empty;
                    Cursor.Current = Cursors.WaitCursor;

                    // Create and populate the objects
                    var fixData = new FixData();
                    // Describes a single-file Cleanup check. The result arrays are attached to it
                    // after the run so CheckRunner.PresentResults can format them.
                    var TestParameters = new TestData() { TestType = CheckTypes.Cleanup, CheckRunType = CheckRunTypes.SingleFile };

                    // A new progress window is created for each run and shown owned by the window
                    // that WinAPI.GetOwnerWindow returns.
                    this.waitForm = new WaitForm(ResourceStrings.GetString(384346740) + applicationName + ResourceStrings.GetString(384346715), applicationName + ResourceStrings.GetString(384341417));
                    if (!this.waitForm.Visible)
                    {
                        Enabled = false;
                        this.waitForm.ResetProgress();
                        this.waitForm.Show(WinAPI.GetOwnerWindow());
                    }
                    this.waitForm.AddInstruction(TestDataExtensions.GetDescriptionForSelector(TestParameters.TestType, null, true), ResourceStrings.GetString(384336072));
                    // The progress window is advanced to 50 before the style is updated, to 75
                    // before the run, and to 100 afterwards.
                    this.waitForm.AddToProgress(50);
                    this.waitForm.Refresh();

                    // The document comment is only added when IsSolriza is true, and it is added
                    // before any cleanup change is made.
                    if (featuresService.IsSolriza())
                    {
                        var docDocumentProperties = new ChangeDocumentProperties(this.model.docTesting, ChangeDocumentProperties.SelectProgram.Cleanup);
                        docDocumentProperties.AddComment();
                    }

                    // This presenter is replaced inside the chain below with one for the style
                    // that UpdateCleanupRules returns, which may be a new customised copy.
                    var oStylesManager = new CleanupPresenter(styleService, this.model.CurrentStyle);

                    // An Either chain that stops at the first failure: load the style, customise
                    // it if the form differs, write each control value in turn, reduce the values
                    // to whether any option is on, and reload the style by id. A Left at any step
                    // skips to the failure dialog.
                    styleService.GetStyleAsEither(this.model.CurrentStyle)
                        .Bind(m => UpdateCleanupRules(m))
                        .Bind(style =>
                        {
                            // The title is refreshed here because the style may now be the
                            // customised copy with a different name.
                            this.Text = ResourceStrings.GetString(384337468) + style.Item1.Id.Name + ResourceStrings.GetString(384337418);
                            oStylesManager = new CleanupPresenter(styleService, style.Item1.Id);
                            var options = Lst<bool>.Empty;
                            // style.Item2 is the changed flag from UpdateCleanupRules. Values are
                            // written to the presenter only when it is true, but every checkbox
                            // value is still appended to the list.
                            var res = UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384342757), topLeftCheckBox1.Checked, options);
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384342727), topMiddleCheckBox1.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384342571), topCentreCheckBox1.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384342579), topRightCheckBox1.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384342551), topLeftCheckBox2.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384342652), topMiddleCheckBox2.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384342622), topCentreCheckBox2.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384337315), topRightCheckBox2.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384337292), topLeftCheckBox3.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384337298), topMiddleCheckBox3.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384337397), topCentreCheckBox3.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384337372), middleLeftCheckBox1.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384337204), middleMiddleCheckBox1.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384337256), middleCentreCheckBox1.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384337216), middleRightCheckBox1.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384337082), middleLeftCheckBox2.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384337041), middleMiddleCheckBox2.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384337092), bottomLeftCheckBox1.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384336928), bottomMiddleCheckBox1.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384336918), bottomCentreCheckBox1.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384336970), bottomRightCheckBox1.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384336976), bottomLeftCheckBox2.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384337805), bottomMiddleCheckBox2.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384337891), bottomCentreCheckBox2.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384337876), bottomRightCheckBox2.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384337714), bottomLeftCheckBox3.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384337771), bottomMiddleCheckBox3.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384337730), bottomCentreCheckBox3.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384337588), bottomRightCheckBox3.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384337554), colourCentreCheckBox.Checked, l));
                            res = res.Bind(l => UpdateCheckbox(oStylesManager, style.Item2, ResourceStrings.GetString(384337651), colourRightCheckBox.Checked, l));
                            // The colour entry joins the list as true when its numeric key is
                            // non-zero, so a non-zero colour alone can make the options count as
                            // on.
                            res = res.Bind(l => UpdateComboBox(oStylesManager, style.Item2, ResourceStrings.GetString(384337628), ColourList_comboBox.SelectedItem, l));
                            return res.Map(l => (style.Item1, l));
                        })
                        .Map(x => (x.Item1, x.Item2.Any(b => b)))
                        .Bind(x => UpdateStyle(x))
                        .Match(Right: style =>
                        {
                            // From here style.Item2 means at least one option is on. A different
                            // id means a customised copy was made, so the model is moved to it and
                            // the callback is told.
                            if (this.model.CurrentStyle != style.Item1.Id)
                            {
                                this.model.CurrentStyle = style.Item1.Id;
                                currentStyleChanged(this.model.CurrentStyle);
                            }
                            this.waitForm.AddToProgress(75);
                            this.waitForm.Refresh();
                            // The run covers one section spanning docRange, which is either the
                            // whole document or the accepted selection.
                            var sections = SectionsData.Empty.With(TextPosition.New(this.docRange.Start), TextPosition.New(this.docRange.End));
                            bool blnHitError = false;
                            var arrFrench = new int[1];

                            var ruleMap = style.Item1.Rules;
                            var desc = ruleMap[CheckTypes.Cleanup.Id].Options;
                            // Both result arrays have one row per Cleanup option plus one extra,
                            // and four columns. WildcardFR fills them and they are read back after
                            // the run.
                            var arrStringResults = new string[desc.Count + 1, 4];
                            ruleMap = style.Item1.Rules;
                            desc = ruleMap[CheckTypes.Cleanup.Id].Options;
                            var arrCountResults = new int[desc.Count + 1, 4];
                            var arrMainMatches = new Word.Range[1, 1];
                            // WildcardFR is set up entirely through properties before
                            // RunCleanupList is called. Its UpdateForm event is routed to
                            // ProgressSetup so the run can move this form's progress bar.
                            var objCleanup = new WildcardFR(featuresService, this.spellingService, logger, styleService);
                            try
                            {
                                objCleanup.UpdateForm += new WildcardFR.UpdateFormHandler(ProgressSetup);
                                objCleanup.HitError = this.HitError;
                                objCleanup.blnSelectionSearch = this.blnResetFormat;
                                objCleanup.WordApp = this.WordApp;
                                objCleanup.docTesting = this.model.docTesting;
                                objCleanup.FunctionChooser = CheckTypes.Cleanup;
                                // oStyle is set only when the style yields Cleanup results;
                                // otherwise WildcardFR keeps whatever value it already had.
                                style.Item1.ToStyleResults(CheckTypes.Cleanup).IfSome(s =>
                                {
                                    objCleanup.oStyle = s;
                                });
                                objCleanup.arrExpected = arrFrench;
                                objCleanup.oPrefs = this.userPreferences;
                                objCleanup.oSections = sections;
                                objCleanup.arrMainMatches = arrMainMatches;
                                objCleanup.arrStringResults = arrStringResults;
                                objCleanup.arrCountResults = arrCountResults;
                                objCleanup.gbLngWordVer = 12;
                                objCleanup.docRange = this.docRange;
                                // Screen updating is off for the whole run, and the finally block
                                // turns it back on even when the run throws.
                                WordApp.ScreenUpdating = false;
                                objCleanup.RunCleanupList(applicationName);
                                // The arrays are read back from objCleanup rather than the local
                                // variables, so whatever WildcardFR leaves in those properties is
                                // reported.
                                TestParameters.arrResultsCount = objCleanup.arrCountResults;
                                TestParameters.arrResultsString = objCleanup.arrStringResults;
                                output += CheckRunner.PresentResults(logger, TestParameters, fixData, string.Empty);
                                this.waitForm.AddToProgress(100);
                                this.waitForm.Refresh();
                                this.waitForm?.Hide();

                            }
                            catch (Exception ex)
                            {
                                // An exception from the run is logged as critical with the
                                // diagnostic block and marked in blnHitError. The error form is
                                // offered further down.
                                string errorInfo = ErrorInfo(ResourceStrings.GetString(384341448));
                                logger.LogCritical(errorInfo, ex);
                                blnHitError = true;
                            }
                            finally
                            {
                                if (WordApp != null)
                                    WordApp.ScreenUpdating = true;
                            }

                            // A report is shown only when no error was flagged and at least one
                            // option was on. If all options were off, a message box is shown
                            // instead and the form stays open.
                            if (!objCleanup.HitError && !blnHitError)
                            {
                                if (style.Item2)
                                {
                                    // Empty output is replaced with a fixed resource string, so
                                    // the report never opens blank.
                                    if (string.IsNullOrEmpty(output))
                                        output = ResourceStrings.GetString(384337410);

                                    var form = new ReportDisplay(output.Replace(ResourceStrings.GetString(384341264), ResourceStrings.GetString(384341352)), ResourceStrings.GetString(384337482));
                                    form.ShowDialog();

                                    // After the report dialog is dismissed, the cleanup form
                                    // closes.
                                    this.Close();
                                }
                                else
                                    DialogHelper.ShowBox(this, ResourceStrings.GetString(384337500), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                            }

                            this.waitForm.AddToProgress(100);
                            this.waitForm.Refresh();

                            // An error that WildcardFR flagged itself is only logged at debug
                            // level. Clearing blnHitError means the error form below is not shown
                            // for it.
                            if (objCleanup.HitError)
                            {
                                var errorInfo = ErrorInfo(ResourceStrings.GetString(384341375));
                                logger.LogDebug(errorInfo);

                                blnHitError = false;
                            }

                            if (blnHitError)
                            {
                                // Offers the error form with its continue choice. If the user does
                                // not choose Yes/OK, both this form and the progress window are
                                // hidden.
                                if (!ShowErrorFormAndContinue(logger.ToText(), true))
                                {
                                    // error occurred that was not expected
                                    Hide();
                                    this.waitForm?.Hide();
                                }
                            }
                        },
                        Left: failure =>
                        {
                            DialogHelper.ShowBox(this, failure.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                        });

                    // The style list is rebuilt because the run may have created a customised
                    // style that is now current.
                    PopulateSettingsComboBox(this.model.CurrentStyle, styleService.GetAvailableStyles(false));
                    this.waitForm.Hide();
                }
            }
            this.Enabled = true;
            this.waitForm?.Hide();
        }
        /// <summary>
        /// Prepares an editable copy of the current style under the MyStyleName id and opens it in
        /// the style sheet editor. A preparation failure is shown with its failure type as the
        /// caption and closes the form. An exception is logged, sets HitError and also closes it.
        /// </summary>
        private void Customise_Click(object sender, EventArgs e)
        {
            try
            {
                var preparer = new StyleCustomizationPreparer(this.styleService, StyleId.New(StyleListHelper.MyStyleName));
                preparer.Prepare(this.model.CurrentStyle).Match(Right: (prepared) =>
                {
                    OpenPreparedStylesheet(prepared);
                },
                Left: failure =>
                {
                    DialogHelper.ShowBox(this, failure.Message, failure.FailureType.ToString(), MessageBoxButtons.OK, MessageBoxIcon.None);
                    Close();
                });
            }
            catch (Exception ex)
            {
                this.logger.LogDebug(ex);
                HitError = true;
                Close();
                return;

            }
        }

        /// <summary>
        /// The designer wires the All Off button here, so every defined option is unticked and the
        /// colour list is set to its Off name.
        /// </summary>
        private void Button_Cancel_Click(object sender, EventArgs e) => OnCancel(false);

        /// <summary>
        /// The designer wires the All On button here, so every defined option is ticked and the
        /// colour list is set to all highlights.
        /// </summary>
        private void Button_OK_Click(object sender, EventArgs e) => OnCancel(true);

        /// <summary>
        /// Sets the controls from the options the stored style defines, not from the current ticks.
        /// Each defined option becomes e, and undefined ones become false. Nothing is saved until
        /// Run. A missing style shows StyleDoesNotExist; a style without a Cleanup rule leaves the
        /// controls unchanged.
        /// </summary>
        private void OnCancel(bool e)
        {
            Action<StyleRules> AssociatedStyl = m =>
              {
                  topLeftCheckBox1.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384342757), e);
                  topMiddleCheckBox1.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384342727), e);
                  topCentreCheckBox1.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384342571), e);
                  topRightCheckBox1.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384342579), e);
                  topLeftCheckBox2.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384342551), e);
                  topMiddleCheckBox2.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384342652), e);
                  topCentreCheckBox2.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384342622), e);
                  topRightCheckBox2.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384337315), e);
                  topLeftCheckBox3.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384337292), e);
                  topMiddleCheckBox3.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384337298), e);
                  topCentreCheckBox3.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384337397), e);
                  middleLeftCheckBox1.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384337372), e);
                  middleMiddleCheckBox1.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384337204), e);
                  middleCentreCheckBox1.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384337256), e);
                  middleRightCheckBox1.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384337216), e);
                  middleLeftCheckBox2.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384337082), e);
                  middleMiddleCheckBox2.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384337041), e);
                  bottomLeftCheckBox1.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384337092), e);
                  bottomMiddleCheckBox1.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384336928), e);
                  bottomCentreCheckBox1.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384336918), e);
                  bottomRightCheckBox1.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384336970), e);
                  bottomLeftCheckBox2.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384336976), e);
                  bottomMiddleCheckBox2.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384337805), e);
                  bottomCentreCheckBox2.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384337891), e);
                  bottomRightCheckBox2.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384337876), e);
                  bottomLeftCheckBox3.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384337714), e);
                  bottomMiddleCheckBox3.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384337771), e);
                  bottomCentreCheckBox3.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384337730), e);
                  bottomRightCheckBox3.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384337588), e);
                  colourCentreCheckBox.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384337554), e);
                  colourRightCheckBox.Checked = BooleanValue(m.Options, ResourceStrings.GetString(384337651), e);
                  // The colour list text comes from the two-argument ComboBoxValue, which ignores
                  // the stored colour and picks Off or all highlights according to e.
                  ColourList_comboBox.Text = ComboBoxValue(m.Options, e);
              };
            var result = styleService.GetStyle(this.model.CurrentStyle);
            result.Match(s =>
            {
                var ruleMap = s.Rules;
                ruleMap.Find(CheckTypes.Cleanup.Id).IfSome(AssociatedStyl);
            },
            () => DialogHelper.ShowBox(this, StylesFailure.StyleDoesNotExist.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None));
        }
        #endregion

        #region Style Customisation
        /// <summary>
        /// Compares the form's map with the map built from the stored Cleanup rule. If they differ,
        /// for example one box is ticked where the style has "False", the style is prepared as a
        /// customisable copy and returned with true. If they match, it is returned unchanged with
        /// false, so no presenter writes happen.
        /// </summary>
        private Either<Failure, ValueTuple<StyleDefinition, bool>> UpdateCleanupRules(StyleDefinition e)
        {
            var results = AsdOptionsMap();
            var ruleMap = e.Rules;
            var asdOptionsMap = ruleMap.Find(CheckTypes.Cleanup.Id);
            var asdOptions = AsdOptionsMap(asdOptionsMap);
            if (results != asdOptions)
            {
                var preparer = new StyleCustomizationPreparer(this.styleService, StyleId.New(StyleListHelper.MyStyleName));
                var result = preparer.Prepare(e);
                return result.Map(prepared => (prepared.Item1, true));
            }
            else return Prelude.Right<Failure, ValueTuple<StyleDefinition, bool>>((e, false));
        }
        /// <summary>
        /// Reloads the style by id so later steps see the values written by the presenters, and
        /// carries the any-option-on flag through unchanged.
        /// </summary>
        private Either<Failure, ValueTuple<StyleDefinition, bool>> UpdateStyle(ValueTuple<StyleDefinition, bool> e)
        {
            return styleService.GetStyleAsEither(e.Item1.Id).Map(x => (x, e.Item2)) ;
        }
        /// <summary>
        /// Makes the prepared style current before opening the editor on it. On Yes/OK the
        /// checkboxes and style list are refreshed from the saved rules, falling back to the
        /// prepared rules if the style can no longer be found. HitError is copied from the editor
        /// whatever the dialog result.
        /// </summary>
        private void OpenPreparedStylesheet(ValueTuple<StyleDefinition, bool> e)
        {
            this.model.CurrentStyle = e.Item1.Id;

            using (var form = new TorvoTor.PerfectIt.StyleSheetEditor.StyleSheetEditor(styleService, this.logger, featuresService, () => this._helpService.BuildingAStyle(), this.model.CurrentStyle, StyleId.New(StyleListHelper.MyStyleName), EditorMode.Customize, AutosaveGetter(), AutosaveSetter()))
            {
                if (DialogHelper.IsYesOrOK(form.ShowDialog(WinAPI.GetOwnerWindow())))
                {
                    var ruleMap = styleService.GetStyle(this.model.CurrentStyle).Match(s => s.Rules, () => e.Item1.Rules);
                    var spec = ruleMap.Find(CheckTypes.Cleanup.Id);
                    PopulateCheckboxes(AsdOptionsMap(spec));

                    PopulateSettingsComboBox(this.model.CurrentStyle, styleService.GetAvailableStyles(false));
                }
                this.HitError = form.HitError;
            }
        }
        /// <summary>
        /// When update is true, the value is written through the presenter, and a failure ends the
        /// Either chain there. On success or without update, the checkbox state is appended to the
        /// list.
        /// </summary>
        private Either<Failure, Lst<bool>> UpdateCheckbox(CleanupPresenter presenter, bool update, string e, bool m, Lst<bool> t)
        {
            var styleTypeParameter = CheckOptionTypeExtensions.FromValue(CheckOptionTypes.CleanupStyleOptions, e);
            if (update)
            {
                return presenter.Update(styleTypeParameter, m).Map(n => m).Map(value => t.Add(value));
            }
            return t.Add(m);
        }
        /// <summary>
        /// Reads the selected PreferenceItem's integer, finds it in the option's own preference
        /// set, and uses that entry's numeric key both for the presenter write and the on/off flag.
        /// A null selection throws when its value is read. A key of 0 adds false and so never
        /// counts as an option being on.
        /// </summary>
        private Either<Failure, Lst<bool>> UpdateComboBox(CleanupPresenter presenter, bool update, string e, object m, Lst<bool> t)
        {
            var styleTypeParameter = CheckOptionTypeExtensions.FromValue(CheckOptionTypes.CleanupStyleOptions, e);
            var preferenceKey = CheckPreferenceTypeKey.New(((PreferenceItem)m).GetPreferenceValue());
            var optionsType = CheckPreferenceTypeExtensions.FromKey(styleTypeParameter.Preferences, preferenceKey).Value.Key.Value;

            if (update)
            {
                return presenter.Update(styleTypeParameter, optionsType).Map(b => t.Add(optionsType != 0));
            }
            else return t.Add(optionsType != 0);
        }

        #endregion

        /// <summary>
        /// Holds the colour list entries. ToString returns the display name, which is what the list
        /// shows and what the parameterless AsdOptionsMap stores for the colour key.
        /// </summary>
        private sealed class PreferenceItem
        {
            private string preferenceName;
            /// <summary>
            /// The integer preference key. UpdateComboBox turns it back into a
            /// CheckPreferenceTypeKey.
            /// </summary>
            private int preferenceValue;

            public string GetPreferenceName() => preferenceName;

            public void SetPreferenceName(string value) => preferenceName = value;

            public int GetPreferenceValue() => preferenceValue;

            public void SetPreferenceValue(int value) => preferenceValue = value;

            public override string ToString()
            {
                return GetPreferenceName();
            }
        }
    }

}
