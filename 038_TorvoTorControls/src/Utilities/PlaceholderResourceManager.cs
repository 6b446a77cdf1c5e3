using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace TorvoTor.Controls.Utilities
{
	/// <summary>
	/// ResourceManager for resource files whose images are missing from the tree: a name that is
	/// not found gives a blank 16x16 placeholder (an Icon for the names given as icons, else a
	/// Bitmap).
	/// </summary>
	internal class PlaceholderResourceManager : ResourceManager
	{
		private readonly HashSet<string> iconNames;

		public PlaceholderResourceManager(string baseName, Assembly assembly, params string[] iconNames)
			: base(baseName, assembly)
		{
			this.iconNames = new HashSet<string>(iconNames);
		}

		public override object GetObject(string name)
		{
			return GetObject(name, null);
		}

		public override object GetObject(string name, CultureInfo culture)
		{
			object value = null;
			try
			{
				value = base.GetObject(name, culture);
			}
			catch (MissingManifestResourceException)
			{
			}
			if (value != null)
				return value;

			var blank = new Bitmap(16, 16);
			if (!iconNames.Contains(name))
				return blank;
			using (blank)
			{
				return Icon.FromHandle(blank.GetHicon());
			}
		}
	}
}
