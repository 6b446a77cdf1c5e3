/*
 * Breaks document text into paragraphs at carriage returns and each paragraph into words at single
 * spaces; the string overload of Words chains Paragraphs into the sequence overload. Every method
 * logs entry with its argument, then logs leave with Stopwatch start and end timestamps plus
 * either the result or a caught exception, which is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using static System.StringSplitOptions;

namespace TorvoTor.PerfectIt.Core.Gather.Dynamic {
	public static class DocumentExtensions {
		static readonly LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(DocumentExtensions));
		public static IEnumerable<string> Paragraphs(this string documentText) {
			log.TraceEnter(nameof(Paragraphs), null, new[] { nameof(documentText) }, new object[] { documentText });
			var start = Stopwatch.GetTimestamp();
			IEnumerable<string> retVal;
			try {
				// Only "\r" separates, and empty entries are kept: "a\r\rb" yields "a", "", "b".
				// With "\r\n" endings, the "\n" starts the next paragraph. A null text throws
				// here, and the exception is logged before it is rethrown.
				retVal = documentText.Split(new[] { "\r" }, None);
			} catch (Exception e) {
				log.TraceLeave(nameof(Paragraphs), null, start, Stopwatch.GetTimestamp(), new[] { nameof(e) }, new object[] { e });
				throw;
			}
			log.TraceLeave(nameof(Paragraphs), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { retVal });
			return retVal;
		}
		public static IEnumerable<IEnumerable<string>> Words(this IEnumerable<string> paragraphs) {
			log.TraceEnter(nameof(Words), null, new[] { nameof(paragraphs) }, new object[] { paragraphs });
			var start = Stopwatch.GetTimestamp();
			IEnumerable<IEnumerable<string>> retVal;
			try {
				// Consecutive spaces give empty words: "a  b" yields "a", "", "b". Tabs stay
				// inside words.
				retVal = paragraphs.Map(x => x.Split(' '));
			} catch (Exception e) {
				log.TraceLeave(nameof(Words), null, start, Stopwatch.GetTimestamp(), new[] { nameof(e) }, new object[] { e });
				throw;
			}
			log.TraceLeave(nameof(Words), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { retVal });
			return retVal;
		}
		public static IEnumerable<IEnumerable<string>> Words(this string documentText) {
			log.TraceEnter(nameof(Words), null, new[] { nameof(documentText) }, new object[] { documentText });
			var start = Stopwatch.GetTimestamp();
			IEnumerable<IEnumerable<string>> retVal;
			try {
				retVal = documentText.Paragraphs().Words();
			} catch (Exception e) {
				log.TraceLeave(nameof(Words), null, start, Stopwatch.GetTimestamp(), new[] { nameof(e) }, new object[] { e });
				throw;
			}
			log.TraceLeave(nameof(Words), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { retVal });
			return retVal;
		}
	}
}
