/*
 * Shows one checking suggestion in the WPF task pane and wires it to its SuggestionViewModel.
 * Every binding and subscription is made when the view activates and is disposed when it
 * deactivates. The ShowDetailedExplanation flag switches between the summary texts and the
 * detailed explanation panel with its back button. Clicking a location in the list first refreshes
 * the view model and then selects that location's text range. UI Automation gets a custom peer.
 */
using TorvoTor.PerfectIt.Core.DataTypes;
using PerfectIt.PowerPoint.TaskPaneUI.Accessibility;
using PerfectIt.PowerPoint.ViewModels.CheckResults;
using PerfectIt.PowerPoint.ViewModels.UserControls;
using ReactiveUI;
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;

namespace PerfectIt.PowerPoint.TaskPaneUI.UserControls
{
    /// <summary>
    /// Interaction logic for SuggestionView.xaml
    /// </summary>
    public partial class SuggestionView : ReactiveUserControl<SuggestionViewModel>
    {
        public SuggestionView()
        {
            this.InitializeComponent();

            // Each binding is added to d, so deactivation removes them all and a reused view does
            // not keep handlers attached to an old view model.
            this.WhenActivated(d =>
            {
                this.OneWayBind(this.ViewModel, vm => vm.CheckName, v => v.CheckNameTextBlock.Text).DisposeWith(d);
                this.OneWayBind(this.ViewModel, vm => vm.CheckDecription, v => v.CheckDescriptionTextBlock.Text).DisposeWith(d);
                this.OneWayBind(this.ViewModel, vm => vm.Title, v => v.TitleTextBlock.Text).DisposeWith(d);
                this.OneWayBind(this.ViewModel, vm => vm.TopOptionButtonText, v => v.TopOptionTextBlock.Text).DisposeWith(d);
                this.OneWayBind(this.ViewModel, vm => vm.StyleTipOrInstructionText, v => v.StyleTipOrInstructionTextBlock.Text).DisposeWith(d);

                this.OneWayBind(this.ViewModel, vm => vm.Issue.DetailedExplanation.SeeMoreText, v => v.SeeMoreButtonTextBlock.Text).DisposeWith(d);

                this.OneWayBind(this.ViewModel, vm => vm.DetailedExplanationViewModel, v => v.DetailedExplanationViewModelViewHost.ViewModel).DisposeWith(d);

                this.BindCommand(this.ViewModel, vm => vm.SeeMoreCommand, v => v.SeeMoreButton).DisposeWith(d);
                this.BindCommand(this.ViewModel, vm => vm.HideDetailedExplanationCommand, v => v.GoBackButton).DisposeWith(d);

                // The explanation panel and back button follow the flag directly, while the
                // summary texts below use the inverse converter.
                this.OneWayBind(this.ViewModel, vm => vm.ShowDetailedExplanation, v => v.DetailedExplanationBorder.Visibility).DisposeWith(d);
                this.OneWayBind(this.ViewModel, vm => vm.ShowDetailedExplanation, v => v.GoBackButton.Visibility).DisposeWith(d);
                // ToggleVisibilityHidden uses Hidden rather than Collapsed, so the summary texts
                // keep their layout space while the explanation is shown.
                this.OneWayBind(this.ViewModel, vm => vm.ShowDetailedExplanation, v => v.CheckNameTextBlock.Visibility, ToggleVisibilityHidden).DisposeWith(d);
                this.OneWayBind(this.ViewModel, vm => vm.ShowDetailedExplanation, v => v.CheckDescriptionTextBlock.Visibility, ToggleVisibilityHidden).DisposeWith(d);
                this.OneWayBind(this.ViewModel, vm => vm.ShowDetailedExplanation, v => v.TitleTextBlock.Visibility, ToggleVisibilityHidden).DisposeWith(d);
                this.OneWayBind(this.ViewModel, vm => vm.ShowDetailedExplanation, v => v.TopOptionTextBlock.Visibility, ToggleVisibilityHidden).DisposeWith(d);
                this.OneWayBind(this.ViewModel, vm => vm.ShowDetailedExplanation, v => v.StyleTipOrInstructionTextBlock.Visibility, ToggleVisibilityHidden).DisposeWith(d);

                // The See more button is collapsed when the explanation is null or IsEmpty() is
                // true, so it takes no space.
                this.OneWayBind(this.ViewModel, vm => vm.Issue.DetailedExplanation, v => v.SeeMoreButton.Visibility,
                    explanation => explanation is not null && !explanation.IsEmpty() ? Visibility.Visible : Visibility.Collapsed).DisposeWith(d);

                this.OneWayBind(this.ViewModel, vm => vm.Locations, v => v.LocationsListBox.ItemsSource).DisposeWith(d);

                this.BindCommand(this.ViewModel, vm => vm.FixAllCommand, v => v.FixAllButton).DisposeWith(d);
                this.OneWayBind(this.ViewModel, vm => vm.FixAllText, v => v.FixAllButtonTextBlock.Text).DisposeWith(d);

                // This two-way binding keeps the list selection and SelectedListViewItem in step,
                // and the MouseUp pipelines below rely on it.
                this.Bind(this.ViewModel, vm => vm.SelectedListViewItem, v => v.LocationsListBox.SelectedItem).DisposeWith(d);

                // Clicks on the list with nothing selected are filtered out here. Handlers run in
                // the order they were subscribed, so UpdateViewForChangesCommand runs before
                // SelectTextRangeCommand on the same click.
                this.LocationsListBox.Events().MouseUp
                    .Select(_ => Unit.Default)
                    .Where(_ => this.LocationsListBox.SelectedItem is not null)
                    .InvokeCommand(this, v => v.ViewModel.UpdateViewForChangesCommand)
                    .DisposeWith(d);

                // The selected item's Location is passed as the command parameter.
                this.LocationsListBox.Events().MouseUp
                    .Where(x => this.LocationsListBox.SelectedItem is not null)
                    .Select(_ => this.ViewModel.SelectedListViewItem.Location)
                    .InvokeCommand(this, x => x.ViewModel.SelectTextRangeCommand)
                    .DisposeWith(d);

                // Empty tooltip text never reaches the subscriber, so the button keeps its last
                // non-empty tooltip.
                this.WhenAnyValue(x => x.ViewModel.FixAllButtonToolTip)
                    .Where(x => x != string.Empty)
                    .Subscribe(toolTipText =>
                    {
                        this.FixAllButton.ToolTip = toolTipText;
                        ToolTipService.SetIsEnabled(this.FixAllButton, toolTipText != string.Empty);
                    }).DisposeWith(d);

                // Keyboard focus moves to the check name each time the view activates.
                Keyboard.Focus(this.CheckNameTextBlock);
            });
        }

        /// <summary>
        /// A true flag gives Hidden and a false flag gives Visible. For example, while the
        /// explanation is open the title text is hidden.
        /// </summary>
        private Visibility ToggleVisibilityHidden(bool value) => value ? Visibility.Hidden : Visibility.Visible;

        /// <summary>
        /// UI Automation clients get a HideOffScreenAutomationPeer for this control instead of the
        /// default peer.
        /// </summary>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new HideOffScreenAutomationPeer(this);
        }
    }
}
