/*
 * Groups the services that both host apps share into one record: user preferences, style reading
 * and writing, style import and export, logging, feature checks, a local folder path and an
 * optional message bus. The constructor sets each value once, and each is then exposed through a
 * property with a private setter. Implicit conversions turn the record into a seven-element tuple
 * and back, with the tuple positions matching the constructor's parameter order.
 */
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Styles;
using LanguageExt;
using PerfectIt.Shared.Preferences;
using System;
using System.Linq;

namespace PerfectIt
{    
    /// <summary>
    /// Singleton services that are shared across the Word and PowerPoint host apps
    /// </summary>
    public class HostAppSingletonServices : Record<HostAppSingletonServices>
    {        
        /// <summary>
        /// New instance
        /// </summary>
        public HostAppSingletonServices(
            IUserPreferences userPreferences,
            IStyleReaderWriterService styleService,
            IStyleImportExportService importExportService,
            ILoggerService logger,
            IFeaturesService featuresService,
            string localFolder,
            Option<ReactiveUI.IMessageBus> messageBus)
        {
            // Each argument goes straight to its matching property, though some names change on
            // the way: userPreferences becomes UserPreferencesService, styleService becomes
            // StyleService, and importExportService becomes PftImportExportService.
            UserPreferencesService = userPreferences;
            StyleService = styleService;
            PftImportExportService = importExportService;
            Logger = logger;
            FeaturesService = featuresService;
            LocalFolder = localFolder;   
            // The bus is an Option, so consumers must handle the case where none was supplied
            // rather than testing for null.
            MessageBus = messageBus;
        }

        public IUserPreferences UserPreferencesService { get; private set; }
        public IStyleReaderWriterService StyleService { get; private set; }
        /// <summary>
        /// Holds the constructor's importExportService argument; the tuple conversions use that
        /// parameter name for this position, not the property name.
        /// </summary>
        public IStyleImportExportService PftImportExportService { get; private set; }

        /// <summary>
        /// <see cref="ILoggerService"/>
        /// </summary>
        public ILoggerService Logger { get; private set; }

        /// <summary>
        /// Access to Pro checks
        /// </summary>
        public IFeaturesService FeaturesService { get; private set; }

        /// <summary>
        /// Maybe Message bus
        /// </summary>
        public Option<ReactiveUI.IMessageBus> MessageBus { get; private set; }

        /// <summary>
        /// Equality between two instances, through LanguageExt's Record base, compares this path
        /// along with every other property.
        /// </summary>
        public string LocalFolder { get; private set; }


        /// <summary>
        /// Convert to tuple
        /// </summary>
        public static implicit operator
            (
                IUserPreferences userPreferences,
                IStyleReaderWriterService styleService,
                IStyleImportExportService importExportService,
                ILoggerService logger,
                IFeaturesService featuresService,
                string localFolder,
                Option<ReactiveUI.IMessageBus> messageBus
            )
            (HostAppSingletonServices value) =>
            (
                value.UserPreferencesService,
                value.StyleService,
                value.PftImportExportService,
                value.Logger,
                value.FeaturesService,
                value.LocalFolder,
                value.MessageBus
            );

        /// <summary>
        /// Convert from tuple
        /// </summary>
        public static implicit operator HostAppSingletonServices 
            (
        ( 
                IUserPreferences userPreferences,
                IStyleReaderWriterService styleService,
                IStyleImportExportService importExportService,
                ILoggerService logger,
                IFeaturesService featuresService,
                string localFolder,
                Option<ReactiveUI.IMessageBus> messageBus
            ) value
            ) =>
            new (
                value.userPreferences,
                value.styleService,
                value.importExportService,
                value.logger,
                value.featuresService,
                value.localFolder,
                value.messageBus
                );
    }
}
