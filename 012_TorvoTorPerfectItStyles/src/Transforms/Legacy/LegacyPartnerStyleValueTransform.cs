/*
 * Rewrites a style's partner style global setting, if present, so its value becomes the integer of
 * a style lock derived from a legacy lock name. Styles without that setting are returned unchanged
 * as a Right.
 */
using TorvoTor.DataTypes;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Transforms.Legacy
{
	public static class LegacyPartnerStyleValueTransform
	{
		private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(LegacyPartnerStyleValueTransform));
		public static Either<Failure, StyleDefinition> Transform(StyleDefinition style)
		{
			using (logger.TraceScope(()=>LogManagerAdapter.CreateTraceInfo(style)))
			{
				return inTraceScope();
			}

			Either<Failure, StyleDefinition> inTraceScope()
			{
				// The Match keeps the result an Either in both branches, so callers never need a
				// separate missing-setting case.
				return style.GlobalSettings.GetPartnerStyleSetting()
					.Match(
					x => nullToMillion(style, x),
					() => Right<Failure, StyleDefinition>(style));
			}
		}

		private static Either<Failure, StyleDefinition> nullToMillion(StyleDefinition x, StyleGlobalSetting y) 
		{
			// The stored string goes through UpdateFromLegacyStyleLockName and is cast to
			// StyleLocks. Its integer value is then written back as a string.
			var value = (StyleLocks)y.Value.Value.UpdateFromLegacyStyleLockName();

			x = x.AddOrUpdateGlobalSetting(
				y.With(Key: null, Value: StyleGlobalSettingValue.New(((int)value).ToString()),
				Instructions: null, Annotations: null, Hidden: null, UniqueId: null));

			return x;
		}
	}
}
