using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using Ardalis.GuardClauses;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using PerfectIt.Helpers;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.Properties;
using static System.String;

namespace PerfectIt.PowerPoint.ViewModels
{
    /// <inheritdoc />
    /// <summary>
    /// A view model representing a page which wait until PerfectIt has finished loading.
    /// </summary>
    public class LoadPageViewModel : ReactiveObject, IRoutableViewModel
    {
        /// <inheritdoc />
        public LoadPageViewModel(IScreen hostScreen,
            [SuppressMessage("ReSharper", "SuggestBaseTypeForParameter")]
            IPerfectItRibbon ribbon = null)
        {
            // HostScreen is required by IRoutableViewModel, so a null screen throws here before
            // any subscription starts.
            Guard.Against.Null(hostScreen, nameof(hostScreen));

            HostScreen = hostScreen;
            // An explicit ribbon argument is passed to EnsureGetService, so a caller can supply
            // one instead of relying only on the service locator.
            perfectItRibbon = Locator.Current.EnsureGetService<IPerfectItRibbon>(ribbon);

            LoadCompletedCommand = ReactiveCommand.Create(() => Unit.Default);

            ApplicationEdition = string.Format(StringResource.powerpoint_edition, VersionHelper.Beta);

            // Ticks start one second after construction, so LoadingStateText stays null until the
            // first tick; the count runs 0,1,2,... and val % 4 cycles the dots 0-3, e.g. tick 5
            // shows one dot.
            Observable.Interval(TimeSpan.FromSeconds(1), RxApp.TaskpoolScheduler)
                .Select(val => "Initializing Office " + new string('.', (int) val % 4))
                .ObserveOn(RxApp.MainThreadScheduler)
                .ToPropertyEx(this, x => x.LoadingStateText);

            // A task already finished before construction would still run a continuation, but
            // executing directly avoids the extra scheduling hop.
            if (perfectItRibbon.LoadingStyles.IsCompleted)
            {
                LoadCompletedCommand.Execute().Subscribe();
            }
            else
            {
                // The continuation runs on a task-pool thread, not the UI thread, and fires
                // whether the load task succeeded, faulted or was cancelled.
                perfectItRibbon.LoadingStyles.ContinueWith(t => LoadCompletedCommand.Execute().Subscribe());
            }
        }

        /// <inheritdoc />
        public IScreen HostScreen { get; }

        /// <summary>
        /// Whether or not all styles are loaded.
        /// </summary>
        public bool IsStylesLoaded => perfectItRibbon.LoadingStyles.IsCompleted;

        /// <summary>
        /// A command which will be invoked when the load has finished.
        /// </summary>
        public ReactiveCommand<Unit, Unit> LoadCompletedCommand { get; }

        /// <inheritdoc />
        public string UrlPathSegment => "Loading page";

        /// <summary>
        /// The text to be shown as part of the loading status.
        /// </summary>
        [ObservableAsProperty]
        public string LoadingStateText { get; }

        /// <summary>
        /// The edition text of the currently loaded application.
        /// </summary>
        [Reactive]
        public string ApplicationEdition
        {
            get => applicationEdition;
            internal set => this.RaiseAndSetIfChanged(ref applicationEdition, value);
        }

        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(LoadPageViewModel));
        private readonly IPerfectItRibbon perfectItRibbon;
        private string applicationEdition;
    }
}
