/*
 * Drives the PowerPoint task pane's start page. It loads the style ids available under the current
 * licence and tracks a selected style. From that selection it derives the brand image, the
 * powered-by image and text, logo visibility and whether the style is locked. Style ids are loaded
 * on the task pool into a SourceList, which is bound to StyleIds only while the view model is
 * activated; each change of SelectedStyleId then feeds five main-thread subscriptions. Message-bus
 * events and keyboard shortcuts feed state in, and commands send messages out, scoped to the app
 * instance id unless marked global.
 */
using DynamicData;
using Ardalis.GuardClauses;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using TorvoTor.Licensing.Core.Models;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging;
using TorvoTor.Utilities;
using LanguageExt;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.DataTypes;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.PowerPoint.Helpers.UI;
using PerfectIt.PowerPoint.Helpers.Vsto;
using PerfectIt.Properties;
using TorvoTor.PerfectIt.Styles.Helpers.Branding;
using PerfectIt.PowerPoint.TaskPaneUI.Converters;
using PerfectIt.PowerPoint.ViewModels.Helpers;
using PerfectIt.Shared.Events;
using PerfectIt.Shared.ExceptionHandling;
using PerfectIt.Shared.Helpers.Licensing;
using Perfectit4 = TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt4;
using Perfectit5 = TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt5;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using ReactiveUI.Fody.Helpers;
using ReactiveUI;
using Splat;
using System.Linq;
using TorvoTor.PerfectIt.Core.Helpers;
using PerfectIt.PowerPoint.Enums;
using PerfectIt.PowerPoint.TaskPaneUI.Views;
using static PerfectIt.PowerPoint.Helpers.UI.InternetBrowserHelper;
using PerfectIt.Helpers;
using PerfectIt.PowerPoint.Helpers;
using PerfectIt.Shared.Helpers;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using DynamicData.Kernel;
using PerfectIt.Shared.Preferences;
using Unit = System.Reactive.Unit;

namespace PerfectIt.PowerPoint.ViewModels
{
    public class StartPageViewModel : ReactiveObject, IRoutableViewModel, IEnableLogger, IActivatableViewModel
    {
        /// <summary>
        /// Cache filled on the first read of StyleService, so the style reader is not resolved
        /// during construction.
        /// </summary>
        private IStyleReaderService styleService;
        /// <summary>
        /// Deferred resolver used by StyleService; it passes the constructor's optional argument to
        /// EnsureGetService.
        /// </summary>
        private readonly Func<IStyleReaderService> lazyeEnsureGetStyleService;
        /// <summary>
        /// Written from the load pipeline on the task pool; views see its contents only through
        /// styleIds.
        /// </summary>
        private readonly SourceList<StyleListItem> styleIdsList = new SourceList<StyleListItem>();

        /// <summary>
        /// Assigned by Bind inside WhenActivated, so it stays null until the first activation.
        /// </summary>
        private ReadOnlyObservableCollection<StyleListItem> styleIds;
        public ReadOnlyObservableCollection<StyleListItem> StyleIds => this.styleIds;

        [Reactive]
        public bool ShowPerfectItLogo { get; set; }

        [Reactive]
        public StyleListItem SelectedStyleId { get; set; }

        [Reactive]
        public BitmapSource BrandImage { get; set; }

        [Reactive]
        public BitmapSource PoweredByImageBitmap { get; set; }

        [Reactive]
        public bool IsStyleLocked { get; set; }

        [Reactive]
        public bool IsScreenLocked { get; set; }

        [Reactive]
        public bool IsMasterSlideMode { get; set; }

        [Reactive]
        public Uri GetYourLinkedLicenceKeyNavigationUri { get; set; }

        [Reactive]
        public Uri LearnMoreNavigationUri { get; set; }

        [Reactive]
        public string ApplicationEdition { get; set; }

        /// <summary>
        /// Each read builds a new 2x2 one-bit indexed bitmap whose single palette entry is
        /// transparent; the four zero bytes select that entry for every pixel, and the stride is 1
        /// byte per row.
        /// </summary>
        public BitmapSource EmptyImage =>
            BitmapSource.Create(2, 2, 96, 96, System.Windows.Media.PixelFormats.Indexed1,
                new System.Windows.Media.Imaging.BitmapPalette(new List<System.Windows.Media.Color>() { System.Windows.Media.Colors.Transparent }),
                new byte[] { 0, 0, 0, 0 },
                1);

        /// <summary>
        /// Static fallback logo passed to the branding helper; it is rebuilt on every read.
        /// </summary>
        public static PoweredByImage PerfectItPoweredByImage => PoweredByImage.New(Shared.AddinImages.PoweredByPerfectItWhiteText_150.ToSeq());

        public ReactiveCommand<Unit, Unit> ActivatePerfectItLicenseCommand { get; }

        public IScreen HostScreen { get; }
        public IFeaturesService FeaturesService { get; }
        public IUserPreferences UserPreferences { get; }
        /// <summary>
        /// Resolves the service through the deferred factory on first use and reuses the cached
        /// instance afterwards.
        /// </summary>
        public IStyleReaderService StyleService => this.styleService ?? (this.styleService = this.lazyeEnsureGetStyleService());
        public ILicenseModel LicenseModel { get; }
        public IMessageBus MessageBus { get; }
        public ILoggerService LoggerService { get; }
        public AppModel AppModel { get; }
        public ReactiveCommand<Unit, LanguageExt.Seq<StyleListItem>> LoadStyleIdsCommand { get; }
        public ReactiveCommand<Unit, Unit> StartPerfectItCommand { get; }
        public ReactiveCommand<Unit, Unit> OpenChooseChecksCommand { get; }
        public ReactiveCommand<Uri, Unit> NavigateToUrlCommand { get; }
        public IObservable<bool> CanExecuteStartPerfectItCommand { get; }
        public string UrlPathSegment => "Start page";

        public ViewModelActivator Activator { get; }

        [Reactive] public string PoweredByText { get; private set; }

        /// <summary>
        /// Only hostScreen and appModel are mandatory, and Guard throws on null for them; the other
        /// services are resolved through Splat's locator from the optional arguments.
        /// </summary>
        public StartPageViewModel(IScreen hostScreen, AppModel appModel, IFeaturesService featuresService = null, IUserPreferences userPreferences = null, IStyleReaderService styleService = null
                    , ILicenseModel licenseModel = null, IMessageBus messageBus = null, ILoggerService loggerService = null)
        {
            this.PoweredByText = string.Empty;
            this.Activator = new ViewModelActivator();

            this.lazyeEnsureGetStyleService = () => Locator.Current.EnsureGetService<IStyleReaderService>(styleService);
            this.HostScreen = Guard.Against.Null(hostScreen, nameof(hostScreen));
            this.AppModel = Guard.Against.Null(appModel, nameof(appModel));
            this.FeaturesService = Locator.Current.EnsureGetService<IFeaturesService>(featuresService);
            this.UserPreferences = Locator.Current.EnsureGetService<IUserPreferences>(userPreferences);
            this.LicenseModel = Locator.Current.EnsureGetService<ILicenseModel>(licenseModel);
            this.MessageBus = Locator.Current.EnsureGetService<IMessageBus>(messageBus);
            this.LoggerService = Locator.Current.EnsureGetService<ILoggerService>(loggerService);
            // Transparent placeholders stay in place until the activation subscriptions compute
            // real images.
            this.BrandImage = EmptyImage;
            this.PoweredByImageBitmap = EmptyImage;

            // Global listen, so a ribbon selection from any instance applies here; a None
            // selection is filtered out, which leaves the current choice unchanged.
            this.Listen<RibbonSelectedStyleIdChangedEventArgs>(true)
                .Where(e => e.SelectedStyleId.IsSome)
                .Subscribe(x => x.SelectedStyleId.IfSome(s => this.SelectedStyleId = s));

            // Recomputes the lock for the current selection and reloads the ids, so the list
            // reflects the licence's current style locks.
            this.Listen<ActivateClickedEventArgs>(true)
                .Subscribe(a =>
                {
                    this.SetIsStyleLocked(this.SelectedStyleId);
                    // The null-conditional guards against this event firing before
                    // LoadStyleIdsCommand is assigned further down.
                    LoadStyleIdsCommand?.Execute()?.Subscribe();
                });

            // No code in this class clears IsScreenLocked, so once locked, start stays disabled
            // for this view model.
            this.Listen<LockTaskpaneEventArgs>()
                .Subscribe(e =>
                {
                    this.LoggerService.LogInfo($"{nameof(LockTaskpaneEventArgs)} triggered by {e.Sender} because {e.Reason}");
                    this.IsScreenLocked = true;
                });

            this.Listen<PresentationViewTypeChangedEventArgs>()
                .Subscribe(e => this.IsSlideMasterViewType(e.ViewType));

            // Choose-checks is disabled while the selected style is locked.
            var canExecuteCommandChecks = this.WhenAnyValue(x => x.IsStyleLocked, (isStyleLocked) => !isStyleLocked);
            this.OpenChooseChecksCommand = ReactiveCommand.Create(() => this.SendMessage(ShowChooseChecksEventArgs.New(this)), canExecuteCommandChecks);
            this.NavigateToUrlCommand = ReactiveCommand.Create((Uri t) => NavigateTo(t));

            this.ActivatePerfectItLicenseCommand = ReactiveCommand.Create(() =>
            {
                this.SendMessage(ActivatePerfectItLicenseEventArgs.New(this));
            });

            // The style query runs inside Task.Run, and results are delivered on the task-pool
            // scheduler, so the Do below also runs off the UI thread.
            this.LoadStyleIdsCommand = ReactiveCommand.CreateFromTask(() => Task.Run(()
                => (StyleService.GetAllActiveStyleIds(LicenseModel.CurrentLicense.GetStyleLocks())).ToSeq()),
                outputScheduler: RxApp.TaskpoolScheduler);

            // The whole list is replaced in a single Edit, so subscribers get one change set. If
            // the current selection is missing from the new list, a default is picked instead. For
            // example, on the first load SelectedStyleId is still null, no item matches, and
            // GetDefaultStyleId supplies the selection.
            this.LoadStyleIdsCommand.Do(styles =>
            {
                this.styleIdsList.Edit(updater =>
                {
                    updater.Clear();
                    updater.AddRange(styles);
                });
            })
            .Where(_ => !this.styleIdsList.Items.Contains(this.SelectedStyleId))
            .Select(_ => this.GetDefaultStyleId())
            .WhereNotNull()
            .Subscribe(style =>
            {
                // The pipeline runs on the task pool, so the assignment that drives UI bindings is
                // marshalled to the main thread.
                RxApp.MainThreadScheduler.Schedule(() => this.SelectedStyleId = style);
            });

            // First load at construction; activation later connects to the list, and Connect emits
            // the items already present.
            this.LoadStyleIdsCommand.Execute().Subscribe();

            // All three conditions must hold: the style is unlocked, the pane is not locked, and
            // the view is not slide master.
            this.CanExecuteStartPerfectItCommand = this.WhenAnyValue(
                x => x.IsStyleLocked,
                x => x.IsScreenLocked,
                x => x.IsMasterSlideMode,
                (isStyleLocked, isScreenLocked, isMasterSlideMode)
                    => !isStyleLocked && !isScreenLocked && !isMasterSlideMode
            );

            // The command body only yields Unit.Default; the combined flag is what gates it.
            this.StartPerfectItCommand = ReactiveCommand.Create(() => Unit.Default, this.CanExecuteStartPerfectItCommand);

            GetYourLinkedLicenceKeyNavigationUri = new Uri("https://www.vendor.example/chicagostyle?utm_source=Add-In&utm_medium=windows&utm_campaign=appstartpage");
            LearnMoreNavigationUri = new Uri("https://members.vendor.example?utm_source=Add-In&utm_medium=windows&utm_campaign=appstartpage");
            // Fills the localized edition format with the beta marker from VersionHelper.
            ApplicationEdition = string.Format(StringResource.powerpoint_edition, VersionHelper.Beta);

            // Everything subscribed here is disposed through d on deactivation and recreated on
            // the next activation.
            this.WhenActivated(d =>
            {
                // Reads the view type on each activation, so IsMasterSlideMode is current even if
                // change messages arrived while inactive.
                this.ReadPresentationViewType();

                // ObserveOn is required because the list is edited on the task pool, while the
                // bound collection feeds the UI.
                this.styleIdsList.Connect()
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .Bind(out this.styleIds)
                    .Subscribe()
                    .DisposeWith(d);

                // Each derived property has its own subscription, and all of them report source
                // errors through HandleErrorStep.
                this.WhenAnyValue(x => x.SelectedStyleId)
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .Subscribe(x => this.BrandImage = this.GetBrandImage(x), this.HandleErrorStep)
                    .DisposeWith(d);

                this.WhenAnyValue(x => x.SelectedStyleId)
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .Subscribe(x => this.PoweredByImageBitmap = this.GetPoweredByImage(x), this.HandleErrorStep)
                    .DisposeWith(d);

                this.WhenAnyValue(x => x.SelectedStyleId)
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .Subscribe(x => this.ShowPerfectItLogo = this.ShowLogo(x), this.HandleErrorStep)
                    .DisposeWith(d);

                this.WhenAnyValue(x => x.SelectedStyleId)
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .Subscribe(this.SetIsStyleLocked, this.HandleErrorStep)
                    .DisposeWith(d);

                this.WhenAnyValue(x => x.SelectedStyleId)
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .Subscribe(x => this.PoweredByText = this.SetPoweredByText(x), this.HandleErrorStep)
                    .DisposeWith(d);
            });

            // Instance-scoped, which is the same as calling Listen with its default argument.
            this.MessageBus.Listen<KeyboardShortcutEventArgs>(this.AppModel.AppInstanceGuid)
                .Subscribe(args => this.ShortcutPressed(args.Shortcut));
        }

        /// <summary>
        /// Only the Start shortcut is handled; any other shortcut is ignored.
        /// </summary>
        private void ShortcutPressed(ShortcutType shortcut)
        {
            switch (shortcut)
            {
                case ShortcutType.Start:
                    this.StartPerfectItCommand.Execute().Subscribe();
                    break;
            }
        }

        private void IsSlideMasterViewType(PresentationViewType viewType)
            => this.IsMasterSlideMode = StartPageHelper.IsSlideMasterViewType(viewType);

        /// <summary>
        /// When there is no PresentationTesting, nothing changes. A missing view type falls back to
        /// the normal slide view, and the integer value is cast to the interop enum before
        /// conversion.
        /// </summary>
        private void ReadPresentationViewType()
        {
            var presentation = this.AppModel?.PresentationTesting;
            presentation?.GetViewType()
                .Map(p => ((Microsoft.Office.Interop.PowerPoint.PpViewType)(int)p).ConvertToDataType())
                .Match(viewType => IsSlideMasterViewType(viewType),
                       () => IsSlideMasterViewType(PresentationViewTypeCon.ViewSlide()));
        }

        /// <summary>
        /// A null item counts as unlocked. A style id the service cannot find is checked as
        /// StyleDefinition.Empty.
        /// </summary>
        private void SetIsStyleLocked(StyleListItem item)
        {
            if (item == null)
            {
                this.IsStyleLocked = false;
                return;
            }
            var style = StyleService.GetStyle(item.StyleId).IfNone(StyleDefinition.Empty);
            this.IsStyleLocked = LicenseDataHelpers.IsStyleLocked(LicenseModel, style);
        }

        /// <summary>
        /// The saved preference is used only when it is non-empty, has a name and appears in the
        /// loaded list. Otherwise DefaultMyStyle is returned. For example, a preferred style no
        /// longer offered by the licence falls back to DefaultMyStyle. Membership is tested against
        /// a freshly built item with false as its second argument.
        /// </summary>
        private StyleListItem GetDefaultStyleId()
        {
            var stylePrefrence = SingletonServices.UserPreferencesService.DefaultStyle;
            if (stylePrefrence != StyleId.Empty && stylePrefrence.Name.IsNotEmpty() && this.styleIdsList.Items.Contains(StyleListItem.New(stylePrefrence, false)))
            {
                return StyleListItem.New(stylePrefrence, false);
            }
            return StyleListItem.New(SingletonServices.DefaultMyStyle, false);
        }

        /// <summary>
        /// A null selection, an unknown style or a style without a branding image all give the
        /// transparent placeholder.
        /// </summary>
        private BitmapSource GetBrandImage(StyleListItem selectedStyle)
        {
            return selectedStyle == null ? this.EmptyImage : StyleService.GetStyle(selectedStyle.StyleId)
                .Bind(StyleBrandingHelper.GetBrandingImage)
                .Match(SetupCustomStartScreenBrandingLogo, SetupDefaultStartScreenBrandingLogo);
        }

        private BitmapSource SetupDefaultStartScreenBrandingLogo()
        {
            return this.EmptyImage;
        }

        /// <summary>
        /// Scales the branding image to 200 by 200 before converting it to a WPF bitmap source.
        /// </summary>
        private BitmapSource SetupCustomStartScreenBrandingLogo(BrandingImage image)
        {
            return image.Value
                .ToBitmap()
                .Resize(new System.Drawing.Size(200, 200))
                .ConvertToBitmapSource();
        }

        /// <summary>
        /// Both null and StyleListItem.Empty short-circuit to the placeholder. Otherwise the style,
        /// its lock data and its optional parent are turned into an Option, and any None along the
        /// chain ends at EmptyImage.
        /// </summary>
        private BitmapSource GetPoweredByImage(StyleListItem selectedStyle)
        {
            if (selectedStyle == null || selectedStyle == StyleListItem.Empty)
            {
                return EmptyImage;
            }
            var style = StyleService.GetChildAndParentStylesAndLock(selectedStyle.StyleId);
            var value = style.ToOption();
            
            return value.Bind(GetPoweredByImage)
                .Match(Some => Some, () => EmptyImage);
        }

        /// <summary>
        /// The branding helper receives the selected style, its locks, its parent and the default
        /// powered-by logo, and the chosen image is then converted.
        /// </summary>
        private Option<BitmapSource> GetPoweredByImage((StyleDefinition SelectedStyle, StyleLocks StyleLocks, Option<StyleDefinition> ParentStyle) value)
        {
            return StyleBrandingHelper.GetPoweredByLogo(value.SelectedStyle, value.StyleLocks, value.ParentStyle, PerfectItPoweredByImage)
                .Bind(ConvertToBitmapSource);
        }

        /// <summary>
        /// Mirrors GetPoweredByImage, with an empty string as the fallback.
        /// </summary>
        private string SetPoweredByText(StyleListItem selectedStyle)
        {
            if (selectedStyle == null || selectedStyle == StyleListItem.Empty)
            {
                return string.Empty;
            }
            return StyleService.GetChildAndParentStylesAndLock(selectedStyle.StyleId).ToOption()
                .Bind(GetPoweredByText).Match(Some => Some, () => string.Empty);
        }

        /// <summary>
        /// Only the style locks decide the text; the selected and parent styles are ignored.
        /// </summary>
        private Option<string> GetPoweredByText((StyleDefinition SelectedStyle, StyleLocks StyleLocks, Option<StyleDefinition> ParentStyle) value)
        {
            return BrandingHelper.GetPoweredByText(value.StyleLocks);
        }

        private Option<BitmapSource> ConvertToBitmapSource(PoweredByImage image) => image.Value.ToBitmap().ConvertToBitmapSource();

        /// <summary>
        /// The logo shows when nothing is selected or the selected style has an empty branding
        /// image. It is hidden when the style id is not found, and also when a custom branding
        /// image exists.
        /// </summary>
        private bool ShowLogo(StyleListItem selectedStyle)
        {
            if (selectedStyle != null)
            {
                var brandImage = StyleService.GetStyle(selectedStyle.StyleId);
                return brandImage.Match(s => s.BrandingImage == BrandingImage.Empty, () => false);
            }

            return true;
        }

        /// <summary>
        /// Reported with ExceptionFormResult.Continue.
        /// </summary>
        private void HandleErrorStep(Exception ex)
        {
            this.SendMessage(RxUnhandledExceptionEventArgs.New(this, ex, ExceptionFormResult.Continue));
        }


        /// <summary>
        /// By default messages go only to this app instance; globalMessage sends them to all
        /// listeners.
        /// </summary>
        private void SendMessage<T>(T message, bool globalMessage = false)
        {
            if (globalMessage)
            {
                this.MessageBus.SendMessage<T>(message);
            }
            else
            {
                this.MessageBus.SendMessage<T>(message, this.AppModel.AppInstanceGuid);
            }
        }

        /// <summary>
        /// Counterpart of SendMessage: scoped to this instance by default, or unscoped when
        /// globalMessage is true.
        /// </summary>
        private IObservable<T> Listen<T>(bool globalMessage = false)
        {
            if (globalMessage)
            {
                return this.MessageBus.Listen<T>();
            }
            else
            {
                return this.MessageBus.Listen<T>(this.AppModel.AppInstanceGuid);
            }
        }
    }
}
