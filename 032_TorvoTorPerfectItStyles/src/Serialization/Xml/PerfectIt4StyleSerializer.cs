/*
 * Reads and writes PerfectIt 4 style XML files as StyleDefinition values. A read chains file
 * loading, schema validation, XmlSerializer deserialization into PerfectIt4StyleDto, AutoMapper
 * mapping and the configured transforms through Either.Bind, so the first Failure skips every
 * later step and is what the caller gets. A write goes the other way: it maps to the DTO,
 * serializes into an XDocument and saves that document. The schema directory and the transform
 * list are set in the constructor and only read afterwards.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;

using AutoMapper;

using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.Core.Styles.Dto;
using TorvoTor.PerfectIt.DataTypes.Styles;

using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.Serialization.Xml
{
    public class PerfectIt4StyleSerializer : IStyleSerializer
    {
        private readonly string schemaDir;
        /// <summary>
        /// These are passed to StyleUpgrader after each successful read and are not used on the
        /// write path.
        /// </summary>
        private readonly Lst<Func<StyleDefinition, Either<Failure, StyleDefinition>>> transforms;

        public PerfectIt4StyleSerializer(
            string schemaDir,
            Lst<Func<StyleDefinition, Either<Failure, StyleDefinition>>> transforms)
        {
            this.schemaDir = schemaDir;
            this.transforms = transforms;
        }

        public Either<Failure, StyleDefinition> ReadStyle(string filepath)
        {
            var style = XmlSerializationHelper.ReadXml(filepath);

            // Validation comes before deserialization so that documents not matching the PerfectIt
            // 4 schema are rejected before XmlSerializer sees them.
            style = style.Bind(Validate);

            return style.Bind(DeserializeStyle)
                        .Bind(MapToStyle)
                        .Bind(RunTransforms);
        }

        public Either<Failure, LanguageExt.Unit> WriteStyle(StyleDefinition style, string filepath)
        {
            return MapToDto(style).Bind(SerializeStyle)
                                  .Bind(doc => XmlSerializationHelper.WriteXml(doc, filepath));
        }

        private static Either<Failure, PerfectIt4StyleDto> MapToDto(StyleDefinition style)
        {
            // The mapped value becomes a Right through Either's implicit conversion, so this
            // method itself never builds a Failure.
            return DtoMapper.Mapper.Map<PerfectIt4StyleDto>(style);
        }

        private static Either<Failure, StyleDefinition> MapToStyle(PerfectIt4StyleDto style)
        {
            return DtoMapper.Mapper.Map<StyleDefinition>(style);
        }

        private static Either<Failure, XDocument> SerializeStyle(PerfectIt4StyleDto dto)
        {
            try
            {
                // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding
                // its default xsi and xsd namespace declarations to the root element.
                var ns = new XmlSerializerNamespaces();
                ns.Add(string.Empty, string.Empty);

                var xml = new XDocument();

                // Writing and reading use the same root-name constant, so a file written here has
                // the root element that DeserializeStyle expects.
                var root = new XmlRootAttribute { ElementName = Constants.RootElementNameV4 };
                var serializer = new XmlSerializer(typeof(PerfectIt4StyleDto), root);
                using (var writer = xml.CreateWriter())
                {
                    serializer.Serialize(writer, dto, ns);
                }

                return xml;
            }
            catch (Exception ex)
            {
                // Any serializer or writer exception becomes a Failure that keeps only its
                // message.
                return new Failure(ex.Message);
            }
        }

        private static Either<Failure, PerfectIt4StyleDto> DeserializeStyle(XDocument doc)
        {
            try
            {
                PerfectIt4StyleDto style = null;

                var root = new XmlRootAttribute { ElementName = Constants.RootElementNameV4 };
                var serializer = new XmlSerializer(typeof(PerfectIt4StyleDto), root);
                using (var reader = doc.CreateReader())
                {
                    // The as cast gives null instead of throwing when the result is not a
                    // PerfectIt4StyleDto, and the check below turns that into a Failure.
                    style = serializer.Deserialize(reader) as PerfectIt4StyleDto;
                }

                if (style != null)
                {
                    return style;
                }

                return new Failure("Could not convert XML document to PerfectIt 4 style.");
            }
            catch (Exception ex)
            {
                return new Failure(ex.Message);
            }


        }

        private Either<Failure, XDocument> Validate(XDocument xml)
        {
            // The schema path joins the configured directory with a fixed relative location.
            return SerializationHelper.Validate(
                xml,
                Path.Combine(this.schemaDir, Constants.PerfectIt4SchemaLocation)
            );
        }

        private Either<Failure, StyleDefinition> RunTransforms(StyleDefinition style)
        {
            return StyleUpgrader.RunTransforms(this.transforms, style);
        }
    }
}
