/*
 * Gives an incoming style the id name plus "_copy", keeping its edition, when its name is already
 * among the available style ids. Otherwise the style is returned unchanged.
 */
using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Transforms
{
	public static class OldStyleTransforms
	{
		private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(OldStyleTransforms));

		public static Either<Failure, StyleDefinition> Transform(
			Lst<StyleId> availableStyleIds, StyleDefinition style)
		{
            using (logger.TraceScope(()=>LogManagerAdapter.CreateTraceInfo(availableStyleIds, style)))
            {
                return inTraceScope();
            }

            Either<Failure, StyleDefinition> inTraceScope()
            {
				// Only Name is compared, not Edition, so an id with a different edition still
				// triggers the rename.
				if(availableStyleIds.Any(x => x.Name == style.Id.Name))
				{
					return style.With(StyleId.New(style.Id.Name + "_copy", style.Id.Edition));
				}

				return style;
            }
		}
	}
}
