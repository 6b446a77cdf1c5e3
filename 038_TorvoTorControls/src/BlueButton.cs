/*
 * A SimpleButton variant whose GetAppearance returns ThemeStyle.BlueButton.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Permissions;

namespace TorvoTor.Controls {
	[ComVisible(false)]
	public class BlueButton : SimpleButton {
		public BlueButton() { }

		protected override Appearance GetAppearance() {
			return ThemeStyle.BlueButton;
		}
		/// <summary>
		/// Runs the click handling only when CanSelect is true, which rules out disabled or hidden
		/// buttons.
		/// </summary>
		public void PerformClick() {
			if (this.CanSelect)
				this.OnClick(EventArgs.Empty);
		}
	}
}
