/*
 * Code-behind for a user control whose image is held in the ImageSource dependency property, so
 * styles, bindings and markup can set it; UI Automation receives a HideChildrenAutomationPeer.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Media;
using PerfectIt.PowerPoint.TaskPaneUI.Accessibility;
using PerfectIt.Shared;
using JetBrains.Annotations;

namespace PerfectIt.PowerPoint.TaskPaneUI.UserControls
{
    public partial class PoweredBy : UserControl
    {
        #region Static
        #region Fields
        /// <summary>
        /// Registered without metadata, so the default is null and a change runs no callback in
        /// this class.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register( nameof(ImageSource), typeof( ImageSource ), typeof( PoweredBy ) );
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Wrapper that only calls GetValue and SetValue; WPF can set the value without passing
        /// through it, so logic added here would not always run.
        /// </summary>
        public ImageSource ImageSource
        {
            get => (ImageSource)GetValue( ImageSourceProperty );
            set => SetValue( ImageSourceProperty, value );
        }
        #endregion

        #region Constructors
        public PoweredBy( )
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
