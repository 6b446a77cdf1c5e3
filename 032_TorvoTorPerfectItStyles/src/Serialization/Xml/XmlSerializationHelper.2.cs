using System;
using System.Diagnostics;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Serialization.Xml
{
    /// <summary>
    /// A helper class to assist XML Serialization.
    /// </summary>
    public static class XmlSerializationHelper
    {
        private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(XmlSerializationHelper));
        /// <summary>
        /// A method to read an XML document.
        /// </summary>
        /// <param name="filepath">The filepath to read.</param>
        /// <returns>An Either containing a Failure or the XML document.</returns>
        /// <postcondition>Either.IsLeft == true implies that a failure has occurred, otherwise Either.IsRight == true implies that the operation has succeeded.</postcondition>
        public static Either<Failure, XDocument> ReadXml(string filepath)
        {
            // Entry and exit are traced with timing; the exit trace records the Either result, so
            // failures are logged there too.
            logger.TraceEnter(nameof(ReadXml), null, new[] { "{filepath}" }, new object[] { filepath });
            var start = Stopwatch.GetTimestamp();
            Either<Failure, XDocument> result;
            try
            {
                // The inner catch turns any load error, such as a missing file or malformed XML,
                // into a Left, so callers get a failure value instead of an exception.
                try
                {
                    result = XDocument.Load(filepath);
                }
                catch (Exception loadEx)
                {
                    result = Failure.New(loadEx);
                }
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(ReadXml), null, start, Stopwatch.GetTimestamp(), new[] { "Unhandled {ex}" }, new object[] { ex });
                throw;
            }
            logger.TraceLeave(nameof(ReadXml), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// A method to write an XML document in an XmlTextWriter with indented formatting.
        /// </summary>
        /// <param name="xml">The XML document to write.</param>
        /// <param name="filepath">The filepath to write.</param>
        /// <postcondition>Either.IsLeft == true implies that a failure has occurred, otherwise Either.IsRight == true implies that the operation has succeeded.</postcondition>
        public static Either<Failure, Unit> WriteXml(XDocument xml, string filepath)
        {
            logger.TraceEnter(nameof(WriteXml), null, new[] { "{xml}", "{filepath}" }, new object[] { xml, filepath });
            var start = Stopwatch.GetTimestamp();
            Either<Failure, Unit> result;
            try
            {
                try
                {
                    // The writer is disposed before the result is traced, so the file is flushed
                    // and closed before success is reported.
                    using (XmlTextWriter writer = new XmlTextWriter(filepath, Encoding.UTF8))
                    {
                        // Indented formatting changes only whitespace in the output, not the
                        // document content.
                        writer.Formatting = Formatting.Indented;
                        xml.WriteTo(writer);
                        result = Unit.Default;
                    }
                }
                catch (Exception writeEx)
                {
                    result = Failure.New(writeEx);
                }
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(WriteXml), null, start, Stopwatch.GetTimestamp(), new[] { "Unhandled {ex}" }, new object[] { ex });
                throw;
            }
            logger.TraceLeave(nameof(WriteXml), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }
    }
}
