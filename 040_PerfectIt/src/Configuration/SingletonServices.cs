/*
 * Creates on demand and hands out the process-wide services: logging, spelling, licensing, style
 * storage and serialization, preferences, style combiners and help. Each service sits behind a
 * static Lazy<T>, so it is built on the first read of its public property and that same instance
 * is returned afterwards. Several factories read other properties, which creates those
 * dependencies in turn. The factories for the style database and the three XML style serializers
 * first copy a bundled default file from the install folder's default_data directory into the
 * per-user local folder through TryCopyFileTo. That helper never overwrites an existing file and
 * turns failures into false.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.Core.Models;
using TorvoTor.Licensing.Core.Repositories;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.Core.Styles.Repositories;
using TorvoTor.Spelling;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using PerfectIt.Licensing;
using PerfectIt.Properties;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Logging.NLog;
using TorvoTor.PerfectIt.Core.Styles.Combiners;
using TorvoTor.Spelling.NetSpell;
using LanguageExt;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.Core.Styles.StyleCombiner;
using TorvoTor.PerfectIt.Styles.Serialization.Xml;
using PerfectIt.Styles;
using PerfectIt.Styles.Serialization.Csv;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.PerfectIt.Core.Styles.Transforms;
using PerfectIt.Preferences;
using static PerfectIt.Helpers.StyleListHelper;
using Either = LanguageExt.Either<TorvoTor.DataTypes.Failure, TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition>;
using static System.String;

namespace PerfectIt.Configuration
{
    public static class SingletonServices
    {
        public static readonly string ProductName = "PerfectIt";
        /// <summary>
        /// Builds a new StyleId from MyStyleName on every read rather than caching one.
        /// </summary>
        public static StyleId DefaultMyStyle => StyleId.New(MyStyleName);

        /// <summary>
        /// Per-user folder named after ProductName under the local application data directory,
        /// recomputed on each read.
        /// </summary>
        public static string LocalFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ProductName);
        public static string InstallFolder => Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(Assembly.GetAssembly(typeof(SingletonServices)).CodeBase).Path));

        /// <summary>
        /// In-memory logger shared by the licensing services and TryCopyFileTo; whichever of them
        /// needs it first creates it.
        /// </summary>
        private static readonly Lazy<ILoggerService> LoggerInstance = new Lazy<ILoggerService>(() => new MemoryLoggerService());
        /// <summary>
        /// The spelling service reads its dictionaries from the Spelling\Dicts folder beside the
        /// executing assembly, as built by GetDataDirectory.
        /// </summary>
        private static readonly Lazy<ISpellingService> SpellingServiceInstance = new Lazy<ISpellingService>(() => new SpellingService(GetDataDirectory()));

        private static readonly Lazy<ILicenseRegistration> LicenseRegistrationServiceInstance
            = new Lazy<ILicenseRegistration>(() =>
            {
                // Decodes the assembly CodeBase the same way InstallFolder does, so license files
                // are looked up beside the assembly.
                var baseDirectory = Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(Assembly.GetExecutingAssembly().CodeBase).Path));
                var registryRepository = new RegistryLicenseStorageRepository(Logger, ProductName);
                var fileRepository = new FileLicenseStorageRepository(Logger, baseDirectory);
                var registration = new Registration(Logger, registryRepository, fileRepository);

                // A second registry repository, keyed by a different product string, is passed to
                // UpgradeLicense. This runs once, inside the factory, so the upgrade completes
                // before any caller receives the registration.
                registration.UpgradeLicense(new RegistryLicenseStorageRepository(Logger, "Microsoft VSTO"));

                return registration;
            });
        private static readonly Lazy<ILicenseModel> LicenseModelInstance = new Lazy<ILicenseModel>(() => new LicenseModel());
        private static readonly Lazy<ILicenseActivationService> LicenseActivationServiceInstance = new Lazy<ILicenseActivationService>(() => new LicenseActivationService(Logger));

        /// <summary>
        /// Reading StyleService forces StyleRepository to be created, which copies the style
        /// database first if it is missing.
        /// </summary>
        private static readonly Lazy<IStyleService> StyleServiceInstance = new Lazy<IStyleService>(() => new StyleService(StyleRepository));
        private static readonly Lazy<IStyleRepository> StyleRepositoryInstance = new Lazy<IStyleRepository>(() => {
            var dbVersion = "PerfectIt4_1.style.db";
            var dbBackupVersion = "PerfectIt4.style.db";
            var source = Path.Combine(InstallFolder, "default_data");
            // StyleDbCopied is true only when the main database did not yet exist in LocalFolder
            // and was copied now. Only then is the older backup file copied as well, and the
            // result of that second copy is ignored. The database files go directly into
            // LocalFolder, not into its default_data subfolder like the XML style files.
            StyleDbCopied = TryCopyFileTo(source, LocalFolder, dbVersion);
            if (StyleDbCopied)
                TryCopyFileTo(source, LocalFolder, dbBackupVersion);             
            // The repository opens the file in LocalFolder in every case: when it was just copied,
            // when it was already there, and when the copy failed.
            return new StyleEventFileRepository(Path.Combine(LocalFolder, dbVersion));
        });
        /// <summary>
        /// The list fixes the order of the four serializers given to the service, and
        /// PerfectIt4StyleSerializer is also passed separately as the second argument. Building
        /// this service reads all four serializer properties, so the three XML style files are
        /// copied along the way. DuplicateUniqueIdTransform is supplied as the single style
        /// transform.
        /// </summary>
        private static readonly Lazy<IStyleImportExportService> StyleImportExportServiceInstance = new Lazy<IStyleImportExportService>(() =>
            new StyleImportExportService(
                List(PerfectIt4StyleSerializer, Cloud3StyleSerializer, TorroTraStyleSerializer, CsvStyleSerializer),
                PerfectIt4StyleSerializer,
                List<StyleImportExportService.StyleTransform>(DuplicateUniqueIdTransform.Transform)
            )
        );
        private static readonly Lazy<IStyleSerializer> Cloud3StyleSerializerInstance = new Lazy<IStyleSerializer>(() => {
            // Copies Cloud3.style.xml into LocalFolder\default_data if it is absent, and ignores
            // whether the copy succeeded.
            TryCopyFileTo(Path.Combine(InstallFolder, "default_data"), Path.Combine(LocalFolder, "default_data"), "Cloud3.style.xml");
            return new Cloud3StyleSerializer(LocalFolder,
            List<Func<StyleDefinition, Either>>(
                // No upgrade transforms, since we don't serialize to Cloud3 format
                HeaderSettingsTransforms.Transform
            )
        );});
        private static readonly Lazy<IStyleSerializer> TorroTraStyleSerializerInstance = new Lazy<IStyleSerializer>(() => {
            // Same copy-if-absent step as the Cloud3 serializer, for TorroTra.style.xml. The two
            // transform lists apply to different types: Style values when upgrading and
            // StyleDefinition values when serializing.
            TryCopyFileTo(Path.Combine(InstallFolder, "default_data"), Path.Combine(LocalFolder, "default_data"), "TorroTra.style.xml");
            return new TorroTraStyleSerializer(LocalFolder,
            List<Func<Style, Either<TorvoTor.DataTypes.Failure, Style>>>(
                // Transforms to apply when upgrading
                StyleUpgradeHelper.UpdateCheckNumbers
            ),
            List<Func<StyleDefinition, Either>>(
                // Transforms to apply when serializing
                HeaderSettingsTransforms.Transform,
                FineTuningMissingValueTransforms.Transform
            )
        );});
        private static readonly Lazy<IStyleSerializer> PerfectIt4StyleSerializerInstance = new Lazy<IStyleSerializer>( () => {
            TryCopyFileTo(Path.Combine(InstallFolder, "default_data"), Path.Combine(LocalFolder, "default_data"), "PerfectIt4.style.xml");
            return new PerfectIt4StyleSerializer(LocalFolder, Lst<Func<StyleDefinition, Either>>.Empty); // No transforms are required
        });
        private static readonly Lazy<IStyleSerializer> CsvStyleSerializerInstance = new Lazy<IStyleSerializer>(() => new CsvStyleSerializer());

        private static readonly Lazy<IFeaturesService> FeaturesServiceInstance = new Lazy<IFeaturesService>(() => new ProFeaturesService());

        private static readonly Lazy<IPreferencesRepository> UserPreferencesRepositoryInstance = new Lazy<IPreferencesRepository>(() => new PreferencesRepository(LocalFolder));

        private static readonly Lazy<UserPreferences> UserPreferencesInstance = new Lazy<UserPreferences>(() =>
        {
            var repository = UserPreferencesRepository;
            // IsSolriza() is evaluated twice, once for construction and once for Read, so reading
            // this property also creates FeaturesService and the preferences repository. Read runs
            // before the instance is cached, so callers always get preferences that are already
            // loaded.
            var preferences = new UserPreferences(repository, FeaturesService.IsSolriza());
            preferences.Read(FeaturesService.IsSolriza());
            return preferences;
        });

        private static readonly Lazy<IStyleCustomizationPreparer> StyleCustomizationPreparerInstance
                            = new Lazy<IStyleCustomizationPreparer>(() => new StyleCustomizationPreparer(StyleService, StyleId.New(MyStyleName)));

        /// <summary>
        /// The combiners stay in the listed order in an immutable Lst, so anything iterating
        /// StyleCombiners sees the choices combiner first and the branding combiner last.
        /// </summary>
        private static readonly Lazy<Lst<Combiner>> StyleCombinersInstance = new Lazy<Lst<Combiner>>(() => List<Combiner>(
            StyleChoicesCombiner.Combine,
            StyleOptionsCombiner.Combine,
            StyleCustomOptionsCombiner.Combine,
            StyleFineTuningsCombiner.Combine,
            StyleGlobalSettingsCombiner.Combine,
            StyleCustomChecksCombiner.Combine,
            StyleBrandingCombiner.Combine
        ));

        /// <summary>
        /// new Uri throws if Settings.Default.DocsUrl is not a valid absolute URI. Because
        /// Lazy&lt;T&gt; with a factory caches that exception, every later read of Help rethrows
        /// it. Opening a link is delegated to Process.Start with the URL.
        /// </summary>
        private static readonly Lazy<Help> HelpInstance = new Lazy<Help>(() => new Help(
            new Uri(Settings.Default.DocsUrl),
            (url) => Process.Start(url)
        ));

        public static ILoggerService Logger => LoggerInstance.Value;

        public static ISpellingService SpellingService => SpellingServiceInstance.Value;

        public static ILicenseRegistration LicenseRegistrationService => LicenseRegistrationServiceInstance.Value;        

        public static ILicenseModel LicenseModel => LicenseModelInstance.Value;        

        public static ILicenseActivationService LicenseActivationService => LicenseActivationServiceInstance.Value;

        public static IFeaturesService FeaturesService => FeaturesServiceInstance.Value;

        public static IStyleRepository StyleRepository => StyleRepositoryInstance.Value;        

        /// <summary>
        /// Set only by the StyleRepository factory, so it stays false until StyleRepository is
        /// first read; the public setter also lets other code change it.
        /// </summary>
        public static bool StyleDbCopied { get; set; } = false;        

        public static IStyleSerializer Cloud3StyleSerializer => Cloud3StyleSerializerInstance.Value;

        public static IStyleSerializer TorroTraStyleSerializer => TorroTraStyleSerializerInstance.Value;

        public static IStyleSerializer PerfectIt4StyleSerializer => PerfectIt4StyleSerializerInstance.Value;

        public static IStyleSerializer CsvStyleSerializer => CsvStyleSerializerInstance.Value;

        public static IStyleService StyleService => StyleServiceInstance.Value;

        public static IStyleImportExportService ImportExportService => StyleImportExportServiceInstance.Value;

        public static IPreferencesRepository UserPreferencesRepository => UserPreferencesRepositoryInstance.Value;

        public static UserPreferences UserPreferencesService => UserPreferencesInstance.Value;

        public static IStyleCustomizationPreparer StyleCustomizationPreparer => StyleCustomizationPreparerInstance.Value;

        public static Lst<Combiner> StyleCombiners => StyleCombinersInstance.Value;

        public static Help Help => HelpInstance.Value;

        /// <summary>
        /// Returns the assembly folder combined with Spelling\Dicts, decoding the CodeBase URI the
        /// same way InstallFolder does.
        /// </summary>
        private static string GetDataDirectory()
        {
            var baseDirectory = Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(Assembly.GetExecutingAssembly().CodeBase).Path));
            var relativeDataDirectory = Path.Combine(@"Spelling", @"Dicts");
            return Path.Combine(baseDirectory, relativeDataDirectory);
        }

        /// <summary>
        /// Returns true only when the file was copied during this call. It returns false when the
        /// destination already exists, when source is null or empty, or when any step throws,
        /// because the bare catch turns every exception into false.
        /// </summary>
        private static bool TryCopyFileTo(string source, string destinationDirectory, string fileName)
        {            
            try
            {
                // The destination directory is created before the existence and source checks, so
                // it can exist even when nothing gets copied.
                if (!Directory.Exists(destinationDirectory))
                {
                    Directory.CreateDirectory(destinationDirectory);
                }
                string destination = Path.Combine(destinationDirectory, fileName);
                // An existing file is never replaced, so a database or style file already in the
                // user's folder keeps its contents across starts.
                if (File.Exists(destination))
                {
                    return false;
                }
                // Don't overwrite if the file already exists or if we don't have rights and
                // don't copy if we don't have a source.
                if (IsNullOrEmpty(source))
                {
                    return false;
                }
                string copyFrom = Path.Combine(source, fileName);
                Logger.LogInfo("Copying " + fileName + " to user's init directory.");
                // File.Copy without the overwrite flag throws if the source file is missing or the
                // target appeared in the meantime; the catch reports that as false.
                File.Copy(copyFrom, destination);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
