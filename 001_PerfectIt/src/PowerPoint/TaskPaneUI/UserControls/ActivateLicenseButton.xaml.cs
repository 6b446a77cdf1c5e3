/*
 * Code-behind for a user control that exposes the target of its markup's LearnMoreHyperlink as the
 * LearnMoreNavigation property.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace PerfectIt.PowerPoint.TaskPaneUI.UserControls
{
    public partial class ActivateLicenseButton : UserControl
    {
        #region Properties
        /// <summary>
        /// Plain CLR pass-through with no storage of its own, so it cannot be a binding target.
        /// </summary>
        public Uri LearnMoreNavigation
        {
            get { return LearnMoreHyperlink.NavigateUri; }
            set { LearnMoreHyperlink.NavigateUri = value; }
        }
        #endregion

        #region Constructors
        public ActivateLicenseButton( )
        {
            InitializeComponent( );
        }
        #endregion
    }
}
