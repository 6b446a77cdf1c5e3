/*
 * Holds the preferences for a definition run: style name, revision handling, jump and balloon-help
 * flags, text section preferences and the ids of the selected checks. FromProSettings copies these
 * from a UserPreferences object and a separately passed TextSectionPreferences. The constructor
 * only sets the default revisions mode. Both methods follow the same tracing pattern: an enter
 * trace, a start timestamp, then a leave trace with the end timestamp, which on failure also
 * carries the exception before it is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using PerfectIt.Preferences;

namespace PerfectIt.MultiDoc.Results
{
	public class DefinitionPreferences
	{
		/// <summary>
		/// Objects built directly start with RevisionsMode set to MarkedMultiWord. In
		/// FromProSettings the object initializer runs after this constructor, so RevMode from the
		/// source replaces that default.
		/// </summary>
		public DefinitionPreferences()
		{
			logger.TraceEnter(ResourceStrings.GetString(384350883), (Tuple<string, string>[]) null, (string[]) null, (object[]) null);
			long timestamp = Stopwatch.GetTimestamp();
			RevisionsMode = RevisionsMode.MarkedMultiWord;
			try
			{}
			catch (Exception exception)
			{
				logger.TraceLeave(ResourceStrings.GetString(384350883), (Tuple<string, string>[]) null, timestamp, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { exception });
				throw;
			}
			logger.TraceLeave(ResourceStrings.GetString(384350883), (Tuple<string, string>[]) null, timestamp, Stopwatch.GetTimestamp(), (string[]) null, (object[]) null);
		}

		public string CurrentStyle
		{
			get; set;
		}

		public TextSectionPreferences TextSectionPreferences
		{
			// Creates an empty TextSectionPreferences on first read. The getter therefore never
			// returns null: if null is assigned, the next read builds a fresh default instance.
			get => textSectionPreferences ?? (textSectionPreferences = new TextSectionPreferences());
			set => textSectionPreferences = value;
		}

		public bool JumpError
		{
			get; set;
		}

		public bool JumpLocation
		{
			get; set;
		}

		public RevisionsMode RevisionsMode
		{
			get; set;
		}

		public bool RevisionsModeWarning
		{
			get; set;
		}

		public bool ShowBalloonHelp
		{
			get; set;
		}

		/// <summary>
		/// A plain settable list with no default. It stays null unless it is assigned, as
		/// FromProSettings does.
		/// </summary>
		public List<CheckId> TestsSelected
		{
			get; set;
		}

		/// <summary>
		/// The value must not be null, since its members are read directly. Any exception, such as
		/// a null SelectedChecks, is traced with the exception and rethrown. If a null
		/// textSectionPreferences is passed, the property getter later substitutes a default
		/// instance.
		/// </summary>
		public static DefinitionPreferences FromProSettings(UserPreferences value, TextSectionPreferences textSectionPreferences)
		{
			DefinitionPreferences definitionPreferences;
			logger.TraceEnter(ResourceStrings.GetString(384355795), (Tuple<string, string>[]) null,
				new[] { ResourceStrings.GetString(384363129), ResourceStrings.GetString(384355824) },
				new object[] { value, textSectionPreferences });
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				// TestsSelected is a new list of ids, kept in the order of SelectedChecks with
				// duplicates kept. For example, three selected checks give three ids.
				definitionPreferences = new DefinitionPreferences()
				{
					CurrentStyle = value.CurrentStyle.ToString(),
					ShowBalloonHelp = value.BalloonHelp,
					RevisionsMode = value.RevMode,
					RevisionsModeWarning = value.RevisionsModeWarning,
					JumpError = value.JumpError,
					JumpLocation = value.JumpLocation,
					TextSectionPreferences = textSectionPreferences,
					TestsSelected = value.SelectedChecks.Select(e => e.Id).ToList()
				};
			}
			catch (Exception exception)
			{
				logger.TraceLeave(ResourceStrings.GetString(384355795), (Tuple<string, string>[]) null, timestamp, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { exception });
				throw;
			}
			// On success the leave trace records the built object as the result, with a null name
			// entry.
			logger.TraceLeave(ResourceStrings.GetString(384355795), (Tuple<string, string>[]) null, timestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { definitionPreferences });
			return definitionPreferences;
		}

		/// <summary>
		/// One logger is shared by every instance and by the static factory.
		/// </summary>
		private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(DefinitionPreferences));

		private TextSectionPreferences textSectionPreferences;
	}
}
