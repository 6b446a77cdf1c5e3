/*
 * Reads a style rules XML file into a StyleDefinition through a chain of steps that each return
 * Either, so the first Failure skips the remaining steps and is returned. The document is read,
 * checked against PerfectItStylesheet.xsd in schemaDir, deserialized into TorroTraPftDto, turned
 * into a legacy Style, upgraded by the legacy transforms, converted to a StyleDefinition and then
 * passed through the newer transforms. The two transform lists and the reader function are fixed
 * at construction and shared by every read.
 */
using LanguageExt;
using System;
using System.Xml.Linq;
using System.Xml.Serialization;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.PerfectIt.Styles.Serialization.Xml.TorroTra.Dto;
using IO = System.IO;
using static LanguageExt.Prelude;
using static TorvoTor.Utilities.ExceptionHelpers;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using StyleItem = TorvoTor.PerfectIt.Styles.Legacy.DataTypes.StyleItem;

namespace TorvoTor.PerfectIt.Styles.Serialization.Xml.TorroTra
{
    public class TorroTraStyleSerializer : IStyleSerializer
    {
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(TorroTraStyleSerializer));

        private readonly string schemaDir;
        /// <summary>
        /// These run on the legacy Style model, before it is converted to a StyleDefinition.
        /// </summary>
        private readonly Lst<Func<Legacy.DataTypes.Style, Either<Failure, Legacy.DataTypes.Style>>> legacyTransforms;
        /// <summary>
        /// These run on the converted StyleDefinition, as the last step of a read.
        /// </summary>
        private readonly Lst<Func<StyleDefinition, Either<Failure, StyleDefinition>>> transforms;
        private readonly Func<string, Either<Failure, XDocument>> readXmlFunc;

        public TorroTraStyleSerializer(
            string schemaDir,
            Lst<Func<Legacy.DataTypes.Style, Either<Failure, Legacy.DataTypes.Style>>> legacyTransforms,
            Lst<Func<StyleDefinition, Either<Failure, StyleDefinition>>> transforms,
            Func<string, Either<Failure, XDocument>> readXmlFunc = null)
        {
            using (Log.TraceFunction("ctor", ("schemaDir", schemaDir), ("legacyTransforms", legacyTransforms), ("transforms", transforms), ("readXmlFunc", readXmlFunc)))
            {
                this.schemaDir = schemaDir;
                this.legacyTransforms = legacyTransforms;
                this.transforms = transforms;
                // When no reader is supplied, XmlSerializationHelper.ReadXml is used. A caller can
                // instead pass a function that returns a prepared XDocument or a Failure.
                this.readXmlFunc = readXmlFunc ?? (s => XmlSerializationHelper.ReadXml(s));
            }
        }

        /// <summary>
        /// The order of the steps matters. Validation comes before deserialization, and the legacy
        /// transforms have to run while the data is still a legacy Style. Try captures any
        /// exception raised inside the chain, so it comes back through the Either instead of being
        /// thrown.
        /// </summary>
        public Either<Failure, StyleDefinition> ReadStyle(string filepath)
        {
            using (Log.TraceFunction("ReadStyle", ("filepath", filepath)))
            {
                return Try(() =>
                    readXmlFunc(filepath)
                        .Bind(Validate)
                        .Bind(ToTorroTraPftDto)
                        .Bind(ToPerfectItStyle)
                        .Bind(s => StyleUpgrader.RunLegacyTransforms(legacyTransforms, s))
                        .Bind(StyleUpgrader.ConvertToStyleDefinition)
                        .Bind(s => StyleUpgrader.RunTransforms(transforms, s))
                    ).ToFailureEither();
            }
        }

        public Either<Failure, Unit> WriteStyle(StyleDefinition style, string filepath)
        {
            using (Log.TraceFunction("WriteStyle", ("style", style), ("filepath", filepath)))
            {
                return Failure.New("Not Implemented");
            }
        }

        private static Either<Failure, Legacy.DataTypes.Style> ToPerfectItStyle(TorroTraPftDto dto)
        {
            return dto.ToStyle() ;
        }

        private static Either<Failure, TorroTraPftDto> ToTorroTraPftDto(XDocument doc)
        {
            try
            {
                TorroTraPftDto result = null;
                var elementName = "StyleRules";
                // The rules sit under a single element inside StyleRules, and that element's name
                // carries the style name. The name is therefore taken from the first descendant
                // rather than fixed in code. Any exception raised while locating it is caught
                // below and returned as a Failure.
                var styleName = doc.Element(elementName)?.Descendants().Head().Name.ToString();

                // Characters that are not allowed in XML names are escaped as _xHHHH_, and
                // decoding restores the real name. For example, My_x0020_Style becomes My Style.
                var decodedStyleName = System.Xml.XmlConvert.DecodeName(styleName);

                // Forces the expected root element to be StyleRules, whatever attributes
                // TorroTraPftDto itself declares.
                var rootOverride = new XmlAttributes
                {
                    XmlRoot = new XmlRootAttribute(elementName),
                    XmlType = new XmlTypeAttribute(elementName)
                };

                var styleRulesOverride = new XmlAttributes
                {
                    XmlElements = { new XmlElementAttribute(decodedStyleName) }
                };

                var overrides = new XmlAttributeOverrides();
                overrides.Add(typeof(TorroTraPftDto), rootOverride);
                // Rebinds the Items member to the per-file element name, since it cannot be
                // fixed in an attribute at compile time.
                overrides.Add(typeof(TorroTraPftDto), nameof(TorroTraPftDto.Items), styleRulesOverride);

                var serializer = new XmlSerializer(typeof(TorroTraPftDto), overrides);
                using (var reader = doc.CreateReader())
                {
                    // The as cast yields null instead of throwing when the result is not a
                    // TorroTraPftDto, and a null result falls through to the Invalid XML failure.
                    result = serializer.Deserialize(reader) as TorroTraPftDto;
                }

                if (result != null)
                {
                    // Name and Version are not read from element content. They are set from a
                    // StyleId built from the decoded element name.
                    var id = StyleId.New(decodedStyleName);
                    result.Name = id.Name;
                    result.Version = id.Edition;
                    return result;
                }

                return Failure.New("Invalid XML");
            }
            catch (Exception e)
            {
                // Keeps one level of inner-exception detail, so the message takes the form "outer
                // -> inner". Deeper inner exceptions are not included.
                return Failure.New(e.InnerException != null
                    ? $"{e.Message} -> {e.InnerException.Message}"
                    : e.Message);
            }
        }

        private Either<Failure, XDocument> Validate(XDocument doc)
        {
            // The schema path is schemaDir combined with PerfectItStylesheet.xsd. If this step
            // returns a Failure, the read stops before deserialization.
            return SerializationHelper.Validate(doc, IO.Path.Combine(schemaDir, $"PerfectItStylesheet.xsd"));
        }
    }
}
