/*
 * Exposes a style's branding image as an Option so callers need no separate test for a missing
 * image. The lookup runs inside the same enter and leave tracing used by the other helpers.
 */
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
	public static class StyleBrandingHelper
	{
		private static LoggerAdapter ada = LogManagerAdapter.GetLogger(typeof(StyleBrandingHelper));

		public static Option<BrandingImage> GetBrandingImage(this StyleDefinition style)
		{
			String[] names = new String[]
			{
				"style"
			};
			Object[] arguments = new Object[]
			{
				style
			};
			ada.TraceEnter("GetBrandingImage", null, names, arguments);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
			Option<BrandingImage> result;
			try
			{
				// Proprietary branding gives None even when an image is set, and so does an image
				// equal to BrandingImage.Empty.
				if (style.IsProprietaryBranding || style.BrandingImage == BrandingImage.Empty)
				{
					result = Option<BrandingImage>.None;
				}
				else
				{
					// The image is implicitly converted to an Option holding it.
					result = style.BrandingImage;
				}
			}
			catch (Exception exc)
			{
				String[] text = new String[]
				{
					"exc"
				};
				Object[] arguments2 = new Object[]
				{
					exc
				};
				// The exception is traced before it is rethrown unchanged.
				ada.TraceLeave("GetBrandingImage", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), text, arguments2);
				throw;
			}
			ada.TraceLeave("GetBrandingImage", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new String[] { null }, new Object[] { result });
			return result;
		}
	}
}
