/*
 * A SimpleButton drawn with the theme's blue appearance; PerformClick raises Click only when
 * CanSelect is true.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PerfectIt.CustomControls
{
   /// <summary>A button drawn with the blue theme appearance.</summary>
    [ComVisible(false)]
    public class BlueButton : SimpleButton
    {
        public BlueButton() : base() { }
        protected override Appearance GetAppearance() { return AppTheme.buttonBlue; }
        public void PerformClick() { if (CanSelect) OnClick (EventArgs.Empty); }
    }
}
