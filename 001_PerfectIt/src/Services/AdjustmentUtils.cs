using System;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Services;

namespace PerfectIt.Services
{
	public static class AdjustmentUtils
	{
		private static LoggerAdapter _Log = LogManagerAdapter.GetLogger(typeof(AdjustmentUtils));
		
		/// <summary>
		///   Returns the first word in the given string in upper case, ignoring any whitespace at the beginning of the string.
		/// </summary>
		public static string FirstWord(this string paragraph)
		{ using (_Log.TraceScope("paragraph={paragraph}")) {
			// A null separator array splits on any whitespace, and removing empty entries drops
			// leading, trailing and repeated whitespace, so " a  b " gives two words.
			var paraSplit = paragraph?.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			// Null, empty or all-whitespace input returns an empty string rather than calling the
			// helper.
			return paraSplit is { Length: > 0 } ? TextAdjuster.GetStrFirstWordFromSplit(paraSplit).ToUpper() : String.Empty;
		}}
		
		/// <summary>
		///   Returns the number of whitespace-separated words in the given string.
		/// </summary>
		public static Int32 WordCount(this string paragraph)
		{ using (_Log.TraceScope("paragraph={paragraph}")) {
			// A null paragraph counts as zero words.
			return paragraph?.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)?.Length ?? 0;
		}}
	}
}
