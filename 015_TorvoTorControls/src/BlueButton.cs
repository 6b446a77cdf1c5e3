/*
 * A SimpleButton that returns ThemeStyle.BlueButton as its appearance and can raise its click from
 * code.
 */
using System;

namespace TorvoTor.Controls
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class BlueButton : SimpleButton
	{
		public BlueButton()
		{
		}
		protected override Appearance GetAppearance()
		{
			return ThemeStyle.BlueButton;
		}

		public void PerformClick()
		{
			if (CanSelect)
			{
				OnClick(EventArgs.Empty);
			}
		} 
	}
}
