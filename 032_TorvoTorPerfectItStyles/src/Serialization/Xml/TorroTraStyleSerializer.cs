/*
 * Reads legacy "torroTraStyle" XML files and turns them into current style definitions; writing in
 * this format is refused. Reading validates the file against torroTraStyle.xsd and deserializes it
 * into a DTO. The DTO is mapped to the legacy Style type, the legacy transforms run, StyleUpgrader
 * converts the result to a StyleDefinition, and then the current transforms run. Bind links each
 * step, so the first Failure ends the chain.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.Core.Styles.Dto;
using TorvoTor.PerfectIt.DataTypes.Styles;

namespace TorvoTor.PerfectIt.Styles.Serialization.Xml
{
    public class TorroTraStyleSerializer : IStyleSerializer
    {
        private readonly string _schemaDir;
        /// <summary>
        /// Act on the legacy Style, before its conversion to StyleDefinition.
        /// </summary>
        private readonly Lst<Func<Style, Either<Failure, Style>>> _legacyTransforms;
        /// <summary>
        /// Act on the converted StyleDefinition, as the last read step.
        /// </summary>
        private readonly Lst<Func<StyleDefinition, Either<Failure, StyleDefinition>>> _transforms;

        public TorroTraStyleSerializer(string schemaDir,
            Lst<Func<Style, Either<Failure, Style>>> legacyTransforms,
            Lst<Func<StyleDefinition, Either<Failure, StyleDefinition>>> transforms)
        {
            _schemaDir = schemaDir;
            _legacyTransforms = legacyTransforms;
            _transforms = transforms;
        }

        public Either<Failure, StyleDefinition> ReadStyle(string filepath) =>
            XmlSerializationHelper.ReadXml(filepath)
                .Bind(Validate)
                .Bind<TorroTraStyleDto>(MapFromDto)
                .Bind<Style>(MapFromDto)
                .Bind(RunLegacyTransforms)
                .Bind(StyleUpgrader.ConvertToStyleDefinition)
                .Bind(RunTransforms);

        /// <summary>
        /// Always Left, so this serializer can only import styles.
        /// </summary>
        public Either<Failure, Unit> WriteStyle(StyleDefinition style, string filepath) =>
            Left(new Failure("Style Builder format is a readonly format."));

        private static Either<Failure, Style> MapFromDto(TorroTraStyleDto dto) =>
            DtoMapper.Mapper.Map<Style>(dto);

        /// <summary>
        /// The name of the element holding the style differs from file to file. The serializer is
        /// therefore built on each call, with overrides taken from the document.
        /// </summary>
        private static Either<Failure, TorroTraStyleDto> MapFromDto(XDocument doc)
        {
            try
            {
                TorroTraStyleDto dto = null;

                const string elementName = "torroTraStyle";

                XElement element = doc.Element(elementName);
                // Takes the name of the root's first descendant in document order; it is null when
                // the document has no "torroTraStyle" root.
                string node = element?.Descendants().Head().Name.ToString();
                // Undoes XML name escaping, for example "My_x0020_Style" becomes "My Style".
                string nodeName = XmlConvert.DecodeName(node);

                var rootAttr = new XmlAttributes {XmlRoot = new XmlRootAttribute(elementName), XmlType = new XmlTypeAttribute(elementName) };
                var nodeAttr = new XmlAttributes {XmlElements = { new XmlElementAttribute(nodeName) } };

                var xmlOverrides = new XmlAttributeOverrides();
                xmlOverrides.Add(typeof(TorroTraStyleDto), rootAttr);
                // Binds the DTO's StyleDefinition member to the per-file element name, whatever
                // that name is.
                xmlOverrides.Add(typeof(TorroTraStyleDto), "StyleDefinition", nodeAttr);

                var serializer = new XmlSerializer(typeof(TorroTraStyleDto), xmlOverrides);

                using (XmlReader reader = doc.CreateReader())
                    dto = serializer.Deserialize(reader) as TorroTraStyleDto;

                if (dto != null)
                {
                    // The decoded element name also identifies the style. StyleId.New parses it,
                    // and its Name and Edition overwrite the DTO's Name and Version.
                    StyleId id = StyleId.New(nodeName);
                    dto.Name = id.Name;
                    dto.Version = id.Edition;
                    return dto;
                }

                return new Failure("Deserialized Style not in correct format");
            }
            catch (Exception ex)
            {
                // XmlSerializer usually reports the cause of a read error in the inner exception,
                // so that message is appended when one is present.
                return new Failure(ex.InnerException != null
                    ? $"{ex.Message} : {ex.InnerException.Message}"
                    : ex.Message);
            }
        }

        private Either<Failure, XDocument> Validate(XDocument doc) =>
            SerializationHelper.Validate(doc, Path.Combine(_schemaDir, "torroTraStyle.xsd"));

        private Either<Failure, Style> RunLegacyTransforms(Style style)
        {
            return StyleUpgrader.RunLegacyTransforms(_legacyTransforms, style);
        }

        private Either<Failure, StyleDefinition> RunTransforms(StyleDefinition style)
        {
            return StyleUpgrader.RunTransforms(_transforms, style);
        }
    }
}
