/*
 * Code-behind for a button control that loads an AddinImages bitmap into SummaryOfChangesImage and
 * gives UI Automation a HideChildrenAutomationPeer.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using PerfectIt.PowerPoint.TaskPaneUI.Accessibility;
using PerfectIt.PowerPoint.TaskPaneUI.Converters;
using PerfectIt.Shared;

namespace PerfectIt.PowerPoint.TaskPaneUI.UserControls
{
    public partial class SummaryOfChangesButtonControl : UserControl
    {
        public SummaryOfChangesButtonControl()
        {
            InitializeComponent( );

            // Must follow InitializeComponent, which creates the named element; every instance
            // converts its own BitmapSource through a temporary GDI handle.
            SummaryOfChangesImage.Source = AddinImages.errorSummary_20.ConvertToBitmapSource();
        }

        protected override AutomationPeer OnCreateAutomationPeer( )
        {
            return new HideChildrenAutomationPeer( this );
        }
    }
}
