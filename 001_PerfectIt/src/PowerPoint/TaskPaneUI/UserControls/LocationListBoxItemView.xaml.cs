/*
 * Shows one location entry in a list by binding its view model's text, fix state and fix-or-undo
 * command onto named controls from the XAML. Every binding is made inside WhenActivated and
 * disposed with its disposable, so bindings exist only while the control is active and are rebuilt
 * on each activation. The fix indicator's shape and colour come from resources looked up by key:
 * the Circle or CircleChecked resources and theme brushes from ColorThemeHelper.
 */
using System;
using System.Linq;
using System.Reactive.Disposables;

using TorvoTor.PerfectIt.Core.DataTypes;

using PerfectIt.PowerPoint.ViewModels.UserControls;
using PerfectIt.UI.WPF.Helpers;

using ReactiveUI;

namespace PerfectIt.PowerPoint.TaskPaneUI.UserControls
{
    using System.Reactive.Linq;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for LocationListBoxItemView.xaml
    /// </summary>
    public partial class LocationListBoxItemView : ReactiveUserControl<LocationListBoxItemViewModel>
    {
        public LocationListBoxItemView()
        {
            // Creates the named elements, such as FixIndicatorIcon and FixButton, that the
            // bindings below target.
            InitializeComponent();

            // ViewModel is dereferenced directly below, so it must already be set when activation
            // runs.
            this.WhenActivated(d =>
            {
                // Ensure the correct icon is displayed depending on the fix-status.
                this.OneWayBind(ViewModel, vm => vm.Location.FixStatus, v => v.FixIndicatorIcon.Data,
                        fixStatus => fixStatus == FixStatusTypes.Fixed ? FindResource("CircleChecked") : FindResource("Circle"))
                    .DisposeWith(d);
                // Only the Fixed status gets the checked brush; every other status gets the plain
                // circle brush.
                this.OneWayBind(ViewModel, vm => vm.Location.FixStatus, v => v.FixIndicatorIcon.Foreground,
                        fixStatus => fixStatus == FixStatusTypes.Fixed
                            ? ColorThemeHelper.GetColorBrush("IssueListCircleCheckedBrush")
                            : ColorThemeHelper.GetColorBrush("IssueListCircleBrush"))
                    .DisposeWith(d);

                // These also write the icon's data and colour, so the icon shows whichever of
                // FixStatus or ShouldShowFixButton changed last; true gives the unchecked circle.
                ViewModel.ShouldShowFixButton.Select(iconData => iconData ? FindResource("Circle") : FindResource("CircleChecked"))
                    .BindTo(this, x => x.FixIndicatorIcon.Data)
                    .DisposeWith(d);
                ViewModel.ShouldShowFixButton
                    .Select(iconColour => iconColour ? ColorThemeHelper.GetColorBrush("IssueListCircleBrush") : ColorThemeHelper.GetColorBrush("IssueListCircleCheckedBrush"))
                    .BindTo(this, x => x.FixIndicatorIcon.Foreground)
                    .DisposeWith(d);
                // Collapsed rather than Hidden, so a hidden button takes no layout space.
                ViewModel.ShouldShowFixButton.Select(showFixButton => showFixButton ? Visibility.Visible : Visibility.Collapsed)
                    .BindTo(this, x => x.FixButton.Visibility)
                    .DisposeWith(d);

                // The entry's sentence is built from three runs in order: prepend, issue, append.
                this.OneWayBind(this.ViewModel, vm => vm.PrependText, v => v.PrependRun.Text)
                    .DisposeWith(d);
                this.OneWayBind(this.ViewModel, vm => vm.IssueText, v => v.IssueRun.Text)
                    .DisposeWith(d);
                this.OneWayBind(this.ViewModel, vm => vm.AppendText, v => v.AppendRun.Text)
                    .DisposeWith(d);
                this.BindCommand(this.ViewModel, vm => vm.FixOrUndoCommand, v => v.FixButton)
                    .DisposeWith(d);

                this.OneWayBind(this.ViewModel, vm => vm.FixButtonText, v => v.FixButtonTextBlock.Text)
                    .DisposeWith(d);
                // Empty tooltip values are dropped, so the previous tooltip stays in place.
                this.WhenAnyValue(x => x.ViewModel.FixButtonToolTip)
                    .Where(x => x != string.Empty)
                    .Subscribe(toolTipText =>
                                {
                                    this.FixButton.ToolTip = toolTipText;
                                    System.Windows.Controls.ToolTipService.SetIsEnabled(this.FixButton, toolTipText != string.Empty);
                                })
                    .DisposeWith(d);
            });
        }
    }
}
