/*
 * Holds process-wide services for the PowerPoint add-in, mostly as Lazy<T> fields so each is built
 * on first access and then shared. The style repository first copies the style database from the
 * install folder into the local application data folder and opens that copy. The features service
 * is a plain cached field instead, so RebuildFeaturesService can replace it after the license
 * changes. User preferences draw default checks from a Word features service and available checks
 * from the PowerPoint one. License registration tries to carry over licenses from PerfectIt5 and
 * then PerfectIt4 storage before it is handed out.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using TorvoTor.Licensing.Core;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Database.PerfectIt5;
using TorvoTor.Spelling;
using TorvoTor.Spelling.Hunspell;
using LanguageExt;
using PerfectIt.Helpers;
using PerfectIt.Licensing;
using PerfectIt.Properties;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.Shared.Helpers;
using PerfectIt.Shared.Licensing;
using PerfectIt.Word.Configuration;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Application;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Database;
using PerfectIt.Shared.Extensions;
using PerfectIt.Shared.Preferences;
using ReactiveUI;
using static LanguageExt.Prelude;

namespace PerfectIt.PowerPoint.Configuration
{
    /// <summary>
    /// A collection of singleton object instances designed for Dependency Injection scenarios.
    /// </summary>
    /// <remarks>
    /// For simplicity of implementation these are static and do not support auto-creation of
    /// dependencies.
    /// </remarks>
    public static class SingletonServices
    {
        
        private static readonly Lazy<ILoggerService> logger           = new Lazy<ILoggerService>(() => new MemoryLoggerService());
        private static readonly Lazy<LicenseDataModel>  licenseDataModel = new Lazy<LicenseDataModel>(() => new LicenseDataModel());
        /// <summary>
        /// This refers to styleRepository, which is declared later. That works because the lambda
        /// runs only on the first Value read, after all static initializers have completed.
        /// </summary>
        private static readonly Lazy<IStyleReaderWriterService> styleService = new Lazy<IStyleReaderWriterService>(() => new StyleService(styleRepository.Value, StyleCache.Empty));
        private static readonly Lazy<ISpellingService>          spellingService = new Lazy<ISpellingService>(() => new SpellingService(AppConfigurationHelper.GetDictionaryPath()));

        private static readonly Lazy<IStyleRepository> styleRepository = new Lazy<IStyleRepository>(() =>
        {
            // The same name is used for the copy's source, its destination and the path opened
            // below.
            var resourceFileName = "PerfectIt.Styles.sdb";
            // Sample styles are in a folder called StyleSheets;
            copyResource(Path.Combine(InstallFolder, "StyleSheets"), LocalFolder,
                resourceFileName);
            // The repository opens the local copy, not the file in the install folder.
            var sqlLitePath = Path.Combine(LocalFolder, resourceFileName);
            return new StyleEventSqlLiteRepository(sqlLitePath);
        });

        /// <summary>
        /// Partially applies Logger as the first argument, leaving a function of source folder,
        /// destination folder and file name, in the order used above. Being a property, it builds a
        /// new function on every read.
        /// </summary>
        private static Func<string, string, string, bool> copyResource => par<ILoggerService, string, string, string, bool>(AppConfigurationHelper.CopyResource, Logger);

        /// <summary>
        /// The documentation base URL comes from settings. Links are opened by passing the URL to
        /// Process.Start.
        /// </summary>
        private static readonly Lazy<HelpDocumentationService> help = new Lazy<HelpDocumentationService>(() => new HelpDocumentationService(new Uri(Settings.Default.DocsUrl), url => System.Diagnostics.Process.Start(url)));
        private static readonly Lazy<IPreferencesRepository> userPreferencesRepository = new Lazy<IPreferencesRepository>(() => new PreferencesRepository(LocalFolder));

        public static readonly string                  ProductName = "PerfectIt";
        /// <summary>
        /// Null until FeaturesService is first read. It is also overwritten by
        /// RebuildFeaturesService.
        /// </summary>
        private static         IFeaturesService        featuresService;

        /// <summary>
        /// Built with the Word app definition. In this class it is used only to supply default
        /// checks to user preferences.
        /// </summary>
        private static readonly Lazy<IFeaturesService> wordFeaturesService = new Lazy<IFeaturesService>(() => FeatureProcessor.ToFeaturesService(FeatureProcessor.AllFeaturePacks,
                AppDefinitions.PerfectItForWord,        LicenseDataModel.CurrentLicense, WordFeaturesService.New));
        
        private static readonly Lazy<UserPreferences> userPreferencesService = new Lazy<UserPreferences>(() =>
        {
            // Reading FeaturesService here builds the PowerPoint features service if it does not
            // yet exist.
            var userPreferences = new UserPreferences(userPreferencesRepository.Value, DefaultStyle, SeqExtensions.ToList(wordFeaturesService.Value.DefaultChecks), ListExtensions.ToList(FeaturesService.Features.Checks));
            // Stored preferences are loaded before the instance is shared.
            userPreferences.Read();
            return userPreferences;
        });

        private static IFeaturesService CreateFeaturesService()
        {
            // Side effect: the static custom-check list is replaced on every call, before the
            // features service is built.
            CheckTypes.CustomChecks = FeatureProcessor.GetCustomChecks(LicenseDataModel.CurrentLicense);
            return FeatureProcessor.ToFeaturesService(FeatureProcessor.AllFeaturePacks,
                AppDefinitions.PerfectItForPowerPoint, LicenseDataModel.CurrentLicense, PowerPointFeaturesService.New);
        }

        public static IFeaturesService FeaturesService => featuresService ?? (featuresService = CreateFeaturesService());

        public static IFeaturesService RebuildFeaturesService()
        {
            // This must be captured before CreateFeaturesService overwrites
            // CheckTypes.CustomChecks, so preferences can compare the old set with the new one.
            var oldChecks = CheckTypes.CustomChecks;
            featuresService = CreateFeaturesService();
            // If preferences are created here for the first time, they read the rebuilt features
            // service, because the field was replaced on the line above.
            UserPreferencesService.SelectNewUnlockedChecks(oldChecks, CheckTypes.CustomChecks);
            return featuresService;
        }

        public static LicenseDataModel LicenseDataModel => licenseDataModel.Value;

        public static IStyleReaderWriterService StyleService => styleService.Value;

        public static ILoggerService Logger => logger.Value;

        public static ISpellingService SpellingService => spellingService.Value;

        /// <summary>
        /// This is a folder named ProductName under local application data, recomputed on each
        /// read.
        /// </summary>
        public static string LocalFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ProductName);

        public static string InstallFolder => Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(Assembly.GetAssembly(typeof(SingletonServices)).CodeBase).Path));

        public static IUserPreferences UserPreferencesService => userPreferencesService.Value;

        public static StyleId DefaultStyle => StyleId.New(Settings.Default.DefaultStyle);

        private static readonly Lazy<ILicenseRegistration> licenseRegistrationService = new Lazy<ILicenseRegistration>(() =>
        {
            // This computes the same folder as InstallFolder, because the executing assembly here
            // is this one.
            var installFolder = Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(Assembly.GetExecutingAssembly().CodeBase).Path));

            var registrationRepository =
                new TorvoTor.Licensing.Core.Repositories.RegistryLicenseStorageRepository(Logger, ProductName);

            var fileRegistrationRepository =
                new TorvoTor.Licensing.Core.Repositories.FileLicenseStorageRepository(Logger, installFolder);

            var registrationService =
                new Registration(Logger, registrationRepository, fileRegistrationRepository);

            var pft5LicenseRepository =
                new TorvoTor.Licensing.Core.Repositories.RegistryLicenseStorageRepository(Logger, "PerfectIt5");

            // Attempts to carry over a license held in the PerfectIt5 registry storage.
            registrationService.UpgradeLicense(pft5LicenseRepository);
            
            if (registrationService.HitError)
            {
                Logger.LogDebug("Looks like something went wrong while upgrading PerfectIt5 license.");
                
                // The failed instance is replaced by a new one over the same repositories. The
                // PerfectIt4 attempt below and later callers then start from a fresh object.
                registrationService =
                    new Registration(Logger, registrationRepository, fileRegistrationRepository);
            }

            var pft4LicenseRepository =
                new TorvoTor.Licensing.Core.Repositories.RegistryLicenseStorageRepository(Logger, "PerfectIt4");

            // The PerfectIt4 upgrade runs whether or not the PerfectIt5 one succeeded.
            registrationService.UpgradeLicense(pft4LicenseRepository);
            if (registrationService.HitError)
            {
                Logger.LogDebug("Looks like something went wrong while upgrading PerfectIt4 license.");
                
                registrationService =
                    new Registration(Logger, registrationRepository, fileRegistrationRepository);
            }

            return registrationService;
        });

        /// <summary>
        /// Built with no serializers, a null second argument and no transforms. It is exposed below
        /// as DummyImportExportService.
        /// </summary>
        private static readonly Lazy<IStyleImportExportService> pftImportExportService = new Lazy<IStyleImportExportService>(() => new StyleImportExportService(Lst<IStyleSerializer>.Empty,
            null,
            Lst<StyleImportExportService.StyleTransform>.Empty));

        public static ILicenseRegistration LicenseRegistrationService => licenseRegistrationService.Value;

        public static IStyleImportExportService DummyImportExportService => pftImportExportService.Value;

        public static MultiPresentationWriter MultiPresentationWriter { get; private set; }

        public static StyleId DefaultMyStyle => StyleId.New(StyleListHelper.MyStyleName);

        public static HelpDocumentationService Help => help.Value;

        /// <summary>
        /// One bus is shared for the whole process, so publishers and subscribers that use this
        /// property reach each other.
        /// </summary>
        private static readonly Lazy<IMessageBus> messageBus = new Lazy<IMessageBus>(() => new MessageBus());

        public static IMessageBus MessageBus => messageBus.Value;
    }
}
