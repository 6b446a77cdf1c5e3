/*
 * Shows one consistency-check result in the task pane and ties its controls to a
 * ConsistencyResultViewModel through ReactiveUI. All bindings and subscriptions are made inside
 * WhenActivated, and most are registered with its disposable so they are torn down on
 * deactivation. Text and option values flow from the view model, while the radio selections, the
 * extra-locations checkbox and the selected list item flow both ways. When ShowDetailedExplanation
 * is true, the title and fix radios are hidden but keep their space, and the explanation panel and
 * back button appear. Mouse-ups on the locations list drive the view model's update and
 * text-selection commands.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;

using PerfectIt.PowerPoint.TaskPaneUI.Accessibility;
using PerfectIt.PowerPoint.ViewModels.CheckResults;

using ReactiveUI;

namespace PerfectIt.PowerPoint.TaskPaneUI.UserControls
{
    /// <summary>
    ///     Interaction logic for ConsistencyResultView.xaml
    /// </summary>
    public partial class ConsistencyResultView : ReactiveUserControl<ConsistencyResultViewModel>
    {
        /// <summary>
        /// Builds the visual tree, then defers all wiring until the view is activated with a view
        /// model.
        /// </summary>
        public ConsistencyResultView()
        {
            // Must run before the bindings, because it creates the named elements such as
            // CheckNameTextBlock that the binding expressions reach into.
            this.InitializeComponent();

            // The block runs on each activation, and anything added to d is disposed when the view
            // deactivates, so bindings are not stacked across activations.
            this.WhenActivated(d =>
            {
                this.OneWayBind(
                        ViewModel,
                        vm => vm.CheckName,
                        v => v.CheckNameTextBlock.Text
                    )
                    .DisposeWith(d);

                this.OneWayBind(
                        ViewModel,
                        vm => vm.Title,
                        v => v.TitleTextBlock.Text
                    )
                    .DisposeWith(d);

                this.OneWayBind(
                        ViewModel,
                        vm => vm.CheckDecription,
                        v => v.CheckDescriptionTextBlock.Text
                    )
                    .DisposeWith(d);

                this.OneWayBind(
                        ViewModel,
                        vm => vm.TopOption,
                        v => v.TopRadioButton.Content
                    )
                    .DisposeWith(d);

                // Two-way binding, so a click on the radio button updates TopSelected and a change
                // to TopSelected updates the button.
                this.Bind(
                        ViewModel,
                        vm => vm.TopSelected,
                        v => v.TopRadioButton.IsChecked
                    )
                    .DisposeWith(d);

                this.OneWayBind(
                        ViewModel,
                        vm => vm.BottomOption,
                        v => v.BottomRadioButton.Content
                    )
                    .DisposeWith(d);

                this.Bind(
                        ViewModel,
                        vm => vm.BottomSelected,
                        v => v.BottomRadioButton.IsChecked
                    )
                    .DisposeWith(d);

                this.OneWayBind(
                        ViewModel,
                        vm => vm.Issue.DetailedExplanation.SeeMoreText,
                        v => v.SeeMoreButtonTextBlock.Text
                    )
                    .DisposeWith(d);

                // The button shows only for an explanation that is non-null and not empty; a null
                // explanation gives Collapsed rather than an error.
                this.OneWayBind(
                        ViewModel,
                        vm => vm.Issue.DetailedExplanation,
                        v => v.SeeMoreButton.Visibility,
                        explanation => explanation != null && !explanation.IsEmpty()
                                     ? Visibility.Visible
                                     : Visibility.Collapsed
                    )
                    .DisposeWith(d);

                this.Bind(
                        ViewModel,
                        vm => vm.DisplayExtraResultsIsChecked,
                        v => v.ExtraLocationsCheckBox.IsChecked
                    )
                    .DisposeWith(d);

                // Shows the checkbox only while the view model reports the command can execute:
                // true gives Visible, false gives Collapsed.
                ViewModel!.CanExecuteDisplayExtraResultsCommand
                          .Select(canExecute => canExecute ? Visibility.Visible : Visibility.Collapsed)
                          .BindTo(this, x => x.ExtraLocationsCheckBox.Visibility);

                // WhenAnyValue emits the current IsChecked at once, so the command also receives
                // the initial state on activation. The checkbox must stay two-state, because Value
                // on a null IsChecked would throw.
                this.ExtraLocationsCheckBox.WhenAnyValue(x => x.IsChecked)
                    .Select(x => x!.Value)
                    .InvokeCommand(this, x => x.ViewModel!.DisplayExtraResultsCommand)
                    .DisposeWith(d);

                this.OneWayBind(
                        ViewModel,
                        vm => vm.Locations,
                        v => v.LocationsListBox.ItemsSource
                    )
                    .DisposeWith(d);

                this.Bind(
                        ViewModel,
                        vm => vm.SelectedListViewItem,
                        v => v.LocationsListBox.SelectedItem
                    )
                    .DisposeWith(d);

                this.OneWayBind(
                        ViewModel,
                        vm => vm.DetailedExplanationViewModel,
                        v => v.DetailedExplanationViewModelViewHost.ViewModel
                    )
                    .DisposeWith(d);

                // Uses the inverted converter, so the title keeps its layout space while the
                // explanation is shown.
                this.OneWayBind(
                        ViewModel,
                        vm => vm.ShowDetailedExplanation,
                        v => v.TitleTextBlock.Visibility,
                        ToggleVisibilityHidden
                    )
                    .DisposeWith(d);

                this.OneWayBind(
                        ViewModel,
                        vm => vm.ShowDetailedExplanation,
                        v => v.FixRadiosContentControl.Visibility,
                        ToggleVisibilityHidden
                    )
                    .DisposeWith(d);

                this.OneWayBind(
                        ViewModel,
                        vm => vm.ShowDetailedExplanation,
                        v => v.BottomRadioButton.Visibility,
                        ToggleVisibilityHidden
                    )
                    .DisposeWith(d);

                // Has no converter, so ReactiveUI's default bool-to-Visibility mapping shows the
                // panel when ShowDetailedExplanation is true and collapses it when false.
                this.OneWayBind(
                        ViewModel,
                        vm => vm.ShowDetailedExplanation,
                        v => v.DetailedExplanationBorder.Visibility
                    )
                    .DisposeWith(d);

                this.OneWayBind(
                        ViewModel,
                        vm => vm.ShowDetailedExplanation,
                        v => v.GoBackButton.Visibility
                    )
                    .DisposeWith(d);

                this.BindCommand(
                        ViewModel,
                        vm => vm.SeeMoreCommand,
                        v => v.SeeMoreButton)
                    .DisposeWith(d);

                this.BindCommand(
                        ViewModel,
                        vm => vm.HideDetailedExplanationCommand,
                        v => v.GoBackButton)
                    .DisposeWith(d);

                this.OneWayBind(
                        ViewModel,
                        vm => vm.ShowDetailedExplanation,
                        v => v.DetailedExplanationBorder.Visibility
                    )
                    .DisposeWith(d);

                this.BindCommand(
                        ViewModel,
                        vm => vm.FixAllCommand,
                        v => v.FixAllButton)
                    .DisposeWith(d);

                this.OneWayBind(
                        ViewModel,
                        vm => vm.FixAllText,
                        v => v.FixAllButtonTextBlock.Text
                    )
                    .DisposeWith(d);

                // MouseUp is used rather than a selection change, so clicking an item that is
                // already selected still triggers the commands. Clicks on empty list space are
                // ignored while nothing is selected.
                this.LocationsListBox.Events()
                    .MouseUp
                    .Select(_ => Unit.Default)
                    .Where(x => LocationsListBox.SelectedItem != null)
                    .InvokeCommand(this, x => x.ViewModel!.UpdateViewForChangesCommand)
                    .DisposeWith(d);

                // Sends the selected item's Location to the command. This handler is attached
                // after the update handler above, so for each click it is invoked second.
                this.LocationsListBox.Events()
                    .MouseUp
                    .Where(x => LocationsListBox.SelectedItem != null)
                    .Select(_ => ViewModel!.SelectedListViewItem!.Location)
                    .InvokeCommand(this, x => x.ViewModel!.SelectTextRangeCommand)
                    .DisposeWith(d);

                // Empty strings are filtered out, so an empty tooltip text leaves the previous
                // tooltip on the button.
                this.WhenAnyValue(x => x.ViewModel!.FixAllButtonToolTip)
                    .Where(x => x != string.Empty)
                    .Subscribe(toolTipText =>
                               {
                                   FixAllButton.ToolTip = toolTipText;
                                   ToolTipService.SetIsEnabled(FixAllButton, toolTipText != string.Empty);
                               }
                    )
                    .DisposeWith(d);

                // Puts keyboard focus on the check name each time the view is activated.
                Keyboard.Focus(CheckNameTextBlock);
            });
        }

        /// <summary>
        /// Inverse of the default mapping: true gives Hidden, which keeps the element's space, and
        /// false gives Visible.
        /// </summary>
        private Visibility ToggleVisibilityHidden(bool value) => value ? Visibility.Hidden : Visibility.Visible;

        /// <summary>
        /// Gives UI Automation clients a HideOffScreenAutomationPeer for this control in place of
        /// the default peer.
        /// </summary>
        protected override AutomationPeer OnCreateAutomationPeer() =>
            new HideOffScreenAutomationPeer(this);
    }
}
