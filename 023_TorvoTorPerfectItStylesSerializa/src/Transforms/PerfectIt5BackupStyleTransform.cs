using System;
using System.IO;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt5;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt4.Transforms
{
    /// <summary>
    /// Backs up a style of the PerfectIt 5 store as a PerfectIt 5 style sheet before it is upgraded;
    /// the style comes back unchanged, so the call can sit in a transform chain.
    /// </summary>
    public static class PerfectIt5BackupStyleTransform
    {
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(PerfectIt5BackupStyleTransform));
        private static IStyleSerializer CreateSerializer() => new PerfectIt5StyleSerializer(string.Empty, Lst<Func<StyleDefinition, Either<Failure, StyleDefinition>>>.Empty);

        public static Either<Failure, StyleDefinition> BackupStyle(StyleDefinition style, string path)
        {
            using (new MethodReturnTracer(logger))
            {
                logger.TraceValue(nameof(style), style);
                logger.TraceValue(nameof(path), path);

                return CreateSerializer()
                    .WriteStyle(style, Path.Combine(path, $"PerfectIt5_Style_{style.Id}.pft"))
                    .Map(_ => style);
            }
        }
    }
}
