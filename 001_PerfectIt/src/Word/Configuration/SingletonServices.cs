/*
 * Holds the application's shared services as lazily built singletons exposed through static
 * properties. Most services sit in Lazy fields whose factories reach other services through the
 * public properties, so first use of one can build a chain: reading StyleService builds
 * StyleRepository, which calls copyResource and thereby Logger. Several factories first copy
 * shipped files from the install folder into the per-user local folder. The features service is
 * cached in a plain field instead, so RebuildFeaturesService can replace it and turn on custom
 * checks that became available.
 */
using System;
using static TorvoTor.PerfectIt.Styles.StyleCombiner;
using System.IO;
using System.Reflection;
using TorvoTor.DataTypes;
using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.Core.Repositories;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.FeaturePacks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Combiners;
using TorvoTor.PerfectIt.Styles.Database.PerfectIt5;
using TorvoTor.PerfectIt.Styles.Serialization.Csv;
using TorvoTor.PerfectIt.Styles.Serialization.Xml.TorroTra;
using TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt4;
using TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt5;
using TorvoTor.PerfectIt.Styles.Transforms;
using TorvoTor.PerfectIt.Styles.Transforms.Legacy;
using TorvoTor.Spelling;
using TorvoTor.Spelling.Hunspell;
using LanguageExt;
using NLog;
using PerfectIt.Helpers;
using PerfectIt.Licensing;
using PerfectIt.Properties;
using PerfectIt.Shared.Extensions;
using PerfectIt.Shared.Helpers;
using PerfectIt.Shared.Helpers.Styles;
using PerfectIt.Shared.Licensing;
using PerfectIt.Shared.Preferences;
using static LanguageExt.Prelude;
using static PerfectIt.Shared.Helpers.AppConfigurationHelper;
using LegacyStyle = TorvoTor.PerfectIt.Styles.Legacy.DataTypes.Style;

namespace PerfectIt.Word.Configuration
{
    public static class SingletonServices
    {
        /// <summary>
        /// Partially applies CopyResource with Logger as its first argument, leaving source folder,
        /// destination folder and file name. Being a property, it makes a new delegate on each
        /// read.
        /// </summary>
        private static Func<string, string, string, bool> copyResource => par<ILoggerService, string, string, string, bool>(CopyResource, Logger);

        /// <summary>
        ///     Name of the product
        /// </summary>
        public static readonly string ProductName = "PerfectIt";

        private static readonly Lazy<ILoggerService> logger = new Lazy<ILoggerService>(() => new MemoryLoggerService());

        private static readonly Lazy<ISpellingService> spellingService = new Lazy<ISpellingService>(() =>
            new SpellingService(GetDictionaryPath()));

        /// <summary>
        /// Builds the license registration over registry and file storage, then migrates licenses
        /// from two older registry locations, newer one first.
        /// </summary>
        private static readonly Lazy<ILicenseRegistration> licenseRegistrationService = new Lazy<ILicenseRegistration>(() =>
        {
            // UriBuilder percent-escapes characters such as spaces in its Path. Unescaping
            // restores the real folder name before the directory is taken from the assembly
            // location.
            var assemblyDirectory =
                Path.GetDirectoryName(
                    Uri.UnescapeDataString(new UriBuilder(Assembly.GetExecutingAssembly().Location).Path));
            var registryLicenseStorage = new RegistryLicenseStorageRepository(Logger, ProductName);
            var fileLicenseStorage = new FileLicenseStorageRepository(Logger, assemblyDirectory);
            var registration = new Registration(Logger, registryLicenseStorage, fileLicenseStorage);

            // migration from the v5 location
            registration.UpgradeLicense(new RegistryLicenseStorageRepository(Logger, "PerfectIt5"));
            // A registration that hit an error is dropped and replaced by a fresh one over the
            // same storages, so the next migration does not start from its state.
            if (registration.HitError)
            {
                // something failed probably bad data found. Retry with new instance
                Logger.LogDebug("Looks like something went wrong while upgrading PerfectIt5 license.");
                registration = new Registration(Logger, registryLicenseStorage, fileLicenseStorage);
            }

            // migration from the v4 location
            registration.UpgradeLicense(new RegistryLicenseStorageRepository(Logger, "PerfectIt4"));
            // Same recovery for the second migration. Nothing follows it, so a fresh instance here
            // is returned without retrying either upgrade.
            if (registration.HitError)
            {
                // something failed probably bad data found. Retry with new instance
                Logger.LogDebug("Looks like something went wrong while upgrading PerfectIt4 license.");
                registration = new Registration(Logger, registryLicenseStorage, fileLicenseStorage);
            }

            return registration;
        });

        private static readonly Lazy<LicenseDataModel> licenseModel = new Lazy<LicenseDataModel>(() => new LicenseDataModel());

        /// <summary>
        /// The style service starts from an empty cache and reads through StyleRepository, so the
        /// repository is built on its first use.
        /// </summary>
        private static readonly Lazy<IStyleReaderWriterService> styleService = new Lazy<IStyleReaderWriterService>(() =>
            new StyleService(StyleRepository, StyleCache.Empty));

        /// <summary>
        /// On first use, copies the shipped database from the install folder's StyleSheets folder
        /// into LocalFolder and opens the local copy. The repository therefore works on the
        /// per-user file, not the installed one.
        /// </summary>
        private static readonly Lazy<IStyleRepository> styleRepository = new Lazy<IStyleRepository>(() =>
        {
            var filename = "PerfectIt.Styles.sdb";

            var importFrom = Path.Combine(InstallFolder, "StyleSheets");

            //  copy the database into the local application data folder
            StyleDbCopied = copyResource(importFrom, LocalFolder, filename);

            // StyleDbCopied holds the copy result only after this factory has run. Before
            // StyleRepository is first read, it keeps its default of false.
            return new StyleEventSqlLiteRepository(Path.Combine(LocalFolder, filename));
        });

        /// <summary>
        /// One shared list of import transforms, handed to both import/export services. As a plain
        /// static field, it is built when the class is initialised.
        /// </summary>
        private static readonly Lst<StyleImportExportService.StyleTransform> importStyleTransforms = List<StyleImportExportService.StyleTransform>(
            ZeroUniqueIdTransform.Transform,
            DuplicateUniqueIdTransform.Transform,
            UpdateParentLegacyChecksumTransform.Transform,
            UpdateOldCheckConsistencyToNewTransform.Transform,
            LegacyPartnerStyleValueTransform.Transform);

        /// <summary>
        /// Receives the three XML serializers as a list and the version-5 serializer as a separate
        /// argument. Reading this builds all three serializers and copies their schemas.
        /// </summary>
        private static readonly Lazy<IStyleImportExportService> pftImportExportService = new Lazy<IStyleImportExportService>(() =>
            new StyleImportExportService(List(PerfectIt5StyleSerializer, PerfectIt4StyleSerializer, TorroTraStyleSerializer), PerfectIt5StyleSerializer, importStyleTransforms));

        /// <summary>
        /// Pairs the CSV serializer with that same version-5 serializer, so first use here also
        /// triggers the version-5 schema copy.
        /// </summary>
        private static readonly Lazy<IStyleImportExportService> csvImportExportService = new Lazy<IStyleImportExportService>(() =>
            new StyleImportExportService(List(CsvStyleSerializer), PerfectIt5StyleSerializer, importStyleTransforms));

        /// <summary>
        /// Each XML serializer copies its own schema file into the StyleSchemas folder under
        /// LocalFolder before the serializer is constructed with LocalFolder.
        /// </summary>
        private static readonly Lazy<IStyleSerializer> torroTraStyleSerializer = new Lazy<IStyleSerializer>(() =>
        {
            var schemaSource = Path.Combine(InstallFolder, "StyleSchemas");
            var schemaDest = Path.Combine(LocalFolder, "StyleSchemas");

            // copy the schema into the local application data folder
            copyResource(schemaSource, schemaDest, "TorroTraStyle.xsd");

            // Only this serializer gets transforms: one over legacy styles that updates check
            // numbers, and two over style definitions. The version-4 and version-5 serializers
            // below get empty lists.
            return new TorroTraStyleSerializer(LocalFolder, List<Func<LegacyStyle, Either<Failure, LegacyStyle>>>(StyleUpgradeHelper.UpdateCheckNumbers),
                List<Func<StyleDefinition, Either<Failure, StyleDefinition>>>(HeaderSettingsTransforms.Transform, FineTuningMissingValueTransforms.Transform));
        });

        private static readonly Lazy<IStyleSerializer> perfectIt4StyleSerializer = new Lazy<IStyleSerializer>(() =>
        {
            var schemaSource = Path.Combine(InstallFolder, "StyleSchemas");
            var schemaDest = Path.Combine(LocalFolder, "StyleSchemas");

            // copy the schema into the local application data folder
            copyResource(schemaSource, schemaDest, "PerfectIt4Style.xsd");

            return new PerfectIt4StyleSerializer(LocalFolder, Lst<Func<StyleDefinition, Either<Failure, StyleDefinition>>>.Empty);
        });

        private static readonly Lazy<IStyleSerializer> perfectIt5StyleSerializer = new Lazy<IStyleSerializer>(() =>
        {
            var schemaSource = Path.Combine(InstallFolder, "StyleSchemas");
            var schemaDest = Path.Combine(LocalFolder, "StyleSchemas");

            // copy the schema into the local application data folder
            copyResource(schemaSource, schemaDest, "PerfectIt5Style.xsd");

            return new PerfectIt5StyleSerializer(LocalFolder, Lst<Func<StyleDefinition, Either<Failure, StyleDefinition>>>.Empty);
        });

        private static readonly Lazy<IStyleSerializer> csvStyleSerializer =
            new Lazy<IStyleSerializer>(() => new CsvStyleSerializer());

        private static readonly Lazy<IPreferencesRepository> userPreferencesRepository =
            new Lazy<IPreferencesRepository>(() => new PreferencesRepository(LocalFolder));

        /// <summary>
        /// Preferences are built against the default style and the features service's default
        /// checks. The first read therefore also builds FeaturesService and, through it, the
        /// license model.
        /// </summary>
        private static readonly Lazy<UserPreferences> userPreferencesService =
            new Lazy<UserPreferences>(() =>
            {
                var preferences = new UserPreferences(UserPreferencesRepository, DefaultStyle, FeaturesService.DefaultChecks.ToList());
                // Read runs inside the factory, so no caller receives preferences before the
                // stored values are loaded.
                preferences.Read();

                return preferences;
            });

        /// <summary>
        /// The seven style combiners, handed to every caller of StyleCombiners in this order.
        /// </summary>
        private static readonly Lazy<Lst<Combiner>> styleCombiners = new Lazy<Lst<Combiner>>(() =>
            List<Combiner>(StyleChoicesCombiner.Combine, StyleOptionsCombiner.Combine, StyleCustomOptionsCombiner.Combine, StyleFineTuningsCombiner.Combine, StyleGlobalSettingsCombiner.Combine, StyleCustomChecksCombiner.Combine, StyleBrandingCombiner.Combine));

        /// <summary>
        /// Re-read from application settings on every access, so a changed setting shows up at the
        /// next read.
        /// </summary>
        public static StyleId DefaultStyle => StyleId.New(Settings.Default.DefaultStyle);
        public static StyleId DefaultMyStyle => StyleId.New(StyleListHelper.MyStyleName);

        /// <summary>
        /// Per-user local application data folder joined with ProductName, recomputed on each
        /// access. The database and schema copies all land under it.
        /// </summary>
        public static string LocalFolder =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                ProductName);

        /// <summary>
        /// Folder of the assembly that declares this class, unescaped the same way as in the
        /// license factory. Shipped style sheets and schemas are read from here.
        /// </summary>
        public static string InstallFolder => Path.GetDirectoryName(
            Uri.UnescapeDataString
            (new UriBuilder(Assembly.GetAssembly(typeof(SingletonServices)).Location).Path));

        public static ILicenseRegistration LicenseRegistrationService => licenseRegistrationService.Value;
        public static LicenseDataModel LicenseModel => licenseModel.Value;

        /// <summary>
        /// Not wrapped in Lazy so that RebuildFeaturesService can replace it. Null means it has not
        /// been built yet.
        /// </summary>
        private static IFeaturesService featuresService = null;

        private static IFeaturesService CreateFeaturesService()
        {
            // Publishes the license's custom checks globally before building the service.
            // RebuildFeaturesService relies on this to compare old and new checks.
            TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CustomChecks = FeatureProcessor.GetCustomChecks(LicenseModel.CurrentLicense);
            return FeatureProcessor.AllFeaturePacks.ToFeaturesService(TorvoTor.PerfectIt.Core.Application.AppDefinitions.PerfectItForWord, LicenseModel.CurrentLicense, WordFeaturesService.New);
        }

        /// <summary>
        /// Builds on first read and keeps the instance until RebuildFeaturesService swaps it.
        /// </summary>
        public static IFeaturesService FeaturesService => featuresService ?? (featuresService = CreateFeaturesService());

        private static LoggerAdapter tracer = LogManagerAdapter.GetLogger(typeof(SingletonServices));

        /// <summary>
        /// Rebuilds the features service for the current license and enables newly unlocked custom
        /// checks in the user preferences.
        /// </summary>
        public static IFeaturesService RebuildFeaturesService()
        {
            const string methodName = "RebuildFeaturesService()";
            tracer.TraceEnter(methodName, null, null, null);
            long initialTime = System.Diagnostics.Stopwatch.GetTimestamp();
            TorvoTor.PerfectIt.Core.IFeaturesService returnValue;
            try
            {
                // Captured before CreateFeaturesService overwrites the global custom checks. After
                // the call, the same field holds the new set.
                var oldChecks = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CustomChecks;
                featuresService = CreateFeaturesService();

                // If there are now more new checks that have unlocked: turn them on
                UserPreferencesService.SelectNewUnlockedChecks(oldChecks, TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CustomChecks);

                returnValue = featuresService;
            }
            catch (Exception exception)
            {
                tracer.TraceLeave(methodName, null, initialTime, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
            // A successful exit is traced with a single unnamed value: the returned service.
            tracer.TraceLeave(methodName, null, initialTime, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }
        public static ILoggerService Logger => logger.Value;
        public static ISpellingService SpellingService => spellingService.Value;
        public static IStyleRepository StyleRepository => styleRepository.Value;
        /// <summary>
        /// True once the style repository has copied the shipped database on first use.
        /// </summary>
        public static bool StyleDbCopied { get; set; } = false;

        public static IStyleSerializer TorroTraStyleSerializer => torroTraStyleSerializer.Value;
        public static IStyleSerializer PerfectIt4StyleSerializer => perfectIt4StyleSerializer.Value;
        public static IStyleSerializer PerfectIt5StyleSerializer => perfectIt5StyleSerializer.Value;
        public static IStyleSerializer CsvStyleSerializer => csvStyleSerializer.Value;

        public static IStyleReaderWriterService StyleService => styleService.Value;

        public static IStyleImportExportService PftImportExportService => pftImportExportService.Value;
        public static IStyleImportExportService CsvImportExportService => csvImportExportService.Value;

        public static IPreferencesRepository UserPreferencesRepository => userPreferencesRepository.Value;

        public static UserPreferences UserPreferencesService => userPreferencesService.Value;

        public static Lst<Combiner> StyleCombiners => styleCombiners.Value;

        /// <summary>
        /// Opens documentation URLs by passing them to Process.Start. The base address is taken
        /// from application settings on first read.
        /// </summary>
        private static readonly Lazy<HelpDocumentationService> help =
            new Lazy<HelpDocumentationService>(() => new HelpDocumentationService(
                new Uri(Settings.Default.DocsUrl),
                url => System.Diagnostics.Process.Start(url)));

        public static HelpDocumentationService Help => help.Value;
    }
}
