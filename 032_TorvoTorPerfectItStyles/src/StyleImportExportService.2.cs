/*
 * Imports a style from a file through a fixed pipeline and exports one through a single
 * serializer, returning each outcome as an Either instead of throwing for expected failures.
 * Import deserializes with the stored import serializers, validates, fills missing fine-tuning
 * values and then runs the configured transforms in list order, stopping at the first Failure.
 * Export wraps the write so that a thrown exception becomes a Failure. Each public member traces
 * entry and exit, and an exception escaping its body is traced and rethrown unchanged.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Serialization.Xml;
using TorvoTor.PerfectIt.Styles.Transforms;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using System.Collections.Generic;
using System.Diagnostics;
using System;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles
{
    /// <summary>
    /// A class to import and export styles.
    /// </summary>
    public class StyleImportExportService : IStyleImportExportService
    {
        /// <summary>
        /// Passed as a set to DeserializeStyle on every import; export does not use them.
        /// </summary>
        private readonly Lst<IStyleSerializer> importSerializers;

        private readonly IStyleSerializer exportSerializer;

        /// <summary>
        /// Run after the fine-tuning fill, in list order; an empty list leaves the imported style
        /// exactly as that fill produced it.
        /// </summary>
        private readonly Lst<StyleTransform> styleTransforms;

        /// <summary>
        /// Initializes a new instance of the <see cref="StyleImportExportService"/> class.
        /// </summary>
        /// <param name="importSerializers">The import serializers.</param>
        /// <param name="exportSerializer">The export serializer.</param>
        /// <param name="styleTransforms">The transforms applied to imported styles.</param>
        public StyleImportExportService(IEnumerable<IStyleSerializer> importSerializers, IStyleSerializer exportSerializer, Lst<StyleTransform> styleTransforms)
        {
            logger.TraceEnter(nameof(StyleImportExportService), null, new[] { "{importSerializers}", "{exportSerializer}", "{styleTransforms}" }, new object[] { importSerializers, exportSerializer, styleTransforms });
            var start = Stopwatch.GetTimestamp();
            // Any exception while storing the arguments is traced with both timestamps and
            // rethrown, so the constructor completes only when all three fields are set.
            try
            {
                this.importSerializers = new Lst<IStyleSerializer>(importSerializers);
                this.exportSerializer = exportSerializer;
                this.styleTransforms = styleTransforms;
            }
            catch (Exception exc)
            {
                logger.TraceLeave(nameof(StyleImportExportService), null, start, Stopwatch.GetTimestamp(), new[] { "Unhandled {ex}" }, new object[] { exc });
                throw;
            }
            logger.TraceLeave(nameof(StyleImportExportService), null, start, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Imports the style from the specified filename.
        /// </summary>
        /// <param name="filename">The filename.</param>
        public Either<Failure, StyleDefinition> ImportStyle(string filename)
        {
            logger.TraceEnter(nameof(ImportStyle), null, new[] { "{filename}" }, new object[] { filename });
            var start = Stopwatch.GetTimestamp();
            Either<Failure, StyleDefinition> return3;
            try
            {
                // Each Bind below runs only when the previous step gave a Right; a Left from
                // deserializing, for example, passes straight through to return3, and no
                // validation or transform runs.
                var return0 = SerializationHelper.DeserializeStyle(importSerializers, filename);
                var return1 = return0.Bind(x => SerializationHelper.ValidateStyleDefinition(x));
                var return2 = return1.Bind(x => FineTuningMissingValueTransforms.Transform(x));
                
                return3 = return2.Bind(x => ApplyTransformsToStyle(styleTransforms, x));
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(ImportStyle), null, start, Stopwatch.GetTimestamp(), new[] { "Unhandled {ex}" }, new object[] { ex });
                throw;
            }
            logger.TraceLeave(nameof(ImportStyle), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { return3 });
            return return3;
        }

        /// <summary>
        /// Folds from Right(style), binding each transform onto the previous result: with
        /// transforms [A, B] the result is B(A(style)) when A succeeds, or A's Failure with B never
        /// called.
        /// </summary>
        private Either<Failure, StyleDefinition> ApplyTransformsToStyle(Lst<StyleTransform> transforms, StyleDefinition style)
        {
            return transforms.Fold(
                    Right<Failure, StyleDefinition>(style),
                    (lastStyleOrFailure, transform) => lastStyleOrFailure.Bind(intermediateStyle => transform(intermediateStyle)));
        }

        /// <summary>
        /// Exports the specified style to a file.
        /// </summary>
        /// <param name="style">The style.</param>
        /// <param name="filename">The filename.</param>
        /// <param name="extension">The extension.</param>
        public Either<Failure, Unit> ExportStyle(StyleDefinition style, string filename, string extension = ".pft")
        {
            logger.TraceEnter(nameof(ExportStyle), null, new[] { "{style}", "{filename}", "{extension}" }, new object[] { style, filename, extension });
            var start = Stopwatch.GetTimestamp();
            Either<Failure, Unit> result;
            try
            {
                // Try catches an exception thrown by WriteStyle and IfFail turns it into a
                // Failure, while a Left that WriteStyle returns passes through as it is; the outer
                // catch therefore sees only exceptions raised outside the write.
                result = Try(() => SerializationHelper.WriteStyle(exportSerializer, filename, style, extension))
                    .IfFail(ex => Failure.New(ex));
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(ExportStyle), null, start, Stopwatch.GetTimestamp(), new[] { "Unhandled {ex}" }, new object[] { ex });
                throw;
            }
            logger.TraceLeave(nameof(ExportStyle), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(StyleImportExportService));

        /// <summary>
        /// A transform receives the style produced so far and returns either the next style or a
        /// Failure that ends the import.
        /// </summary>
        public delegate Either<Failure, StyleDefinition> StyleTransform(StyleDefinition style);
    }
}
