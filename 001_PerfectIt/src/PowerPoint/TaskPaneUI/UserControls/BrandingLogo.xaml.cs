/*
 * Code-behind for a user control showing an image set through Source, which gives UI Automation a
 * HideChildrenAutomationPeer instead of the default peer.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Media;
using PerfectIt.PowerPoint.TaskPaneUI.Accessibility;

namespace PerfectIt.PowerPoint.TaskPaneUI.UserControls
{
    public partial class BrandingLogo : UserControl
    {
        #region Properties
        /// <summary>
        /// Reads and writes the ImageSource of the markup element named Image; nothing is stored
        /// here, and it is no dependency property.
        /// </summary>
        public ImageSource Source
        {
            get { return Image.ImageSource; }
            set { Image.ImageSource = value; }
        }
        #endregion

        #region Constructors
        public BrandingLogo( )
        {
            InitializeComponent( );
        }
        #endregion


        #region Helper Methods
        protected override AutomationPeer OnCreateAutomationPeer( )
        {
            return new HideChildrenAutomationPeer( this );
        }
        #endregion
    }
}
