/*
 * Groups DefinitionTestResult entries by check, with one list per check, each created empty
 * together with the object. GetCheckTestResults selects a list by reflection. It looks up a public
 * property whose name equals the check type's Name.Value and returns that property's list, so a
 * check's results are reached by name without a switch. The backing fields are readonly and the
 * properties are getter-only, so the lists are never replaced; their contents change only by
 * mutating the returned instances. A name that matches no property yields a new empty list that is
 * not attached to this object.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace PerfectIt.MultiDoc.Results
{
	public class DefinitionTestResults
	{
		/// <summary>
		/// The result lists come from field initializers, which run before this body. They already
		/// exist when the enter trace is written.
		/// </summary>
		public DefinitionTestResults()
		{
			logger.TraceEnter(ResourceStrings.GetString(384350883), (Tuple<string, string>[]) null, (string[]) null, (object[]) null);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{}
			catch (Exception exception)
			{
				logger.TraceLeave(ResourceStrings.GetString(384350883), (Tuple<string, string>[]) null, timestamp, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { exception });
				throw;
			}
			logger.TraceLeave(ResourceStrings.GetString(384350883), (Tuple<string, string>[]) null, timestamp, Stopwatch.GetTimestamp(), (string[]) null, (object[]) null);
		}

		/// <summary>
		/// The lookup uses GetType(), so it works on the runtime type. A subclass's own public list
		/// properties would be found too.
		/// </summary>
		public List<DefinitionTestResult> GetCheckTestResults(CheckType testType)
		{
			List<DefinitionTestResult> definitionTestResultList;
			// The enter trace records the requested check type as its single argument.
			logger.TraceEnter(ResourceStrings.GetString(384355709), (Tuple<string, string>[]) null, new[] { ResourceStrings.GetString(384353891) }, new object[] { testType });
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				try
				{
					// GetProperty matches the name case-sensitively. If no property matches, it
					// returns null and the GetValue call throws, which the inner catch turns into
					// the fallback. For example, Name.Value "OxfordComma" returns the oxfordComma
					// list itself, while "oxfordComma" returns a fresh empty list. A null testType
					// or a null name also ends in the fallback. A matching property of another
					// type would give null through the as cast.
					definitionTestResultList = GetType().GetProperty(testType.Name.Value).GetValue(this, null) as List<DefinitionTestResult>;
				}
				catch
				{
					// The fallback list is new on every call and is not stored. Anything added to
					// it is not kept by this object, and two calls for the same unknown name
					// return different lists.
					definitionTestResultList = new List<DefinitionTestResult>();
				}
			}
			catch (Exception exception)
			{
				logger.TraceLeave(ResourceStrings.GetString(384355709), (Tuple<string, string>[]) null, timestamp, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { exception });
				throw;
			}
			// The leave trace records whichever list is returned, the stored one or the fallback.
			logger.TraceLeave(ResourceStrings.GetString(384355709), (Tuple<string, string>[]) null, timestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { definitionTestResultList });
			return definitionTestResultList;
		}

		/// <summary>
		/// Each property name must stay identical to the check type name that selects it, because
		/// GetCheckTestResults finds properties by name. A rename silently sends that check's
		/// lookups to the throwaway fallback list.
		/// </summary>
		public List<DefinitionTestResult> HyphenationSpaces => hyphenationSpaces;

		public List<DefinitionTestResult> HyphenationWords => hyphenationWords;

		public List<DefinitionTestResult> EnDashHyphens => enDashHyphens;

		public List<DefinitionTestResult> EnDashSpaces => enDashSpaces;

		public List<DefinitionTestResult> ConfusedWords => confusedWords;

		/// <summary>
		/// Every property here returns the same field instance on each read. Results added through
		/// any caller are visible to all other readers of this object.
		/// </summary>
		public List<DefinitionTestResult> Wildcards => wildcards;

		public List<DefinitionTestResult> PreferredSpelling => preferredSpelling;

		public List<DefinitionTestResult> IntlSpelling => intlSpelling;

		public List<DefinitionTestResult> Accents => accents;

		public List<DefinitionTestResult> NumCharacters => numCharacters;

		public List<DefinitionTestResult> StylePoints => stylePoints;

		public List<DefinitionTestResult> CommonTypos => commonTypos;

		public List<DefinitionTestResult> WarningWords => warningWords;

		public List<DefinitionTestResult> Contractions => contractions;

		public List<DefinitionTestResult> CompoundWords => compoundWords;

		public List<DefinitionTestResult> Italics => italics;

		public List<DefinitionTestResult> Superscript => superscript;

		/// <summary>
		/// The abbreviation lists are resolved the same way. Any public property returning
		/// List&lt;DefinitionTestResult&gt; added to this class becomes reachable through
		/// GetCheckTestResults with no other change.
		/// </summary>
		public List<DefinitionTestResult> AbbrevInTwoForms => abbrevInTwoForms;

		public List<DefinitionTestResult> AbbrevWithTwoDefinitions => abbrevWithTwoDefinitions;

		public List<DefinitionTestResult> AbbrevUsedBeforeDefinition => abbrevUsedBeforeDefinition;

		public List<DefinitionTestResult> AbbrevDefinedTwice => abbrevDefinedTwice;

		public List<DefinitionTestResult> AbbrevWithoutDefinitions => abbrevWithoutDefinitions;

		public List<DefinitionTestResult> AbbrevNotUsed => abbrevNotUsed;

		public List<DefinitionTestResult> AbbrevUsedOnlyOnce => abbrevUsedOnlyOnce;

		public List<DefinitionTestResult> CapOfPhrases => capOfPhrases;

		public List<DefinitionTestResult> CapOfHeadings => capOfHeadings;

		public List<DefinitionTestResult> OxfordComma => oxfordComma;

		public List<DefinitionTestResult> OpenBrackets => openBrackets;

		/// <summary>
		/// The list and table properties follow the same name-matching rule. Any spelling in these
		/// names, such as the shortened forms, must match the check names exactly.
		/// </summary>
		public List<DefinitionTestResult> BulletPuncWithinAList => bulletPuncWithinAList;

		public List<DefinitionTestResult> PuncWithinANoList => puncWithinANoList;

		public List<DefinitionTestResult> BulletCapWithinAList => bulletCapWithinAList;

		public List<DefinitionTestResult> CapWithinANoList => capWithinANoList;

		public List<DefinitionTestResult> TablePunc => tablePunc;

		public List<DefinitionTestResult> CapInTbls => capInTbls;

		public List<DefinitionTestResult> TableTitlesConsistency => tableTitlesConsistency;

		public List<DefinitionTestResult> TableBoxFigureOrder => tableBoxFigureOrder;

		public List<DefinitionTestResult> TableTitlesMissing => tableTitlesMissing;

		/// <summary>
		/// Like every list here, this one starts empty and is filled only through the returned
		/// instance.
		/// </summary>
		public List<DefinitionTestResult> EditorialComments => editorialComments;

		/// <summary>
		/// A single static logger serves all instances.
		/// </summary>
		private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(DefinitionTestResults));

		/// <summary>
		/// Hiding the backing fields from the debugger makes each list appear once, under its
		/// property name, the name GetCheckTestResults matches.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> hyphenationSpaces = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> hyphenationWords = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> enDashHyphens = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> enDashSpaces = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> confusedWords = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> wildcards = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> preferredSpelling = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> intlSpelling = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> accents = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> numCharacters = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> stylePoints = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> commonTypos = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> warningWords = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> contractions = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> compoundWords = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> italics = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> superscript = new List<DefinitionTestResult>();

		/// <summary>
		/// Readonly means the reference is fixed after construction. The list contents stay mutable
		/// through the matching property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> abbrevInTwoForms = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> abbrevWithTwoDefinitions = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> abbrevUsedBeforeDefinition = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> abbrevDefinedTwice = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> abbrevWithoutDefinitions = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> abbrevNotUsed = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> abbrevUsedOnlyOnce = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> capOfPhrases = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> capOfHeadings = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> oxfordComma = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> openBrackets = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> bulletPuncWithinAList = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> puncWithinANoList = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> bulletCapWithinAList = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> capWithinANoList = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> tablePunc = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> capInTbls = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> tableTitlesConsistency = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> tableBoxFigureOrder = new List<DefinitionTestResult>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> tableTitlesMissing = new List<DefinitionTestResult>();

		/// <summary>
		/// The last backing field. Each field is paired with exactly one property above, and adding
		/// a check means adding both.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly List<DefinitionTestResult> editorialComments = new List<DefinitionTestResult>();
	}
}
