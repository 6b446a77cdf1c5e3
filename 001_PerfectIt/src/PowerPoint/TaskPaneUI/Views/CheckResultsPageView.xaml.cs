/*
 * Code-behind for a ReactiveUI task-pane view that shows check results. When the view activates,
 * it sizes the main grid, binds the router, the progress bar and the navigation, buy-now and
 * jump-to-check controls to the view model, and disposes those bindings on deactivation. The
 * buy-now button's visibility follows that command's CanExecute. A custom automation peer is
 * supplied for accessibility.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using PerfectIt.PowerPoint.TaskPaneUI.Accessibility;
using PerfectIt.PowerPoint.TaskPaneUI.UIHelpers;
using PerfectIt.PowerPoint.ViewModels;
using ReactiveUI;

namespace PerfectIt.PowerPoint.TaskPaneUI.Views;

/// <summary>
/// Interaction logic for CheckResultsPageView.xaml
/// </summary>
public partial class CheckResultsPageView
{
    private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger<CheckResultsPageView>();

    public CheckResultsPageView()
    {
        InitializeComponent();

        this.WhenActivated(d =>
        {
            // Applies the current size right away, because the SizeChanged subscription below only
            // reacts to later resizes.
            SizeChange(RenderSize);

            this.OneWayBind(ViewModel, vm => vm.Router, v => v.MainRoutedViewHost.Router).DisposeWith(d);
            this.OneWayBind(ViewModel, vm => vm.ProgressPercent, v => v.CheckProgressBar.Value).DisposeWith(d);

            this.BindCommand(ViewModel, vm => vm.RadioNavigation.NextCommand, v => v.NextButton).DisposeWith(d);
            this.BindCommand(ViewModel, vm => vm.RadioNavigation.BackCommand, v => v.BackButton).DisposeWith(d);
            this.BindCommand(ViewModel, vm => vm.BuyNowCommand, v => v.BuyNowButton).DisposeWith(d);

            // Bind is two-way, unlike the OneWayBind calls above, so the button's enabled state
            // and BackEnabled stay in step both ways.
            this.Bind(ViewModel, vm => vm.RadioNavigation.BackEnabled, v => v.BackButton.IsEnabled).DisposeWith(d);

            this.BindCommand(ViewModel, vm => vm.JumpToCheckNavigation.NavigateTo, v => v.HamburgerButton).DisposeWith(d);

            this.Events().SizeChanged.Select(x => x.NewSize).Subscribe(SizeChange);
        });

        // Set up in the constructor rather than in WhenActivated, so it is not disposed with the
        // activation bindings; WhenAnyObservable follows a replaced ViewModel.
        this.WhenAnyObservable(x => x.ViewModel.BuyNowCommand.CanExecute)
            .BindTo(this, x => x.BuyNowButton.Visibility);
    }

    private void SizeChange(Size e)
    {
        SizeChangedHelper.SetViewMaxHeight(e, MainGrid);
    }

    protected override AutomationPeer OnCreateAutomationPeer()
    {
        return new GeneralReactiveAutomationPeer(this);
    }
}
