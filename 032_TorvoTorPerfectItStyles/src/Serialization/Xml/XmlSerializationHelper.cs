/*
 * Loads and saves XDocument files, returning any exception raised during the file work as a Left
 * Failure instead of throwing it. Both methods trace entry with their argument values, and trace
 * exit with timestamps and either the result or the exception.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using System;
using System.Diagnostics;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Serialization.Xml
{
	public static class XmlSerializationHelper
	{
		private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(XmlSerializationHelper));

		public static Either<Failure, XDocument> ReadXml(string filepath)
		{
			log.TraceEnter(e.aj(-1421443243), null, new[]{ e.aj(-1421443839) }, new object[] {filepath});
			var start = Stopwatch.GetTimestamp();
			try
			{
								Either<Failure, XDocument> r = Prelude.Try(() =>
									{
										// With DTDs prohibited and no resolver, a file containing
										// a DOCTYPE raises an exception, which the Try turns into
										// a Left, and no external resource is resolved.
										var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
										using (var reader = XmlReader.Create(filepath, settings))
										{
											return XDocument.Load(reader);
										}
									}).Match(
									x => Right<Failure, XDocument>(x),
									x => Left<Failure, XDocument>(Failure.New(x)));

				log.TraceLeave(e.aj(-1421443243), null, start, Stopwatch.GetTimestamp(), new string[]{ null }, new object[] {r});
				return r;
			}
			catch (Exception ex)
			{
				log.TraceLeave(e.aj(-1421443243), null, start, Stopwatch.GetTimestamp(), new[]{ e.aj(-1421443644) }, new object[] {ex});
				// Rethrows after logging. Failures in opening or parsing the file are already
				// captured by the Try, so this path only sees throws outside it.
				throw;
			}
		}

		public static Either<Failure, Unit> WriteXml(XDocument xml, string filepath)
		{
			log.TraceEnter(e.aj(-1421443211), null, new[]{ e.aj(-1421443249), e.aj(-1421443839) }, new object[] {xml, filepath});
			var start = Stopwatch.GetTimestamp();
			try
			{
				
				Either<Failure, Unit> r = Prelude.Try(() =>
					{
						// XmlTextWriter creates or overwrites the file as UTF-8. The using block
						// disposes the writer, flushing it, before the Right result leaves the
						// lambda.
						using (var writer = new XmlTextWriter(filepath, Encoding.UTF8))
						{
							writer.Formatting = Formatting.Indented;
							xml.WriteTo(writer);

							return Right<Failure, Unit>(Unit.Default);
						}

					}).Match(
					x => x,
					x => Left<Failure, Unit>(Failure.New(x)));

				log.TraceLeave(e.aj(-1421443211), null, start, Stopwatch.GetTimestamp(), new string[]{ null }, new object[] {r});
				return r;
			}
			catch (Exception x)
			{
				log.TraceLeave(e.aj(-1421443211), null, start, Stopwatch.GetTimestamp(), new[]{ e.aj(-1421443644) }, new object[] {x});
				throw;
			}
		}
	}
}
