/*
 * Extension methods that turn a theme Color into a System.Drawing.Color or a WPF Color by copying
 * its alpha, red, green and blue channels unchanged.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Themes;
using System.Drawing;
using Color = TorvoTor.PerfectIt.DataTypes.Themes.Color;

namespace PerfectIt.Shared.Extensions
{
	public static class ColorExtensions
	{
		private static LoggerAdapter _Log = LogManagerAdapter.GetLogger(typeof(ColorExtensions));

		/// <summary>
		/// The alias above makes bare Color mean the theme type, so the return types must be fully
		/// qualified. For example, A=255, R=0, G=128, B=255 becomes an opaque colour with the same
		/// four values.
		/// </summary>
		public static System.Drawing.Color ToColor(this Color color)
		{
			_Log.TraceEnter(new {color} );
#pragma warning disable IDE0079
			return _Log.TraceLeave(System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B));
#pragma warning restore IDE0079
		}

		public static System.Windows.Media.Color ToWpfColor(this Color color)
		{
			_Log.TraceEnter(new {color});
#pragma warning disable IDE0079
			return _Log.TraceLeave(System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B));
#pragma warning restore IDE0079
		}
	}
}
