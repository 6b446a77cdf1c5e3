/*
 * Imports and exports style definitions through pluggable serializers. Import has
 * SerializationHelper read the file with the import serializers. It then validates the definition,
 * fills missing fine-tuning values and applies the service's transforms. Export applies the same
 * transforms and writes the result with the single export serializer.
 */
using System.Collections.Generic;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Styles.Transforms;
using TorvoTor.PerfectIt.Styles.Serialization.Xml;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Styles
{
    public class StyleImportExportService : IStyleImportExportService
    {
        /// <summary>
        /// Candidate readers for a file; SerializationHelper.DeserializeStyle decides which one is
        /// used.
        /// </summary>
        private readonly Lst<IStyleSerializer> _importSerializers;
        private readonly IStyleSerializer _exportSerializer;
        /// <summary>
        /// Applied at the end of import and before writing on export.
        /// </summary>
        private readonly Lst<StyleTransform> _styleTransforms;

        public delegate Either<Failure, StyleDefinition> StyleTransform(StyleDefinition style);

        public StyleImportExportService(
            IEnumerable<IStyleSerializer> importSerializers,
            IStyleSerializer exportSerializer,
            Lst<StyleTransform> styleTransforms)
        {
            _importSerializers = new Lst<IStyleSerializer>(importSerializers);
            _exportSerializer = exportSerializer;
            _styleTransforms = styleTransforms;
        }

        public Either<Failure, StyleDefinition> ImportStyle(string filename)
        {
            Either<Failure, StyleDefinition> result
                = SerializationHelper.DeserializeStyle(_importSerializers, filename);

            // Runs only if reading succeeded, and before the missing-value fill, so the fill sees
            // only definitions that passed validation.
            result = result.Bind(SerializationHelper.ValidateStyleDefinition);
            result = result.Bind(FineTuningMissingValueTransforms.Transform);
            return result.Bind(RunTransforms);
        }

        private static Either<Failure, StyleDefinition> RunTransforms(Lst<StyleTransform> transforms, StyleDefinition style)
        {
            // Folds from Right(style), so transforms run in list order, each on the previous
            // output, and the rest are skipped after the first Left. An empty list returns the
            // style unchanged.
            return transforms.Fold(
                Right<Failure, StyleDefinition>(style), (res, transform) => res.Bind(s => transform(s)));
        }

        public Either<Failure, Unit> ExportStyle(StyleDefinition style, string filename)
        {
            // Catches exceptions thrown by transforms or by the writer, such as a failed file
            // save.
            Try<Either<Failure, Unit>> res = Try(() =>
            {
                Either<Failure, StyleDefinition> ls = RunTransforms(style);
                return ls.Bind(tstyle => _exportSerializer.WriteStyle(tstyle, filename));
            });

            // With no exception, the inner Either is returned as is, so Left results from
            // transforms or the writer pass through.
            return res.IfFail(err => Left(new Failure(err.Message)));
        }

        private Either<Failure, StyleDefinition> RunTransforms(StyleDefinition style)
        {
            return RunTransforms(_styleTransforms, style);
        }
    }
};
