using System.Drawing;
using TorvoTor.Controls.Utilities;

namespace TorvoTor.Controls.Properties
{
	/// <summary>
	/// Resources of the Properties folder that the controls read (the cursor images). Their
	/// images are not in the tree: each is a blank placeholder of the same type.
	/// </summary>
	internal static class Resources
	{
		private static readonly PlaceholderResourceManager resourceMan =
			new PlaceholderResourceManager("TorvoTor.Controls.Properties.Resources", typeof(Resources).Assembly, "cursorHandDown");

		internal static Icon cursorHandDown
		{
			get { return (Icon)resourceMan.GetObject("cursorHandDown"); }
		}
	}
}
