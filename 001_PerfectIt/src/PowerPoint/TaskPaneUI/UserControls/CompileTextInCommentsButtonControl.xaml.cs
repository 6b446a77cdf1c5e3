/*
 * Code-behind for a button control that fills its CompileTextInCommentsImage element from an
 * AddinImages bitmap and hands UI Automation a HideChildrenAutomationPeer.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using PerfectIt.PowerPoint.TaskPaneUI.Accessibility;
using PerfectIt.PowerPoint.TaskPaneUI.Converters;
using PerfectIt.Shared;

namespace PerfectIt.PowerPoint.TaskPaneUI.UserControls
{
    public partial class CompileTextInCommentsButtonControl : UserControl
    {
        public CompileTextInCommentsButtonControl()
        {
            InitializeComponent( );

            // Must come after InitializeComponent, which creates the named element; each
            // construction converts the bitmap anew through a GDI handle that is freed afterwards.
            CompileTextInCommentsImage.Source = AddinImages.compileComments_20.ConvertToBitmapSource();
        }

        protected override AutomationPeer OnCreateAutomationPeer( )
        {
            return new HideChildrenAutomationPeer( this );
        }
    }
}
