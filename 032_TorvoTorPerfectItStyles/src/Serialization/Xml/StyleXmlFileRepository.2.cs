/*
 * Loads style definitions from a directory and turns each readable file into a created-style
 * event, while the write and lock operations answer with failures built from resource messages.
 * readStyleEvents lists the directory, joins each name back to a full path with CombinePaths,
 * deserializes it with the supplied serializers and keeps only the files that also pass
 * validation.
 */
using TorvoTor.DataTypes;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using TorvoTor.PerfectIt.Styles.Repositories;
using LanguageExt;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Serialization.Xml
{
    public class StyleXmlFileRepository : StyleEventRepository
    {
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(StyleXmlFileRepository));

        /// <summary>
        /// Files that fail to deserialize or validate are skipped rather than reported, so a
        /// directory where every file is bad yields a Right holding an empty sequence; only an
        /// exception, such as one from listing a missing directory, produces a Left.
        /// </summary>
        private static readonly Func<IEnumerable<IStyleSerializer>, string, Either<Failure, Seq<StyleEvent>>> readStyleEvents =
            (serializers, eventDir) =>
            {
                try
                {
                    // Fixes the serializer set as DeserializeStyle's first argument, leaving a
                    // function from file path to style.
                    var deserialize = par<IEnumerable<IStyleSerializer>, string, Either<Failure, StyleDefinition>>(SerializationHelper.DeserializeStyle, serializers);
                    // Names are cut down to bare file names here and rejoined below; Add appends,
                    // so the events keep the order GetFiles returns.
                    var results = Directory.GetFiles(eventDir, "*.*").Select(Path.GetFileName)
                        .Fold(Seq<StyleEvent>.Empty, (events, file) =>
                        {
                            return CombinePaths(eventDir, file).Apply(deserialize)
                                .Bind(SerializationHelper.ValidateStyleDefinition)
                                .Match(@style => events.Add(StyleEventCon.CreatedStyleEvent(@style)),
                                    failure => events);
                        });
                    return results;
                }
                catch (Exception exc)
                {
                    // Only the exception message is kept in the failure.
                    return Failure.New(exc.Message);
                }
            };

        // ReSharper disable once UnusedParameter.Local
        private static readonly Func<Seq<StyleEvent>, Either<Failure, Seq<StyleEvent>>> persistStyleEvents =
            events => Failure.New(CodeResource.NotImplementedError.Replace("{0}", "styles"));

        private static readonly Func<Either<Failure, Map<StyleId, StyleDefinition>>> throwNoStyleSerializersFailure =
            () => Failure.New(CodeResource.NotImplementedError.Replace("{0}", "styles"));

        // ReSharper disable once UnusedParameter.Local
        private static readonly Func<bool, Either<Failure, Map<StyleId, StyleLocks>>> throwNoLocksFailure =
            hasLocking => Failure.New(CodeResource.NotImplementedError.Replace("{0}", "styles"));

        private static readonly Func<Map<StyleId, StyleDefinition>, Either<Failure, Map<StyleId, StyleDefinition>>> checkForEmptyStyles =
            styles => styles;

        private static readonly Func<Either<Failure, Unit>> throwNotSupportedFailure =
            () => Failure.New(CodeResource.NotSupportedError.Replace("{0}", "Functionality"));

        private static string CombinePaths(string first, string second)
        {
            // A trailing backslash on the name is dropped, so "a.pft" under "C:\\s" becomes
            // "C:\\s\\a.pft".
            second = second.TrimEnd('\\');

            return $"{first}\\{second}";
        }
    }
}
