/*
 * Decides whether a piece of text picked up as an acronym should be kept. IsValidAcronym rejects
 * it when CheckIfRomanNumeral finds it made wholly of Roman numerals, or when
 * CheckIfPartOfAReference finds it inside a reference pattern in the surrounding match text. The
 * reference test looks for fixed LogStrings prefixes and a suffix in the match, then hands off to
 * the private AddressedIn helpers. Each public method wraps its work in TraceEnter/TraceLeave,
 * logging either the result or the caught exception, which it then rethrows.
 */
using System;
using LanguageExt;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Helpers;
using System.Text.RegularExpressions;

namespace TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.Abbreviations
{
	public static class AcronymValidator
	{
		private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(AcronymValidator));

		public static bool IsValidAcronym(this String acronymFound, String acronymNoFullStops, Match oBaseMatch)
		{
			log.TraceEnter(LogStrings.AcronymValidator_IsValidAcronym_this__0__, null, new[] { nameof(acronymFound), nameof(acronymNoFullStops), nameof(oBaseMatch) }, new object[] { acronymFound, acronymNoFullStops, oBaseMatch });
			var sw = Stopwatch.GetTimestamp();

			try
			{
				// Both tests must be false for the acronym to be valid; && short-circuits, so the
				// reference check runs only when the text is not all Roman numerals.
				Boolean ret = !acronymFound.CheckIfRomanNumeral(oBaseMatch) &&
				          !acronymFound.CheckIfPartOfAReference(acronymNoFullStops, oBaseMatch.Value);
				log.TraceLeave(LogStrings.AcronymValidator_IsValidAcronym_this__0__, null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { ret });
				return ret;
			}
			catch (Exception e)
			{
				log.TraceLeave(LogStrings.AcronymValidator_IsValidAcronym_this__0__, null, sw, Stopwatch.GetTimestamp(), new[] { LogStrings.Tracer_Label_Exception_ }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// The three tests run in a fixed order, and the first pattern found in oMatchValue decides
		/// the result. A match holding both the October_Text_1 prefix and the acronym-plus-suffix
		/// pattern is judged only by AddressedInAugust. Returns false when none of the three
		/// patterns is present.
		/// </summary>
		public static Boolean CheckIfPartOfAReference(this String acronym, String acronymNoFullStops, String oMatchValue)
		{
			log.TraceEnter(LogStrings.AcronymValidator_CheckIfPartOfAReference_this__0__, null, new[] { nameof(acronym), nameof(acronymNoFullStops), nameof(oMatchValue) }, new object[] { acronym, acronymNoFullStops, oMatchValue });
			var sw = Stopwatch.GetTimestamp();

			try
			{
				if (oMatchValue.Contains(LogStrings.AcronymValidator_CheckIfPartOfAReference_October_Text_1 + acronym))
				{
					var retOctober = acronym.AddressedInAugust(acronymNoFullStops, oMatchValue);
					log.TraceLeave(LogStrings.AcronymValidator_CheckIfPartOfAReference_this__0__, null, sw,  Stopwatch.GetTimestamp(), new string[] { null }, new object[] { retOctober });
					return retOctober;
				}
				if (oMatchValue.Contains(LogStrings.AcronymValidator_CheckIfPartOfAReference_Roman_Numeral_Text_3 + acronym))
				{
					var retRomanNumeral = acronym.AddressedInRomanNumeral(oMatchValue);
					log.TraceLeave(LogStrings.AcronymValidator_CheckIfPartOfAReference_this__0__, null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { retRomanNumeral });
					return retRomanNumeral;
				}
				if (oMatchValue.Contains(acronym + LogStrings.AcronymValidator_CheckIfPartOfAReference_May_Not_Location))
				{
					log.TraceLeave(LogStrings.AcronymValidator_CheckIfPartOfAReference_this__0__, null, sw,  Stopwatch.GetTimestamp(), new string[] { null }, new object[] { true });
					return true;
				}

				log.TraceLeave(LogStrings.AcronymValidator_CheckIfPartOfAReference_this__0__, null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { false });
				return false;
			}
			catch (Exception e)
			{
				log.TraceLeave(LogStrings.AcronymValidator_CheckIfPartOfAReference_this__0__, null, sw, Stopwatch.GetTimestamp(), new[] { LogStrings.Tracer_Label_Exception_ }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Accepts only acronyms of at most four characters that contain the Roman_Numeral_Text_4
		/// constant, and only matches at least two characters long, so the first two can be taken.
		/// Those two characters must equal one of the two LogStrings constants before the trailing
		/// characters are checked.
		/// </summary>
		private static Boolean AddressedInRomanNumeral(this String acronym, String matchValue)
		{
			if (!acronym.Contains(LogStrings.AcronymValidator_AddressedInRomanNumeral_Roman_Numeral_Text_4)
			    || acronym.Length > 4
			    || matchValue.Length < 2)
				return false;

			var sub = matchValue.Substring(0, 2);

			if (sub != LogStrings.AcronymValidator_AddressedInRomanNumeral_Others_2 && sub !=
			    LogStrings.AcronymValidator_AddressOthers_3)
				return false;

			return VerifyRomanNumeralPreviousText(matchValue, 2);
		}

		/// <summary>
		/// Walks back from the end of sIn over at most iNoOfCharactersToCheck characters and
		/// returns true at the first letter; a space or the start of the string ends the walk with
		/// false. With a count of 2, "x1" gives true (the '1' is passed over, then 'x' is found),
		/// while "x " gives false because the space comes first.
		/// </summary>
		private static Boolean VerifyRomanNumeralPreviousText(String sIn, Int32 iNoOfCharactersToCheck)
		{
			for (var i = 1; i <= iNoOfCharactersToCheck; i++)
			{
				if(i>sIn.Length)
					break;

				var sub = sIn[sIn.Length - i];

				if (Char.IsLetter(sub))
					return true;

				if (sub == ' ')
					break;
			}

			return false;
		}

		/// <summary>
		/// True when the match holds the October_Text_1 prefix plus the acronym plus any of three
		/// suffix constants, or when the match is at least as long as acronymNoFullStops. For "ABC"
		/// that bound is 3 - 1 = 2, so any match of three or more characters yields true.
		/// </summary>
		private static Boolean AddressedInAugust(this String acronym, String acronymNoFullStops, String matchValue)
		{
			if (matchValue.Contains(LogStrings.AcronymValidator_CheckIfPartOfAReference_October_Text_1 + acronym +
			               LogStrings.AcronymValidator_AddressedInAugust_To_Future)
			    || matchValue.Contains(LogStrings.AcronymValidator_CheckIfPartOfAReference_October_Text_1 + acronym +
			                  LogStrings.AcronymValidator_AddressedInAugust_Onwards_Future)
			    || matchValue.Contains(LogStrings.AcronymValidator_CheckIfPartOfAReference_October_Text_1 + acronym +
			                  LogStrings.AcronymValidator_AddressedInRomanNumeral_Roman_Numeral_Text_4)
			    || matchValue.Length > acronymNoFullStops.Length - 1
			)
				return true;
			return false;
		}

		/// <summary>
		/// The result comes from AllRomanNumerals(false) applied to the acronym text alone.
		/// </summary>
		public static Boolean CheckIfRomanNumeral(this String acronym, Match oBaseMatch)
		{
			log.TraceEnter(LogStrings.AcronymValidator_CheckIfRomanNumeral_this__0__, null, new[] { nameof(acronym), nameof(oBaseMatch) }, new object[] { acronym, oBaseMatch });
			var sw = Stopwatch.GetTimestamp();

			try
			{
				var ret = acronym.AllRomanNumerals(false);
				log.TraceLeave(LogStrings.AcronymValidator_CheckIfRomanNumeral_this__0__, null, sw,  Stopwatch.GetTimestamp(), new string[] { null }, new object[] { ret });
				return ret;
			}
			catch (Exception e)
			{
				log.TraceLeave(LogStrings.AcronymValidator_CheckIfRomanNumeral_this__0__, null, sw, Stopwatch.GetTimestamp(), new[] { LogStrings.Tracer_Label_Exception_ }, new object[] { e });
				throw;
			}
		}
		
	}
}
