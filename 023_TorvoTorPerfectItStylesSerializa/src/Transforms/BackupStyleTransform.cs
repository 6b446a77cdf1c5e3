/*
 * Writes a copy of a style definition into a given directory and returns the original style on
 * success or the write's failure. Each call builds a fresh serializer, traces entry and exit with
 * start and end timestamps, and on an exception logs it before rethrowing it.
 */
using System;
using System.Diagnostics;
using System.IO;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt4;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt4.Transforms
{
    public static class BackupStyleTransform
    {
        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(BackupStyleTransform));        
        
        private static IStyleSerializer CreateSerializer()
        {
            // Built with an empty string and no transform functions, so each backup uses a
            // serializer that is set up the same way.
            return new PerfectIt4StyleSerializer(string.Empty, Lst<Func<StyleDefinition, Either<Failure, StyleDefinition>>>.Empty);
        }
        
        public static Either<Failure, StyleDefinition> BackupStyle(StyleDefinition style, string path)
        {
            log.TraceEnter("BackupStyle", null, new[] { "style", "path" }, new object[] { style, path });
            var ts = Stopwatch.GetTimestamp();
            
            Either<Failure, StyleDefinition> result;
            try
            {
                result = CreateSerializer()
                    .WriteStyle(style, Path.Combine(path, $"B_{style.Id}"))
                    .Map(_ => style);
            }
            catch (Exception ex)
            {
                log.TraceLeave("BackupStyle", null, ts, Stopwatch.GetTimestamp(), new[] { "Exception" }, new object[] { ex });
                // A bare throw keeps the original stack trace after the exit is logged.
                throw;
            }

            log.TraceLeave("BackupStyle", null, ts, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }
    }
}
