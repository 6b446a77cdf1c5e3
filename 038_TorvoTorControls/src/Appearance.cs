/*
 * Groups three StateColor objects for back, border and text colors; each is created once with the
 * Appearance, and the getters always return that same instance, never a new one.
 */
using System.Runtime.InteropServices;

namespace TorvoTor.Controls {
	[ComVisible(false)]
	public class Appearance {
		private readonly StateColor m_BackColor = new StateColor();
		private readonly StateColor m_BorderColor = new StateColor();
		private readonly StateColor m_TextColor = new StateColor();
		public Appearance() { }
		public StateColor BackColor { get { return m_BackColor; } }
		public StateColor BorderColor { get { return m_BorderColor; } }
		public StateColor TextColor { get { return m_TextColor; } }

	}

}
