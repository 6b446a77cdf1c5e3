/*
 * Wires the add-in's services into a Splat dependency resolver through extension methods that each
 * return the resolver they were given, so setup calls can be chained. Service interfaces resolve
 * to shared instances held by SingletonServices. The gather, check and fix delegates are picked
 * once by a flag: test runs over several presentations use variants that also write to a shared
 * multi-presentation writer, while normal runs use the interactive versions.
 */
using PerfectIt.Services;
using static PerfectIt.PowerPoint.Services.LocationService;
using static PerfectIt.PowerPoint.Services.GatherCheckRunnerPowerPointService;
using PerfectIt.PowerPoint;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.Interactions;
using TorvoTor.Licensing.Core;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using TorvoTor.PerfectIt.Styles;
using LanguageExt;
using PerfectIt.PowerPoint.ExceptionHandling;
using PerfectIt.PowerPoint.Models;
using TorvoTor.Licensing.Core.Models;
using PerfectIt.Shared.Preferences;
using ReactiveUI;
using Splat;

namespace PerfectIt
{
    internal static class Bootstrap
    {
        public static IMutableDependencyResolver InitializePerfectItServices(this IMutableDependencyResolver resolver, ReactiveUI.IMessageBus messageBus, IPerfectItRibbon ribbon, bool isMultiPresentationTest)
        {
            // Both steps add to the same resolver instance, so the returned value is the caller's
            // resolver.
            var resolverWithServices = RegisterServices(resolver, ribbon, isMultiPresentationTest);
            var resolverWithMessageBus = RegisterMessageBus(resolverWithServices, messageBus);

            return resolverWithMessageBus;
        }

        public static IMutableDependencyResolver InitializeErrorHandling(this IMutableDependencyResolver resolver, AppModel appModel)
        {
            // ReactiveUI sends exceptions that no observable pipeline handles to this handler; the
            // resolver itself is left unchanged.
            RxApp.DefaultExceptionHandler = new PerfectItRxExceptionHandler(appModel, null);

            return resolver;
        }

        public static IMutableDependencyResolver InitializePerfectItLogging(this IMutableDependencyResolver resolver, bool advancedTraceLogging, string fileName)
        {
            ILogger logger;

            // Trace logging lowers the threshold from Error to Info, so informational entries also
            // reach the log named by fileName.
            if (advancedTraceLogging)
            {
                logger = new PerfectItRxLogger(SingletonServices.Logger, fileName, LogLevel.Info);
            }
            else
            {
                logger = new PerfectItRxLogger(SingletonServices.Logger, fileName, LogLevel.Error);
            }

            // RegisterServices also registers an ILogger; Splat resolves the one registered last,
            // so call order decides which logger is returned.
            resolver.RegisterConstant(logger, typeof(ILogger));

            return resolver;
        }

        private static IMutableDependencyResolver RegisterServices(this IMutableDependencyResolver resolver, IPerfectItRibbon ribbon, bool isMultiPresentationTest)
        {
            // Each factory reads the SingletonServices property when resolved, not when
            // registered; StyleService is exposed under both the read-write and read-only
            // interfaces.
            resolver.Register<IFeaturesService>(() => SingletonServices.FeaturesService);
            resolver.Register<IUserPreferences>(() => SingletonServices.UserPreferencesService);
            resolver.Register<ILoggerService>(() => SingletonServices.Logger);
            resolver.Register<IStyleReaderWriterService>(() => SingletonServices.StyleService);
            resolver.Register<IStyleReaderService>(() => SingletonServices.StyleService);
            resolver.Register<ILicenseModel>(() => SingletonServices.LicenseDataModel);
            resolver.Register<ILicenseRegistration>(() => SingletonServices.LicenseRegistrationService);
            resolver.RegisterConstant(new DebugLogger(), typeof(ILogger));
            resolver.RegisterConstant(ribbon);

            if (isMultiPresentationTest)
            {
                // These lambdas bind the shared writer so the logging variants match the delegate
                // signatures consumers resolve.
                GatherAndCheckRunnerService runWithMultiDocLogging = (styleUsed, checkType, appModel, isFixRun) =>
                    RunWithMultiDocLogging(styleUsed, checkType, appModel, isFixRun, SingletonServices.MultiPresentationWriter);

                GatherOnlyService runOnlyGatherWithMultiDocLogging = (presentation, isFixRun) =>
                    RunOnlyGatherWithMultiDocLogging(presentation, isFixRun, SingletonServices.MultiPresentationWriter);

                // Unlike the normal fix path, this variant gets no input box, only message
                // display.
                FixOrUndoLocationService fixOrUndoWithMultiDocLogging = l =>
                    FixOrUndoWithMultiDocLogging(SingletonServices.MultiPresentationWriter, l, MessageBoxInteractions.ShowMessage);

                resolver.Register(() => runWithMultiDocLogging);
                resolver.Register(() => runOnlyGatherWithMultiDocLogging);
                resolver.Register(() => fixOrUndoWithMultiDocLogging);
            }
            else
            {
                FixOrUndoLocationService fixOrUndoLocationService = l =>
                    FixOrUndo(l, MessageBoxInteractions.ShowMessage, InputBoxInteractions.InputBox);

                // Method groups are wrapped in the delegate types so consumers resolve them by
                // those types.
                resolver.Register(() => new GatherAndCheckRunnerService(Run));
                resolver.Register(() => new GatherOnlyService(RunOnlyGather));
                resolver.Register(() => fixOrUndoLocationService);
            }

            // A new stepper is created on every resolution.
            resolver.Register(() => new ProcessingStepperService());

            return resolver;
        }

        private static IMutableDependencyResolver RegisterMessageBus(this IMutableDependencyResolver resolver, IMessageBus messageBus)
        {
            // The factory returns the captured bus, so every resolution yields that same instance.
            resolver.Register(() => messageBus);

            return resolver;
        }
    }
}
