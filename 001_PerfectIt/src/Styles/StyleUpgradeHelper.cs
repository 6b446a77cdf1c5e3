using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Threading;
using TorvoTor.Controls.Forms;
using TorvoTor.DataTypes;
using TorvoTor.Licensing.Core.Models;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Legacy.PerfectIt2Transforms;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Styles.DataTypes.SimpleTypes;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;
using PerfectIt.Shared.Preferences;
using PerfectIt.Word.Configuration;
using static LanguageExt.Prelude;
using Style = TorvoTor.PerfectIt.Styles.Legacy.DataTypes.Style;

namespace PerfectIt.Styles
{
    public static partial class StyleUpgradeHelper
    {
        /// <summary>
        /// UpgradeLegacyStyles treats the existence of this folder as proof that the legacy upgrade
        /// already ran.
        /// </summary>
        private static readonly string mergedStylePath = Path.Combine(SingletonServices.LocalFolder, "merged");
        /// <summary>
        /// Folder of patch files applied on every run by PatchStyles.
        /// </summary>
        private static readonly string stylesToApply = Path.Combine(SingletonServices.InstallFolder, "styles");
        private static readonly string stylesToImport = Path.Combine(SingletonServices.InstallFolder, "import");
        /// <summary>
        /// Text file with one checksum per line, recording which files from the import folder were
        /// already imported.
        /// </summary>
        private static readonly string importedChecksums = Path.Combine(SingletonServices.LocalFolder, "import.txt");

        public enum StyleServiceStatus
        {
            Unknown,
            Upgrading,
            Updating,
            Ready
        }
        /// <summary>
        /// Static and publicly settable, so every caller and thread sees one shared value; the
        /// progress poller reads it to decide when to stop.
        /// </summary>
        public static StyleServiceStatus Status { get; set; } = StyleServiceStatus.Unknown;

        /// <summary>
        /// Only the two busy states have text; Unknown and Ready fall through to defaultMessage,
        /// which is an empty string unless given.
        /// </summary>
        public static string GetMessage(this StyleServiceStatus status, string defaultMessage = "")
        {
            var result = status switch
            {
                StyleServiceStatus.Upgrading => "Upgrading styles...",
                StyleServiceStatus.Updating => "Applying latest updates...",
                _ => defaultMessage
            };

            return result;
        }

        public static Either<Failure, IStyleService> AutoUpgradeStyles(this IStyleService styleService, ILicenseModel licenseModel, IUserPreferences preferencesService, IStyleImportExportService importExportService)
        {
            // Order is legacy upgrade, then patches, then custom imports; a Left from any step is
            // passed straight through without running the rest.
            return UpgradeLegacyStyles(styleService, licenseModel, preferencesService)
                .Bind(s => PatchStyles(s))
                .Bind(s => ImportCustomStyles(s, importExportService, stylesToImport, importedChecksums));
        }

        public static Either<Failure, IStyleService> PatchStyles(this IStyleService styleService)
        {
            // Patches are read from the install folder's styles directory.
            return ExecuteStyleUpdateProcess(() => styleService.ApplyPatchesInDirectory(stylesToApply));
        }

        public static Either<Failure, IStyleService> UpgradeLegacyStyles(this IStyleService styleService, ILicenseModel licenseModel, IUserPreferences preferencesService)
        {
            var result = ExecuteStyleUpgradeProcess(() =>
            {
                if (Directory.Exists(mergedStylePath))
                {
                    return Right(styleService);
                }

                // The marker folder is created before any conversion runs, so a later run skips
                // this whole block even if the conversion below returns a Failure.
                Directory.CreateDirectory(mergedStylePath);

                // Runs one converter on the legacy XML file, writing into targetPath, then copies
                // legacy preferences matched against the styles the current license allows; Status
                // becomes Ready only when both succeed.
                static Either<Failure, IStyleService> StyleUpgradeProcess(ILicenseModel license, IStyleService styleService, IUserPreferences preferencesService, Func<IStyleService, string, string, Either<Failure, Lst<StyleDefinition>>> upgradeFunc, string upgradePath, string xmlStyleName, string targetPath)
                {
                    return upgradeFunc(styleService, Path.Combine(upgradePath, xmlStyleName), targetPath)
                        .Bind(_ => UpgradeUserPreferences(preferencesService, styleService.GetAvailableStyles(license.CurrentLicense.GetStyleLocks(), true, true), upgradePath))
                        .Map(_ =>
                        {
                            Status = StyleServiceStatus.Ready;
                            return styleService;
                        });
                }

                var pf5GlobalsName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TorvoTor", "perfectit", "setting.v4");
                var pf5XmlName = "styleset.xml";
                // Legacy folders are probed newest first (v4, v3, v2) and only the first one
                // holding its expected file is converted.
                if (File.Exists(Path.Combine(pf5GlobalsName, pf5XmlName)))
                {
                    return StyleUpgradeProcess(licenseModel, styleService, preferencesService, PerfectIt4StyleUpgrader.Upgrade, pf5GlobalsName, pf5XmlName, mergedStylePath);
                }

                var pf3GlobalsName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TorvoTor", "perfectit", "settings.v3");
                var pf3XmlName = "style.xml";
                if (File.Exists(Path.Combine(pf3GlobalsName, pf3XmlName)))
                {
                    return StyleUpgradeProcess(licenseModel, styleService, preferencesService, TorroTraStyleUpgrader.Upgrade, pf3GlobalsName, pf3XmlName, mergedStylePath);
                }

                var pf2GlobalsName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TorvoTor", "perfectit", "settings.v2");
                var pf2XmlName = "preferences.pft";
                if (File.Exists(Path.Combine(pf2GlobalsName, pf2XmlName)))
                {
                    return StyleUpgradeProcess(licenseModel, styleService, preferencesService, PerfectIt2StyleUpgrader.Upgrade, pf2GlobalsName, pf2XmlName, mergedStylePath);
                }

                // No legacy settings at all is not an error; the service is returned unchanged.
                return Right(styleService);
            });

            return result;
        }

        /// <summary>
        /// Any exception thrown by process becomes a Left Failure instead of escaping to the
        /// caller.
        /// </summary>
        private static Either<Failure, T> ExecuteWithStatus<T>(StyleServiceStatus status, Func<Either<Failure, T>> process)
        {
            try
            {
                Status = status;
                return process();
            }
            catch (Exception e)
            {
                return new Failure(e);
            }
            finally
            {
                // always reset the status to ready once we are finished
                Status = StyleServiceStatus.Ready;
            }
        }

        private static Either<Failure, IUserPreferences> UpgradeUserPreferences(
            IUserPreferences preferencesService,
            Lst<StyleId> availableStyles,
            string legacyStyleSetFolder)
        {
            try
            {
                // Partially applies GetUpgradedStyleId to availableStyles, giving a function from
                // a legacy StyleId to its current equivalent.
                var availableStyle = par<Lst<StyleId>, StyleId, StyleId>(GetUpgradedStyleId, availableStyles);
                // Builds a preferences object over the legacy folder, with the current defaults
                // used for anything the legacy file lacks; Read loads it before values are copied.
                var legacyUserPreferences = new UserPreferences(
                    new PreferencesRepository(legacyStyleSetFolder),
                    SingletonServices.DefaultStyle,
                    SingletonServices.FeaturesService.DefaultChecks,
                    Lst<CheckType>.Empty.ToList());

                legacyUserPreferences.Read();

                // Style ids are translated through availableStyle, while the remaining flags are
                // copied as they are.
                preferencesService.DefaultStyle = availableStyle(legacyUserPreferences.DefaultStyle);
                preferencesService.CurrentStyle = availableStyle(legacyUserPreferences.CurrentStyle);
                preferencesService.BalloonHelp = legacyUserPreferences.BalloonHelp;
                preferencesService.FastMode = legacyUserPreferences.FastMode;
                preferencesService.JumpError = legacyUserPreferences.JumpError;
                preferencesService.JumpLocation = legacyUserPreferences.JumpLocation;
                preferencesService.RevMode = legacyUserPreferences.RevMode;
                preferencesService.RevisionsModeWarning = legacyUserPreferences.RevisionsModeWarning;

                return Right(preferencesService);
            }
            catch (Exception e)
            {
                return new Failure(e);
            }
        }

        /// <summary>
        /// Prefers a style named "&lt;name&gt; (Demo)" with the same edition; otherwise folds over
        /// styles of the same name, starting from id, keeping the higher Edition. Example: id
        /// ("Chicago", 1) with ("Chicago", 2) available yields edition 2; on equal editions the
        /// later one wins; with no match at all, id itself is returned.
        /// </summary>
        public static StyleId GetUpgradedStyleId(Lst<StyleId> styles, StyleId id)
        {
            var result = styles
                .Find(n => n.Name == $"{id.Name} (Demo)" && n.Edition == id.Edition)
                .IfNone(
                    styles
                        .Filter(n => n.Name == id.Name)
                        .Fold(id, (a, b) => a.Edition > b.Edition ? a : b));
            return result;
        }

        /// <summary>
        /// Overload for legacy Style objects; creates backupPath when missing and leaves the
        /// writing to the legacy backup transform.
        /// </summary>
        public static Either<Failure, Style> BackupStyle(Style style, string backupPath)
        {
            if (!Directory.Exists(backupPath))
            {
                Directory.CreateDirectory(backupPath);
            }

            var result = TorvoTor.PerfectIt.Styles.Legacy.BackupStyleTransform.BackupStyle(style, backupPath);
            return result;
        }

        /// <summary>
        /// Same as the legacy overload, but for StyleDefinition, using the PerfectIt4 XML backup
        /// transform.
        /// </summary>
        public static Either<Failure, StyleDefinition> BackupStyle(StyleDefinition style, string backupPath)
        {
            if (!Directory.Exists(backupPath))
            {
                Directory.CreateDirectory(backupPath);
            }

            var result = TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt4.Transforms.BackupStyleTransform.BackupStyle(style, backupPath);
            return result;
        }

        public static Either<Failure, Style> UpdateCheckNumbers(Style style)
        {
            // The transform is given a lookup from check display name to number and a factory for
            // default values.
            var result = UpdateCheckNumbersTransform.Update(style, DiTaCheckTypes, CreateDefaultCheckNumbers);
            return result;

            (int pdfSpellingCheck, string[] punctuationSigns) CreateDefaultCheckNumbers()
            {
                // Returns check number 19 paired with the bespoke PunctuationSigns options for
                // that id, index 0.
                return (19, new PunctuationSigns().BespokeOptions((CheckId)19, 0));
            }

            // Returns -1 when the display name is unknown or its Id is not an integer.
            int DiTaCheckTypes(string x)
            {
                var check = Configuration.CheckTypes.GetByDisplayName(x);

                var result = check.Bind(check => parseInt(check.Id.Value));
                return result.IfNone(-1);
            }
        }

        /// <summary>
        /// Runs its check on the dispatcher's thread, invoking through the dispatcher when called
        /// from elsewhere, as happens on each delayed re-run.
        /// </summary>
        public static void CheckStyleUpgradeProgress(Dispatcher dispatcher, WaitForm progressDialog)
        {
            Action check = () =>
            {
                // Without a dialog the poll ends here and is not rescheduled.
                if (progressDialog == null)
                {
                    return;
                }

                // Once Status leaves the busy states the dialog is hidden and polling stops.
                if (Status != StyleServiceStatus.Upgrading && Status != StyleServiceStatus.Updating)
                {
                    progressDialog.Hide();
                    return;
                }

                switch (Status)
                {
                    case StyleServiceStatus.Upgrading:
                        progressDialog.AddInstruction(SingletonServices.FeaturesService.ApplicationName + " is upgrading your styles. This may take a minute…", string.Empty);
                        break;
                    case StyleServiceStatus.Updating:
                        progressDialog.AddInstruction(SingletonServices.FeaturesService.ApplicationName + " is applying the latest updates. Please wait…", string.Empty);
                        break;
                }

                // Each poll advances the progress bar by one step before redrawing.
                progressDialog.AddToProgress(1);
                progressDialog.Refresh();

                // The continuation runs off the UI thread, which is why the recursive call goes
                // back through the dispatcher check.
                Task.Delay(TimeSpan.FromSeconds(3)).ContinueWith(_ => CheckStyleUpgradeProgress(dispatcher, progressDialog));
            };
            if (dispatcher.CheckAccess()) check(); else dispatcher.Invoke(check);
        }

        public static Either<Failure, IStyleService> ImportCustomStyles(this IStyleService styleService, IStyleImportExportService importExportService, [SuppressMessage("Design", "ns0023:Parameter might need to be a path", Justification = "False positive")] string stylesToImportFolder, [SuppressMessage("Design", "ns0023:Parameter might need to be a path", Justification = "False positive")] string importedChecksumsFile)
        {
            // A missing import folder means nothing to import, so the service is returned as is.
            if (!Directory.Exists(stylesToImportFolder))
            {
                return Right(styleService);
            }

            var result =
                ExecuteStyleUpgradeProcess(() =>
                {
                    static Seq<PftChecksum> ReadImportedChecksums(string file)
                    {
                        // A blank path or missing file gives an empty set, so every file in the
                        // folder is treated as new.
                        return string.IsNullOrEmpty(file) || !File.Exists(file)
                            ? Seq<PftChecksum>.Empty
                            : File.ReadAllLines(file).Map(PftChecksum.New).ToSeq();
                    }

                    static void WriteImportedChecksums(string file, Seq<PftChecksum> checksums)
                    {
                        // A blank path turns off recording; the import still runs.
                        if (string.IsNullOrEmpty(file))
                        {
                            return;
                        }

                        // Overwrites the file with the full checksum set returned by the import,
                        // not just the new entries.
                        File.WriteAllLines(file, checksums.Map(x => x.Value));
                    }

                    var checksums = ReadImportedChecksums(importedChecksumsFile);
                    // The service receives the known checksums and returns the updated service
                    // together with the new checksum set.
                    return importExportService.ImportAndAddStylesFromDirectory(styleService, checksums, stylesToImportFolder)
                        .Map(t =>
                        {
                            // The checksum file is written only when the import succeeds, since
                            // Map does not run on a Left.
                            WriteImportedChecksums(importedChecksumsFile, t.Item2);
                            return t.Item1;
                        });
                });

            return result;
        }
    }
}
