using System.Windows.Automation.Peers;
using PerfectIt.PowerPoint.TaskPaneUI.Accessibility;

namespace PerfectIt.PowerPoint.TaskPaneUI.UserControls
{
    using PerfectIt.PowerPoint.TaskPaneUI.Converters;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for LogoHeader.xaml
    /// </summary>
    public partial class LogoHeader : UserControl
    {
        public LogoHeader()
        {
            // The named images are only created by InitializeComponent, so their sources can be
            // set only after it runs.
            InitializeComponent();
            PerfectItLogo.Source = BitmapConverters.ConvertAsDpiBitmapSource(AddinDPIImages.PerfectItBig);
            PerfectItText.Source = BitmapConverters.ConvertAsDpiBitmapSource(AddinDPIImages.PerfectItWhiteText);
        }

        /// <summary>
        /// Get an Automation Peer Hierarchy that Includes this User Control, with the Children Hidden
        /// </summary>
        /// <returns>A HideChildrenAutomationPeer for this control</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // The logo images and edition text are hidden from screen readers, so the header is
            // read as a single element.
            return new HideChildrenAutomationPeer(this);
        }
    }
}
