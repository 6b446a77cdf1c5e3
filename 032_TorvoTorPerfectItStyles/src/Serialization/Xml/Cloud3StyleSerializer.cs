/*
 * Reads and writes style definitions as XML whose root element is "perfectIt". Reading loads the
 * file and validates it against P3StyleSchema.xsd in the schema directory. It then deserializes
 * the XML into a DTO, maps that to a StyleDefinition and applies the configured transforms.
 * Writing maps the style to the DTO, serializes it into an XDocument and saves it. Every step is
 * chained with Bind, so the first Failure skips all later steps.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.Core.Styles.Dto;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Serialization.Xml
{
    public class Cloud3StyleSerializer : IStyleSerializer
    {
        /// <summary>
        /// Directory holding the XSD; Validate combines it with the schema file name on each read.
        /// </summary>
        private readonly string _schemaDir;
        /// <summary>
        /// Passed to StyleUpgrader.RunTransforms after every successful read; writing does not use
        /// them.
        /// </summary>
        private readonly Lst<Func<StyleDefinition, Either<Failure, StyleDefinition>>> _transforms;

        public Cloud3StyleSerializer(string schemaDir, Lst<Func<StyleDefinition, Either<Failure, StyleDefinition>>> transforms)
        {
            _schemaDir = schemaDir;
            _transforms = transforms;
        }

        /// <summary>
        /// Each Bind runs only when the previous step returned Right. The explicit type arguments
        /// pick which MapFromDto overload runs at each stage.
        /// </summary>
        public Either<Failure, StyleDefinition> ReadStyle(string filepath) =>
            XmlSerializationHelper.ReadXml(filepath)
                .Bind(Validate)
                .Bind<Cloud3StyleDto>(MapFromDto)
                .Bind<StyleDefinition>(MapFromDto)
                .Bind(RunTransforms);

        public Either<Failure, Unit> WriteStyle(StyleDefinition style, string filepath) =>
            MapToDto(style).Bind(MapToXDocument).Bind<Unit>(doc =>
            {
                // Save is outside any try here, so an exception it throws leaves this method;
                // ExportStyle's Try catches it.
                doc.Save(filepath);
                return Right<Failure, Unit>(unit);
            });

        private Either<Failure, XDocument> MapToXDocument(Cloud3StyleDto dto)
        {
            try
            {
                var ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace keeps XmlSerializer from adding
                // its default xsi and xsd declarations to the root.
                ns.Add(string.Empty, string.Empty);

                var doc = new XDocument();
                // Renames the DTO's root element to "perfectIt", the same override MapFromDto
                // uses, so written files read back.
                var rootAttr = new XmlRootAttribute {ElementName = "perfectIt"};
                var serializer = new XmlSerializer(typeof(Cloud3StyleDto), rootAttr);

                // Disposing the writer flushes it into doc, so the document is complete only after
                // this using statement.
                using (XmlWriter w = doc.CreateWriter())
                    serializer.Serialize(w, dto, ns);

                return doc;
            }
            catch (Exception ex)
            {
                // Only the exception's own message is kept; any inner exception text is dropped.
                return new Failure(ex.Message);
            }
        }

        private static Either<Failure, Cloud3StyleDto> MapToDto(StyleDefinition style) =>
            DtoMapper.Mapper.Map<Cloud3StyleDto>(style);


        /// <summary>
        /// A result that is null or not a Cloud3StyleDto becomes a format Failure instead of a null
        /// Right.
        /// </summary>
        private static Either<Failure, Cloud3StyleDto> MapFromDto(XDocument doc)
        {
            try
            {
                Cloud3StyleDto dto = null;

                var rootAttr = new XmlRootAttribute {ElementName = "perfectIt"};
                var serializer = new XmlSerializer(typeof(Cloud3StyleDto), rootAttr);

                using (XmlReader reader = doc.CreateReader())
                    dto = serializer.Deserialize(reader) as Cloud3StyleDto;

                if (dto != null)
                    return dto;

                return new Failure("Deserialized Style not in correct format");
            }
            catch (Exception ex)
            {
                return new Failure(ex.Message);
            }
        }

        private static Either<Failure, StyleDefinition> MapFromDto(Cloud3StyleDto dto) =>
            DtoMapper.Mapper.Map<StyleDefinition>(dto);

        private Either<Failure, XDocument> Validate(XDocument doc) =>
            SerializationHelper.Validate(doc, Path.Combine(_schemaDir, "P3StyleSchema.xsd"));

        private Either<Failure, StyleDefinition> RunTransforms(StyleDefinition style)
        {
            return StyleUpgrader.RunTransforms(_transforms, style);
        }
    }
}
