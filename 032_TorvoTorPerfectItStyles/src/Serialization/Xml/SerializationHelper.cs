using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.Schema;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;

using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes;

using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Serialization.Xml
{
    /// <summary>
    /// Every method returns its failures as Left values; only the exceptions caught here are turned
    /// into failures.
    /// </summary>
    public class SerializationHelper
    {
        static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(SerializationHelper));

        /// <summary>
        /// Validates XDocument against supplied schema
        /// </summary>
        public static Either<Failure, XDocument> Validate(XDocument doc, string schemaUri)
        {
            using (logger.Trace(new { doc, schemaUri }))
            {
                try
                {
                    var set = new XmlSchemaSet();
                    // this currently doesn't have an uri , but possibly something will need to be added in
                    set.Add(null, schemaUri);
                    var sb = new StringBuilder();
                    // Schema errors and warnings are collected rather than thrown, so a document
                    // reports all of its problems at once.
                    doc.Validate(set, (o, e) => sb.AppendLine(e.Message));
                    var text = sb.ToString();

                    // Any collected message, warnings included, makes the whole validation fail.
                    if (!string.IsNullOrWhiteSpace(text))
                        return new Failure("Validation of Style Document against Schema Failed with \r\n" + text); // this is at a basic level, so indicate a Failure

                    return doc;
                }
                catch (Exception ex)
                {
                    // A schema that cannot be loaded or parsed ends up here, not in the handler
                    // above.
                    return Failure.New($"Validation of Style Document against Schema Failed with {ex}"); // this is at a basic level, so indicate a Failure
                }
            }
        }

        /// <summary>
        /// There are some internal constraints that are required of the style definition itself.
        /// </summary>
        public static Either<Failure, StyleDefinition> ValidateStyleDefinition(StyleDefinition style)
        {
            using (logger.Trace(new { style }))
            {
                // A style with a null or empty name is reported as not existing, not as invalid.
                return string.IsNullOrEmpty(style.Id.Name) ? StylesFailure.StyleDoesNotExist : Right<Failure, StyleDefinition>(style);
            }
        }

        /// <summary>
        /// Tries to read style from file, by using the various serializers it has available.
        /// </summary>
        public static Either<Failure, StyleDefinition> DeserializeStyle(IEnumerable<IStyleSerializer> serializers, string filepath)
        {
            using (logger.Trace(new { serializers, filepath }))
            {
                try
                {
                    // Readers run in order and stop after the first one that succeeds; every
                    // result up to and including that one is kept. With no readers the list stays
                    // empty, so the failure below carries only the header message.
                    var triedResults = serializers.FoldUntil((new Lst<Either<Failure, StyleDefinition>>(), Left<Failure, StyleDefinition>(StylesFailure.FailedToDeserializeStyle)),
                        (state, serializer) => serializer.ReadStyle(filepath).Apply(result => (state.Item1.Add(result), result)),
                        ((Lst<Either<Failure, StyleDefinition>> results, Either<Failure, StyleDefinition>) state) => state.Item2.IsRight).Item1;

                    // if anything was successful, just return success line
                    if (triedResults.Any(r => r.IsRight))
                        return triedResults.Rights().FirstOrDefault();

                    StringBuilder sb = new StringBuilder(StylesFailure.FailedToDeserializeStyle.Message + ". Error Messages ::" + Environment.NewLine);
                    // Each reader's failure message goes on its own line under the header, in
                    // reader order; a null message gives an empty line.
                    return triedResults.Lefts().Fold(sb, (s, failure) => s.AppendLine(failure.Message ?? String.Empty)).ToString().Apply(Failure.New);
                }
                catch (Exception ex)
                {
                    return Failure.New("Error Reading Style Doc :: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Write the given style to the designated filename
        /// </summary>
        public static Either<Failure, Unit> WriteStyle(IStyleSerializer serializer, string filename, StyleDefinition style, string extension = ".pft")
        {
            using (logger.Trace(new {serializer, filename, style, extension}))
            {
                // The extension is always appended, so a filename that already ends in ".pft"
                // becomes "name.pft.pft".
                return serializer.WriteStyle(style, filename + extension);
            }
        }
    }
}
