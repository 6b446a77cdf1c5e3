/*
 * Reports pane control that wires its buttons to view-model commands each time it is activated and
 * keeps the main grid's maximum height tied to the control's size. The command bindings end when
 * the activation's disposables are disposed, and the height cap is applied once at activation and
 * again on every later resize.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using ReactiveUI;
using PerfectIt.PowerPoint.TaskPaneUI.UIHelpers;
using PerfectIt.PowerPoint.ViewModels;
using System.Windows;

namespace PerfectIt.PowerPoint.TaskPaneUI.Views
{
    /// <summary>
    /// Interaction logic for ReportsView.xaml
    /// </summary>
    public partial class ReportsView : ReactiveUserControl<ReportsViewModel>
    {
        public ReportsView()
        {
            InitializeComponent();

            // setting the maximum height when the view is activated
            this.WhenActivated(d =>
            {
                // Applies the cap at once from the current render size, so it holds before any
                // resize event arrives.
                this.SizeChange(RenderSize);

                this.BindCommand(ViewModel, vm => vm.JumpToCheckNavigation.NavigateTo, v => v.HamburgerButton)
                    .DisposeWith(d);

                this.BindCommand(ViewModel, vm => vm.ShowSummaryOfChangesCommand, v => v.SummaryOfChangesButtonControl.SoCButton)
                    .DisposeWith(d);

                this.BindCommand(ViewModel, vm => vm.TableOfAbbreviationsCommand, v => v.TableOfAbbreviationsButtonControl.ToAButton)
                    .DisposeWith(d);

                this.BindCommand(ViewModel, vm => vm.CompileCommentsCommand, v => v.CompileTextInCommentsButtonControl.CtCButton)
                    .DisposeWith(d);

                this.BindCommand(ViewModel, vm => vm.ExitCommand, v => v.ExitButton)
                    .DisposeWith(d);

                // Each new size goes through the same path as the activation call.
                this.Events().SizeChanged
                  .Select(x => x.NewSize).Subscribe(SizeChange);
            });
        }

        /// <summary>
        /// Called both at activation and on each resize.
        /// </summary>
        private void SizeChange(Size e) { SizeChangedHelper.SetViewMaxHeight(e, MainGrid);  }

    }
}
