/*
 * Code-behind for a button control that puts an AddinImages bitmap into TableOfAbbreviationsImage
 * and gives UI Automation a HideChildrenAutomationPeer.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using PerfectIt.PowerPoint.TaskPaneUI.Accessibility;
using PerfectIt.PowerPoint.TaskPaneUI.Converters;
using PerfectIt.Shared;

namespace PerfectIt.PowerPoint.TaskPaneUI.UserControls
{
    public partial class TableOfAbbreviationsButtonControl : UserControl
    {
        public TableOfAbbreviationsButtonControl()
        {
            InitializeComponent( );

            // Must follow InitializeComponent, which creates the named element; each construction
            // converts the bitmap to a new BitmapSource via a GDI handle freed afterwards.
            TableOfAbbreviationsImage.Source = AddinImages.abbreviationsTable_20.ConvertToBitmapSource();
        }

        protected override AutomationPeer OnCreateAutomationPeer( )
        {
            return new HideChildrenAutomationPeer( this );
        }
    }
}
