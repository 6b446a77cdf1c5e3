/*
 * Saves a copy of a style to a folder as a .pft file and, on success, hands back the same style.
 * It does this by writing through a new, bare style serializer.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;
using TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt4;
using DomainPerfectItStyle = TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition;
using LanguageExt;
using System.IO;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;

namespace TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt4.Transforms
{
    public static class PerfectIt4BackupStyleTransform
    {
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(PerfectIt4BackupStyleTransform));
        /// <summary>
        /// The empty schema directory and empty transform list are fine here, because WriteStyle
        /// uses neither of them.
        /// </summary>
        private static IStyleSerializer CreateSerializer() => new PerfectIt4StyleSerializer(string.Empty, Lst<Func<StyleDefinition, Either<Failure, StyleDefinition>>>.Empty);

        public static Either<Failure, DomainPerfectItStyle> BackupStyle(StyleDefinition style, string path)
        {
            using (new MethodReturnTracer(logger))
            {
                logger.TraceValue(nameof(style), style);
                logger.TraceValue(nameof(path), path);

                // The file name comes from the style's Id. For example, Id 7 and path "C:\b" give
                // "C:\b\PerfectItCS_Style_7.pft". If the write fails, that Failure is returned in
                // place of the style.
                return CreateSerializer()
                    .WriteStyle(style, Path.Combine(path, $"PerfectItCS_Style_{style.Id}.pft"))
                    .Map(_ => style);
            }
        }
    }
}
