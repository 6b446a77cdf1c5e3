using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using Ardalis.GuardClauses;
using TorvoTor.Controls.Forms;
using TorvoTor.DataTypes;
using TorvoTor.Licensing.Core.Models;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes.Helpers.PerfectIt2;
using LanguageExt;
using PerfectIt.Shared.Preferences;
using PerfectIt.Word.Configuration;
using static LanguageExt.Prelude;
using JetBrains.Annotations;

namespace PerfectIt.Shared.Helpers.Styles
{
    public static class StyleUpgradeHelper
    {
        /// <summary>
        /// Shared between threads: the style steps write it and the progress poller reads it on the
        /// dispatcher thread. Until the first step runs it holds Unknown, the enum's zero value.
        /// </summary>
        public static StyleServiceStatus Status { get; set; }

        /// <summary>
        /// Only Upgrading and Updating have their own label. Unknown, Ready and any other value
        /// give defaultMessage, which is an empty string unless the caller passes one.
        /// </summary>
        public static string GetMessage([NotNull] this StyleServiceStatus status, string defaultMessage = "")
        {
            // Every traced method follows this shape: log the argument names and values, take a
            // Stopwatch timestamp, then log either the result or the exception with both
            // timestamps. A bare throw rethrows the exception unchanged, so callers see it as if
            // no tracing were there.
            Log.TraceEnter("GetMessage(StyleServiceStatus, String)", null,
                new[] { "status", "defaultMessage" },
                new object[] { status, defaultMessage });
            long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            string result;
            try
            {
                result = status switch
                {
                    StyleServiceStatus.Upgrading => "Importing Styles",
                    StyleServiceStatus.Updating => "Updating Styles",
                    _ => defaultMessage
                };
            }
            catch (Exception ex)
            {
                Log.TraceLeave("GetMessage(StyleServiceStatus, String)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            Log.TraceLeave("GetMessage(StyleServiceStatus, String)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Both legacy folders use this file name. It is combined with each folder to test whether
        /// that install exists and to build the path handed to the upgrader.
        /// </summary>
        private static readonly string PerfectItStylesDatabaseFilename = "PerfectItStyles.pistyle";

        /// <summary>
        /// Besides holding backups, this folder's existence marks the legacy import as done,
        /// because UpgradeLegacyStyles returns early once it exists. It sits under roaming
        /// ApplicationData, while the legacy installs are looked for under LocalApplicationData.
        /// </summary>
        private static readonly string BackupFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "PerfectIt", "Backups");

        /// <summary>
        /// StylePatcher scans this directory in PatchStyles.
        /// </summary>
        private static readonly string PatchFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "PerfectIt",
            "Patches");

        /// <summary>
        /// This folder and ImportedStylesFile are passed unchanged to BackgroundCustomStyleImporter
        /// in the final step of AutoUpgradeStyles.
        /// </summary>
        private static readonly string StyleToImportFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "PerfectIt",
            "ImportStyles");

        private static readonly string ImportedStylesFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "PerfectIt",
            "ImportedStyles.txt");

        /// <summary>
        /// Assigned once when the type is initialised, before any static method can run, so every
        /// traced method can use it.
        /// </summary>
        private static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter Log = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(StyleUpgradeHelper));

        [NotNull]
        public static Either<Failure, IStyleReaderWriterService> AutoUpgradeStyles(
            [NotNull] this IStyleReaderWriterService styleService,
            [NotNull] ILicenseModel licenseModel,
            [NotNull] IUserPreferences preferencesService,
            [NotNull] IStyleImportExportService importExportService)
        {
            Log.TraceEnter("AutoUpgradeStyles(IStyleReaderWriterService, ILicenseModel, IUserPreferences, IStyleImportExportService)", null,
                new[] { "styleService", "licenseModel", "preferencesService", "importExportService" },
                new object[] { styleService, licenseModel, preferencesService, importExportService });
            long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, IStyleReaderWriterService> result;
            try
            {
                // Bind runs the next step only on Right. A Failure from the legacy upgrade
                // therefore skips both patching and import and is returned as it is. Each step
                // sets Status for its own span and resets it to Ready, so between steps Status
                // briefly reads Ready. The import gets the service returned by the patch step.
                result = UpgradeLegacyStyles(styleService, licenseModel, preferencesService)
                    .Bind(s => PatchStyles(s))
                    .Bind(s => ExecuteStyleUpdateProcess(() =>
                        BackgroundCustomStyleImporter.Import(s, importExportService,
                            StyleToImportFolder, ImportedStylesFile)));
            }
            catch (Exception ex)
            {
                Log.TraceLeave("AutoUpgradeStyles(IStyleReaderWriterService, ILicenseModel, IUserPreferences, IStyleImportExportService)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            Log.TraceLeave("AutoUpgradeStyles(IStyleReaderWriterService, ILicenseModel, IUserPreferences, IStyleImportExportService)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        [NotNull]
        public static Either<Failure, IStyleReaderWriterService> PatchStyles(
            [NotNull] this IStyleReaderWriterService styleService)
        {
            Log.TraceEnter("PatchStyles(IStyleReaderWriterService)", null,
                new[] { "styleService" }, new object[] { styleService });
            long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, IStyleReaderWriterService> result;
            try
            {
                // Exceptions thrown by the patcher are turned into a Left Failure inside
                // ExecuteStyleProcess, so the catch below only sees exceptions raised outside that
                // call.
                result = ExecuteStyleUpdateProcess(() =>
                    StylePatcher.ApplyPatchesInDirectory(styleService, PatchFolder)
                );
            }
            catch (Exception ex)
            {
                Log.TraceLeave("PatchStyles(IStyleReaderWriterService)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            Log.TraceLeave("PatchStyles(IStyleReaderWriterService)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        [NotNull]
        public static Either<Failure, IStyleReaderWriterService> UpgradeLegacyStyles(
            [NotNull] this IStyleReaderWriterService styleService, [NotNull] ILicenseModel licenseModel,
            [NotNull] IUserPreferences preferencesService)
        {
            Log.TraceEnter("UpgradeLegacyStyles(IStyleReaderWriterService, ILicenseModel, IUserPreferences)", null,
                new[] { "styleService", "licenseModel", "preferencesService" },
                new object[] { styleService, licenseModel, preferencesService });
            long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, IStyleReaderWriterService> result;
            try
            {
                // The whole decision runs under the Upgrading status, so the poller shows the
                // importing message even when nothing turns out to need importing.
                result = ExecuteStyleUpgradeProcess<IStyleReaderWriterService>(() =>
                {
                    // The backup folder already exists, so the legacy import counts as done and
                    // the service passes through untouched.
                    if (Directory.Exists(BackupFolder))
                    {
                        return Right<IStyleReaderWriterService>(styleService);
                    }

                    // The folder is created before any upgrade is tried. A later call therefore
                    // skips the legacy import even if this attempt fails or no legacy file exists.
                    Directory.CreateDirectory(BackupFolder);
                    string p5Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PerfectIt5");
                    string perfectIt5StyleFile =
                        Path.Combine(p5Folder, PerfectItStylesDatabaseFilename);
                    // Version 5 wins: if both legacy files exist, only the version-5 one is
                    // upgraded.
                    if (File.Exists(perfectIt5StyleFile))
                    {
                        return UpgradePerfectIt5(styleService, licenseModel, preferencesService, p5Folder);
                    }

                    string p4Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PerfectIt4");
                    string perfectIt4StyleFile =
                        Path.Combine(p4Folder, PerfectItStylesDatabaseFilename);
                    // If neither legacy file is present, the result is Right with the service
                    // unchanged, so the chain continues to patching.
                    return File.Exists(perfectIt4StyleFile)
                        ? UpgradePerfectIt4(styleService, licenseModel, preferencesService, p4Folder)
                        : Right<IStyleReaderWriterService>(styleService);
                });
            }
            catch (Exception ex)
            {
                Log.TraceLeave("UpgradeLegacyStyles(IStyleReaderWriterService, ILicenseModel, IUserPreferences)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            Log.TraceLeave("UpgradeLegacyStyles(IStyleReaderWriterService, ILicenseModel, IUserPreferences)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public static Either<Failure, IStyleReaderWriterService> UpgradePerfectIt5(IStyleReaderWriterService styleService,
            ILicenseModel licenseModel, IUserPreferences preferencesService, string p5Folder)
        {
            Log.TraceEnter("UpgradePerfectIt5(IStyleReaderWriterService, ILicenseModel, IUserPreferences, String)", null,
                new[] { "styleService", "licenseModel", "preferencesService", "p5Folder" },
                new object[] { styleService, licenseModel, preferencesService, p5Folder });
            long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, IStyleReaderWriterService> result;
            try
            {
                // Supplies the version-5 upgrader, the legacy folder, the shared database file
                // name and the backup folder. The common sequence of upgrade, preference merge and
                // Ready is left to StyleUpgraderHoF.
                result = StyleUpgraderHoF(licenseModel, styleService, preferencesService,
                    PerfectIt5StyleUpgrader.Upgrade, p5Folder, PerfectItStylesDatabaseFilename,
                    BackupFolder);
            }
            catch (Exception ex)
            {
                Log.TraceLeave("UpgradePerfectIt5(IStyleReaderWriterService, ILicenseModel, IUserPreferences, String)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            Log.TraceLeave("UpgradePerfectIt5(IStyleReaderWriterService, ILicenseModel, IUserPreferences, String)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Same as UpgradePerfectIt5 but with the version-4 upgrader and folder. It has no tracing
        /// of its own and is reached only from UpgradeLegacyStyles.
        /// </summary>
        private static Either<Failure, IStyleReaderWriterService> UpgradePerfectIt4(IStyleReaderWriterService styleService,
            ILicenseModel licenseModel, IUserPreferences preferencesService, string p4Folder) =>
            StyleUpgraderHoF(licenseModel, styleService, preferencesService,
                PerfectIt4StyleUpgrader.Upgrade,
                p4Folder, PerfectItStylesDatabaseFilename, BackupFolder);

        /// <summary>
        /// Marks the work as Upgrading, which drives the importing message in GetMessage and the
        /// progress dialog.
        /// </summary>
        public static Either<Failure, T> ExecuteStyleUpgradeProcess<T>(Func<Either<Failure, T>> func)
        {
            Log.TraceEnter("ExecuteStyleUpgradeProcess(Func`1)", null,
                new[] { "func" }, new object[] { func });
            long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, T> result;
            try
            {
                result = ExecuteStyleProcess(StyleServiceStatus.Upgrading, func);
            }
            catch (Exception ex)
            {
                Log.TraceLeave("ExecuteStyleUpgradeProcess(Func`1)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            Log.TraceLeave("ExecuteStyleUpgradeProcess(Func`1)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Marks the work as Updating; used for patching and the custom-style import.
        /// </summary>
        public static Either<Failure, T> ExecuteStyleUpdateProcess<T>(Func<Either<Failure, T>> func)
        {
            Log.TraceEnter("ExecuteStyleUpdateProcess(Func`1)", null,
                new[] { "func" }, new object[] { func });
            long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, T> result;
            try
            {
                result = ExecuteStyleProcess(StyleServiceStatus.Updating, func);
            }
            catch (Exception ex)
            {
                Log.TraceLeave("ExecuteStyleUpdateProcess(Func`1)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            Log.TraceLeave("ExecuteStyleUpdateProcess(Func`1)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Sets Status before func runs and restores Ready in finally, whether func returns Right,
        /// returns Left or throws. An exception becomes a Left Failure through the implicit
        /// conversion from the left type, so callers of this method get an Either back rather than
        /// an exception from func.
        /// </summary>
        private static Either<Failure, T> ExecuteStyleProcess<T>(StyleServiceStatus beginStatus,
            Func<Either<Failure, T>>
                func)
        {
            try
            {
                Status = beginStatus;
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

        /// <summary>
        /// Runs a supplied legacy upgrader, then merges the legacy preferences found in the same
        /// folder into the current ones. The result is the same service object on success, or the
        /// first Failure.
        /// </summary>
        public static Either<Failure, IStyleReaderWriterService> StyleUpgraderHoF(ILicenseModel licenseModel,
            IStyleReaderWriterService
                styleService, IUserPreferences preferencesService,
            Func<IStyleReaderWriterService, string, string, Either<Failure, Lst<StyleDefinition>>> upgrade,
            string folder,
            string filename,
            string backupPath)
        {
            Log.TraceEnter("StyleUpgraderHoF(ILicenseModel, IStyleReaderWriterService, IUserPreferences, Func`4, String, String, String)", null,
                new[] { "licenseModel", "styleService", "preferencesService", "upgrade", "folder", "filename", "backupPath" },
                new object[] { licenseModel, styleService, preferencesService, upgrade, folder, filename, backupPath });
            long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, IStyleReaderWriterService> result;
            try
            {
                // Receives the full path of the legacy database file, built from folder and file
                // name, together with the backup location.
                Either<Failure, Lst<StyleDefinition>> tmp = upgrade(styleService, Path.Combine(folder, filename), backupPath);
                // The list of upgraded definitions is ignored; only success matters. The available
                // styles are queried inside Bind, so this happens only after a successful upgrade
                // and sees whatever the upgrade left in the service. That lookup is what legacy
                // style ids are matched against.
                Either<Failure, IUserPreferences> forFailure = tmp.Bind(s =>
                    MergePreferences(preferencesService, styleService.GetAvailableStyles(licenseModel.CurrentLicense.GetStyleLocks(), true, true),
                        folder));
                // Status is set to Ready here only when the merge succeeded. ExecuteStyleProcess
                // resets it to Ready again in its finally block.
                result = forFailure.Map(s =>
                {
                    Status = StyleServiceStatus.Ready;
                    return styleService;
                });
            }
            catch (Exception ex)
            {
                Log.TraceLeave("StyleUpgraderHoF(ILicenseModel, IStyleReaderWriterService, IUserPreferences, Func`4, String, String, String)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            Log.TraceLeave("StyleUpgraderHoF(ILicenseModel, IStyleReaderWriterService, IUserPreferences, Func`4, String, String, String)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Matches legacy style ids against the given styles and merges the legacy preferences
        /// stored in folder into preferencesService.
        /// </summary>
        [NotNull]
        public static Either<Failure, IUserPreferences> MergePreferences(IUserPreferences preferencesService,
            Lst<StyleId> styles, string folder
        )
        {
            Log.TraceEnter("MergePreferences(IUserPreferences, Lst`1, String)", null,
                new[] { "preferencesService", "styles", "folder" },
                new object[] { preferencesService, styles, folder });
            long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, IUserPreferences> result;
            try
            {
                // par fixes the style list as the first argument of GetUpgradedStyleId, giving a
                // one-argument mapping from an old id to its current id.
                result = MergePreferencesImpl(par<Lst<StyleId>, StyleId, StyleId>(GetUpgradedStyleId, styles),
                    preferencesService,
                    new UserPreferences(new PreferencesRepository(folder), SingletonServices.DefaultStyle,
                        SingletonServices.FeaturesService.DefaultChecks.ToList(),
                        Lst<CheckType>.Empty.ToList()));
            }
            catch (Exception ex)
            {
                Log.TraceLeave("MergePreferences(IUserPreferences, Lst`1, String)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            Log.TraceLeave("MergePreferences(IUserPreferences, Lst`1, String)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Copies settings from the legacy preferences into the current ones. The two style ids go
        /// through getExistingStyles so they point at styles that exist now; the other fields are
        /// copied as they are.
        /// </summary>
        public static Either<Failure, IUserPreferences> MergePreferencesImpl(Func<StyleId, StyleId> getExistingStyles,
            IUserPreferences
                preferencesService, IUserPreferences legacyPreferencesService)
        {
            Log.TraceEnter("MergePreferencesImpl(Func`2, IUserPreferences, IUserPreferences)", null,
                new[] { "getExistingStyles", "preferencesService", "legacyPreferencesService" },
                new object[] { getExistingStyles, preferencesService, legacyPreferencesService });
            long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, IUserPreferences> result;
            try
            {
                try
                {
                    // Read runs before any property is taken from the legacy object, so the values
                    // copied below come from the legacy store.
                    legacyPreferencesService.Read();
                    // For example, a legacy default of ("Default", edition 2) becomes ("Default
                    // (Old)", 2) when the available styles contain that entry.
                    preferencesService.DefaultStyle = getExistingStyles(legacyPreferencesService.DefaultStyle);
                    preferencesService.CurrentStyle = getExistingStyles(legacyPreferencesService.CurrentStyle);
                    preferencesService.BalloonHelp = legacyPreferencesService.BalloonHelp;
                    preferencesService.FastMode = legacyPreferencesService.FastMode;
                    preferencesService.JumpError = legacyPreferencesService.JumpError;
                    preferencesService.JumpLocation = legacyPreferencesService.JumpLocation;
                    preferencesService.RevMode = legacyPreferencesService.RevMode;
                    preferencesService.RevisionsModeWarning = legacyPreferencesService.RevisionsModeWarning;
                    preferencesService.SelectedChecksForPP = legacyPreferencesService.SelectedChecksForPP;
                    preferencesService.Version = legacyPreferencesService.Version;
                    // Write comes last. If any earlier step throws, Write is not reached, although
                    // preferencesService may already hold some copied values in memory.
                    preferencesService.Write();
                    result = Right<Failure, IUserPreferences>(preferencesService);
                }
                catch (Exception e)
                {
                    // The inner catch turns any exception into a Left, so the outer catch only
                    // sees exceptions thrown outside this block.
                    result = Failure.New(e);
                }
            }
            catch (Exception ex)
            {
                Log.TraceLeave("MergePreferencesImpl(Func`2, IUserPreferences, IUserPreferences)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            Log.TraceLeave("MergePreferencesImpl(Func`2, IUserPreferences, IUserPreferences)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Prefers a style named "&lt;name&gt; (Old)" with the same edition. Failing that, it takes
        /// the highest edition among styles with exactly the same name, starting the fold from id
        /// itself, so id comes back unchanged when nothing matches.
        /// </summary>
        public static StyleId GetUpgradedStyleId(Lst<StyleId> styles, StyleId id)
        {
            Log.TraceEnter("GetUpgradedStyleId(Lst`1, StyleId)", null,
                new[] { "styles", "id" },
                new object[] { styles, id });
            long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            StyleId result;
            try
            {
                // Style names are compared exactly, so case and spacing must match.
                var option = styles.Find(s => s.Name == $"{id.Name} (Old)" && s.Edition == id.Edition);
                var noneOr = styles.Filter(s => s.Name == id.Name);
                // The fold is evaluated even when the "(Old)" match is found. Example: id
                // ("Default", 2) with ("Default", 3) and ("Default", 1) in the list, and no
                // "(Old)" match: 2 > 3 fails, so 3 is taken; 3 > 1 holds, so 3 stays and the
                // result is ("Default", 3). When editions are equal, the list entry replaces the
                // running value.
                result = option.IfNone(noneOr.Fold(id, (x, s) => x.Edition > s.Edition ? x : s));
            }
            catch (Exception ex)
            {
                Log.TraceLeave("GetUpgradedStyleId(Lst`1, StyleId)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            Log.TraceLeave("GetUpgradedStyleId(Lst`1, StyleId)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Hands the style to UpdateCheckNumbersTransform together with two lookups: one from a
        /// check display name to its numeric id, and one giving the compound-word check id with its
        /// option values.
        /// </summary>
        [NotNull]
        public static Either<Failure, Style> UpdateCheckNumbers([NotNull] Style style)
        {
            Log.TraceEnter("UpdateCheckNumbers(Style)", null,
                new[] { "style" }, new object[] { style });
            long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, Style> result;
            try
            {
                result = UpdateCheckNumbersTransform.Update(style, GetCheckIdByName, GetCompoundPreferences);
            }
            catch (Exception ex)
            {
                Log.TraceLeave("UpdateCheckNumbers(Style)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            Log.TraceLeave("UpdateCheckNumbers(Style)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        private static (int checkId, string[] compoundOptions) GetCompoundPreferences()
        {
            // A fixed check id that is returned together with the compound-word option values.
            int checkId = 19;
            Lst<TorvoTor.PerfectIt.DataTypes.Checks.CheckPreferenceType> compoundOptions =
                TorvoTor.PerfectIt.Core.Checks.Configuration.CheckPreferenceTypes
                    .CompoundWordsStylePreferences;
            // Keeps only the inner string value of each preference, in list order, as a plain
            // array.
            string[] result = compoundOptions.Map(p => p.Value.Value).ToSeq().ToArray();
            return (checkId, result);
        }

        private static int GetCheckIdByName(string checkName)
        {
            Option<TorvoTor.PerfectIt.DataTypes.Checks.CheckType> checkType =
                CheckTypes.GetByDisplayName(checkName);
            // Example: a display name whose check has id "12" gives 12. An unknown name, or an id
            // that does not parse as an int, gives -1.
            return checkType.Bind(c => parseInt(c.Id.Value)).IfNone(-1);
        }

        /// <summary>
        /// Polls Status every three seconds to keep a wait dialog current. Each poll either
        /// advances the dialog or hides it once no upgrade or update is running, and hiding it ends
        /// the polling chain.
        /// </summary>
        public static void CheckStyleUpgradeProgress(Dispatcher dispatcher, AppName applicationName,
            WaitForm progressDialog)
        {
            Log.TraceEnter("CheckStyleUpgradeProgress(Dispatcher, AppName, WaitForm)", null,
                new[] { "dispatcher", "applicationName", "progressDialog" },
                new object[] { dispatcher, applicationName, progressDialog });
            long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // Invoke blocks until the body has run on the dispatcher thread, because the
                // dialog must be touched on its own thread; on that thread it runs directly.
                var check = new Action(() =>
                {
                    // With no dialog there is nothing to update, and no further poll is scheduled.
                    if (progressDialog == null)
                    {
                        return;
                    }

                    // Ready, Unknown or any other status hides the dialog and stops the chain,
                    // because no new delay is scheduled on this path.
                    if (Status != StyleServiceStatus.Upgrading && Status != StyleServiceStatus.Updating)
                    {
                        progressDialog.Hide();
                        return;
                    }

                    // Only the two working statuses reach this point, so the switch needs no
                    // default branch.
                    switch (Status)
                    {
                        case StyleServiceStatus.Upgrading:
                            progressDialog.AddInstruction($"{applicationName} is importing your old styles. Please wait...", "");
                            break;
                        case StyleServiceStatus.Updating:
                            progressDialog.AddInstruction($"{applicationName} is updating your styles. Please wait...", "");
                            break;
                    }

                    // The dialog gains one progress unit per poll. For example, a 30-second import
                    // advances it by about ten.
                    progressDialog.AddToProgress(1);
                    progressDialog.Refresh();
                    // The next poll runs as a continuation on the task scheduler after the delay,
                    // and the recursive call goes back through the dispatcher. The current call
                    // returns first, so the call stack does not grow from poll to poll.
                    Task.Delay(TimeSpan.FromSeconds(3))
                        .ContinueWith(t => { CheckStyleUpgradeProgress(dispatcher, applicationName, progressDialog); });
                });
                // The check runs on the dispatcher thread because it touches the dialog.
                PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.InvokeOnDispatcher(dispatcher, check);
            }
            catch (Exception ex)
            {
                Log.TraceLeave("CheckStyleUpgradeProgress(Dispatcher, AppName, WaitForm)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            Log.TraceLeave("CheckStyleUpgradeProgress(Dispatcher, AppName, WaitForm)", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Values of the shared Status property. Unknown is the zero value, held before any step
        /// has run; the poller treats it the same as Ready.
        /// </summary>
        public enum StyleServiceStatus
        {
            Unknown = 0,
            Upgrading = 1,
            Updating = 2,
            Ready = 3,
        }
    }
}
