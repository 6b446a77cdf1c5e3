using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using EditorMode = TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.EditorMode;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
	/// <summary>
	/// Decides whether a check of a given type can be customised in a given editor section; every
	/// check type is allowed in the checks-to-include section.
	/// </summary>
	public static class CheckTypeBespokeExtension
	{
		private static LoggerAdapter abe = LogManagerAdapter.GetLogger(typeof(CheckTypeBespokeExtension));

		public static bool TestBespoke(this CheckType checkType, EditorMode editorMode)
		{
			string[] message = new String[] { "checkType", null };
			Object[] objArray = new Object[] { checkType, null };
			message[1] = "editorMode";
			objArray[1] = editorMode;
			abe.TraceEnter("TestBespoke", null, message, objArray);
			long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
			bool result;
			try
			{
				result = false;
				// The | operator is a non-short-circuiting boolean OR here, so every Id comparison
				// runs, but the result matches ||. Any mode/check pair not listed falls through
				// with result still false.
				if (editorMode == EditorMode.styleExcludeWords && (checkType.Id == CheckId.Adjacent | checkType.Id == CheckId.Capital | checkType.Id == CheckId.NPA | checkType.Id == CheckId.Quotes | checkType.Id == CheckId.Repeat | checkType.Id == CheckId.Latin | checkType.Id == CheckId.Dashes | checkType.Id == CheckId.ListNote | checkType.Id == CheckId.Occurrence | checkType.Id == CheckId.Open | checkType.Id == CheckId.AkaAlsoKnownAs | checkType.Id == CheckId.AcceptedSpelling))
				{
					result = true;
				}
				else if (editorMode == EditorMode.styleFindReplace && (checkType.Id == CheckId.Adjacent | checkType.Id == CheckId.Capital | checkType.Id == CheckId.NPA | checkType.Id == CheckId.Quotes | checkType.Id == CheckId.Repeat | checkType.Id == CheckId.Abbreviation | checkType.Id == CheckId.Latin | checkType.Id == CheckId.Dashes | checkType.Id == CheckId.ListNote | checkType.Id == CheckId.Headings | checkType.Id == CheckId.AcceptedSpelling | checkType.Id == CheckId.Open | checkType.Id == CheckId.CharacterCount))
				{
					result = true;
				}
				else if (editorMode == EditorMode.styleListsNumbersCompounds && (checkType.Id == CheckId.NPA | checkType.Id == CheckId.Abbreviation | checkType.Id == CheckId.Latin | checkType.Id == CheckId.Dashes | checkType.Id == CheckId.Compound | checkType.Id == CheckId.Case | checkType.Id == CheckId.Open | checkType.Id == CheckId.Numbers | checkType.Id == CheckId.Foreign | checkType.Id == CheckId.WordFormat | checkType.Id == CheckId.Lists | checkType.Id == CheckId.Units | checkType.Id == CheckId.Bullets | checkType.Id == CheckId.Tables))
				{
					result = true;
				}
				else if ((editorMode == EditorMode.styleWildcards && checkType.Id == CheckId.FindReplace) || (editorMode == EditorMode.stylePrefixes && checkType.Id == CheckId.Compound) || (editorMode == EditorMode.styleItalics && checkType.Id == CheckId.Italics) || (editorMode == EditorMode.styleSuperscripts && checkType.Id == CheckId.Superscript) || editorMode == EditorMode.styleChecksToInclude )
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
				abe.TraceLeave("TestBespoke", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), text, arguments);
				throw;
			}
			// The null name slot marks the logged value as the return value rather than a named
			// argument.
			abe.TraceLeave("TestBespoke", null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new String[] { null }, new Object[] { result });
			return result;
		}
	}
}
