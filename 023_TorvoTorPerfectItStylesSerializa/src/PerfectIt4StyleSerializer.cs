/*
 * Reads and writes style definitions as XML files. A read loads the file through a replaceable
 * reader, validates it against the perfectit500.xsd schema, deserializes it into a DTO, converts
 * that to the domain style and then applies the configured transforms. A write converts the domain
 * style to a DTO and serializes it to XML with no schema check and no transforms. Each step
 * returns an Either, and Bind skips the remaining steps once one step yields a Failure.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt4.Dto;
using TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt4.Transforms;
using TorvoTor.Utilities;
using LanguageExt;
using System;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
using static LanguageExt.Prelude;
using DomainPerfectItStyle = TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition;

namespace TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt4
{
    public class PerfectIt4StyleSerializer : IStyleSerializer
    {
        /// <summary>
        /// Only ReadStyle uses this directory, to find the schema, so a serializer used only for
        /// writing can be given an empty string.
        /// </summary>
        private readonly string schemaDirectory;
        /// <summary>
        /// These transforms are applied to every style that is read; writes never use them.
        /// </summary>
        private readonly Lst<Func<StyleDefinition, Either<Failure, StyleDefinition>>> styleTransforms;

        private readonly Func<string, Either<Failure, XDocument>> readXml;
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(PerfectIt4StyleSerializer));

        public PerfectIt4StyleSerializer(string schemaDir,
                                         Lst<Func<StyleDefinition, Either<Failure, StyleDefinition>>> transforms,
                                         Func<string, Either<Failure, XDocument>> readXmlFunc = null)
        {
            using (new MethodReturnTracer(logger))
            {
                logger.TraceValue(nameof(schemaDir), schemaDir);
                logger.TraceValue(nameof(transforms), transforms);
                logger.TraceValue(nameof(readXmlFunc), readXmlFunc);

                schemaDirectory = schemaDir;
                styleTransforms = transforms;
                // A null argument falls back to the helper's file reader, so callers can supply an
                // in-memory reader without touching the disk.
                readXml = readXmlFunc ?? XmlSerializationHelper.ReadXml;
            }
        }

        public Either<Failure, StyleDefinition> ReadStyle(string filepath)
        {
            using (new MethodReturnTracer(logger))
            {
                logger.TraceValue(nameof(filepath), filepath);

                // The pipeline runs inside Try so that an exception thrown by any stage also comes
                // back through ToFailureEither as a result rather than escaping.
                return Try(() =>
                {
                    var readXmlEither = readXml(filepath);
                    // Validation comes before deserialization, so a document that breaks the
                    // schema never reaches XmlSerializer.
                    var validated = readXmlEither.Bind(xml => SerializationHelper.Validate(xml, Path.Combine(schemaDirectory, "perfectit500.xsd")));
                    var dtoEither = validated.Bind(ReadFrom);
                    var domainEither = dtoEither.Bind(FromDto);
                    return domainEither
                        .Bind(result => StyleUpgrader.RunTransforms(styleTransforms, result));
                })
                    .ToFailureEither();
            }
        }

        /// <summary>
        /// The same root name, "style", is used here and in ReadFrom, so a file this writes can be
        /// read back by ReadStyle.
        /// </summary>
        public Either<Failure, Unit> WriteStyle(DomainPerfectItStyle style, string filepath)
        {
            using (new MethodReturnTracer(logger))
            {
                logger.TraceValue(nameof(style), style);
                logger.TraceValue(nameof(filepath), filepath);

                Either<Failure, PerfectIt4PftDto> dto = ToDto(style);
                Either<Failure, XDocument> xml = dto.Bind(ToXml);
                Either<Failure, Unit> wrote = xml.Bind(doc => XmlSerializationHelper.WriteXml(doc, filepath));

                return wrote;
            }
        }

        private static Either<Failure, PerfectIt4PftDto> ToDto(DomainPerfectItStyle style) => PerfectIt4PftDto.FromDomain(style);

        private static Either<Failure, DomainPerfectItStyle> FromDto(PerfectIt4PftDto dto) => dto.ToDomain();

        private static Either<Failure, XDocument> ToXml(PerfectIt4PftDto dto)
        {
            try
            {
                var names = new XmlSerializerNamespaces();
                // Registering an empty prefix for the empty namespace stops XmlSerializer from
                // adding its default xsi and xsd namespace declarations to the root element.
                names.Add(string.Empty, string.Empty);

                var document = new XDocument();
                var attr = new XmlRootAttribute() { ElementName = "style" };
                var serializer = new XmlSerializer(typeof(PerfectIt4PftDto), attr);
                // The writer must be disposed before the document is returned, because the
                // XDocument is only fully populated once the writer is closed.
                using (var writer = document.CreateWriter())
                {
                    serializer.Serialize(writer, dto, names);
                }

                return document;
            }
            catch (Exception e)
            {
                // Only the exception message is kept, so the exception type and stack trace are
                // lost.
                return Failure.New(e.Message);
            }
        }

        private static Either<Failure, PerfectIt4PftDto> ReadFrom(XDocument doc)
        {
            try
            {
                PerfectIt4PftDto dto = null;

                var attr = new XmlRootAttribute() { ElementName = "style" };
                var serializer = new XmlSerializer(typeof(PerfectIt4PftDto), attr);
                using (var reader = doc.CreateReader())
                {
                    // The "as" cast gives null rather than throwing when the result is not the
                    // expected DTO type, and that case falls through to the failure below.
                    dto = serializer.Deserialize(reader) as PerfectIt4PftDto;
                }

                if (dto != null)
                {
                    return dto;
                }

                return Failure.New("Read failed");
            }
            catch (Exception e)
            {
                return Failure.New(e.Message);
            }
        }
    }
}
