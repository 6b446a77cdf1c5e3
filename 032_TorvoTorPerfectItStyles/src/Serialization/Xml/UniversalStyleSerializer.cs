/*
 * Reads universal-format style XML and upgrades it to a StyleDefinition, while writing is not
 * supported and always fails. A read validates the file against the universal schema, deserializes
 * it into UniversalStyleDto, maps that to the legacy Style type and runs the legacy transforms. It
 * then converts the result with StyleUpgrader and runs the current transforms. Each step is
 * chained with Either.Bind, so the first Failure stops the chain and is returned.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.Core.Styles.Dto;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.Serialization.Xml
{
    public class UniversalStyleSerializer : IStyleSerializer
    {
        private readonly string schemaDir;
        /// <summary>
        /// These run on the legacy Style before conversion, and the field below runs on the
        /// StyleDefinition afterwards.
        /// </summary>
        private readonly Lst<Func<Style, Either<Failure, Style>>> legacyTransforms;
        private readonly Lst<Func<StyleDefinition, Either<Failure, StyleDefinition>>> transforms;

        public UniversalStyleSerializer(
            string schemaDir,
            Lst<Func<Style, Either<Failure, Style>>> legacyTransforms,
            Lst<Func<StyleDefinition, Either<Failure, StyleDefinition>>> transforms)
        {
            this.schemaDir = schemaDir;
            this.legacyTransforms = legacyTransforms;
            this.transforms = transforms;
        }

        public Either<Failure, StyleDefinition> ReadStyle(string filepath)
        {
            var style = XmlSerializationHelper.ReadXml(filepath);

            style = style.Bind(Validate);
            var dto = style.Bind(DeserializeStyle);
            var legacyStyle = dto.Bind(MapToStyle);
            // Both overloads are named RunTransforms, and the compiler picks the Style one here
            // and the StyleDefinition one below from the Either's right-hand type.
            legacyStyle = legacyStyle.Bind(RunTransforms);
            return legacyStyle.Bind(StyleUpgrader.ConvertToStyleDefinition)
                              .Bind(RunTransforms);
        }

        public Either<Failure, Unit> WriteStyle(StyleDefinition style, string filepath)
        {
            // The style and the file path are not touched, so every write returns a Left.
            return new Failure("this style is not supported for writing.");
        }

        private static Either<Failure, Style> MapToStyle(UniversalStyleDto style)
        {
            return DtoMapper.Mapper.Map<Style>(style);
        }

        private static Either<Failure, UniversalStyleDto> DeserializeStyle(XDocument doc)
        {
            try
            {
                UniversalStyleDto style = null;

                // Deserialization expects the root element named by the same V4 constant that the
                // PerfectIt 4 serializer uses.
                var root = new XmlRootAttribute { ElementName = Constants.RootElementNameV4 };
                var serializer = new XmlSerializer(typeof(UniversalStyleDto), root);
                using (var reader = doc.CreateReader())
                {
                    // The as cast yields null for an unexpected result type, and the check below
                    // reports that as a Failure rather than an exception.
                    style = serializer.Deserialize(reader) as UniversalStyleDto;
                }

                if (style != null)
                {
                    return style;
                }

                return new Failure("Could not convert XML document to Universal style.");
            }
            catch (Exception ex)
            {
                // Parser and serializer exceptions are returned as a Failure that keeps only the
                // message.
                return new Failure(ex.Message);
            }
        }

        private Either<Failure, XDocument> Validate(XDocument xml)
        {
            return SerializationHelper.Validate(
                xml,
                Path.Combine(this.schemaDir, Constants.UniversalStyleSchemaLocation)
            );
        }

        private Either<Failure, Style> RunTransforms(Style style)
        {
            return StyleUpgrader.RunLegacyTransforms(this.legacyTransforms, style);
        }

        private Either<Failure, StyleDefinition> RunTransforms(StyleDefinition style)
        {
            return StyleUpgrader.RunTransforms(this.transforms, style);
        }
    }
}
