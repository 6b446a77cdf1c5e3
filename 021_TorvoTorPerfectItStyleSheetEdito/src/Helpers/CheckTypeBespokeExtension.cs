/*
 * Decides whether a check type counts as bespoke in a given style-sheet editor mode. The decision
 * is wrapped in entry and exit tracing that records the arguments, the result or the exception,
 * and start and end timestamps.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using EditorMode = TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.EditorMode;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
	public static class CheckTypeBespokeExtension
	{
		private static LoggerAdapter abe = LogManagerAdapter.GetLogger(typeof(CheckTypeBespokeExtension));

		public static bool TestBespoke(this CheckType checkType, EditorMode editorMode)
		{
			// The names and values are built as parallel arrays, each parameter name at the same
			// index as its value, before they are handed to TraceEnter.
			string[] message = new String[] { "checkType", null };
			Object[] objArray = new Object[] { checkType, null };
			message[1] = "editorMode";
			objArray[1] = editorMode;
			abe.TraceEnter("TestBespoke", null, message, objArray);
			// The timestamp is taken after TraceEnter, so the traced interval covers only the
			// body.
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
			bool result;
			try
			{
				// Checks are matched by Id, not by reference. For example, styleChecksToInclude
				// gives true for any check, while styleItalics gives true only for the Italics
				// check, so styleItalics with Superscript gives false.
				result = false;
				// Any mode/check pair not listed falls through with result still false. (The
				// excluded-words, find/replace and lists/numbers/compounds lists and the wildcard
				// and prefix pairs named checks by old numbered ids that no check carries now.)
				if ((editorMode == EditorMode.styleItalics && checkType.Id == CheckTypes.Italics.Id) || (editorMode == EditorMode.styleSuperscripts && checkType.Id == CheckTypes.Superscript.Id) || editorMode == EditorMode.styleChecksToInclude )
				{
					result = true;
				}
			}
			catch (Exception exc)
			{
				String[] text = new String[]
				{
					"exc"
				};
				Object[] arguments = new Object[]
				{
					exc
				};
				// On failure the leave trace records the exception, and the bare throw rethrows it
				// with its stack trace intact.
				abe.TraceLeave("TestBespoke", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), text, arguments);
				throw;
			}
			// The success trace logs the result under a null name.
			abe.TraceLeave("TestBespoke", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new String[] { null }, new Object[] { result });
			return result;
		}
	}
}
