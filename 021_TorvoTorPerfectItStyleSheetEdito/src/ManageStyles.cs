/*
 * A Windows Forms dialog for managing writing styles. It lists the available and unavailable
 * styles in a combo box and tracks the selected one as the current style. It offers create,
 * import, export, combine, clean, delete, upgrade and edit actions on that style. Most actions go
 * through the injected style reader/writer and a ManageStylesService built from it, and their
 * results come back as Either values whose failures end in a message box. When an action produces
 * a different style, SetStyle updates the current style, raises CurrentStyleChanged and marks
 * StyleChanged, and ListStyles rebuilds the combo box around it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Interop;
using TorvoTor.Controls;
using CheckBox = TorvoTor.Controls.CheckBox;
using Label = TorvoTor.Controls.Label;
using TorvoTor.Controls.DPIHelpers;
using TorvoTor.Controls.Forms;
using TorvoTor.Controls.Helpers;
using TorvoTor.DataTypes;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.StyleSheetEditor.Dialogs;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Resources;
using TorvoTor.PerfectIt.StyleSheetEditor.Services;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.Utilities;
using LanguageExt;
using static LanguageExt.Prelude;
using CustomMessageBoxDialog = PerfectIt.UI.WPF.Dialogs.CustomMessageBoxDialog;

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    /// <summary>
    /// Keeps one mutable current style, and every later change to it passes through SetStyle, so
    /// the StyleChanged flag and the CurrentStyleChanged event stay in step with it.
    /// </summary>
    public class ManageStyles: Form
    {
        private readonly AppName _applicationName;
        private readonly ILoggerService _logger;
        private readonly IStyleReaderWriterService _styleService;
        private readonly IStyleImportExportService _pftImportExportService;
        private readonly IStyleImportExportService _csvImportExportService;
        private readonly IFeaturesService _featuresService;
        private readonly Action _buildAStyleHelpDoc;
        private readonly ManageStylesService _manageStylesService;
        /// <summary>
        /// Passed unchanged to the style sheet editor and to both the combine and the clean
        /// operations.
        /// </summary>
        private readonly Lst<StyleCombiner.Combiner> _combiners;
        private readonly Action _updateStartScreenImage;
        private readonly Func<Task> _upgradeStyles;
        /// <summary>
        /// Handed the shared upgrade wait form at the end of each UpgradeStyles run.
        /// </summary>
        private readonly Action<WaitForm> _checkStyleUpgradeProcess;
        private readonly StyleLocks _styleLocks;
        /// <summary>
        /// Every path that opens the style sheet editor passes this delegate the loaded style and
        /// the open-editor action, instead of calling the editor directly.
        /// </summary>
        private readonly Action<StyleDefinition, Action> _styleLockedGuard;
        /// <summary>
        /// After construction, only SetStyle reassigns this.
        /// </summary>
        private StyleId _currentStyle;
        private readonly Func<bool> _getShowAutosaveNotification;
        private readonly Action<bool> _setShowAutosaveNotification;
        private readonly CheckType _currentCheck;
        private readonly StyleId _defaultMyStyle;
        /// <summary>
        /// Created on the first upgrade and reused by later ones.
        /// </summary>
        private WaitForm _upgradeWaitForm;
        /// <summary>
        /// True only when the most recent SetStyle call switched to a different style; Load clears
        /// it after the first listing.
        /// </summary>
        private bool _styleChanged = false;
        private EventHandler _currentStyleChanged;
        private EventHandler _databaseLocationChanged;
        private Color _styleSheetEditorLogoBackColor = SystemColors.Control;
        /// <summary>
        /// Set when a handler catches an exception before closing the form, and overwritten with
        /// the editor's own flag after each style sheet editor session.
        /// </summary>
        private bool _hitError;

        private IContainer components = null;
        private GroupBox gbIntroduction;
        private Label lblIntroduction;
        private GroupBox gbManageStyle;
        private Button btnImport;
        private Button btnExport;
        private Button btnCombine;
        private Button btnDelete;
        private Button btnNewStyle;
        private Label lblCurrentStyle;
        private ExComboBox cbStyles;
        private GroupBox gbStyleSheet;
        private Label lblStyleDetails;
        private Button btnOK;
        private Button btnBuildStyleHelpDoc;
        private Label lblLocationsToSkip;
        private Button btnLocationsToSkip;
        private Button btnStyleDetails;
        private GroupBox groupBoxStylesChanged;
        private Label lblUpgradeStyles;
        private Button btnUpgradeStyles;
        private OpenFileDialog openFileDialog;
        private Label styleCleanerHelpLabel;
        private Button btnStyleCleaner;

        public ManageStyles(
          AppName applicationName,
          IStyleReaderWriterService styleService,
          ILoggerService logger,
          IFeaturesService featuresService,
          StyleLocks styleLocks,
          Action buildAStyleHelpDoc,
          CheckType currentCheck,
          StyleId currentStyle,
          StyleId defaultMyStyle,
          Func<bool> getShowAutosaveNotification,
          Action<bool> setShowAutosaveNotification,
          IStyleImportExportService pftImportExportService,
          IStyleImportExportService csvImportExportService,
          Lst<StyleCombiner.Combiner> combiners,
          Func<Task> upgradeStyles,
          Action<WaitForm> checkStyleUpgradeProcess,
          Action updateStartScreenImage,
          Action<StyleDefinition, Action> styleLockedGuard,
          bool showStyleCleaner)
        {
            InitializeComponent();
            _applicationName = applicationName ?? throw new ArgumentNullException(nameof(applicationName));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _styleService = styleService ?? throw new ArgumentNullException(nameof(styleService));
            _featuresService = featuresService ?? throw new ArgumentNullException(nameof(featuresService));
            _buildAStyleHelpDoc = buildAStyleHelpDoc ?? throw new ArgumentNullException(nameof(buildAStyleHelpDoc));
            _pftImportExportService = pftImportExportService ?? throw new ArgumentNullException(nameof(pftImportExportService));
            _csvImportExportService = csvImportExportService ?? throw new ArgumentNullException(nameof(csvImportExportService));
            _getShowAutosaveNotification = getShowAutosaveNotification ?? throw new ArgumentNullException(nameof(getShowAutosaveNotification));
            _setShowAutosaveNotification = setShowAutosaveNotification ?? throw new ArgumentNullException(nameof(setShowAutosaveNotification));
            _checkStyleUpgradeProcess = checkStyleUpgradeProcess ?? throw new ArgumentNullException(nameof(checkStyleUpgradeProcess));
            _upgradeStyles = upgradeStyles ?? throw new ArgumentNullException(nameof(upgradeStyles));
            _combiners = combiners;
            _updateStartScreenImage = updateStartScreenImage ?? throw new ArgumentNullException(nameof(updateStartScreenImage));
            _styleLocks = styleLocks;
            _styleLockedGuard = styleLockedGuard;
            _currentStyle = currentStyle;
            _currentCheck = currentCheck;
            _defaultMyStyle = defaultMyStyle;

            // Must come after the field assignments above, because the DefaultMyStyle property
            // reads _defaultMyStyle, which would still hold its default value if this ran earlier.
            _manageStylesService = new ManageStylesService(styleService, _pftImportExportService, _csvImportExportService, DefaultMyStyle);

            // InitializeComponent has already run, so the cleaner controls exist here. Hiding them
            // alone would leave a gap, so the group box and the form both shrink by the button
            // height plus the gap below it.
            if (!showStyleCleaner)
            {
                btnStyleCleaner.Visible = false;
                styleCleanerHelpLabel.Visible = false;
                btnStyleCleaner.Enabled = false;
                // At the designer sizes, a 30-pixel button gives an offset of 35, and the 96-pixel
                // group box becomes 61.
                var offset = btnStyleCleaner.Height + 5; // 5 is original padding
                groupBoxStylesChanged.Height -= offset;
                Height -= offset;
            }
        }

        protected StyleId CurrentStyle => _currentStyle;

        /// <summary>
        /// Assigns the new style first, then compares it with the previous one. Choosing the same
        /// style again raises no event and also clears the StyleChanged flag, even if an earlier
        /// switch set it. A different style raises CurrentStyleChanged with the new id and sets the
        /// flag. For example, going from A to B sets the flag, and choosing B again then clears it.
        /// </summary>
        private void SetStyle(StyleId style)
        {
            var originalStyle = _currentStyle;
            _currentStyle = style;

            if (originalStyle == _currentStyle)
            {
                SetStyleChanged(false);
                return;
            }

            OnStyleChanged(_currentStyle);
            SetStyleChanged(true);
        }

        protected string Title => _applicationName.Value;

        public CheckType CurrentCheck => _currentCheck;

        public StyleId DefaultMyStyle => _defaultMyStyle;

        [Obsolete("Needs to be replaced eventually. Stashed events queue on ADXWordTaskPane")]
        public bool StyleChanged => _styleChanged;

        private void SetStyleChanged(bool val)
        {
            _styleChanged = val;
        }

        /// <summary>
        /// Lock-free accessor. It reads the current delegate list, builds a combined list and
        /// stores it only if the field still holds what was read. If another thread changed the
        /// field in between, CompareExchange returns that newer value and the loop retries with it,
        /// so no concurrent subscription is lost.
        /// </summary>
        public event EventHandler CurrentStyleChanged
        {
            add
            {
                EventHandler current = _currentStyleChanged;
                EventHandler comparand;
                do
                {
                    comparand = current;
                    current = System.Threading.Interlocked.CompareExchange(ref _currentStyleChanged, (EventHandler)Delegate.Combine(comparand, value), comparand);
                }
                while (current != comparand);
            }
            // Delegate.Remove on a handler that was never added returns the list unchanged, so the
            // swap succeeds and nothing changes.
            remove
            {
                EventHandler current = _currentStyleChanged;
                EventHandler comparand;
                do
                {
                    comparand = current;
                    current = System.Threading.Interlocked.CompareExchange(ref _currentStyleChanged, (EventHandler)Delegate.Remove(comparand, value), comparand);
                }
                while (current != comparand);
            }
        }

        /// <summary>
        /// Same compare-and-swap loop as CurrentStyleChanged, applied to the database-location
        /// handlers.
        /// </summary>
        public event EventHandler DatabaseLocationChanged
        {
            add
            {
                EventHandler current = _databaseLocationChanged;
                EventHandler comparand;
                do
                {
                    comparand = current;
                    current = System.Threading.Interlocked.CompareExchange(ref _databaseLocationChanged, (EventHandler)Delegate.Combine(comparand, value), comparand);
                }
                while (current != comparand);
            }
            remove
            {
                EventHandler current = _databaseLocationChanged;
                EventHandler comparand;
                do
                {
                    comparand = current;
                    current = System.Threading.Interlocked.CompareExchange(ref _databaseLocationChanged, (EventHandler)Delegate.Remove(comparand, value), comparand);
                }
                while (current != comparand);
            }
        }

        /// <summary>
        /// Given to the style sheet editor as its logo background each time the editor opens;
        /// defaults to the system control colour.
        /// </summary>
        public Color StyleSheetEditorLogoBackColor
        {
            get => _styleSheetEditorLogoBackColor;
            set => _styleSheetEditorLogoBackColor = value;
        }

        public bool HitError
        {
            get => _hitError;
            set => _hitError = value;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Runs under the wait cursor; the style is loaded and transformed before the editor opens
        /// on its details tab.
        /// </summary>
        private void OnAddStyleNameClick(object sender, EventArgs e)
        {
            this.CursorWait(() => ModifyStyleName());
        }

        /// <summary>
        /// Passes the style through the zero-unique-id transform runner, which returns either the
        /// updated style or a failure. It is used as a Bind step, so a failure skips the editor.
        /// </summary>
        private Either<Failure, StyleDefinition> AddAlternativeText(StyleDefinition style)
        {
            return ZeroUniqueIdTransformUIRunner.RunTransform(_applicationName, _styleService, style);
        }

        private void ModifyStyleName()
        {
            // A load failure and a transform failure both end in the same message box, because
            // Bind stops at the first Left.
            Either<Failure, StyleDefinition> style = _styleService.GetStyleAsEither(CurrentStyle);

            style = style.Bind(AddAlternativeText);

            style.Match(
              (o) =>
              {
                  // The guard receives the transformed style, but the editor itself is opened by
                  // CurrentStyle id, so the style object is used only by the guard.
                  _styleLockedGuard(o, () => StyleNameEditor(EditorMode.styleDetails)
                  );
              },
              (o) => { ShowMessage(o.Message); }
            );
        }

        private void StyleNameManuallyUpdated(object sender, EventArgs e)
        {
            // The as-cast yields null for any other argument type, and LanguageExt turns that null
            // into None, so only rename events move the current style.
            Option<StyleNameChangedEventArgs> args = e as StyleNameChangedEventArgs;

            // A rename goes through SetStyle, so it raises CurrentStyleChanged and marks
            // StyleChanged just as picking a style from the list does.
            args.IfSome((arg) => { SetStyle(arg.NewStyleId); });
        }

        private void ErrorCheckStyleName(StyleSheetEditor styleSheetCtrl)
        {
            // The warning appears only while a check is set (CurrentCheck is not Empty) and only
            // if the editor reports that its checks-to-include list changed.
            if (CurrentCheck != CheckType.Empty && styleSheetCtrl.IsChecksToIncludeChanged == true)
            {
                ShowComment(TextResource.ChecksToIncludeHasChangedWarning);
            }
        }

        private void OnLocationsToSkipClick(object sender, EventArgs e)
        {
            this.CursorWait(() => EditStyleLocationsToSkip());
        }

        /// <summary>
        /// Same load, transform and guard chain as ModifyStyleName, but it opens the
        /// locations-to-skip tab. Any exception is logged, flagged through HitError and closes this
        /// form.
        /// </summary>
        private void EditStyleLocationsToSkip()
        {
            try
            {
                Either<Failure, StyleDefinition> style = _styleService.GetStyleAsEither(CurrentStyle);

                style = style.Bind(AddAlternativeText);
                style.Match(
                  styleDefinition =>
                  {
                      _styleLockedGuard(styleDefinition, () => StyleNameEditor(EditorMode.styleLocationsToSkip));
                  },
                  (o) => { ShowMessage(o.Message); }
                    );
            }
            catch (Exception ex)
            {
                _logger.LogDebug(ex);
                HitError = true;
                this.Close();
            }
        }

        private void StyleNameEditor(EditorMode showTab)
        {
            // The DPI context block opens before the editor is constructed and closes only after
            // the editor is disposed, so the editor's whole lifetime runs inside it.
            using (new DpiContextBlock(DpiHelper.DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE))
            using (var styleSheetCtrl = new StyleSheetEditor(_applicationName, _styleService, _logger, _featuresService, _combiners, _buildAStyleHelpDoc, CurrentStyle, DefaultMyStyle, showTab, _getShowAutosaveNotification, _setShowAutosaveNotification))
            {
                // Subscribed before ShowDialog so renames made in the editor update CurrentStyle
                // while it is open. It is removed afterwards so the disposed editor no longer
                // references this form.
                styleSheetCtrl.StyleNameChanged += StyleNameManuallyUpdated;
                styleSheetCtrl.LogoBackColor = StyleSheetEditorLogoBackColor;

                // Only an OK or Yes result triggers the checks-to-include warning; the steps below
                // run whatever the result.
                if (DialogHelper.IsYesOrOK(styleSheetCtrl.ShowDialog()))
                    ErrorCheckStyleName(styleSheetCtrl);

                styleSheetCtrl.StyleNameChanged -= StyleNameManuallyUpdated;
                HitError = styleSheetCtrl.HitError;

                // Rebuilds the list around CurrentStyle, which may now be the renamed style, then
                // refreshes the start screen image.
                ListStyles(CurrentStyle);
                _updateStartScreenImage();
            }
        }

        private void OnNewStyleClicked(object sender, EventArgs e)
        {
            // The dialog offers the same available styles the combo box lists; the lambda lets it
            // derive a new id from whichever parent the user picks.
            var allStyles = _styleService.GetAvailableStyles(_styleLocks, false, true);
            using var currentDialog = new NewStyleDialog(allStyles.ToList(), DefaultMyStyle,
                                                            PerfectItVersionResource.NewStyle, string.Empty,
                                                            (style) =>
                                                                StyleIdHelpers.CreateNewStyleIdFromParent(allStyles, style, DefaultMyStyle)
                                                        );

            currentDialog.StartPosition = FormStartPosition.CenterParent;
            if (DialogHelper.IsYesOrOK(currentDialog.ShowDialog(this)))
            {
                // The typed name becomes a version 0.0 id, so it can be validated before anything
                // is created.
                var startingTemplate = new StyleId(currentDialog.TextInputted, 0.0m);
                var selectedParent = currentDialog.GetSelectedItem();
                // If selectedParent is empty, that means the base style is My Style
                var selectedStyle = selectedParent == StyleId.Empty.With(null, 0.0m) ? DefaultMyStyle : selectedParent;

                // Validation runs in order: CheckValidStyleId, then the decimal-in-name check,
                // then the service creates the style from the chosen parent. The first failure
                // skips the rest and is shown to the user.
                this.CursorWait(() =>
                {
                    var validStyleIdCheck = ValidStyleIdHelper.CheckValidStyleId(_styleService, startingTemplate);

                    validStyleIdCheck = validStyleIdCheck.Bind(ValidStyleIdHelper.CheckStyleHasDecimalInName);

                    var newStyle = validStyleIdCheck.Bind(styleId => _manageStylesService.NewStyle(styleId, selectedStyle));

                    newStyle.Match(
                        (o) =>
                        {
                            // On success, the new style becomes current before the list is
                            // rebuilt, so the combo box selects it.
                            SetStyle(o.Id);
                            ListStyles(CurrentStyle);
                        },
                        (o) => { ShowMessage(o.Message); });
                });
            }
        }

        /// <summary>
        /// Each warning appears as an exclamation box titled with the application name and is also
        /// written to the debug log.
        /// </summary>
        private void ShowMessage(string msg)
        {
            DialogHelper.ShowBox(this, msg, this.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            _logger.LogDebug(msg);
        }

        /// <summary>
        /// Returns the button the user pressed, so callers can branch on Yes, No or Cancel.
        /// </summary>
        private DialogResult ShowMessageRequest(string msg, MessageBoxButtons potentialResult)
        {
            return DialogHelper.ShowBox(this, msg, this.Title, potentialResult, MessageBoxIcon.None);
        }

        private void ShowComment(string msg)
        {
            DialogHelper.ShowBox(this, msg, this.Title, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        private void OnExportClickHandler(object sender, EventArgs e)
        {
            var exportPerfectItServices = "Export PerfectIt services only?";

            // Cancel stops here, before the save dialog opens.
            DialogResult includeSupport = ShowMessageRequest(exportPerfectItServices, MessageBoxButtons.YesNoCancel);
            if (includeSupport == DialogResult.Cancel)
                return;

            bool serviceOnly = includeSupport == DialogResult.No;

            using var styleExportDialog = GetSaveStyleFileDialog();

            var saveLocation = string.Empty;

            // A cancelled save dialog leaves saveLocation empty, which skips the export.
            if (DialogHelper.IsYesOrOK(styleExportDialog.ShowDialog(this)))
            {
                // Strips the extension from the chosen path. ChangeExtension with an empty
                // extension leaves a trailing dot, which TrimEnd removes, so C:\Styles\House.pfs
                // becomes C:\Styles\House.
                saveLocation = Path.ChangeExtension(styleExportDialog.FileName, string.Empty).TrimEnd('.');
            }

            if (!string.IsNullOrEmpty(saveLocation))
            {
                this.CursorWait(() =>
                {
                    // The export runs under the wait cursor, and only a failure produces visible
                    // output.
                    var exportRequestToCreateStyle = _manageStylesService.ExportStyle(CurrentStyle, saveLocation, serviceOnly);

                    exportRequestToCreateStyle.Match(stylePaths => { stylePaths.ToString(); },
                                                       failure => { ShowMessage(failure.Message); });
                });
            }
        }

        /// <summary>
        /// Suggests the current style's name with a .pfs extension; the caller owns and disposes
        /// the dialog.
        /// </summary>
        private SaveFileDialog GetSaveStyleFileDialog()
        {
            return new SaveFileDialog()
            {
                Filter = PerfectItVersionResource.PerfectItStyleFileFilter,
                Title = PerfectItVersionResource.StyleLocationDialogForPackage,
                FileName = CurrentStyle.Name + ".pfs"
            };
        }

        private void OnImportClickHandler(object sender, EventArgs e)
        {
            // An empty path means the open dialog was cancelled, so nothing happens.
            var fileLocation = LocateStyleToImportViaDialog();

            if (string.IsNullOrEmpty(fileLocation) == false)
            {
                // Any exception while naming or importing is logged, flagged through HitError and
                // closes this form.
                try
                {
                    ImportCode(fileLocation);
                }
                catch (Exception ex)
                {
                    HitError = true;
                    _logger.LogDebug(ex);
                    this.Close();
                }
            }
        }

        private void ImportCode(string fileLocation)
        {
            // Proposes a style name derived from the chosen file as the input box's starting text.
            var name = TorvoTor.PerfectIt.Core.Styles.Helpers.StyleNameHelper.BuildStringStyleNameFromFile(fileLocation);

            using var inputBox = new InputBox(PerfectItVersionResource.ImportDialogTitle, name);
            inputBox.AccessibleName = PerfectItVersionResource.ImportStylePopup;

            inputBox.StartPosition = FormStartPosition.CenterParent;

            bool showPopUp = true;
            // Shows the same input box again and again until the name validates or the user
            // cancels. Each invalid name shows its failure message, and the loop repeats.
            while (showPopUp)
            {
                if (DialogHelper.IsYesOrOK(inputBox.ShowDialog(this)))
                {
                    // The typed name becomes a version 0.0 id, then passes the same two validation
                    // steps used for new, combined and cleaned styles.
                    var generateValidStyleId =
                        StyleId.New(inputBox.TextInputted, 0.0M);

                    Either<Failure, StyleId> validStyleIdCheck = ValidStyleIdHelper.CheckValidStyleId(_styleService, generateValidStyleId);

                    validStyleIdCheck =
                        validStyleIdCheck.Bind(ValidStyleIdHelper.CheckStyleHasDecimalInName);

                    validStyleIdCheck.Match(
                    styleId =>
                    {
                        // Cleared before importing, so the loop ends once this import returns.
                        showPopUp = false;
                        ImportStyle(fileLocation, styleId);
                    },
                    failure =>
                    {
                        ShowMessage(failure.Message);
                    });
                }
                else
                {
                    showPopUp = false;
                }
            }
        }

        private void ImportStyle(string fileLocationWithName, StyleId chosenNewIdForStyle)
        {
            // The wait form is shown modelessly, hidden at the end and disposed by the using
            // block.
            using (var progress = new WaitForm(String.Format(MessageBoxResources.ProgramLoadingMessage, _applicationName), PerfectItVersionResource.ImportDialogTitle))
            {
                progress.Show();
                this.CursorWait(() => progress.TrackProgress(string.Empty, 30, TimeSpan.FromSeconds(2)));

                // Runs the import itself through the progress tracker, so the wait form advances
                // around it.
                progress.TrackProgress(() => this.CursorWait(() =>
                {
                    Either<Failure, StyleDefinition> importResult = _manageStylesService.ImportStyle(chosenNewIdForStyle, fileLocationWithName);

                    // Two checks follow the import. First the lock check below; then the source
                    // file, resolved to a full path, must not be empty. Map discards the file
                    // check's value and keeps the imported style.
                    importResult = importResult
                        .Bind(styleDef =>
                        {
                            // Only styles that pass the lock check against _styleLocks continue;
                            // any other style turns the result into a failure that names it.
                            if (styleDef.IsUnlockedByPerfectIt(_styleLocks))
                                return Right<Failure, StyleDefinition>(styleDef);

                            //if its PerfectIt Style its fine to import it.
                            var failure = Failure.New("This is not a PerfectIt Style. Default styles cannot be imported." +
                                "If intended to import a style that is used as a reference, a pre-requisite for style still needs to be set. Style: " + styleDef.Id.Name);
                            return failure;

                        })
                        .Bind(importedStyle => Validators.ValidateStyleNotEmpty(Path.GetFullPath(fileLocationWithName), File.ReadAllLines, Path.GetFileNameWithoutExtension)
                                                         .Map(_ => importedStyle));

                    importResult.Match(
                        (def) =>
                        {
                            progress.TrackProgress(() =>
                            {
                                // Lists before selecting, so the new style is already in the combo
                                // box when SetStyle and the read-only update run.
                                ListStyles(def.Id);
                                SetStyle(def.Id);
                                // SetFormReadOnly uses its argument as the Enabled state, so the
                                // negated read-only flag disables the edit buttons for read-only
                                // styles.
                                SetFormReadOnly(!_styleService.IsCurrentStyleReadOnly(CurrentStyle));
                            }, string.Empty, 10, TimeSpan.FromSeconds(2));
                        },
                        (e) =>
                        {
                            progress.TrackProgress(() =>
                            {
                                // Files that contain the package-version marker get a short
                                // invalid-type message; any other failure shows the detailed
                                // failure dialog.
                                if (IsLegacyPerfectItFile(fileLocationWithName))
                                    ShowMessage("Invalid file type");
                                else
                                    ShowImportFailure(e.Message);
                            }, $"Failed transforming and adding the new style to {_applicationName}.... ", 100, TimeSpan.FromSeconds(2));
                        }
                    );
                }), $"Importing new style: {chosenNewIdForStyle.Name} into {_applicationName}.... ", 30, TimeSpan.FromSeconds(2));

                // Finishes the bar at 100 before the form is hidden.
                this.CursorWait(() => progress.TrackProgress(() => progress.Hide(), string.Empty, 100, TimeSpan.FromSeconds(1)));
                progress.Hide();
            }
        }

        private void ShowImportFailure(string message)
        {
            // SafeSubstring(0, 200) limits the text shown in the dialog, while the full message
            // goes to the error log afterwards.
            System.Windows.Window dialog = new CustomMessageBoxDialog(string.Empty + Environment.NewLine + message.SafeSubstring(0, 200), System.Windows.MessageBoxImage.Exclamation, string.Empty, 220d, 450d);
            // Making this form's window handle the owner of the WPF dialog keeps the dialog above
            // this form while it is modal.
            var interopHelper = new WindowInteropHelper(dialog);
            interopHelper.Owner = this.Handle;
            dialog.ShowDialog();
            _logger.LogError(message);
        }

        /// <summary>
        /// Returns the chosen file name, or an empty string when the dialog is cancelled.
        /// </summary>
        private string LocateStyleToImportViaDialog()
        {
            var openDialog = new OpenFileDialog();
            openDialog.Filter = string.Empty;
            openDialog.Title = string.Empty;

            var fileLocation = string.Empty;
            if (DialogHelper.IsYesOrOK(openDialog.ShowDialog(this)))
            {
                fileLocation = openDialog.FileName;
            }

            return fileLocation;
        }

        /// <summary>
        /// Treats a file as legacy if its text contains the package-version marker anywhere. A
        /// missing file reads as empty text, so it is never legacy.
        /// </summary>
        public bool IsLegacyPerfectItFile(string fileFullname)
        {
            var txt = ReadToEnd(fileFullname);
            var legacyFile = false;
            var theCutOff = "# Package Version =";
            var cutOffIndex = txt.IndexOf(theCutOff);
            if (cutOffIndex > -1)
            {
                legacyFile = true;
            }
            else
            {
                legacyFile = false;
            }

            return legacyFile;
        }

        static string ReadToEnd(string fileName)
        {
            var txt = string.Empty;
            if (File.Exists(fileName))
            {
                // Decodes with the Windows-1252 code page. A missing file gives an empty string
                // instead of an exception.
                var reader = new StreamReader(fileName, System.Text.Encoding.GetEncoding(1252));
                txt = reader.ReadToEnd();
                reader.Close();
            }

            return txt;
        }

        /// <summary>
        /// Runs the whole combine under the wait cursor with its own wait form; the dialog passed
        /// in supplies the root and additional styles.
        /// </summary>
        private void CombineStyles(CombineStylesDialog combiner, StyleId newCombinedStyle)
        {
            this.CursorWait(() =>
            {
                using (var progress = new WaitForm(String.Format(MessageBoxResources.ProgramLoadingMessage, _applicationName), PerfectItVersionResource.NewStyleCombine))
                {
                    progress.Show();

                    progress.TrackProgress(string.Empty, 50, TimeSpan.FromSeconds(2));

                    // TrackProgress returns the combine result, so the operation runs inside the
                    // progress update and its Either comes back out.
                    Either<Failure, StyleDefinition> combineResult = progress.TrackProgress(
                        () => _manageStylesService.Combine(combiner.RootStyle, combiner.AdditionalStyle,
                                                           newCombinedStyle, _combiners),
                        string.Empty,
                        20,
                        TimeSpan.Zero);

                    combineResult.Match(
                        (def) =>
                        {
                            progress.TrackProgress(() =>
                            {
                                // The combined style becomes current first, so the confirmation
                                // text built from CurrentStyle names the new style.
                                SetStyle(def.Id);
                                ListStyles(CurrentStyle);
                                ShowComment(CurrentStyle.Name + " was combined with " +
                                            combiner.RootStyle.Name + " and " + combiner.AdditionalStyle.Name);
                            }, $"Combined {CurrentStyle.Name} successfully to {combiner.RootStyle.Name} & {combiner.AdditionalStyle.Name}.... ", 100, TimeSpan.FromSeconds(2));
                        },
                        (e) =>
                        {
                            progress.TrackProgress(() => ShowMessage(e.Message), string.Empty, 100, TimeSpan.FromSeconds(2));
                        }
                    );

                    progress.Hide();
                }
            });
        }

        /// <summary>
        /// Mirrors CombineStyles. The dialog's root and secondary styles and the new id go to
        /// CleanStyle with the same combiners, and on success the cleaned style becomes current and
        /// the list is rebuilt.
        /// </summary>
        private void StyleCleaner(StyleCleanerDialog dialog, StyleId newCleanStyle)
        {
            this.CursorWait(() =>
            {
                using (var progress = new WaitForm(String.Format(MessageBoxResources.ProgramLoadingMessage, _applicationName), PerfectItVersionResource.PerfectItMeaningfulComplianceMessage))
                {
                    progress.Show();

                    progress.TrackProgress(
                        $"Starting Esuring Meaningful Complance cleanup on {_applicationName} styles....",
                        50,
                        TimeSpan.FromSeconds(2)
                        );

                    Either<Failure, StyleDefinition> cleanerResult = progress.TrackProgress(
                        () => _manageStylesService.CleanStyle(dialog.RootStyle, dialog.SecondaryStyle, newCleanStyle, _combiners),
                        string.Empty,
                        20,
                        TimeSpan.Zero);

                    cleanerResult.Match(
                        def =>
                        {
                            progress.TrackProgress(() =>
                            {
                                SetStyle(def.Id);
                                ListStyles(CurrentStyle);
                                ShowComment(string.Format("Style {0} was cleaned up with {2} and {1}",
                                            CurrentStyle.Name, dialog.SecondaryStyle, dialog.RootStyle.Name));
                            },
                            $"Cleaned up {CurrentStyle.Name} successfully " +
                                $"compared to {dialog.RootStyle.Name} " +
                                $" & {dialog.SecondaryStyle.Name}.... ",
                            100,
                            TimeSpan.FromSeconds(2)
                            );
                        },
                        failure =>
                        {
                            progress.TrackProgress(
                                  () => ShowMessage(failure.Message),
                                  $"Failed transforming the cleaned up style to {_applicationName}.... ",
                                  100, TimeSpan.FromSeconds(2)
                                 );
                        }
                    );

                    progress.Hide();
                }
            });
        }

        /// <summary>
        /// The combine dialog stays open in its using block while CombineStyles runs, so its
        /// selected styles can still be read there.
        /// </summary>
        private void OnCombineStylesClickHandler(object sender, EventArgs e)
        {
            using (var combineDialog = new CombineStylesDialog(_styleService, DefaultMyStyle, _styleLocks))
            {
                if (DialogHelper.IsYesOrOK(combineDialog.ShowDialog(this)))
                {
                    // The name typed in the dialog is validated as a version 0.0 id before any
                    // combining starts.
                    var selectedStyle = StyleId.New(combineDialog.TextInputted, 0.0M);
                    var validStyleIdCheck = ValidStyleIdHelper.CheckValidStyleId(_styleService, selectedStyle);

                    validStyleIdCheck =
                        validStyleIdCheck.Bind(ValidStyleIdHelper.CheckStyleHasDecimalInName);

                    validStyleIdCheck.Match(
                    styleId =>
                    {
                        CombineStyles(combineDialog, styleId);
                    },
                    failure =>
                    {
                        ShowMessage(failure.Message);
                    });
                }
            }
        }

        private void OnDeleteStyleClickHandler(object sender, EventArgs e)
        {
            // Built-in styles are rejected before any confirmation is asked.
            if (_styleService.IsCurrentStyleBuiltInStyle(CurrentStyle))
            {
                ShowMessage(MessageBoxResources.CannotDeleteBuiltInStyleMessage);
                return;
            }

            // The confirmation places the current style's name between the two resource strings.
            var text = PerfectItVersionResource.BuiltInStyleDeleteWarning1 +
                       CurrentStyle.Name +
                       PerfectItVersionResource.BuiltInStyleDeleteWarning2;

            if (DialogHelper.IsYesOrOK(ShowMessageRequest(text, MessageBoxButtons.YesNo)))
            {
                try
                {
                    // Exceptions thrown while deleting are logged, flagged through HitError and
                    // close the form.
                    this.CursorWait(() => DeleteStyle());
                }
                catch (Exception ex)
                {
                    HitError = true;
                    _logger.LogDebug(ex);
                    this.Close();
                }
            }
        }

        /// <summary>
        /// A successful delete falls back to DefaultMyStyle and rebuilds the list. A failed delete
        /// closes the form without a message and without setting HitError.
        /// </summary>
        private void DeleteStyle()
        {
            _manageStylesService.DeleteStyle(CurrentStyle)
                .Match(m => { SetStyle(DefaultMyStyle); ListStyles(CurrentStyle); },
                (o) => { this.Close(); }
                );
        }

        private void OnUpgradeStylesClickHandler(object sender, EventArgs e)
        {
            // Nothing happens unless the user answers Yes.
            if (!DialogHelper.IsYesOrOK(DialogHelper.ShowBox(this, string.Empty, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)))
                return;

            this.CursorWait(() => UpgradeStyles());
        }

        private void UpgradeStyles()
        {
            // One wait form serves every upgrade run; it is created on first use.
            if (_upgradeWaitForm == null)
                _upgradeWaitForm = new WaitForm(String.Format(MessageBoxResources.ProgramLoadingMessage, _applicationName), Title);

            // Progress resets only when the form is hidden, so a click while it is still visible
            // continues the existing bar.
            if (!_upgradeWaitForm.Visible)
            {
                _upgradeWaitForm.ResetProgress();
                _upgradeWaitForm.Show();
            }

            _upgradeWaitForm.AddInstruction(string.Empty, string.Empty);
            _upgradeWaitForm.AddToProgress(5);
            _upgradeWaitForm.Refresh();

            // The style cache is rebuilt before the upgrade delegate starts, with progress
            // advanced by 5 before the rebuild and by 25 after it.
            _styleService.RebuildCache();

            _upgradeWaitForm.AddToProgress(25);
            _upgradeWaitForm.Refresh();

            // Starts the upgrade delegate, then passes the wait form to the check callback.
            _upgradeStyles();
            _checkStyleUpgradeProcess(_upgradeWaitForm);
        }

        private void OnStyleLocationComboBoxHandler(object sender, EventArgs e)
        {
            // The combo box holds only StyleListItem entries, added by ListStyles.
            var styleItem = this.cbStyles.SelectedItem as StyleListItem;
            StyleId selectedPath = styleItem.StyleId;

            SetStyle(selectedPath);
            // After switching, the edit buttons follow the new style's read-only state, and the
            // start screen image is refreshed.
            SetFormReadOnly(!_styleService.IsCurrentStyleReadOnly(CurrentStyle));

            _updateStartScreenImage();
        }

        private void OnOK(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnBuildStyleHelpDoc(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from the help-document builder are logged, flagged through HitError
                // and close the form.
                _buildAStyleHelpDoc();
            }
            catch (Exception ex)
            {
                HitError = true;
                _logger.LogDebug(ex);
                this.Close();
            }
        }

        /// <summary>
        /// The argument is applied directly as Enabled on the two edit buttons, so true enables
        /// editing; callers pass the negated read-only flag.
        /// </summary>
        protected void SetFormReadOnly(bool value)
        {
            btnStyleDetails.Enabled = value;
            btnLocationsToSkip.Enabled = value;
        }

        /// <summary>
        /// Rebuilds the combo box from scratch. Available styles come first, each wrapped with
        /// false, then unavailable ones wrapped with true, and any item whose display text is empty
        /// is skipped.
        /// </summary>
        private void ListStyles(StyleId styleToSelect)
        {
            try
            {
                this.cbStyles.Items.Clear();
                var availableStyles = _styleService.GetAvailableStyles(_styleLocks, false, true);
                var unavailableStyles = _styleService.GetUnavailableStyles(_styleLocks, false, true);
                var styleList =
                    availableStyles.Map(m => StyleListItem.New(m, false))
                    .Concat(unavailableStyles.Map(m => StyleListItem.New(m, true)))
                    .Freeze();

                foreach (var styleItem in styleList)
                {
                    if (string.IsNullOrEmpty(styleItem.ToString()) == false)
                        cbStyles.Items.Add(styleItem);
                }

                // Selects by setting Text to the matching item's string form, which is what the
                // drop-down list shows. If styleToSelect is not in the list, DefaultMyStyle's text
                // is used instead.
                cbStyles.Text = (string)styleList.Find(m => m.StyleId == styleToSelect).Match(item => item, () => StyleListItem.New(DefaultMyStyle, false));
            }
            catch (Exception ex)
            {
                // Restores the normal cursor before closing, because the failure may come from
                // inside a wait-cursor block.
                Cursor.Current = Cursors.Default;
                HitError = true;
                _logger.LogDebug(ex);
                Close();

            }
        }

        /// <summary>
        /// Post-processes the default hit test so the form cannot be resized by dragging its edges.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x84)
            {  // Trap WM_NCHITTEST
                // The base handler has already filled in Result. Values 10 through 17 are the
                // Win32 edge and corner sizing codes, and 18 is the code for a border that does
                // not size, so every sizing spot now acts like a plain border.
                int val = m.Result.ToInt32();
                if (val >= 10 && val <= 17) // include only hittest codes for window sizing
                    m.Result = (IntPtr)18;
            }
        }

        /// <summary>
        /// The event args carry the new style id; handlers run synchronously on the calling thread.
        /// </summary>
        private void OnStyleChanged(StyleId styleId)
        {
            var args = new CurrentStyleChangedEventArgs();
            args.SetCurrentStyle(styleId);
            _currentStyleChanged?.Invoke(this, args);
        }

        private void OnDatabaseLocationChanged(string location)
        {
            _databaseLocationChanged?.Invoke(this, new DatabaseLocationChangedEventArgs() { Location = location });
        }

        private void ManageStyles_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close reports OK to the caller of ShowDialog, including the title-bar button and
            // the error paths that call Close.
            DialogResult = DialogResult.OK;
        }

        private void ManageStyles_Load(object sender, EventArgs e)
        {
            // Setting the list's selection can trigger the selection handler and its SetStyle
            // call, so the flag is cleared afterwards and opening the form never counts as a style
            // change.
            this.CursorWait(() =>
            {
                ListStyles(CurrentStyle);
                SetStyleChanged(false);
            });
        }

        /// <summary>
        /// Same flow as combining. The dialog supplies the source styles, the typed name must
        /// validate as a version 0.0 id, and the cleanup runs while the dialog is still open.
        /// </summary>
        private void OnStyleCleanerClick(object sender, EventArgs e)
        {
            using (var styleCleaner = new StyleCleanerDialog(_styleService, _styleLocks))
            {
                if (DialogHelper.IsYesOrOK(styleCleaner.ShowDialog(this)))
                {
                    var selectedStyle = StyleId.New(styleCleaner.TextInputted, 0.0M);
                    var validStyleIdCheck = ValidStyleIdHelper.CheckValidStyleId(_styleService, selectedStyle);

                    validStyleIdCheck =
                        validStyleIdCheck.Bind(ValidStyleIdHelper.CheckStyleHasDecimalInName);

                    validStyleIdCheck.Match(
                    styleId =>
                    {
                        StyleCleaner(styleCleaner, styleId);
                    },
                    failure =>
                    {
                        ShowMessage(failure.Message);
                    });
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed layout of four group boxes plus OK and help buttons anchored
        /// bottom-right. It wires each button's Click, the combo box's SelectedIndexChanged, and
        /// the form's Load and FormClosing. The form scales by DPI from a 96 DPI design, with
        /// layout suspended while the controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ManageStyles));
            this.gbIntroduction = new GroupBox();
            this.lblIntroduction = new Label();
            this.gbManageStyle = new GroupBox();
            this.btnImport = new Button();
            this.btnExport = new Button();
            this.btnCombine = new Button();
            this.btnDelete = new Button();
            this.btnNewStyle = new Button();
            this.cbStyles = new ExComboBox();
            this.lblCurrentStyle = new Label();
            this.gbStyleSheet = new GroupBox();
            this.lblLocationsToSkip = new Label();
            this.btnLocationsToSkip = new Button();
            this.lblStyleDetails = new Label();
            this.btnStyleDetails = new Button();
            this.btnOK = new Button();
            this.btnBuildStyleHelpDoc = new Button();
            this.groupBoxStylesChanged = new GroupBox();
            this.lblUpgradeStyles = new Label();
            this.btnUpgradeStyles = new Button();
            this.openFileDialog = new OpenFileDialog();
            this.styleCleanerHelpLabel = new Label();
            this.btnStyleCleaner = new Button();
            this.gbIntroduction.SuspendLayout();
            this.gbManageStyle.SuspendLayout();
            this.gbStyleSheet.SuspendLayout();
            this.groupBoxStylesChanged.SuspendLayout();
            this.SuspendLayout();

            this.gbIntroduction.Controls.Add(this.lblIntroduction);
            this.gbIntroduction.Location = new Point(12, 18);
            this.gbIntroduction.Margin = new Padding(2);
            this.gbIntroduction.Name = nameof(gbIntroduction);
            this.gbIntroduction.Padding = new Padding(2);
            this.gbIntroduction.Size = new Size(422, 68);
            this.gbIntroduction.TabIndex = 0;
            this.gbIntroduction.TabStop = false;
            this.gbIntroduction.Text = string.Empty;

            this.lblIntroduction.Font = new Font(SystemFonts.MessageBoxFont.FontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblIntroduction.Location = new Point(5, 22);
            this.lblIntroduction.Margin = new Padding(2, 0, 2, 0);
            this.lblIntroduction.Name = nameof(lblIntroduction);
            this.lblIntroduction.Size = new Size(409, 42);
            this.lblIntroduction.TabIndex = 0;
            this.lblIntroduction.Text = string.Empty;

            this.gbManageStyle.Controls.Add(this.btnImport);
            this.gbManageStyle.Controls.Add(this.btnExport);
            this.gbManageStyle.Controls.Add(this.btnCombine);
            this.gbManageStyle.Controls.Add(this.btnDelete);
            this.gbManageStyle.Controls.Add(this.btnNewStyle);
            this.gbManageStyle.Controls.Add(this.cbStyles);
            this.gbManageStyle.Controls.Add(this.lblCurrentStyle);
            this.gbManageStyle.Location = new Point(12, 101);
            this.gbManageStyle.Margin = new Padding(2);
            this.gbManageStyle.Name = nameof(gbManageStyle);
            this.gbManageStyle.Padding = new Padding(2);
            this.gbManageStyle.Size = new Size(422, 98);
            this.gbManageStyle.TabIndex = 1;
            this.gbManageStyle.TabStop = false;
            this.gbManageStyle.Text = string.Empty;

            this.btnImport.AccessibleName = nameof(btnImport);
            this.btnImport.Location = new Point(6, 58);
            this.btnImport.Margin = new Padding(2);
            this.btnImport.Name = nameof(btnImport);
            this.btnImport.Size = new Size(76, 30);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = string.Empty;
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new EventHandler(this.OnImportClickHandler);

            this.btnExport.AccessibleName = nameof(btnExport);
            this.btnExport.Location = new Point(88, 58);
            this.btnExport.Margin = new Padding(2);
            this.btnExport.Name = nameof(btnExport);
            this.btnExport.Size = new Size(76, 30);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = string.Empty;
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.OnExportClickHandler);

            this.btnCombine.AccessibleName = nameof(btnCombine);
            this.btnCombine.Location = new Point(168, 58);
            this.btnCombine.Margin = new Padding(0);
            this.btnCombine.Name = nameof(btnCombine);
            this.btnCombine.Size = new Size(88, 30);
            this.btnCombine.TabIndex = 3;
            this.btnCombine.Text = string.Empty;
            this.btnCombine.UseVisualStyleBackColor = true;
            this.btnCombine.Click += new EventHandler(this.OnCombineStylesClickHandler);

            this.btnDelete.AccessibleName = nameof(btnDelete);
            this.btnDelete.Location = new Point(259, 58);
            this.btnDelete.Margin = new Padding(2);
            this.btnDelete.Name = nameof(btnDelete);
            this.btnDelete.Size = new Size(76, 30);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = string.Empty;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.OnDeleteStyleClickHandler);

            this.btnNewStyle.AccessibleName = nameof(btnNewStyle);
            this.btnNewStyle.Location = new Point(339, 58);
            this.btnNewStyle.Margin = new Padding(2);
            this.btnNewStyle.Name = nameof(btnNewStyle);
            this.btnNewStyle.Size = new Size(76, 30);
            this.btnNewStyle.TabIndex = 5;
            this.btnNewStyle.Text = string.Empty;
            this.btnNewStyle.UseVisualStyleBackColor = true;
            this.btnNewStyle.Click += new EventHandler(this.OnNewStyleClicked);

            this.cbStyles.AccessibleName = nameof(cbStyles);
            this.cbStyles.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbStyles.FormattingEnabled = true;
            this.cbStyles.ItemHeight = 13;
            this.cbStyles.Location = new Point(198, 24);
            this.cbStyles.Margin = new Padding(2);
            this.cbStyles.Name = nameof(cbStyles);
            this.cbStyles.Size = new Size(215, 23);
            this.cbStyles.TabIndex = 0;
            this.cbStyles.SelectedIndexChanged += new EventHandler(this.OnStyleLocationComboBoxHandler);

            this.lblCurrentStyle.Font = new Font(SystemFonts.MessageBoxFont.FontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentStyle.Location = new Point(9, 28);
            this.lblCurrentStyle.Margin = new Padding(2, 0, 2, 0);
            this.lblCurrentStyle.Name = nameof(lblCurrentStyle);
            this.lblCurrentStyle.Size = new Size(176, 22);
            this.lblCurrentStyle.TabIndex = 1;
            this.lblCurrentStyle.Text = string.Empty;

            this.gbStyleSheet.Controls.Add(this.lblLocationsToSkip);
            this.gbStyleSheet.Controls.Add(this.btnLocationsToSkip);
            this.gbStyleSheet.Controls.Add(this.lblStyleDetails);
            this.gbStyleSheet.Controls.Add(this.btnStyleDetails);
            this.gbStyleSheet.Location = new Point(12, 208);
            this.gbStyleSheet.Margin = new Padding(2);
            this.gbStyleSheet.Name = nameof(gbStyleSheet);
            this.gbStyleSheet.Padding = new Padding(2);
            this.gbStyleSheet.Size = new Size(422, 98);
            this.gbStyleSheet.TabIndex = 2;
            this.gbStyleSheet.TabStop = false;
            this.gbStyleSheet.Text = string.Empty;

            this.lblLocationsToSkip.AutoSize = true;
            this.lblLocationsToSkip.Location = new Point(9, 61);
            this.lblLocationsToSkip.Margin = new Padding(2, 0, 2, 0);
            this.lblLocationsToSkip.Name = nameof(lblLocationsToSkip);
            this.lblLocationsToSkip.Size = new Size(99, 15);
            this.lblLocationsToSkip.TabIndex = 10;
            this.lblLocationsToSkip.Text = string.Empty;

            this.btnLocationsToSkip.AccessibleName = nameof(btnLocationsToSkip);
            this.btnLocationsToSkip.Location = new Point(198, 56);
            this.btnLocationsToSkip.Margin = new Padding(2);
            this.btnLocationsToSkip.Name = nameof(btnLocationsToSkip);
            this.btnLocationsToSkip.Size = new Size(218, 30);
            this.btnLocationsToSkip.TabIndex = 7;
            this.btnLocationsToSkip.Text = string.Empty;
            this.btnLocationsToSkip.UseVisualStyleBackColor = true;
            this.btnLocationsToSkip.Click += new EventHandler(this.OnLocationsToSkipClick);

            this.lblStyleDetails.AutoSize = true;
            this.lblStyleDetails.Location = new Point(9, 28);
            this.lblStyleDetails.Margin = new Padding(2, 0, 2, 0);
            this.lblStyleDetails.Name = nameof(lblStyleDetails);
            this.lblStyleDetails.Size = new Size(49, 15);
            this.lblStyleDetails.TabIndex = 7;
            this.lblStyleDetails.Text = string.Empty;

            this.btnStyleDetails.AccessibleName = nameof(btnStyleDetails);
            this.btnStyleDetails.Location = new Point(198, 20);
            this.btnStyleDetails.Margin = new Padding(2);
            this.btnStyleDetails.Name = nameof(btnStyleDetails);
            this.btnStyleDetails.Size = new Size(218, 30);
            this.btnStyleDetails.TabIndex = 6;
            this.btnStyleDetails.Text = string.Empty;
            this.btnStyleDetails.UseVisualStyleBackColor = true;
            this.btnStyleDetails.Click += new EventHandler(this.OnAddStyleNameClick);

            this.btnOK.AccessibleName = nameof(btnOK);
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.Location = new Point(260, 412);
            this.btnOK.Margin = new Padding(2);
            this.btnOK.Name = nameof(btnOK);
            this.btnOK.Size = new Size(85, 30);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = string.Empty;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.OnOK);

            this.btnBuildStyleHelpDoc.AccessibleName = nameof(btnBuildStyleHelpDoc);
            this.btnBuildStyleHelpDoc.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnBuildStyleHelpDoc.Location = new Point(349, 412);
            this.btnBuildStyleHelpDoc.Margin = new Padding(2);
            this.btnBuildStyleHelpDoc.Name = nameof(btnBuildStyleHelpDoc);
            this.btnBuildStyleHelpDoc.Size = new Size(85, 30);
            this.btnBuildStyleHelpDoc.TabIndex = 10;
            this.btnBuildStyleHelpDoc.Text = string.Empty;
            this.btnBuildStyleHelpDoc.UseVisualStyleBackColor = true;
            this.btnBuildStyleHelpDoc.Click += new EventHandler(this.OnBuildStyleHelpDoc);

            this.groupBoxStylesChanged.Controls.Add(this.styleCleanerHelpLabel);
            this.groupBoxStylesChanged.Controls.Add(this.btnStyleCleaner);
            this.groupBoxStylesChanged.Controls.Add(this.lblUpgradeStyles);
            this.groupBoxStylesChanged.Controls.Add(this.btnUpgradeStyles);
            this.groupBoxStylesChanged.Location = new Point(12, 310);
            this.groupBoxStylesChanged.Margin = new Padding(2);
            this.groupBoxStylesChanged.Name = nameof(groupBoxStylesChanged);
            this.groupBoxStylesChanged.Padding = new Padding(2);
            this.groupBoxStylesChanged.Size = new Size(422, 96);
            this.groupBoxStylesChanged.TabIndex = 3;
            this.groupBoxStylesChanged.TabStop = false;
            this.groupBoxStylesChanged.Text = string.Empty;

            this.lblUpgradeStyles.AutoSize = true;
            this.lblUpgradeStyles.Location = new Point(9, 28);
            this.lblUpgradeStyles.Margin = new Padding(2, 0, 2, 0);
            this.lblUpgradeStyles.Name = nameof(lblUpgradeStyles);
            this.lblUpgradeStyles.Size = new Size(68, 15);
            this.lblUpgradeStyles.TabIndex = 7;
            this.lblUpgradeStyles.Text = string.Empty;

            this.btnUpgradeStyles.AccessibleName = nameof(btnUpgradeStyles);
            this.btnUpgradeStyles.Location = new Point(198, 20);
            this.btnUpgradeStyles.Margin = new Padding(2);
            this.btnUpgradeStyles.Name = nameof(btnUpgradeStyles);
            this.btnUpgradeStyles.Size = new Size(218, 30);
            this.btnUpgradeStyles.TabIndex = 8;
            this.btnUpgradeStyles.Text = string.Empty;
            this.btnUpgradeStyles.UseVisualStyleBackColor = true;
            this.btnUpgradeStyles.Click += new EventHandler(this.OnUpgradeStylesClickHandler);

            this.styleCleanerHelpLabel.AutoSize = true;
            this.styleCleanerHelpLabel.Location = new Point(9, 62);
            this.styleCleanerHelpLabel.Margin = new Padding(2, 0, 2, 0);
            this.styleCleanerHelpLabel.Name = nameof(styleCleanerHelpLabel);
            this.styleCleanerHelpLabel.Size = new Size(75, 15);
            this.styleCleanerHelpLabel.TabIndex = 9;
            this.styleCleanerHelpLabel.Text = string.Empty;

            this.btnStyleCleaner.AccessibleName = nameof(btnUpgradeStyles);
            this.btnStyleCleaner.Location = new Point(198, 54);
            this.btnStyleCleaner.Margin = new Padding(2);
            this.btnStyleCleaner.Name = nameof(btnStyleCleaner);
            this.btnStyleCleaner.Size = new Size(218, 30);
            this.btnStyleCleaner.TabIndex = 10;
            this.btnStyleCleaner.Text = string.Empty;
            this.btnStyleCleaner.UseVisualStyleBackColor = true;
            this.btnStyleCleaner.Click += new EventHandler(this.OnStyleCleanerClick);

            this.AccessibleName = string.Empty;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(446, 450);
            this.Controls.Add(this.groupBoxStylesChanged);
            this.Controls.Add(this.btnBuildStyleHelpDoc);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbStyleSheet);
            this.Controls.Add(this.gbManageStyle);
            this.Controls.Add(this.gbIntroduction);
            this.Font = new Font(SystemFonts.MessageBoxFont.FontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nameof(ManageStyles);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = string.Empty;
            this.FormClosing += new FormClosingEventHandler(this.ManageStyles_FormClosing);
            this.Load += new EventHandler(this.ManageStyles_Load);
            this.gbIntroduction.ResumeLayout(false);
            this.gbManageStyle.ResumeLayout(false);
            this.gbStyleSheet.ResumeLayout(false);
            this.gbStyleSheet.PerformLayout();
            this.groupBoxStylesChanged.ResumeLayout(false);
            this.groupBoxStylesChanged.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
