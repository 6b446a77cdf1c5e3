/*
 * Reads and writes style definitions as XML with a "style" root, going through a DTO and
 * XmlSerializer. Reading loads the XML through the reader function, checks it against the schema
 * file in the schema directory, deserializes it to the DTO, converts it to the domain type, then
 * applies the transforms in list order. Each step returns Either, so the first Failure ends the
 * chain. Writing converts the domain style to the DTO, serializes it into an XDocument and saves
 * it to the file path, with no schema check.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt5.Dto;
using TorvoTor.Utilities;
using LanguageExt;
using static TorvoTor.PerfectIt.Styles.StyleUpgrader;

namespace TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt5
{
    public class PerfectIt5StyleSerializer : IStyleSerializer
    {
        private readonly string _schemaDir;
        private readonly Lst<Func<StyleDefinition, Either<Failure, StyleDefinition>>> _transforms;
        /// <summary>
        /// When the constructor gets null, this defaults to XmlSerializationHelper.ReadXml on the
        /// file path.
        /// </summary>
        private readonly Func<string, Either<Failure, XDocument>> _readXmlFunc;

        public PerfectIt5StyleSerializer(string schemaDir,
            Lst<Func<StyleDefinition, Either<Failure, StyleDefinition>>> transforms,
            Func<string, Either<Failure, XDocument>> readXmlFunc = null)
        {
            _schemaDir = schemaDir;
            _transforms = transforms;
            _readXmlFunc = readXmlFunc ?? (filePath => XmlSerializationHelper.ReadXml(filePath));
        }

        private static LoggerAdapter _trace = LogManagerAdapter.GetLogger(typeof(PerfectIt5StyleSerializer));

        #region IStyleSerializer

        public Either<Failure, StyleDefinition> ReadStyle(string filepath)
        {
            // Prelude.Try wraps the whole chain, so an exception thrown by any step, including the
            // reader function or a transform, is turned into a Failure by ToFailureEither rather
            // than escaping.
            return ExceptionHelpers.ToFailureEither(Prelude.Try(() => 
                _readXmlFunc(filepath)
                .Bind(Validate)
                .Bind(ReadFromXDoc)
                .Bind(FromDto)
                .Bind(style => RunTransforms(_transforms, style)))); // must be called after deserializing
        }

        public Either<Failure, Unit> WriteStyle(StyleDefinition style, string filepath)
        {
            return ToDto(style)
                .Bind(WriteToXDoc)
                .Bind(xdoc => XmlSerializationHelper.WriteXml(xdoc, filepath));
        }

        #endregion IStyleSerializer

        private static Either<Failure, PerfectIt5PftDto> ToDto(StyleDefinition style) =>
            PerfectIt5PftDto.FromDomain(style);

        private static Either<Failure, StyleDefinition> FromDto(PerfectIt5PftDto style) =>
            Prelude.Try(() => Prelude.Right<Failure, StyleDefinition>(style.ToDomain()))
                .IfFail(ex => Failure.New(ex));

        private static Either<Failure, XDocument> WriteToXDoc(PerfectIt5PftDto style)
        {
            try
            {
                var ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace keeps XmlSerializer from adding
                // its default xsi and xsd declarations to the root element.
                ns.Add(string.Empty, string.Empty);

                var xnl = new XDocument();
                // The root name "style" must match the one in ReadFromXDoc, or files written here
                // fail to read back.
                var root = new XmlRootAttribute { ElementName = "style" };
                var xs = new XmlSerializer(typeof(PerfectIt5PftDto), root);
                using (var writer = xnl.CreateWriter())
                    xs.Serialize(writer, style, ns);
                return xnl;
            }
            catch (Exception ex)
            {
                // Only the exception message is kept in the Failure.
                return Failure.New(ex.Message);
            }
        }

        private static Either<Failure, PerfectIt5PftDto> ReadFromXDoc(XDocument xmlStyle)
        {
            try
            {
                PerfectIt5PftDto result = null;

                var root = new XmlRootAttribute { ElementName = "style" };
                var xs = new XmlSerializer(typeof(PerfectIt5PftDto), root);
                using (var reader = xmlStyle.CreateReader())
                    result = xs.Deserialize(reader) as PerfectIt5PftDto;
                if (result != null)
                    return result;
                return Failure.New("Serialization failed without throwing.");
            }
            catch (Exception ex)
            {
                return Failure.New(ex.Message);
            }
        }

        /// <summary>
        /// Validates the given PerfectIt5 document against its schema.
        /// </summary>
        private Either<Failure, XDocument> Validate(XDocument xmlStyle) =>
            SerializationHelper.Validate(xmlStyle, Path.Combine(_schemaDir, Constants.SchemaFilename));
    }
}
