/*
 * Wires a task-pane page's WPF view to its view model through ReactiveUI: on activation it binds
 * the task list's items and three buttons to view-model commands, and keeps the main grid's
 * maximum height in step with the control's size. The constructor is wrapped in enter and leave
 * tracing and logs any exception before rethrowing it. Size handling runs once with the current
 * render size at activation and again on each SizeChanged event, both through SizeChange.
 */
using ReactiveUI;
using System;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Media.Animation;
using PerfectIt.PowerPoint.ViewModels;
using System.Windows.Controls;
using System.Reactive.Disposables;
using PerfectIt.PowerPoint.TaskPaneUI.UIHelpers;

namespace PerfectIt.PowerPoint.TaskPaneUI.Views {
    /// <summary>
    /// Interaction logic for FinalizationTasksPageView.xaml
    /// </summary>
    public partial class FinalizationTasksPageView : ReactiveUserControl<FinalizationTasksPageViewModel> {
        #region Logging
        private static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter log =
        TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(FinalizationTasksPageView));
        #endregion Logging

        /// <summary>
        /// Initializes a new instance of the <see cref="FinalizationTasksPageView" /> class.
        /// </summary>
        public FinalizationTasksPageView() {
            log.TraceEnter(".ctor()", null, null, null);
            // Raw Stopwatch ticks, passed with the end ticks to TraceLeave on both exit paths.
            long start = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                this.InitializeComponent();
                this.WhenActivated(d => {
                    // Applies the height limit right away, since SizeChanged fires only when the
                    // size later changes.
                    SizeChange(RenderSize);
                    // Bindings are disposed with d, so they are torn down on deactivation and
                    // rebuilt on the next activation.
                    this.OneWayBind(ViewModel, vm => vm.AdditionalTaskListBoxItems, v => v.TasksListBox.ItemsSource)
                    .DisposeWith(d);
                    this.BindCommand(ViewModel, vm => vm.HostScreen.Router.NavigateBack, v => v.BackButton)
                    .DisposeWith(d);
                    this.BindCommand(ViewModel, vm => vm.JumpToCheckNavigation.NavigateTo, v => v.HamburgerButton)
                    .DisposeWith(d);
                    this.BindCommand(ViewModel, vm => vm.ReportsNavigation.NavigateTo, v => v.NextButton)
                    .DisposeWith(d);
                    this.Events().SizeChanged
                    .Select(x => x.NewSize)
                    .Subscribe(SizeChange);
                });
            } catch (Exception ex) {
                // Logs the exception with both timestamps, then rethrows so construction still
                // fails.
                log.TraceLeave(".ctor()", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            #region Logging
            log.TraceLeave(".ctor()", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
            #endregion Logging
        }

        private void SizeChange(Size e) {
            SizeChangedHelper.SetViewMaxHeight(e, MainGrid);
        }
    }
}
