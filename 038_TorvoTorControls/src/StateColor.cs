using System.Drawing;

namespace TorvoTor.Controls
{
	/// <summary>
	/// One colour per control state; Color.Empty means the control's own colour is used.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class StateColor
	{
		public StateColor()
		{
		}

		public Color Normal { get; set; }

		public Color Focused { get; set; }

		public Color Selected { get; set; }

		public Color Disabled { get; set; }

		/// <summary>
		/// Hover and keyboard focus give Focused, pressed and clicked give Selected; a state
		/// without its own colour gives Normal.
		/// </summary>
		public Color Get(ControlState state)
		{
			Color color;
			switch (state)
			{
				case ControlState.Hover:
				case ControlState.Focus:
					color = Focused;
					break;
				case ControlState.Pressed:
				case ControlState.Click:
					color = Selected;
					break;
				default:
					color = Normal;
					break;
			}
			return color.IsEmpty ? Normal : color;
		}

		internal void Set(Color normal, Color focused, Color selected, Color disabled)
		{
			Normal = normal;
			Focused = focused;
			Selected = selected;
			Disabled = disabled;
		}
	}
}
