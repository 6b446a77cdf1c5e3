/*
 * Shows the processing page. When activated, it binds the view model's ProcessName into
 * LoadingStateTextBlock. It hands the control's size and MainGrid to
 * SizeChangedHelper.SetViewMaxHeight, at activation and on each SizeChanged.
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
    /// Interaction logic for ProcessingPageView.xaml
    /// </summary>
    public partial class ProcessingPageView : ReactiveUserControl<ProcessingPageViewModel>
    {
        public ProcessingPageView()
        {
            InitializeComponent();
            this.WhenActivated(d =>
            {
                // Applied up front because SizeChanged does not report the size already in place
                // when the view activates.
                SizeChange(RenderSize);
                this.OneWayBind(ViewModel, vm => vm.ProcessName, v => v.LoadingStateTextBlock.Text).DisposeWith(d);
                this.Events().SizeChanged.Select(x => x.NewSize).Subscribe(SizeChange);
            });
        }
        
        private void SizeChange(Size e)
        {
            SizeChangedHelper.SetViewMaxHeight(e, MainGrid);
        }
    }
}
