/*
 * Connects a start-page view model to its WPF controls each time the view is activated. One-way
 * bindings fill in the edition text, branding and powered-by images, and the style list. A two-way
 * binding keeps the selected style in sync, and commands handle starting, choosing checks and
 * license activation. Hyperlink navigation requests are sent to the view model's navigate command.
 * Small converter methods turn boolean flags and images into visibility, enabled state and pixel
 * sizes. Size changes go to a helper that sets the main grid's maximum height.
 */
using PerfectIt.PowerPoint.Helpers;
using PerfectIt.PowerPoint.TaskPaneUI.UIHelpers;
using PerfectIt.PowerPoint.ViewModels;
using ReactiveUI;
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace PerfectIt.PowerPoint.TaskPaneUI.Views
{
    /// <summary>
    /// Interaction logic for StartPage.xaml
    /// </summary>
    public partial class StartPage : ReactiveUserControl<StartPageViewModel>
    {
        public StartPage()
        {
            // This must run first, because the named elements that the activation block binds to
            // are created here.
            InitializeComponent();

            // This block runs each time the view is activated. Each subscription added to the
            // disposables is disposed on deactivation, so activating again does not pile up
            // earlier subscriptions.
            this.WhenActivated(disposables =>
            {
                // Applies the current render size once, so the grid's height limit is set before
                // any SizeChanged event arrives.
                SizeChange(RenderSize);

                this.OneWayBind(ViewModel,
                        vm => vm.ApplicationEdition,
                        v => v.LogoHeader.ApplicationEdition.Text)
                    .DisposeWith(disposables);

                this.OneWayBind(ViewModel,
                        vm => vm.ShowPerfectItLogo,
                        v => v.LogoHeader.Visibility)
                    .DisposeWith(disposables);

                this.OneWayBind(ViewModel,
                        vm => vm.BrandImage,
                        v => v.BrandingLogoControl.Source)
                    .DisposeWith(disposables);

                // BrandImage drives both the source and the visibility of the logo. IsImageEmpty
                // collapses the control when the image matches the view model's EmptyImage.
                this.OneWayBind(ViewModel,
                        vm => vm.BrandImage,
                        v => v.BrandingLogoControl.Visibility,
                        IsImageEmpty)
                    .DisposeWith(disposables);

                // The link text is shown only while the style is locked.
                this.OneWayBind(ViewModel,
                        vm => vm.IsStyleLocked,
                        v => v.BrandingLogoControl.LinkPerfectItText.Visibility,
                        ToggleVisibilitySameAsValue)
                    .DisposeWith(disposables);

                // BrandingLogoSize turns the lock flag into a pixel size: 125 when locked, 175
                // otherwise.
                this.OneWayBind(ViewModel,
                        vm => vm.IsStyleLocked,
                        v => v.BrandingLogoControl.ImagePane.Height,
                        BrandingLogoSize)
                    .DisposeWith(disposables);

                this.OneWayBind(ViewModel,
                        vm => vm.IsStyleLocked,
                        v => v.BrandingLogoControl.ImagePane.Height,
                        BrandingLogoSize)
                    .DisposeWith(disposables);

                this.OneWayBind(ViewModel,
                        vm => vm.GetYourLinkedLicenceKeyNavigationUri,
                        v => v.BrandingLogoControl.LinkPerfectItHyperlink.NavigateUri)
                    .DisposeWith(disposables);

                // Each navigation request passes its Uri to NavigateToUrlCommand. The
                // null-forgiving operator assumes a view model is set whenever the view is active.
                BrandingLogoControl.LinkPerfectItHyperlink
                    .Events()
                    .RequestNavigate
                    .Select(req => req.Uri)
                    .InvokeCommand(this, x => x.ViewModel!.NavigateToUrlCommand)
                    .DisposeWith(disposables);

                this.OneWayBind(ViewModel,
                        vm => vm.PoweredByImageBitmap,
                        v => v.PoweredByLogo.Visibility,
                        IsImageEmpty)
                    .DisposeWith(disposables);

                this.OneWayBind(ViewModel,
                        vm => vm.PoweredByImageBitmap,
                        v => v.PoweredByLogo.ImageSource)
                    .DisposeWith(disposables);

                this.OneWayBind(ViewModel,
                        vm => vm.PoweredByText,
                        v => v.PoweredByLogo.PoweredByText.Text)
                    .DisposeWith(disposables);

                // The combo box items come straight from the view model's StyleIds.
                this.OneWayBind(ViewModel,
                        vm => vm.StyleIds,
                        v => v.StylesComboBox.ItemsSource)
                    .DisposeWith(disposables);

                // This binding is two-way. Picking an item in the combo box writes
                // SelectedStyleId, and changes to SelectedStyleId in the view model move the
                // selection.
                this.Bind(ViewModel,
                        vm => vm.SelectedStyleId,
                        v => v.StylesComboBox.SelectedItem)
                    .DisposeWith(disposables);

                // DisableControl inverts the flag, so the combo box is disabled while
                // IsScreenLocked is true.
                this.OneWayBind(ViewModel,
                        vm => vm.IsScreenLocked,
                        v => v.StylesComboBox.IsEnabled,
                        DisableControl)
                    .DisposeWith(disposables);

                // BindCommand runs the command on a button click and ties the button's enabled
                // state to whether the command can execute.
                this.BindCommand(ViewModel,
                        vm => vm.StartPerfectItCommand,
                        v => v.StartButton)
                    .DisposeWith(disposables);

                // The start button is collapsed while the style is locked. The license panel bound
                // below uses the opposite converter, so only one of the two is visible for a given
                // IsStyleLocked value.
                this.OneWayBind(ViewModel,
                        vm => vm.IsStyleLocked,
                        v => v.StartButton.Visibility,
                        ToggleVisibilityOppositeToValue)
                    .DisposeWith(disposables);

                // Keyboard focus goes to the start button on every activation.
                StartButton.Focus();

                // The validation-mode element is shown only in master slide mode.
                this.OneWayBind(ViewModel,
                        vm => vm.IsMasterSlideMode,
                        v => v.ValidationMode.Visibility,
                        ToggleVisibilitySameAsValue)
                    .DisposeWith(disposables);

                this.BindCommand(ViewModel,
                        vm => vm.OpenChooseChecksCommand,
                        v => v.ChooseChecksButton)
                    .DisposeWith(disposables);

                this.OneWayBind(ViewModel,
                        vm => vm.IsStyleLocked,
                        v => v.ActivateLicense.Visibility,
                        ToggleVisibilitySameAsValue)
                    .DisposeWith(disposables);

                // Each click is mapped to Unit.Default, which is the input the activation command
                // is invoked with.
                ActivateLicense.ActivateButton.Events().Click
                    .Select(_ => Unit.Default)
                    .InvokeCommand(this, x => x.ViewModel!.ActivatePerfectItLicenseCommand)
                    .DisposeWith(disposables);

                this.OneWayBind(ViewModel,
                        vm => vm.LearnMoreNavigationUri,
                        v => v.ActivateLicense.LearnMoreHyperlink.NavigateUri)
                    .DisposeWith(disposables);

                ActivateLicense.LearnMoreHyperlink
                    .Events()
                    .RequestNavigate
                    .Select(req => req.Uri)
                    .InvokeCommand(this, x => x.ViewModel!.NavigateToUrlCommand)
                    .DisposeWith(disposables);

                this.OneWayBind(ViewModel,
                        vm => vm.IsStyleLocked,
                        v => v.BrandingLogoControl.LinkPerfectItText.Visibility,
                        ToggleVisibilitySameAsValue)
                    .DisposeWith(disposables);

                // Width and height both use BrandingLogoSize, so the image pane stays square, for
                // example 125 by 125 when locked.
                this.OneWayBind(ViewModel,
                        vm => vm.IsStyleLocked,
                        v => v.BrandingLogoControl.ImagePane.Width,
                        BrandingLogoSize)
                    .DisposeWith(disposables);

                this.OneWayBind(ViewModel,
                        vm => vm.IsStyleLocked,
                        v => v.BrandingLogoControl.ImagePane.Height,
                        BrandingLogoSize)
                    .DisposeWith(disposables);

                this.OneWayBind(ViewModel,
                        vm => vm.ApplicationEdition,
                        v => v.LogoHeader.ApplicationEdition.Text)
                    .DisposeWith(disposables);

                this.OneWayBind(ViewModel,
                        vm => vm.PoweredByText,
                        v => v.PoweredByLogo.PoweredByText.Text)
                    .DisposeWith(disposables);

                // Every later resize passes its new size to SizeChange, so the height limit
                // follows the control.
                this.Events().SizeChanged
                    .Select(x => x.NewSize)
                    .Subscribe(SizeChange);
            });
        }

        /// <summary>
        /// Returns Collapsed when the bitmap matches the view model's EmptyImage, so an image with
        /// no real content takes up no layout space.
        /// </summary>
        private Visibility IsImageEmpty(System.Windows.Media.Imaging.BitmapSource arg)
        {
            return arg.IsEqual(ViewModel!.EmptyImage) ? Visibility.Collapsed : Visibility.Visible;
        }

        private bool DisableControl(bool value)
        {
            return !value;
        }

        /// <summary>
        /// Maps true to 125 and false to 175. It is bound to IsStyleLocked for both the pane's
        /// width and its height.
        /// </summary>
        private double BrandingLogoSize(bool isScreenLocked)
        {
            return isScreenLocked ? 125 : 175;
        }

        private Visibility ToggleVisibilitySameAsValue(bool value)
        {
            return value ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// The inverse of ToggleVisibilitySameAsValue: true gives Collapsed and false gives
        /// Visible.
        /// </summary>
        private Visibility ToggleVisibilityOppositeToValue(bool value)
        {
            return value ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Hands the new size and MainGrid to SizeChangedHelper.SetViewMaxHeight. It is used both
        /// at activation and on each SizeChanged event.
        /// </summary>
        private void SizeChange(Size e)
        {
            SizeChangedHelper.SetViewMaxHeight(e, MainGrid);
        }
    }
}
