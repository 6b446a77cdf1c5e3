using System.Windows.Forms;

namespace TorvoTor.Controls
{
	/// <summary>
	/// ToolStrip base of the add-in's menu strips (MainStripEx).
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ToolStripEx : ToolStrip
	{
		public ToolStripEx()
		{
		}
	}
}
