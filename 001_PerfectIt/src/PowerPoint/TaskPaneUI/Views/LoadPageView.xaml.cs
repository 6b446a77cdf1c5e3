/*
 * Shows the loading page. When activated, it binds the view model's loading-state text and
 * application edition into the view. It also passes the control's size and MainGrid to
 * SizeChangedHelper.SetViewMaxHeight, once at activation and again on each SizeChanged.
 */
using System;
using System.Reactive;
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using System.Windows;
using ReactiveUI;
using PerfectIt.PowerPoint.TaskPaneUI.UIHelpers;
using PerfectIt.PowerPoint.ViewModels;

namespace PerfectIt.PowerPoint.TaskPaneUI.Views
{
    /// <summary>
    /// Interaction logic for LoadPageView.xaml
    /// </summary>
    public partial class LoadPageView : ReactiveUserControl<LoadPageViewModel>
    {
        public LoadPageView()
        {
            InitializeComponent();
            this.WhenActivated(d =>
            {
                // SizeChanged reports only later changes, so the size already in place at
                // activation is applied here first.
                SizeChange(RenderSize);
                // Adding the bindings to d tears them down when the view deactivates.
                this.OneWayBind(ViewModel, vm => vm.LoadingStateText, v => v.LoadingStateTextBlock.Text).DisposeWith(d);
                this.OneWayBind(ViewModel, vm => vm.ApplicationEdition, v => v.LogoHeader.ApplicationEdition.Text).DisposeWith(d);
                this.Events().SizeChanged.Select(x => x.NewSize).Subscribe(SizeChange);
            });
        }
        
        private void SizeChange(Size e)
        {
            SizeChangedHelper.SetViewMaxHeight(e, MainGrid);
        }
    }
}
