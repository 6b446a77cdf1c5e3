/*
 * Hosts the task pane's page navigation. When activated, it binds the MainViewModel's Router to
 * MainRoutedViewHost, so the host shows the view for whichever view model the router navigates to.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reactive;
using System.Reactive.Disposables;
using ReactiveUI;
using PerfectIt.PowerPoint.ViewModels;

namespace PerfectIt.PowerPoint.TaskPaneUI.Views
{
    /// <summary>
    /// Interaction logic for MainView.xaml
    /// </summary>
    public partial class MainView : ReactiveUserControl<MainViewModel>
    {
        public MainView()
        {
            InitializeComponent();
            this.WhenActivated(d =>
            {
                this.OneWayBind(ViewModel, vm => vm.Router, v => v.MainRoutedViewHost.Router).DisposeWith(d);
            });
        }
    }
}
