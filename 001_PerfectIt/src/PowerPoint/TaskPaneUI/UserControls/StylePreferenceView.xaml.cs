/*
 * Binds a style-preference check result to the task pane, showing either the summary texts or a
 * detailed explanation panel depending on ShowDetailedExplanation. All bindings, command hookups
 * and event subscriptions are created on activation and added to one CompositeDisposable, so they
 * are torn down together on deactivation. When a list item is selected, a mouse release on the
 * location list fires two commands: one refreshes the view and one selects the text range of the
 * chosen location.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.ViewModels.CheckResults;
using PerfectIt.PowerPoint.TaskPaneUI.Accessibility;
using PerfectIt.PowerPoint.Extensions;
using ReactiveUI;

namespace PerfectIt.PowerPoint.TaskPaneUI.UserControls
{
  public partial class StylePreferenceView : ReactiveUserControl<StylePreferenceViewModel>
  {
    public StylePreferenceView()
    {
      InitializeComponent();

      // Setting up inside WhenActivated ties every subscription to the view's active lifetime, so
      // repeated activations do not stack duplicate handlers.
      this.WhenActivated((CompositeDisposable d) =>
      {
        this.OneWayBind(ViewModel, vm => vm.CheckName, v => v.CheckNameTextBlock.Text)
          .DisposeWith(d);
        this.OneWayBind(ViewModel, vm => vm.CheckDecription, v => v.CheckDescriptionTextBlock.Text)
          .DisposeWith(d);
        this.OneWayBind(ViewModel, vm => vm.Title, v => v.TitleTextBlock.Text)
          .DisposeWith(d);
        this.OneWayBind(ViewModel, vm => vm.TopOptionButtonText, v => v.TopOptionTextBlock.Text)
          .DisposeWith(d);
        this.OneWayBind(ViewModel, vm => vm.StyleTipText, v => v.StyleTipTextBlock.Text)
          .DisposeWith(d);
        this.OneWayBind(ViewModel, vm => vm.Issue.DetailedExplanation.SeeMoreText, v => v.SeeMoreButtonTextBlock.Text)
          .DisposeWith(d);

        // The Go Back button uses the default bool-to-Visibility conversion, so it appears only
        // while the detailed explanation is shown.
        this.OneWayBind(ViewModel, vm => vm.ShowDetailedExplanation, v => v.GoBackButton.Visibility)
          .DisposeWith(d);
        // The summary blocks use the inverted converter: showing the explanation hides them, and
        // Hidden rather than Collapsed keeps their layout space.
        this.OneWayBind(ViewModel, vm => vm.ShowDetailedExplanation, v => v.CheckNameTextBlock.Visibility, ToggleVisibilityHidden)
          .DisposeWith(d);
        this.OneWayBind(ViewModel, vm => vm.ShowDetailedExplanation, v => v.CheckDescriptionTextBlock.Visibility, ToggleVisibilityHidden)
          .DisposeWith(d);
        this.OneWayBind(ViewModel, vm => vm.ShowDetailedExplanation, v => v.TitleTextBlock.Visibility, ToggleVisibilityHidden)
          .DisposeWith(d);
        this.OneWayBind(ViewModel, vm => vm.ShowDetailedExplanation, v => v.TopOptionTextBlock.Visibility, ToggleVisibilityHidden)
          .DisposeWith(d);
        this.OneWayBind(ViewModel, vm => vm.ShowDetailedExplanation, v => v.StyleTipTextBlock.Visibility, ToggleVisibilityHidden)
          .DisposeWith(d);

        // The See More button is collapsed when there is no explanation object or it reports
        // itself empty.
        this.OneWayBind(ViewModel, vm => vm.Issue.DetailedExplanation, v => v.SeeMoreButton.Visibility, (explanation => explanation == null || explanation.IsEmpty() ? Visibility.Collapsed : Visibility.Visible))
          .DisposeWith(d);

        this.OneWayBind(ViewModel, vm => vm.DetailedExplanationViewModel, v => v.DetailedExplanationViewModelViewHost.ViewModel)
          .DisposeWith(d);

        this
          .BindCommand(ViewModel, vm => vm.SeeMoreCommand, v => v.SeeMoreButton)
          .DisposeWith(d);
        this
          .BindCommand(ViewModel, vm => vm.HideDetailedExplanationCommand, v => v.GoBackButton)
          .DisposeWith(d);

        this.OneWayBind(ViewModel, vm => vm.ShowDetailedExplanation, v => v.DetailedExplanationBorder.Visibility)
          .DisposeWith(d);
        
        // List Box Binding
        this.OneWayBind(ViewModel, vm => vm.Locations, v => v.LocationsListBox.ItemsSource)
          .DisposeWith(d);

        this
          .BindCommand(ViewModel, vm => vm.FixAllCommand, v => v.FixAllButton)
          .DisposeWith(d);
        this.OneWayBind(ViewModel, vm => vm.FixAllText, v => v.FixAllButtonTextBlock.Text)
          .DisposeWith(d);

        // This two-way binding pushes the list selection into SelectedListViewItem, which the
        // MouseUp handler below reads.
        this.Bind(ViewModel, vm => vm.SelectedListViewItem, v => v.LocationsListBox.SelectedItem)
          .DisposeWith(d);

        // The SelectedItem check means clicks on empty list space send no command.
        LocationsListBox.Events().MouseUp
          .Select(_ => Unit.Default)
          .Where(x => LocationsListBox.SelectedItem != null)
          .InvokeCommand(this, x => x.ViewModel.UpdateViewForChangesCommand)
          .DisposeWith(d);
        // Takes Location from the view model's selected item, relying on the two-way binding above
        // having already stored the selection.
        LocationsListBox.Events().MouseUp
          .Where(x => LocationsListBox.SelectedItem != null)
          .Select(_ => ViewModel.SelectedListViewItem.Location)
          .InvokeCommand(this, x => x.ViewModel.SelectTextRangeCommand)
          .DisposeWith(d);

        // Empty tooltip text is filtered out, so the button keeps its previous tooltip rather than
        // being cleared.
        this.WhenAnyValue(x => x.ViewModel.FixAllButtonToolTip)
          .Where(x => x != string.Empty)
          .Subscribe(toolTipText =>
          {
            FixAllButton.ToolTip = toolTipText;
            ToolTipService.SetIsEnabled(FixAllButton, toolTipText != string.Empty);
          })
          .DisposeWith(d);

        // Focus moves to the check name on every activation, giving keyboard users a fixed
        // starting point.
        Keyboard.Focus(CheckNameTextBlock);
      });
    }

    /// <summary>
    /// For example, true (explanation shown) gives Hidden and false gives Visible.
    /// </summary>
    private Visibility ToggleVisibilityHidden(bool value)
    {
      return value ? Visibility.Hidden : Visibility.Visible;
    }

    /// <summary>
    /// Replaces the default automation peer with HideOffScreenAutomationPeer for this control.
    /// </summary>
    protected override AutomationPeer OnCreateAutomationPeer()
    {
      return new HideOffScreenAutomationPeer(this);
    }
  }
}
