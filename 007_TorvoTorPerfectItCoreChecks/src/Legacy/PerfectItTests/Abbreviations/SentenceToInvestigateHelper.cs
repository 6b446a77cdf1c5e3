/*
 * Builds a SentenceToInvestigate for each non-empty acronym-location match, recording where it
 * sits in the document and, when found, which row of acronymMatches it belongs to. TruncateString
 * trims the matched text first. The text is then looked up by exact equality against column 1 of
 * acronymMatches and, if that fails, by searching arrUCaseDefinition for the value wrapped in
 * at_symbol constants. IsValidAbbrevSentence later checks a built entry against a row number.
 */
using System;
using System.Diagnostics;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Utilities;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.DataTypes;

namespace TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.Abbreviations
{
	public static class SentenceToInvestigateHelper
	{
		private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(SentenceToInvestigateHelper));

		public static SentenceToInvestigate[] GetSentencesToInvestigate(
			string[] arrUCaseDefinition,
			MatchCollection acroLocations,
			string[,] acronymMatches
		)
		{
			log.TraceEnter(@LogStrings.GetSentencesToInvestigate_this__0__, null, new[] { nameof(arrUCaseDefinition), nameof(acroLocations), nameof(acronymMatches) }, new object[] { arrUCaseDefinition, acroLocations, acronymMatches });
			var sw = Stopwatch.GetTimestamp();

			try
			{
				// A null collection yields an empty array rather than an exception.
				if (acroLocations == null)
				{
					var empty = new SentenceToInvestigate[0];
					log.TraceLeave(@LogStrings.GetSentencesToInvestigate_this__0__, null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { empty });
					return empty;
				}
				
				// The array is sized to the match count but filled only for non-empty matches, so
				// trailing entries stay null when any match is empty. IsValidAbbrevSentence
				// returns false for those entries.
				var sentences = new SentenceToInvestigate[acroLocations.Count];
				var count = 0;

				foreach (Match item in acroLocations)
				{
					var value = item.Value.ToString();
					
					if(value.IsNotEmpty())
					{
						if (sentences[count] == null)
						{
							sentences[count] = new SentenceToInvestigate();
						}
						
						sentences[count].LocationInDocument = item.Index;

						value = TruncateString(value);

						if (acronymMatches != null)
						{
							sentences = sentences.RetrieveAbbreviations(acronymMatches, count, value);

							// The uppercase-definition lookup runs only when no abbreviation row
							// matched and arrUCaseDefinition is present.
							if (!sentences[count].Abbreviation 
							    && (arrUCaseDefinition != null))
							{
								sentences = sentences.FindMatchingPerfectItAcronymsFromUppercaseDefinition(arrUCaseDefinition, acronymMatches, count, value);
							}
						}

						count++;
					}
				}

				log.TraceLeave(@LogStrings.GetSentencesToInvestigate_this__0__, null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { sentences });
				return sentences;
			}
			catch (Exception e)
			{
				log.TraceLeave(@LogStrings.GetSentencesToInvestigate_this__0__, null, sw, Stopwatch.GetTimestamp(), new[] { LogStrings.Tracer_Label_Exception_ }, new object[] { e });
				throw;
			}
		}

		private static SentenceToInvestigate[] FindMatchingPerfectItAcronymsFromUppercaseDefinition(
			this SentenceToInvestigate[] sentences,
			string[] arrUCaseDefinition,
			string[,] acronymMatches,
			int index,
			string value
		)
		{
			// Indexes arrUCaseDefinition with row numbers of acronymMatches, so it needs at least
			// as many entries as acronymMatches has rows. The first hit sets Definition and
			// AbbrevNumber, and later rows are not examined.
			for (var i = 0; i <= acronymMatches.GetUpperBound(0); i++)
			{
				if (arrUCaseDefinition[i].IsNotEmpty() 
				    && arrUCaseDefinition[i].Contains(@LogStrings.SentenceToInvestigateHelper_FindMatchingPerfectItAcronymsFromUppercaseDefinition_at_symbol + value.ToUpper() + @LogStrings.SentenceToInvestigateHelper_FindMatchingPerfectItAcronymsFromUppercaseDefinition_at_symbol))
				{
					sentences[index].Definition = true;
					sentences[index].AbbrevNumber = i;

					return sentences;
				}
			}

			return sentences;
		}
		
		/// <summary>
		/// The comparison is exact and case-sensitive on column 1, and the first matching row wins.
		/// </summary>
		private static SentenceToInvestigate[] RetrieveAbbreviations(this SentenceToInvestigate[] sentences, string[,] acronymMatches, int index, string value)
		{
			for (var row = 0; row <= acronymMatches.GetUpperBound(0); row++)
			{
				if (acronymMatches[row, 1] == value)
				{
					sentences[index].Abbreviation = true;
					sentences[index].AbbrevNumber = row;

					return sentences;
				}
			}

			return sentences;
		}

		/// <summary>
		/// Text not starting with the bracket constant loses its last character and is trimmed when
		/// longer than two characters; otherwise it is only trimmed. Text starting with the
		/// constant loses its first and last characters when longer than three; otherwise it is
		/// returned as is. For example, "ABC," becomes "ABC". The caller passes only non-empty
		/// text, so Substring(0, 1) has a character to take.
		/// </summary>
		private static String TruncateString(String value)
		{

			if (value.Substring(0, 1) != LogStrings.AcronymVariantGenerator_MatchAcros_Brackets)
			{
				if (value.Length > 2)
					value = value.Substring(0, value.Length - 1).Trim();
				else
					value = value.Trim();
			}
			else if (value.Length > 3)
				value = value.Substring(1, value.Length - 2);
			return value;
		}

		/// <summary>
		/// Compares the sentence's AbbrevNumber with the given row number; a null sentence gives
		/// false.
		/// </summary>
		public static Boolean IsValidAbbrevSentence(this SentenceToInvestigate sentence, int abbrevNumber)
		{
			log.TraceEnter(LogStrings.SentenceToInvestigateHelper_IsValidAbbrevSentence_this__0__, null, new[] { nameof(sentence), nameof(abbrevNumber) }, new object[] { sentence, abbrevNumber });
			var sw = Stopwatch.GetTimestamp();

			try
			{
				if (sentence == null)
				{
					log.TraceLeave(LogStrings.SentenceToInvestigateHelper_IsValidAbbrevSentence_this__0__, null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { false });
					return false;
				}

				var ret = sentence.AbbrevNumber == abbrevNumber;
				log.TraceLeave(LogStrings.SentenceToInvestigateHelper_IsValidAbbrevSentence_this__0__, null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { ret });
				return ret;
			}

			catch (Exception e)
			{
				log.TraceLeave(LogStrings.SentenceToInvestigateHelper_IsValidAbbrevSentence_this__0__, null, sw, Stopwatch.GetTimestamp(), new[] { LogStrings.Tracer_Label_Exception_ }, new object[] { e });
				throw;
			}
		}
	}
}
