/*
 * Expands a set of found acronyms into the spellings to look for in a document. Each acronym is
 * folded into two deduplicated sequences. The first holds its uppercase form without full stops,
 * its uppercase form with full stops between letters, and its regex-escaped original. The second
 * holds a case-corrected form used as a search pattern. MatchAcros runs the case-corrected forms
 * as one regex over the document text and appends each captured spelling to the first sequence.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using LanguageExt;
using TorvoTor.PerfectIt.Core.Checks.Helpers;
using TorvoTor.Utilities.Regex;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.AdjustArrays;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.Abbreviations
{
	public static class AcronymVariantGenerator
	{
		private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(AcronymVariantGenerator));

		public static Seq<String> GenerateAcronymVariations(
            this Seq<String> alreadyFoundAcronyms,
            Seq<String> acronymsNotToPickUp,
            String docTextForRegex
        )
		{
			log.TraceEnter(LogStrings.AcronymVariantGenerator_GenerateAcronymVariations_this__0__, null, new[] { nameof(alreadyFoundAcronyms), nameof(acronymsNotToPickUp), nameof(docTextForRegex) }, new object[] { alreadyFoundAcronyms, acronymsNotToPickUp, docTextForRegex });
			var sw = Stopwatch.GetTimestamp();

			try
			{
				var notToPickUp = acronymsNotToPickUp;
				// Only case-corrected forms longer than two characters join allacroSeq, so
				// two-letter acronyms never drive the document search.
				var buildList = alreadyFoundAcronyms.Fold((seq: Seq<string>.Empty, allacroSeq: Seq<string>.Empty),
					(state, acronym) =>
					{
						var upperNoFullStops = acronym.RemoveFullStops().ToUpper();
						var withFullStops = acronym.WithEveryLetterSeparatedByAFullStop();
						var safeForRegex = acronym.MakeSafeForRegex(false);
						var corrected = acronym.CorrectUpperLowerCaseOrUpper(notToPickUp);
						var newSeq = state.seq.AddIfNotPresentInCollection(upperNoFullStops).AddIfNotPresentInCollection(withFullStops).AddIfNotPresentInCollection(safeForRegex);
						Seq<String> newAllAcroSeq = corrected.Length > 2 ? state.allacroSeq.AddIfNotPresentInCollection(corrected) : state.allacroSeq;
						return (newSeq, newAllAcroSeq);
					});
				var (seq, allacroSeq) = buildList;
				// If either sequence is empty, no regex is built and the variant sequence is
				// returned as it is.
				var match = !seq.IsEmpty && !allacroSeq.IsEmpty 
					? allacroSeq.MatchAcros(seq, docTextForRegex) 
					: seq;
				log.TraceLeave(LogStrings.AcronymVariantGenerator_GenerateAcronymVariations_this__0__, null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { match });
				return match;

			}
			catch (Exception e)
			{
				log.TraceLeave(LogStrings.AcronymVariantGenerator_GenerateAcronymVariations_this__0__, null, sw, Stopwatch.GetTimestamp(), new[] { LogStrings.Tracer_Label_Exception_ }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Keeps first-insertion order and drops duplicates by string equality.
		/// </summary>
		private static Seq<String> AddIfNotPresentInCollection(this Seq<String> collection, String item)
		{
			return collection.Contains(item) ? collection : collection.Add(item);
		}

		/// <summary>
		/// Uppercases the acronym with full stops removed. If that form is not in the list, every
		/// letter after the first is lowercased, so "a.b.c" becomes "Abc" unless "ABC" is listed.
		/// </summary>
		private static string CorrectUpperLowerCaseOrUpper(this string acronym, Seq<string> correctSeqUpperLowerCaseorUpperIfNotFullStops)
		{
			var upper = acronym.RemoveFullStops().ToUpper();

			if (!correctSeqUpperLowerCaseorUpperIfNotFullStops.Contains(upper.ToUpper()))
			{
				upper = upper.Substring(0,1) + upper.Substring(1, upper.Length - 1).ToLower();
			}

			return upper;
		}

		/// <summary>
		/// Puts LogStrings.Full_Stop after every letter except the last; "a.b.c" and "abc" both
		/// give the letters A, B and C joined by that constant.
		/// </summary>
		private static String WithEveryLetterSeparatedByAFullStop(this String acronym)
		{
			var letters = acronym.RemoveFullStops().ToUpper();

			var result = string.Empty;

			for (int index = 0; index < letters.Length; index++)
			{
				result += index < letters.Length - 1
					? letters.Substring(index,1) + LogStrings.Full_Stop
					: letters.Substring(index,1);
			}
			return result;
		}

		/// <summary>
		/// Patterns are ordered by ArrayAdjuster.SortItRevOneD and merged by
		/// RegexGenerator.OptimizeRegex. The trailing '|' is removed before the two bracket
		/// constants wrap the pattern. Group 1 of each match is appended to referenceSeq if absent.
		/// When SafeGetRegexMatches takes its failure branch, referenceSeq comes back unchanged.
		/// </summary>
		private static Seq<String> MatchAcros(
			this Seq<String> acroSeq,
			Seq<String> referenceSeq,
			String docTextForRegex
      )
		{
			var sorted = ArrayAdjuster.SortItRevOneD(acroSeq.ToArray());

			var optimizedRegex = RegexGenerator.OptimizeRegex(sorted, 1, false, false);

			var strf = LogStrings.AcronymVariantGenerator_MatchAcros_Brackets+ optimizedRegex.RemoveLastDelimiter('|') + LogStrings.AcronymVariantGenerator_MatchAcros_Brackets_2;

			var safe = docTextForRegex.SafeGetRegexMatches(strf);

			return safe.Match(
				matches =>
				{
					var found = matches.Cast<Match>().ToSeq().Map(match => match.Groups[1].ToString());
					return found.Fold(referenceSeq, (collection, item) => collection.AddIfNotPresentInCollection(item));
				}, _ => referenceSeq);
		}
	}
}
