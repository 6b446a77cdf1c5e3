using System.Windows.Forms;

namespace TorvoTor.Controls
{
	/// <summary>
	/// Handler of <see cref="CustomControl.Draw"/>: it may change the draw args before the control paints.
	/// </summary>
	public delegate void DrawEventHandler(PaintEventArgs e, DrawControlArgs ca);
}
