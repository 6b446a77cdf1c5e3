/*
 * Gathers the application-wide licensing, preference, style, logging and feature services and a
 * local folder path into one object that other code can pass around. The properties are set only
 * by the constructor because their setters are private. Two implicit conversions map the object to
 * and from an eight-element tuple whose order matches the constructor parameters, so a value can
 * be built from tuple syntax or deconstructed into locals. The class derives from the LanguageExt
 * Record base type.
 */
using TorvoTor.Licensing.Core;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Styles;
using LanguageExt;
using PerfectIt.Shared.Licensing;
using PerfectIt.Shared.Preferences;

namespace PerfectIt.Shared.Configuration
{
	// Services that are shared across the host application.

	public class HostAppSingletonServices : Record<HostAppSingletonServices>
	{
		/// <summary>
		/// One static logger serves every instance and both conversions for enter and leave
		/// tracing.
		/// </summary>
		private static LoggerAdapter _Log = LogManagerAdapter.GetLogger(typeof(HostAppSingletonServices));

		[LogDisable]
		public ILicenseRegistration LicenseRegistrationService { get; private set;  }

		[LogDisable]
		public LicenseDataModel LicenseDataModel { get; private set; }

		[LogDisable]
		public IUserPreferences UserPreferencesService { get; private set; }

		[LogDisable]
		public IStyleReaderWriterService StyleService { get; private set; }

		[LogDisable]
		public IStyleImportExportService PftImportExportService { get; private set; }

		[LogDisable]
		public ILoggerService Logger { get; private set; }

		[LogDisable]
		public IFeaturesService FeaturesService { get; private set; }

		public string LocalFolder { get; private set; }

		/// <summary>
		/// Each argument is stored as given, with no null checks, so a null service is only found
		/// when a caller uses it.
		/// </summary>
		public HostAppSingletonServices(
			ILicenseRegistration licenseRegistration,
			LicenseDataModel licenseDataModel,
			IUserPreferences userPreferences,
			IStyleReaderWriterService styleService,
			IStyleImportExportService importExportService,
			ILoggerService logger,
			IFeaturesService featuresService,
			string localFolder)
		{
			_Log.TraceEnter();
			LicenseRegistrationService = licenseRegistration;
			LicenseDataModel = licenseDataModel;
			UserPreferencesService = userPreferences;
			StyleService = styleService;
			PftImportExportService = importExportService;
			Logger = logger;
			FeaturesService = featuresService;
			LocalFolder = localFolder;
			_Log.TraceLeave();
		}

		/// <summary>
		/// Tuple elements come out in constructor-parameter order, so converting back through the
		/// other operator rebuilds an object holding the same references.
		/// </summary>
		public static implicit operator (ILicenseRegistration licenseRegistration, LicenseDataModel licenseDataModel, IUserPreferences userPreferences, IStyleReaderWriterService styleService, IStyleImportExportService importExportService, ILoggerService logger, IFeaturesService featuresService, string localFolder)(HostAppSingletonServices value)
		{
			// A null value throws a NullReferenceException on the first member access in the next
			// line.
			_Log.TraceEnter(new {value});
			var o = (value.LicenseRegistrationService, value.LicenseDataModel, value.UserPreferencesService, value.StyleService, value.PftImportExportService , value.Logger, value.FeaturesService, value.LocalFolder);
#pragma warning disable IDE0079
			return _Log.TraceLeave(o);
#pragma warning restore IDE0079
		}

		/// <summary>
		/// Each tuple element goes to the constructor parameter of the same position. No two
		/// parameters share a type, so mixing up the order fails to compile.
		/// </summary>
		public static implicit operator HostAppSingletonServices((ILicenseRegistration licenseRegistration, LicenseDataModel licenseDataModel, IUserPreferences userPreferences, IStyleReaderWriterService styleService, IStyleImportExportService importExportService, ILoggerService logger, IFeaturesService featuresService, string localFolder) value)
		{
			_Log.TraceEnter(new {value});
			var o = new HostAppSingletonServices(value.licenseRegistration, value.licenseDataModel, value.userPreferences, value.styleService, value.importExportService, value.logger, value.featuresService, value.localFolder);
#pragma warning disable IDE0079
			return _Log.TraceLeave(o);
#pragma warning restore IDE0079
		}
	}
}
