/*
 * Picks one bitmap per image set to match a screen DPI value, with each nested class overriding
 * GetImageNormal from the TorvoTor.Controls DpiImage base. Six sets are held in static fields,
 * created once when the class is first used and shared by every reader. The large and wide sets
 * are instead built fresh by factory methods, so each caller gets its own object. Each override
 * tests its thresholds from highest down and returns on the first match, so a value sitting on a
 * boundary takes the higher tier. The dpi argument comes from whoever calls GetImageNormal; this
 * code only chooses which bitmap to load.
 */
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.Controls.Utilities;
using Microsoft.Win32;

/// <summary>
/// Provides bitmaps chosen for the screen DPI.
/// </summary>
internal sealed class DpiImages2
{
	public DpiImages2()
	{
	}
	/// <summary>
	/// These are shared static sets, and the fields are public and writable, so assigning a new
	/// object to one changes what every later reader sees.
	/// </summary>
	public static BaseDpiImage BaseImages = new BaseDpiImage();
	public static StandardDpiImage StandardImages = new StandardDpiImage();
	public static MenuDpiImage MenuImages = new MenuDpiImage();
	public static SmallDpiImage SmallImages = new SmallDpiImage();
	public static ToolDpiImage ToolImages = new ToolDpiImage();
	public static CompactDpiImage CompactImages = new CompactDpiImage();
	/// <summary>
	/// Creates a new large image set.
	/// </summary>
	public static LargeDpiImage CreateLargeImages()
	{
		// A new instance is returned on each call, unlike the static sets above.
		return new LargeDpiImage();
	}
	/// <summary>
	/// Creates a new wide image set.
	/// </summary>
	public static WideDpiImage CreateWideImages()
	{
		return new WideDpiImage();
	}

	/// <summary>
	/// Standard image set.
	/// </summary>
	public sealed class StandardDpiImage : TorvoTor.Controls.DpiImage
	{
		public StandardDpiImage() : base() {}
		/// <summary>
		/// There are five tiers: 192 and up, 168, 144, 120, and anything lower, including zero or
		/// negative values. For example, dpi 150 fails the 192 and 168 tests but passes 144, so
		/// LoadImage55 is returned.
		/// </summary>
		protected override System.Drawing.Image GetImageNormal(int dpi)
		{
			if (dpi >= 192)
			{
				return ImageResources.LoadImage57();
			}
			else if (dpi >= 168)
			{
				return ImageResources.LoadImage56();
			}
			else if (dpi >= 144)
			{
				return ImageResources.LoadImage55();
			}
			else if (dpi >= 120)
			{
				return ImageResources.LoadImage54();
			}
			else
			{
				return ImageResources.LoadImage53();
			}
		}
	} // StandardDpiImage

	/// <summary>
	/// Compact image set.
	/// </summary>
	public sealed class CompactDpiImage : TorvoTor.Controls.DpiImage
	{
		public CompactDpiImage() : base() { }
		/// <summary>
		/// There are only four tiers here, with no 168 step, so dpi 168 or 180 takes the 144 branch
		/// and returns LoadImage91.
		/// </summary>
		protected override System.Drawing.Image GetImageNormal(int dpi)
		{
			if (dpi >= 192)
			{
				return ImageResources.LoadImage88();
			}
			else if (dpi >= 144)
			{
				return ImageResources.LoadImage91();
			}
			else if (dpi >= 120)
			{
				return ImageResources.LoadImage90();
			}
			else
			{
				return ImageResources.LoadImage89();
			}
		}
	} // CompactDpiImage

	/// <summary>
	/// Large image set.
	/// </summary>
	public sealed class LargeDpiImage : TorvoTor.Controls.DpiImage
	{
		public LargeDpiImage() : base() { }
		protected override System.Drawing.Image GetImageNormal(int dpi)
		{
			if (dpi >= 192)
			{
				return ImageResources.LoadImage96();
			}
			else if (dpi >= 168)
			{
				return ImageResources.LoadImage95();
			}
			else if (dpi >= 144)
			{
				return ImageResources.LoadImage94();
			}
			else if (dpi >= 120)
			{
				return ImageResources.LoadImage93();
			}
			else
			{
				return ImageResources.LoadImage92();
			}
		}
	} // LargeDpiImage

	/// <summary>
	/// Small image set.
	/// </summary>
	public sealed class SmallDpiImage : TorvoTor.Controls.DpiImage
	{
		public SmallDpiImage() : base() { }
		/// <summary>
		/// This uses the same four-tier scheme as the compact set, and 96 or any other value under
		/// 120 lands on LoadImage16.
		/// </summary>
		protected override System.Drawing.Image GetImageNormal(int dpi)
		{
			if (dpi >= 192)
			{
				return ImageResources.LoadImage19();
			}
			else if (dpi >= 144)
			{
				return ImageResources.LoadImage18();
			}
			else if (dpi >= 120)
			{
				return ImageResources.LoadImage17();
			}
			else
			{
				return ImageResources.LoadImage16();
			}
		}
	} // SmallDpiImage

	/// <summary>
	/// Wide image set.
	/// </summary>
	public sealed class WideDpiImage : TorvoTor.Controls.DpiImage
	{
		public WideDpiImage() : base() { }
		/// <summary>
		/// There are five tiers, like the standard set; dpi 120 exactly passes the &gt;= 120 test
		/// and yields LoadImage100.
		/// </summary>
		protected override System.Drawing.Image GetImageNormal(int dpi)
		{
			if (dpi >= 192)
			{
				return ImageResources.LoadImage103();
			}
			else if (dpi >= 168)
			{
				return ImageResources.LoadImage102();
			}
			else if (dpi >= 144)
			{
				return ImageResources.LoadImage101();
			}
			else if (dpi >= 120)
			{
				return ImageResources.LoadImage100();
			}
			else
			{
				return ImageResources.LoadImage99();
			}
		}
	} // WideDpiImage

	/// <summary>
	/// Base image set.
	/// </summary>
	public sealed class BaseDpiImage : TorvoTor.Controls.DpiImage
	{
		public BaseDpiImage() : base() { }
		/// <summary>
		/// There is no tier above 192, so 192, 288 and any higher value all map to LoadImage62.
		/// </summary>
		protected override System.Drawing.Image GetImageNormal(int dpi)
		{
			if (dpi >= 192)
			{
				return ImageResources.LoadImage62();
			}
			else if (dpi >= 168)
			{
				return ImageResources.LoadImage61();
			}
			else if (dpi >= 144)
			{
				return ImageResources.LoadImage60();
			}
			else if (dpi >= 120)
			{
				return ImageResources.LoadImage59();
			}
			else
			{
				return ImageResources.LoadImage58();
			}
		}
	} // BaseDpiImage

	/// <summary>
	/// Tool image set.
	/// </summary>
	public sealed class ToolDpiImage : TorvoTor.Controls.DpiImage
	{
		public ToolDpiImage() : base() { }
		/// <summary>
		/// There are four tiers, like the small set, so dpi 191 still falls to the 144 branch and
		/// returns LoadImage22.
		/// </summary>
		protected override System.Drawing.Image GetImageNormal(int dpi)
		{
			if (dpi >= 192)
			{
				return ImageResources.LoadImage23();
			}
			else if (dpi >= 144)
			{
				return ImageResources.LoadImage22();
			}
			else if (dpi >= 120)
			{
				return ImageResources.LoadImage21();
			}
			else
			{
				return ImageResources.LoadImage20();
			}
		}
	} // ToolDpiImage

	/// <summary>
	/// Menu image set.
	/// </summary>
	public sealed class MenuDpiImage : TorvoTor.Controls.DpiImage
	{
		public MenuDpiImage() : base() { }
		/// <summary>
		/// There are four tiers, and any value below 120 returns LoadImage12.
		/// </summary>
		protected override System.Drawing.Image GetImageNormal(int dpi)
		{
			if (dpi >= 192)
			{
				return ImageResources.LoadImage15();
			}
			else if (dpi >= 144)
			{
				return ImageResources.LoadImage14();
			}
			else if (dpi >= 120)
			{
				return ImageResources.LoadImage13();
			}
			else
			{
				return ImageResources.LoadImage12();
			}
		}
	} // MenuDpiImage
} // DpiImages2
