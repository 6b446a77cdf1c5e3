/*
 * Bundles background, border and text StateColor sets; each is created once and its getter returns
 * that same instance, so colours are changed on it rather than replaced.
 */
namespace TorvoTor.Controls
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class Appearance
	{
		private readonly StateColor back = new StateColor();
		private readonly StateColor border = new StateColor();
		private readonly StateColor text = new StateColor();

		public Appearance()
		{
		}

		public StateColor BackColor { get { return back; } }
		
		public StateColor BorderColor { get { return border; } }

		public StateColor TextColor { get { return text; } }
	}
}
