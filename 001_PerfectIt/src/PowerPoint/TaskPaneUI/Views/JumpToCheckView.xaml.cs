/*
 * Connects a task-pane user control to its view model once the control is activated. It binds the
 * check-type view models to the jump-buttons list and wires six buttons to view-model commands. It
 * also ties button enabled state and visibility to view-model properties, and limits the main
 * grid's height whenever the control is resized. Bindings handed to the activation callback's
 * disposal hook are released when the control deactivates.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using PerfectIt.PowerPoint.TaskPaneUI.UIHelpers;
using PerfectIt.PowerPoint.ViewModels;
using ReactiveUI;

namespace PerfectIt.PowerPoint.TaskPaneUI.Views
{
    /// <summary>
    /// Interaction logic for JumpToCheckView.xaml
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantExtendsListEntry", Justification = "XAML syntax")]
    public partial class JumpToCheckView : ReactiveUserControl<JumpToCheckViewModel>
    {
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(JumpToCheckView));
        
        /// <summary>
        /// Initializes a new instance of the <see cref="JumpToCheckView"/> class.
        /// </summary>
        public JumpToCheckView()
        {
            InitializeComponent();

            this.WhenActivated(
                d =>
                {
                    // Applies the current rendered size right away, so the height limit holds
                    // before any later resize event arrives.
                    SizeChange(RenderSize);

                    d(this.OneWayBind(ViewModel, x => x.CheckTypeViewModels, v => v.JumpButtonsItemsControl.ItemsSource));

                    // Always navigate back
                    d(this.BindCommand(ViewModel, x => x.HostScreen.Router.NavigateBack, v => v.CloseButton));
                    d(this.BindCommand(ViewModel, x => x.RestartCommand, v => v.RestartButton));
                    d(this.BindCommand(ViewModel, x => x.RepeatCheckCommand, v => v.RepeatCheckButton));
                    d(this.BindCommand(ViewModel, x => x.JumpToNextCheckCommand, v => v.JumpToNextCheckButton));
                    d(this.BindCommand(ViewModel, x => x.GoToFinalizationCommand, v => v.FinalizationButton));
                    d(this.BindCommand(ViewModel, x => x.GoToReportsCommand, v => v.ReportsButton));
                    
                    // The enabled state of this button and the next one follows the view model's
                    // OnCheck value.
                    this.Bind(ViewModel, x => x.OnCheck, v => v.RepeatCheckButton.IsEnabled);
                    this.Bind(ViewModel, x => x.OnCheck, v => v.JumpToNextCheckButton.IsEnabled);
                    // Shows or hides the finalization button according to the view model's
                    // Finalization value.
                    d(this.OneWayBind(ViewModel, viewModel => viewModel.Finalization, v => v.FinalizationButton.Visibility));
                    
                    // Each new size reported by SizeChanged is sent through the same handler used
                    // at activation.
                    this.Events().SizeChanged.Select(x => x.NewSize).Subscribe(SizeChange);
                });
        }

        /// <summary>
        /// Passes the size on with MainGrid, so the grid's maximum height is recalculated from it.
        /// </summary>
        private void SizeChange(Size e)
        {
            // Use SizeChangedHelper to set the max size of the MainGrid
            SizeChangedHelper.SetViewMaxHeight(e, MainGrid);
        }
    }
}
