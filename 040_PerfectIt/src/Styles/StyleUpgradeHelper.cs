using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using TorvoTor.Controls.Forms;
using TorvoTor.Controls.WinForms;
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Languages;
using TorvoTor.PerfectIt.Core.Logging;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.Core.Styles.Helpers;
using TorvoTor.PerfectIt.Core.Styles.Serialization;
using TorvoTor.PerfectIt.Core.Styles.Serialization.CSV;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Legacy;
using TorvoTor.PerfectIt.Styles.Legacy.CheckSettings;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.PerfectIt.Styles.Legacy.PerfectIt2Transforms;
using LanguageExt;
using PerfectIt.Configuration;
using static LanguageExt.Prelude;

namespace PerfectIt.Styles
{
    public static class StyleUpgradeHelper
    {
        /// <summary>
        /// Holds style backups and also serves as the marker that the legacy upgrade has run:
        /// UpgradeLegacyStyles returns early whenever this folder exists.
        /// </summary>
        private static readonly string _backupStylePath = Path.Combine(SingletonServices.LocalFolder, Constants.LocalUpgradeStylesFolderSuffix);
        private static readonly string _stylesToPatchFolder = Path.Combine(SingletonServices.InstallFolder, Constants.StylesToPatchFolderName);
        private static readonly string _stylesToImportFolder = Path.Combine(SingletonServices.InstallFolder, Constants.StylesToBeImportedFolderName);
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(StyleUpgradeHelper));
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static StyleServiceStatus _status = StyleServiceStatus.Unknown;

        public enum StyleServiceStatus
        {
            Unknown,
            Upgrading,
            Updating,
            Ready
        }

        public static StyleServiceStatus Status { get => _status; set => _status = value; }

        /// <summary>
        /// Returns fixed text only for Updating and Upgrading; Unknown and Ready both fall through
        /// to defaultMessage, which is empty when the caller passes nothing.
        /// </summary>
        public static string GetMessage(
            this StyleServiceStatus status,
            string defaultMessage = "")
        {
            using (Log.Tracer(nameof(status), status, nameof(defaultMessage), defaultMessage))
            {               
                switch (status)
                {
                    case StyleServiceStatus.Updating:
                        return "PerfectIt is being updated. Please allow a minute or so for the update to complete.";
                    case StyleServiceStatus.Upgrading:
                        return "PerfectIt is being upgraded. Please allow a minute or so for the upgrade to complete.";
                    default:
                        return defaultMessage;
                }
            }
        }

        /// <summary>
        /// Carries out a 3 stage upgrade process - 
        /// 1. Upgrade the legacy PerfectIt 2/3 styles
        /// 2. Apply any style patches that have been shipped
        /// 3. Update any custom styles that a user may have added
        /// This method will therefore only return either a successful style service
        /// if it managed to complete the whole process, or a failure if it was unable to complete at
        /// any one of the stages.  We will not return an only partially updated style service.
        /// </summary>
        public static Either<Failure, IStyleService> AutoUpgradeStyles(
            this IStyleService styleService,
            IFeaturesService featuresService,
            PerfectIt.Preferences.UserPreferences preferencesService,
            IStyleImportExportService importExportService)
        {
            using (Log.Tracer(nameof(styleService), styleService, nameof(featuresService), featuresService, nameof(preferencesService), preferencesService, nameof(importExportService), importExportService))
            {
                // The order matters: Bind passes a Left straight through, so a failed legacy
                // upgrade skips patching and importing, and a failed patch skips importing. Each
                // stage wraps itself in executeProcess, so Status returns to Ready between stages
                // before the next one sets it again.
                return styleService
                    .UpgradeLegacyStyles(featuresService, preferencesService)
                    .Bind(PatchStyles)
                    .Bind(e => e.ImportCustomStyles(importExportService, _stylesToImportFolder));
            }
        }

        public static Either<Failure, IStyleService> PatchStyles(
            this IStyleService styleService)
        {
            using (Log.Tracer(nameof(styleService), styleService))
            {
                // Patching is reported as Updating rather than Upgrading, so a polling dialog
                // shows the update wording while patches from the install folder are applied.
                return ExecuteStyleUpdateProcess(() => styleService.ApplyPatchesInDirectory(_stylesToPatchFolder));
            }
        }

        public static Either<Failure, IStyleService> UpgradeLegacyStyles(
            this IStyleService styleService,
            IFeaturesService featuresService,
            PerfectIt.Preferences.UserPreferences preferencesService)
        {
            using (Log.Tracer(nameof(styleService), styleService, nameof(featuresService), featuresService, nameof(preferencesService), preferencesService))
            {
                return ExecuteStyleUpgradeProcess<IStyleService>(() =>
                {
                    // Once the backup folder exists, later calls leave styles untouched and
                    // succeed immediately.
                    if (Directory.Exists(_backupStylePath))
                    {
                        return Right(styleService);
                    }

                    // Update legacy styles
                    Directory.CreateDirectory(_backupStylePath);
                    var piDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), TorroTraStyleUpgrader.AppDataFolder());
                    var piStyleDefFile = TorroTraStyleUpgrader.StyleDefinitionFilename;
                    // The TorroTra style file is preferred; the PerfectIt2 location is checked
                    // only when it is absent, and if neither file exists the service is returned
                    // unchanged.
                    if (File.Exists(Path.Combine(piDir, piStyleDefFile)))
                    {
                        return executeUpgradeProcess(TorroTraStyleUpgrader.Upgrade, featuresService, styleService, preferencesService, piDir, piStyleDefFile);
                    }
                    else
                    {
                        var piDir2 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), PerfectIt2StyleUpgrader.AppDataFolder());
                        var piStyleDefFile2 = PerfectIt2StyleUpgrader.StyleDefinitionFilename;
                        if (File.Exists(Path.Combine(piDir2, piStyleDefFile2)))
                        {
                            return executeUpgradeProcess(PerfectIt2StyleUpgrader.Upgrade, featuresService, styleService, preferencesService, piDir2, piStyleDefFile2);
                        }
                    }

                    return Right(styleService);
                });
            }
        }

        /// <summary>
        /// Execute a style upgrade process and checks the Status property to inform the 
        /// caller on the progress.
        /// </summary>
        public static Either<Failure, T> ExecuteStyleUpgradeProcess<T>(Func<Either<Failure, T>> func)
        {
            using (Log.Tracer(nameof(func), func))
            {
                return executeProcess(StyleServiceStatus.Upgrading, func);
            }
        }

        /// <summary>
        /// Execute a style update process and checks the Status property to inform the
        /// caller on the progress.
        /// </summary>
        public static Either<Failure, T> ExecuteStyleUpdateProcess<T>(Func<Either<Failure, T>> func)
        {
            using (Log.Tracer(nameof(func), func))
            {
                return executeProcess(StyleServiceStatus.Updating, func);
            }
        }

        /// <summary>
        /// Sets Status to the given kind, runs func and turns any thrown exception into a Left
        /// Failure; a Left returned by func passes through as is. The finally block resets Status
        /// to Ready on every path, including exceptions.
        /// </summary>
        private static Either<Failure, T> executeProcess<T>(StyleServiceStatus processType, Func<Either<Failure, T>> func)
        {
            try
            {
                Status = processType;
                return func();
            }
            catch (Exception e)
            {
                return new Failure(e);
            }
            finally
            {
                Status = StyleServiceStatus.Ready;
            }
        }

        private static Either<Failure, IStyleService> executeUpgradeProcess(Func<IStyleService, string, Either<Failure, Lst<StyleDefinition>>> upgradeProcess,
            IFeaturesService featuresService, IStyleService styleService,
            PerfectIt.Preferences.UserPreferences preferencesService, string piDir, string piStyleDefFile)
        {
            // The upgrader gets the full path of the old style definition file. Its returned list
            // of style definitions is discarded; the available styles are re-read from the service
            // afterwards so that the upgraded ones are included.
            return upgradeProcess(styleService, Path.Combine(piDir, piStyleDefFile)).Bind(
                _ =>
                {
                    return updateDefaultAndCurrentStylesForProductIfItHasOnlyPI3StylesAvailable(featuresService, preferencesService, styleService.GetAvailableStyles(true), piDir);
                }).Map(_ =>
                {
                    // executeProcess's finally block also sets Ready. This assignment only runs on
                    // success, because Map is skipped on a Left.
                    Status = StyleServiceStatus.Ready;
                    return styleService;
                });
        }

        /// <summary>
        /// Sets all of the preferences to the upgraded styles that preferences were set to prior to the break
        /// </summary>
        private static Either<Failure, PerfectIt.Preferences.UserPreferences> updateDefaultAndCurrentStylesForProductIfItHasOnlyPI3StylesAvailable(
            IFeaturesService featuresService,
            PerfectIt.Preferences.UserPreferences preferencesService, 
            Lst<StyleId> styles, 
            string piDir)
        {
            try
            {
                // par partially applies GetUpgradedStyleId to the current style list, giving a
                // StyleId-to-StyleId function used for both style preferences below.
                var upgradedStyleId = par<Lst<StyleId>, StyleId, StyleId>(GetUpgradedStyleId, styles);
                // The old preferences are read from a repository rooted at the legacy folder. The
                // two style ids are remapped because the upgraded styles may carry new names or
                // editions; the other six settings are copied verbatim.
                var previousPreferencesService = new PerfectIt.Preferences.UserPreferences(new PerfectIt.Preferences.PreferencesRepository(piDir), featuresService.IsSolriza());
                previousPreferencesService.Read(false);
                preferencesService.DefaultStyle = upgradedStyleId(previousPreferencesService.DefaultStyle);
                preferencesService.CurrentStyle = upgradedStyleId(previousPreferencesService.CurrentStyle);
                preferencesService.BalloonHelp = previousPreferencesService.BalloonHelp;
                preferencesService.FastMode = previousPreferencesService.FastMode;
                preferencesService.JumpError = previousPreferencesService.JumpError;
                preferencesService.JumpLocation = previousPreferencesService.JumpLocation;
                preferencesService.RevMode = previousPreferencesService.RevMode;
                preferencesService.RevisionsModeWarning = previousPreferencesService.RevisionsModeWarning;

                return preferencesService;
            }
            catch (Exception e)
            {
                // Any exception while reading or copying preferences becomes a Failure, which
                // stops AutoUpgradeStyles before patching.
                return new Failure(e);
            }
        }

        /// <summary>
        /// Pass a list of styles and a style ID and return the most up to date version of that 
        /// same style.
        /// </summary>
        public static StyleId GetUpgradedStyleId(Lst<StyleId> styles, StyleId id)
        {
            using (Log.Tracer(nameof(styles), styles, nameof(id), id))
            {
                // First looks for the renamed upgrade of the same edition. For example, with id
                // Name "A" and Edition 2, an entry named "A" plus the upgraded postfix with
                // Edition 2 wins outright.
                var actualStyleIdMatch = styles.Find((StyleId e) => e.Name == id.Name + Constants.UpgradedStyleNamePostfix && e.Edition == id.Edition);
                if (actualStyleIdMatch.IsSome)
                {
                    // IfNone never falls back here, because IsSome was just checked; it only
                    // unwraps the match.
                    return actualStyleIdMatch.IfNone(id);
                }
                var styleIdWithSameName = styles.Filter(e => e.Name == id.Name);
                // Fold starts from id and keeps the accumulator only when its edition is strictly
                // greater, so ties go to the list entry. For example, id "A" edition 1 with list
                // editions 1 and 3 gives edition 3. With no same-named entry, id is returned
                // unchanged.
                return styleIdWithSameName.Fold(id, (e, m) => e.Edition > m.Edition ? e : m);
            }            
        }

        /// <summary>
        /// Create a backup of the active style before updating it.
        /// </summary>
        public static Either<Failure, Style> BackupStyle(Style style)
        {
            using (Log.Tracer(nameof(style), style))
            {
                // Creating the folder here also makes any later UpgradeLegacyStyles call skip the
                // legacy upgrade.
                if (!Directory.Exists(_backupStylePath))
                {
                    Directory.CreateDirectory(_backupStylePath);
                }
                return BackupStyleTransform.BackupStyle(style, _backupStylePath);
            }
        }

        /// <summary>
        /// Update all of the numbers used in checks to reflect the new ordering of the check settings 
        /// in TorroTra over PerfectIt2
        /// </summary>
        public static Either<Failure, Style> UpdateCheckNumbers(Style style)
        {
            using (Log.Tracer(nameof(style), style))
            {
                // Passes two callbacks into the transform: one maps a check display name to its
                // number, and one supplies the fixed check number and option strings used by
                // getSlnoNumConviction2CheckNumber.
                return UpdateCheckNumbersTransform.Update(style, getCheckNumberFromName, getSlnoNumConviction2CheckNumber);
            }
        }

        /// <summary>
        /// Pairs check 19 with the bespoke option strings that PunctuationSigns returns for that
        /// check at index 0.
        /// </summary>
        static (int, string[]) getSlnoNumConviction2CheckNumber() => (19, new PunctuationSigns().BespokeOptions((CheckId)19, 0)) ;

        static int getCheckNumberFromName(string name)
        {
            // Resolves the check by display name, then parses its Id value as an integer. The
            // result is -1 when no check has that name or when its Id does not parse.
            var i = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.GetByDisplayName(name);
            return i.Bind(x => parseInt(x.Id.Value)).IfNone(-1);
        }

        /// <summary>
        /// Display a message to the user indicating that the system is being upgraded/updated
        /// by checking the status property and acting accordingly.
        /// </summary>
        /// <param name="dispatcher"></param>
        /// <param name="progressDialog"></param>
        public static void CheckStyleUpgradeProgress(Dispatcher dispatcher, 
            WaitForm progressDialog)
        {
            using (Log.Tracer(nameof(dispatcher), dispatcher, nameof(progressDialog), progressDialog))
            {
                // Invoke runs the body synchronously on the dispatcher thread, where the dialog
                // must be touched.
                dispatcher.Invoke(() =>
                {
                    // A null dialog ends the polling loop without scheduling another check.
                    if (progressDialog == null) { return; }

                    // Any status other than Upgrading or Updating hides the dialog and stops
                    // polling, so the loop ends at the first tick after executeProcess resets
                    // Status to Ready.
                    if (Status != StyleServiceStatus.Upgrading && Status != StyleServiceStatus.Updating)
                    {
                        progressDialog.Hide();
                        return;
                    }

                    switch (Status)
                    {
                        case StyleServiceStatus.Upgrading:
                            // Each tick adds the instruction again rather than replacing it.
                            progressDialog.AddInstruction(SingletonServices.FeaturesService.ApplicationName + " is being upgraded. Please allow a minute or so for the upgrade to complete.", string.Empty);
                            break;
                        case StyleServiceStatus.Updating:
                            progressDialog.AddInstruction(SingletonServices.FeaturesService.ApplicationName + " is being updated. Please allow a minute or so for the update to complete.", string.Empty);
                            break;
                    }
                 
                    // Progress grows by one per tick. For example, an upgrade lasting ten seconds
                    // gets ticks at 0, 3, 6 and 9 seconds, so progress reaches 4, and the dialog
                    // is hidden at the tick at 12 seconds.
                    progressDialog.AddToProgress(1);
                    progressDialog.Refresh();

                    // The continuation runs off the dispatcher after three seconds and re-enters
                    // this method, which marshals back through dispatcher.Invoke; nothing awaits
                    // the returned task.
                    Task.Delay(TimeSpan.FromSeconds(3))
                        .ContinueWith(_ => CheckStyleUpgradeProgress(dispatcher, progressDialog));
                });
            }
        }

        /// <summary>
        /// Import any custom style files that have been placed in the styles to import directory and remove
        /// that directory if the import was successful.
        /// </summary>
        public static Either<Failure, IStyleService> ImportCustomStyles(this IStyleService styleService,
            IStyleImportExportService importExportService, string stylesToImportFolder)
        {
            using (Log.Tracer(nameof(styleService), styleService, nameof(importExportService), importExportService, nameof(stylesToImportFolder), stylesToImportFolder))
            {
                // With no import folder, the service is returned unchanged and Status is not
                // touched.
                if (!Directory.Exists(stylesToImportFolder))
                {
                    return Right(styleService);
                }

                // Importing is reported as Upgrading, so the dialog shows the upgrade wording
                // during this stage.
                return ExecuteStyleUpgradeProcess(() =>
               {
                   return importExportService.ImportAndAddStylesFromDirectory(styleService, stylesToImportFolder);
               })
               .Bind(e => removeImportDirectoryAndReturnService(stylesToImportFolder, e));
            }
        }


        private static Either<Failure, IStyleService> removeImportDirectoryAndReturnService(string importDirectory, IStyleService styleService)
        {
            try
            {
                // Deletes recursively, so every file and subfolder under the import directory goes
                // with it.
                Directory.Delete(importDirectory, true);
            }
            catch (Exception)
            {
                // A failed delete yields a Left with a Warning type even though the styles were
                // already imported, so AutoUpgradeStyles still returns a Failure.
                return new Failure($"Script succeeded but failed to remove the import files from the directory {importDirectory}", FailureType.Warning);
            }
            return Right(styleService);
        }
    }
}
