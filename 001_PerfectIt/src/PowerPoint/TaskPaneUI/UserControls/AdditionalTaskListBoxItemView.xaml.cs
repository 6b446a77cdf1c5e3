/*
 * Displays one additional task as a list item: a status icon, the task type's name and an action
 * button. Every binding is created when the control activates and is registered with the
 * activation's disposable group, so it is released on deactivation. The view model's Processed
 * flag drives three bindings together: the icon shape, the icon colour and the button's
 * visibility.
 */
using System.Reactive.Disposables;
using ReactiveUI;

namespace PerfectIt.PowerPoint.TaskPaneUI.UserControls
{
    /// <summary>
    /// Interaction logic for AdditionalTaskListBoxItemView.xaml
    /// </summary>
    public partial class AdditionalTaskListBoxItemView : ReactiveUserControl<PerfectIt.PowerPoint.ViewModels.UserControls.AdditionalTaskListBoxItemViewModel>
    {
        public AdditionalTaskListBoxItemView()
        {
            InitializeComponent();

            // This runs on each activation, so the bindings are rebuilt each time the view is
            // shown again.
            this.WhenActivated( (CompositeDisposable d) =>
            {
                // FindResource resolves the icon geometry by key, so both keys must exist in
                // reachable resources.
                this.OneWayBind( ViewModel,
                         vm => vm.Processed,
                         v => v.IndicatorIcon.Data,
                         processed => processed ? FindResource( "CircleChecked" ) : FindResource( "Circle" ) )
                   .DisposeWith( d );

                this.OneWayBind( ViewModel,
                         vm => vm.Processed,
                         v => v.IndicatorIcon.Foreground,
                         processed => processed ? System.Windows.Media.Brushes.Green : System.Windows.Media.Brushes.Orange )
                   .DisposeWith( d );

                this.OneWayBind( ViewModel,
                         vm => vm.TaskType.DisplayName.Value,
                         v => v.TaskTypeDisplayNameTextBlock.Text )
                   .DisposeWith( d );

                // Once the task is processed the button is collapsed, so GoCommand can then no
                // longer be reached from this view.
                this.OneWayBind( ViewModel,
                         vm => vm.Processed,
                         v => v.ActionButton.Visibility,
                         processed => processed ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible )
                   .DisposeWith( d );

                // Clicking the button runs GoCommand, and the button's enabled state follows the
                // command's CanExecute.
                this.BindCommand( ViewModel,
                             vm => vm.GoCommand,
                             v => v.ActionButton )
                   .DisposeWith( d );
            } );
        }
    }
}
