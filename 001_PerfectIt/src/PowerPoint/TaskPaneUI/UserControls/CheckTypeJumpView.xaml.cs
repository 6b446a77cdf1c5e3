/*
 * Shows a check type as a single button that displays its name and requests navigation to it when
 * clicked. Both bindings are created on activation and are released with the activation's
 * disposables.
 */
using System.Reactive.Disposables;
using PerfectIt.PowerPoint.ViewModels.UserControls;
using ReactiveUI;

namespace PerfectIt.PowerPoint.TaskPaneUI.UserControls
{
    /// <summary>
    /// Interaction logic for CheckTypeJumpView.xaml.
    /// </summary>
    public partial class CheckTypeJumpView : ReactiveUserControl<CheckTypeJumpViewModel>
    {
        public CheckTypeJumpView()
        {
            InitializeComponent();

            this.WhenActivated( d =>
            {
                this.OneWayBind( ViewModel!,
                         vm => vm.CheckType.DisplayName,
                         v => v.MainButton.Content )
                    .DisposeWith( d );

                // Clicking runs RequestNavigateToCheckType, and the command's CanExecute enables
                // or disables the button.
                this.BindCommand( ViewModel!,
                         vm => vm.RequestNavigateToCheckType,
                         v => v.MainButton )
                    .DisposeWith( d );
            } );
        }
    }
}
