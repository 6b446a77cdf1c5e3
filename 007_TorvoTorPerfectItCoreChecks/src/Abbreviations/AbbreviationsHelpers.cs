/*
 * Filters a table of abbreviation matches and reports which ones occur in the text without a
 * definition or, for the table-generation check, which ones survive to be listed.
 * AcronymsWithoutDefinitions changes the caller's match array in several passes: it drops case and
 * full-stop variants, keeps only words present in the document for bespoke table runs, drops
 * common and length-excluded entries, and scans first words for a run of known entries. It then
 * either counts undefined occurrences in the input text or copies the surviving rows, and returns
 * names, counts and the altered match array. CheckNoCharacterBefore, CheckNoCharacterAfter and
 * AcronymWithinCaps decide whether a single occurrence counts. The remaining extensions test table
 * layouts and escape trailing brackets in a regex pattern. Every public method traces its entry,
 * logs and rethrows any exception, and logs its result with the elapsed time from its stopwatch
 * timestamp.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.Checks.Helpers;
using LanguageExt;
using static LanguageExt.Prelude;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.AdjustArrays;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Utilities;
using GlobalVars = TorvoTor.PerfectIt.Core.DataTypes.GlobalVars;

namespace TorvoTor.PerfectIt.Core.Checks.Abbreviations
{
    public static partial class AbbreviationsHelpers
    {
        /// <summary>
        /// Shared by the entry, exception and return tracing of every public method in the class.
        /// </summary>
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(AbbreviationsHelpers));

        // Separator wrapped round each entry of the list strings, and the trailing stop and comma stripped from a first word.
        private const string stToIgnore = "|";
        private const string stCharacterStop = ".";
        private const string stCharacterComma = ",";

        /// <summary>
        /// True when a character at one of the positions that fall inside the text is a capital letter.
        /// </summary>
        private static bool CheckLocationIsCapital(string text, Seq<int> positions) =>
            positions.Exists(i => i >= 0 && i < text.Length && char.IsUpper(text[i]));

        /// <summary>
        /// Reads column 1 of arrAcronymMatches as the abbreviation text and column 2 as its
        /// definition, with an empty column 2 meaning no definition is known; blanking column 1
        /// removes a row from every later pass. arrExpectationPara and arrStringsFirstWord are read
        /// at the same index. The array is changed in place, so the caller's copy is altered and is
        /// also returned as the third item. The first result holds names in column 0 and, for the
        /// table check, definitions in column 1; the second holds counts in column 0 and flags in
        /// columns 1 and 2.
        /// </summary>
        public static (string[,], int[,], string[,]) AcronymsWithoutDefinitions(
            CheckId checkId,
            StyleResults styleData,
            int[] arrExpectationPara,
            string[] arrStringsFirstWord,
            string[,] arrAcronymMatches,
            string docTextForRegex,
            string inputText)
        {
            // The anonymous object carries every argument into the trace; the timestamp taken next
            // is handed to the leave calls so they can report elapsed time.
            TraceWrapper.TraceWrapper.TraceEnter2(Logger, "AcronymsWithoutDefinitions", new Tuple<string, string>[]{ }, new
            {
                checkId,
                styleData,
                arrExpectationPara,
                arrStringsFirstWord,
                arrAcronymMatches,
                docTextForRegex,
                inputText
            });
            var stopwatch = Stopwatch.GetTimestamp();

            (string[,], int[,], string[,]) returner;
            try
            {
                // Bespoke styles switch on the document-text presence filter further down, which
                // also requires the GenerateAbbrevTable check.
                var bespoke = false;
                if (styleData != null)
                {
                    bespoke = styleData.BespokeExists;
                }

                // User exclusions from the style are appended to the built-in ignore list, and
                // empty pieces left by doubled separators are dropped.
                var excludeList = IgnoreLists.AbbreviationsWithoutDefinitionsToIgnore;
                if (!string.IsNullOrEmpty(styleData?.Exclude))
                {
                    var excludeUserList = styleData.Exclude.Split(Separators.StyleItemSeparator).Where(i => !string.IsNullOrEmpty(i));
                    excludeList = excludeList.Concat(excludeUserList);
                }

                // Ignore acronyms in file that are same as acro created there
                var s1L = string.Empty;
                var s1U = string.Empty;
                // Splits rows into two bar-delimited lists: s1L gets undefined rows not on the
                // exclude list, s1U gets every defined row plus excluded undefined rows, the
                // latter only once each. Example: undefined CPU, defined GPU and an excluded
                // undefined XYZ give s1L = |CPU| and s1U = |GPU||XYZ|.
                for (var i1C = 0; i1C <= arrAcronymMatches.GetUpperBound(0); i1C++)
                {
                    if (!string.IsNullOrEmpty(arrAcronymMatches[i1C,1]))
                    { 
                        if (string.IsNullOrEmpty(arrAcronymMatches[i1C,2]))
                        {
                            if (!excludeList.Contains(arrAcronymMatches[i1C,1]))
                            {
                                s1L += stToIgnore + arrAcronymMatches[i1C,1] + stToIgnore;
                            }
                            else if (!s1U.Contains(stToIgnore + arrAcronymMatches[i1C,1] + stToIgnore))
                            {
                                s1U += stToIgnore + arrAcronymMatches[i1C,1] + stToIgnore;
                            }
                        }
                        else
                        {
                            s1U += stToIgnore + arrAcronymMatches[i1C,1] + stToIgnore;
                        }
                    }
                }
                // Drops undefined rows that are only a case or full-stop variant of another row.
                // The lists built above are not updated as rows are blanked, so every row is
                // judged against the original lists. Example: undefined Cpu is blanked when |CPU|
                // is in s1L or in s1U.
                for (var i1 = 0; i1 <= arrAcronymMatches.GetUpperBound(0); i1++)
                {
                    if (!string.IsNullOrEmpty(arrAcronymMatches[i1,1]))
                    {
                        if (string.IsNullOrEmpty(arrAcronymMatches[i1,2]))
                        {
                            if (arrAcronymMatches[i1,1].ToUpper() != arrAcronymMatches[i1,1])
                            {
                                if (s1L.Contains(stToIgnore + arrAcronymMatches[i1,1].ToUpper() + stToIgnore))
                                {
                                    arrAcronymMatches[i1, 1] = string.Empty;
                                }
                                else if (s1U.Contains(stToIgnore + arrAcronymMatches[i1,1].ToUpper() + stToIgnore))
                                {
                                    arrAcronymMatches[i1,1] = string.Empty;
                                }
                            } 
                            // Runs after the case test, which may already have blanked the row;
                            // the full-stop variant is compared only with s1L, not s1U, so a
                            // dotted form of a defined entry survives this step.
                            if (!string.IsNullOrEmpty(arrAcronymMatches[i1, 1]) && arrAcronymMatches[i1,1].RemoveFullStops() != arrAcronymMatches[i1,1])
                            {
                                if (s1L.Contains(stToIgnore + arrAcronymMatches[i1,1].RemoveFullStops() + stToIgnore))
                                {
                                    arrAcronymMatches[i1,1] = string.Empty;
                                }
                            }
                        } 
                        else if (arrAcronymMatches[i1,1].ToUpper() != arrAcronymMatches[i1,1])
                        {
                            // if acro was capitalized in definition, but de facto use differs, remove the 2nd entries
                            if (s1L.Contains(stToIgnore + arrAcronymMatches[i1, 1].ToUpper() + stToIgnore))
                            {
                                // A defined mixed-case row whose uppercase form is listed as
                                // undefined clears every other row holding exactly that uppercase
                                // text and no definition; rows that have a definition are kept.
                                // Example: defined Mhz clears undefined MHZ rows.
                                for (var i1b = 0; i1b <= arrAcronymMatches.GetUpperBound(0); i1b++)
                                {
                                    if (i1b != i1)
                                    {
                                        if (!string.IsNullOrEmpty(arrAcronymMatches[i1b,1]))
                                        {
                                            if (arrAcronymMatches[i1,1].ToUpper() == arrAcronymMatches[i1b, 1])
                                            {
                                                if (string.IsNullOrEmpty(arrAcronymMatches[i1b,2]))
                                                {
                                                    arrAcronymMatches[i1b, 1] = string.Empty;
                                                }
                                            } 
                                        }
                                    }
                                }
                            } 
                        } 
                    }
                }

                // Ignore acronyms in file that are same as acro created there
                s1L = string.Empty;
                // Rebuilt from every row that still carries text, defined or not, and without
                // regard to the exclude list; later passes search this list, and it is not rebuilt
                // after the clearing steps that follow.
                for (var i1A = 0; i1A <= arrAcronymMatches.GetUpperBound(0); i1A++)
                {
                    if (!string.IsNullOrEmpty(arrAcronymMatches[i1A,1]))
                    {
                        s1L = s1L + stToIgnore + arrAcronymMatches[i1A,1] + stToIgnore;
                    }
                }
                // For GenerateAbbrevTable under a bespoke style, keeps only rows whose text
                // appears in docTextForRegex as a whole word of capitals; cleared rows get null in
                // both columns rather than empty strings.
                if (bespoke && checkId == Configuration.CheckTypes.GenerateAbbrevTable.Id && !string.IsNullOrEmpty(docTextForRegex))
                {
                    // One flag per row. Each regex match flags at most the first unflagged row
                    // with the same text, so two identical rows both survive only when the
                    // document has two matching words.
                    var boo1 = new bool[arrAcronymMatches.GetUpperBound(0) + 1];
                    // With s1L three characters or shorter no row is flagged, so any remaining row
                    // is cleared by the loop below.
                    if (!string.IsNullOrEmpty(s1L) && s1L.Length > 3)
                    {
                        // Matches runs of capitals A to Z not preceded by a slash and not followed
                        // by a question mark, exclamation mark, full stop or slash. Rows with
                        // lower case, digits or full stops can never equal a match value and are
                        // cleared here.
                        var matchStr = @"(?<!/)\b[A-Z]+(?![?!./])\b";
                        foreach (Match m1 in Regex.Matches(docTextForRegex, matchStr))
                        {
                            for (var i1D = 0; i1D <= arrAcronymMatches.GetUpperBound(0); i1D++)
                            {
                                if (boo1[i1D] == false && !string.IsNullOrEmpty(arrAcronymMatches[i1D,1]))
                                {
                                    if (m1.Value == arrAcronymMatches[i1D,1])
                                    {
                                        boo1[i1D] = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Clears every unflagged row that still has text; rows that were already empty
                    // keep their empty strings.
                    for (var i1e = 0; i1e <= boo1.GetUpperBound(0); i1e++)
                    {
                        if (boo1[i1e] == false)
                        {
                            if (!string.IsNullOrEmpty(arrAcronymMatches[i1e, 1]))
                            {
                                arrAcronymMatches[i1e,1] = null;
                                arrAcronymMatches[i1e,2] = null;
                            } 
                        }
                    }
                }

                for (var i1D = 0; i1D <= arrAcronymMatches.GetUpperBound(0); i1D++)
                {
                    if (!string.IsNullOrEmpty(arrAcronymMatches[i1D,1]))
                    {
                        if (string.IsNullOrEmpty(arrAcronymMatches[i1D,2]))
                        {
                            // The common list is checked against the RemoveFullStops form of the
                            // text, not the raw text.
                            if (IgnoreLists.CommonAbbreviationsNotRequiringDefinition.Contains(arrAcronymMatches[i1D, 1].RemoveFullStops()))
                            {
                                arrAcronymMatches[i1D,1] = string.Empty;
                            }
                            else
                            {
                                var length = arrAcronymMatches[i1D,1].Length;
                                // Example: IT and OK become empty, while TV is kept.
                                if (length == 2)
                                {
                                    var s1H = arrAcronymMatches[i1D,1].Substring(0, 1);
                                    if (s1H == "I")
                                    {
                                        arrAcronymMatches[i1D,1] = string.Empty;
                                    }
                                    else if (s1H == "O")
                                    {
                                        arrAcronymMatches[i1D,1] = string.Empty;
                                    }
                                } 
                                else if (length == 4)
                                {
                                    // Example: a four-character row such as U.S. is cleared when
                                    // RemoveFullStops leaves two characters, while ABCD is kept
                                    // because it stays at four.
                                    if (arrAcronymMatches[i1D, 1].RemoveFullStops().Length == 2)
                                    {
                                        arrAcronymMatches[i1D,1] = string.Empty;
                                    }
                                }
                                else if (length > 6)
                                {
                                    // Rechecked on the RemoveFullStops form: over 8 is cleared;
                                    // exactly 8 is cleared unless it contains US or starts or ends
                                    // with a listed letter pair; exactly 7 is cleared when it
                                    // starts with a listed letter; 6 or fewer is kept.
                                    length = arrAcronymMatches[i1D,1].RemoveFullStops().Length;
                                    if (length > 6)
                                    {
                                        if (length > 7)
                                        {
                                            if (length > 8)
                                            {
                                                arrAcronymMatches[i1D,1] = string.Empty;
                                            }
                                            else if (!Regex.IsMatch(arrAcronymMatches[i1D,1], "(US)"))
                                            {
                                                // Reached only when the text holds no upper-case US
                                                // anywhere, since the pattern (US) is a plain group.
                                                // The pair tests here uppercase the text, so
                                                // lower-case prefixes and suffixes also keep the
                                                // row. Example: ABCDEFGH is cleared, AIABCDEF is
                                                // kept.
                                                var s1I = arrAcronymMatches[i1D,1].Substring(0, 2).ToUpper();
                                                if (s1I != "AI") // AIs (Artificial intelligences)
                                                {
                                                    if (s1I != "UK") // Ukraine
                                                    {
                                                        if (s1I != "US") // United States of America
                                                        {
                                                            if (arrAcronymMatches[i1D,1].Substring(arrAcronymMatches[i1D,1].Length - 2, 2).ToUpper() != "US")
                                                            {
                                                                arrAcronymMatches[i1D,1] = string.Empty;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The first raw character is compared case-sensitively
                                            // with the listed letters. Example: PROGRAM is
                                            // cleared, ABCDEFG is kept.
                                            var s1H = arrAcronymMatches[i1D,1].Substring(0, 1);
                                            if ("EIJKLMNOPRSTWXY".Contains(s1H))
                                            {
                                                arrAcronymMatches[i1D,1] = string.Empty;
                                            }
                                        }
                                    }
                                }
                            } 
                        }
                    }
                }

                // State for the first-word scan. intLocations holds the s1L positions of the
                // distinct hits in the current run at indexes 1 to 4, with index 0 unused. i1c
                // counts the run and s4 keeps the latest hit's first letter. i1E and i1b2 receive
                // run starts that later bound the search window.
                var intLocations = new int[5];
                var i1E = 0;
                var i1b2 = 0;
                var i1c = 0;
                var s4 = string.Empty;
                // i1E starts as the last index whose arrExpectationPara value is 25, because the
                // loop keeps overwriting it; it stays 0 when there is none.
                for (var i1F = 0; i1F <= arrExpectationPara.GetUpperBound(0); i1F++)
                {
                    if (arrExpectationPara[i1F] == 25)
                    {
                        i1E = i1F;
                    }
                }
                var maxInt10 = 0;
                // Looks for five distinct s1L entries among successive first words. Example: first
                // words CPU, GPU, RAM, ROM and SSD at indexes 10 to 14, all in s1L, bring i1c to 5
                // at index 14; with i1E still 0 the run start, 10, becomes i1E.
                for (var i1g = 0; i1g <= arrStringsFirstWord.GetUpperBound(0); i1g++)
                {
                    if (!string.IsNullOrEmpty(arrStringsFirstWord[i1g]))
                    {
                        var sToTest = arrStringsFirstWord[i1g];
                        // The trailing stop, then a comma, then an apostrophe (ASCII 39 or the
                        // right single quotation mark 8217) are each stripped once. Each step runs
                        // only while the word is longer than one character. Example: NASA’,
                        // becomes NASA.
                        if (sToTest.Length > 1)
                        {
                            if (sToTest.Substring(sToTest.Length - 1, 1) == stCharacterStop)
                            {
                                sToTest = sToTest.Substring(0, sToTest.Length - 1);
                            }
                            if (sToTest.Length > 1)
                            {
                                if (sToTest.Substring(sToTest.Length - 1, 1) == stCharacterComma)
                                {
                                    sToTest = sToTest.Substring(0, sToTest.Length - 1);
                                }
                            }
                            if (sToTest.Length > 1)
                            {
                                if (sToTest.Substring(sToTest.Length - 1, 1) == Convert.ToString(Convert.ToChar(8217)) || sToTest.Substring(sToTest.Length - 1, 1) == Convert.ToString(Convert.ToChar(39)))
                                {
                                    sToTest = sToTest.Substring(0, sToTest.Length - 1);
                                }
                            }
                        }
                        var bACRONYMSinTHISTEXT = false;
                        // Exact lookup first. For words longer than two, the fallback searches a
                        // bar plus the original word cut to one character less than the stripped
                        // word, which is an open-ended prefix search. Example: CPUs searches |CPU
                        // and hits |CPU|.
                        var intPositionAcro = s1L.IndexOf(stToIgnore + sToTest + stToIgnore);
                        if (intPositionAcro > -1)
                        {
                            bACRONYMSinTHISTEXT = true;
                        } else if (sToTest.Length > 2)
                        {
                            intPositionAcro = s1L.IndexOf(stToIgnore + (arrStringsFirstWord[i1g].Substring(0, sToTest.Length - 1)));
                            if (intPositionAcro > -1)
                            {
                                bACRONYMSinTHISTEXT = true;
                            }
                        }

                        if (bACRONYMSinTHISTEXT)
                        {
                            // maxInt10 records the index where the current run began, so it is set
                            // only on a hit that opens a new run.
                            if (i1c == 0)
                            {
                                maxInt10 = i1g;
                            }
                            var bDoneAlready = false;
                            // Hitting an s1L position already in the run counts as a repeat, which
                            // restarts the count instead of extending it.
                            if (i1c != 0)
                            {
                                for (var i1h = 1; i1h <= i1c; i1h++)
                                {
                                    if (intLocations[i1h] == intPositionAcro)
                                    {
                                        bDoneAlready = true;
                                        break;
                                    }
                                }
                            }

                            if (!bDoneAlready)
                            {
                                i1c = i1c + 1;
                                // Following words that miss the list but share this initial leave
                                // the run intact.
                                s4 = sToTest.Substring(0, 1);
                                // On the fifth distinct hit the scan stops. With no i1E, the run
                                // start becomes i1E. A run ending more than 400 words after i1E
                                // goes to i1b2. A run ending at or after i1E within that range
                                // changes nothing. A run ending less than 200 words before i1E
                                // replaces it, and one ending further back goes to i1b2. Example:
                                // i1E = 50 and a run at 40 to 44 make i1E 40.
                                if (i1c > 4)
                                {
                                    if (i1E == 0)
                                    {
                                        i1E = maxInt10;
                                        break;
                                    }
                                    else
                                    {
                                        if (i1g > i1E + 400)
                                        {
                                            i1b2 = maxInt10;
                                            break;
                                        }
                                        else if (i1E <= i1g)
                                        {
                                            break;
                                        }
                                        else if (i1g > i1E - 200)
                                        {
                                            i1E = maxInt10;
                                            break;
                                        }
                                        else
                                        {
                                            i1b2 = maxInt10;
                                            break;
                                        }
                                    }
                                }

                                // Writes only indexes 1 to 4, because the fifth hit always breaks
                                // out before reaching here, so the five-slot array is not overrun.
                                intLocations[i1c] = intPositionAcro;
                            }
                            else
                            {
                                i1c = 0;
                            }
                        }
                        else if (s4 != sToTest.Substring(0, 1))
                        {
                            // A missed word with a new initial keeps the run alive only after two
                            // or more hits, when it is all capitals and its original form has
                            // under six characters; it then becomes the initial compared next. Any
                            // other such word resets the run.
                            if (i1c > 1)
                            {
                                if (sToTest == sToTest.ToUpper())
                                {
                                    if (arrStringsFirstWord[i1g].Length < 6)
                                    {
                                        s4 = sToTest.Substring(0, 1);
                                    }
                                    else
                                    {
                                        i1c = 0;
                                    }
                                }
                                else
                                {
                                    i1c = 0;
                                }
                            } else
                            {
                                i1c = 0;
                            }
                        }
                    }
                }

                // Length of a two-dimensional array counts rows times columns, so these have more
                // rows than arrAcronymMatches. Entries are written at the row index of their
                // match, and trailing empty rows are trimmed at the end.
                var undefinedAcronymsToTest = new string[arrAcronymMatches.Length, 2];
                var undefinedAcronymsLocations = new int[arrAcronymMatches.Length, 3];
                // Uppercased to suit the lookup below, which uppercases each first word and omits
                // the closing bar, so it accepts any entry that begins with the word.
                s1L = s1L.ToUpper();
                // Runs only when i1E was set, either from a value of 25 or from a run. First words
                // within 300 indexes after i1E, or after i1b2 when set, are matched back to rows,
                // with both ends excluded. Words whose arrExpectationPara value is 10 or 17, or
                // that lie beyond that array, are skipped.
                if (i1E > 0)
                {
                    for (var i1K = 0; i1K <= arrStringsFirstWord.GetUpperBound(0); i1K++)
                    {
                        var bProceed = false;
                        if (i1K > i1E && i1K < i1E + 300)
                        {
                            bProceed = true;
                        }

                        if (bProceed == false && i1b2 > 0)
                        {
                            if (i1K > i1b2 && i1K < i1b2 + 300)
                            {
                                bProceed = true;
                            }
                        }

                        if (bProceed && i1K <= arrExpectationPara.GetUpperBound(0))
                        {
                            if (arrExpectationPara[i1K] != 10 && arrExpectationPara[i1K] != 17)
                            {
                                if (!string.IsNullOrEmpty(arrStringsFirstWord[i1K]))
                                {
                                    if (arrStringsFirstWord[i1K].Length > 1)
                                    {
                                        var sToTest = arrStringsFirstWord[i1K];
                                        if (sToTest.Substring(sToTest.Length - 1, 1) == stCharacterStop)
                                        {
                                            sToTest = sToTest.Substring(0, sToTest.Length - 1);
                                        }
                                        if (sToTest.Length > 1)
                                        {
                                            if (sToTest.Substring(sToTest.Length - 1, 1) == stCharacterComma)
                                            {
                                                sToTest = sToTest.Substring(0, sToTest.Length - 1);
                                            }
                                        }
                                        if (sToTest.Length > 1)
                                        {
                                            if ((sToTest.Substring(sToTest.Length - 1, 1) == Convert.ToString(Convert.ToChar(8217))) ||
                                                sToTest.Substring(sToTest.Length - 1, 1) == Convert.ToString(Convert.ToChar(39)))
                                            {
                                                sToTest = sToTest.Substring(0, sToTest.Length - 1);
                                            }
                                        }
                                        sToTest = sToTest.ToUpper();
                                        if (s1L.Contains(stToIgnore + sToTest))
                                        {
                                            bProceed = false;
                                            var i1j = 0;
                                            // Prefers a row equal to the original first word.
                                            // Failing that, it takes a row that starts with the
                                            // word and is at most one character longer, or one
                                            // that the word starts with and is at most one
                                            // character shorter. Example: first word CPUs matches
                                            // row CPU, but row CPUSET does not match first word
                                            // CPU.
                                            for (var i1k = 0; i1k <= arrAcronymMatches.GetUpperBound(0); i1k++)
                                            {
                                                if (!string.IsNullOrEmpty(arrAcronymMatches[i1k,1]))
                                                {
                                                    if (arrAcronymMatches[i1k,1] == arrStringsFirstWord[i1K])
                                                    {
                                                        bProceed = true;
                                                        i1j = i1k;
                                                        break;
                                                    }
                                                }
                                            }
                                            if (bProceed == false)
                                            {
                                                for (var i1k = 0; i1k <= arrAcronymMatches.GetUpperBound(0); i1k++)
                                                {
                                                    if (!string.IsNullOrEmpty(arrAcronymMatches[i1k,1]))
                                                    {
                                                        if (arrAcronymMatches[i1k,1].IndexOf(arrStringsFirstWord[i1K]) == 0)
                                                        {
                                                            if (arrAcronymMatches[i1k, 1].Length >= arrStringsFirstWord[i1K].Length + 2)
                                                            {
                                                                continue;
                                                            }
                                                            bProceed = true;
                                                            i1j = i1k;
                                                            break;
                                                        }
                                                        if (arrStringsFirstWord[i1K].IndexOf(arrAcronymMatches[i1k,1]) == 0)
                                                        {
                                                            if (arrStringsFirstWord[i1K].Length < arrAcronymMatches[i1k,1].Length + 2)
                                                            {
                                                                bProceed = true;
                                                                i1j = i1k;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // A matched row without a definition gets a
                                            // placeholder one. The AbbrevWithoutDefinitions pass
                                            // below needs an empty column 2, so it then skips that
                                            // row; for GenerateAbbrevTable the row is also flagged
                                            // in column 2 of the locations.
                                            if (bProceed)
                                            {
                                                if (checkId == Configuration.CheckTypes.GenerateAbbrevTable.Id)  // use this value for later logic
                                                {
                                                    undefinedAcronymsLocations[i1j, 2] = 1;
                                                }
                                                if (string.IsNullOrEmpty(arrAcronymMatches[i1j,2]))
                                                {
                                                    arrAcronymMatches[i1j,2] = "*#(still just suspected)";
                                                }
                                            } 
                                        }
                                    } 
                                }
                            }
                        }
                    }
                }

                // For rows of 2 to 7 characters with no definition and not excluded, walks
                // inputText one occurrence at a time and counts undefined ones in column 0 of the
                // locations. A row's scan ends at the first occurrence IsBracketed accepts, or
                // whose wide sentence has two or more References matches.
                if (checkId == Configuration.CheckTypes.AbbrevWithoutDefinitions.Id)
                {
                    for (var i1L = 0; i1L <= arrAcronymMatches.GetUpperBound(0); i1L++)
                    {
                        var bToTest = false;
                        if (!string.IsNullOrEmpty(arrAcronymMatches[i1L, 1]) && arrAcronymMatches[i1L, 1].Length > 1 && arrAcronymMatches[i1L, 1].Length < 8 &&
                            string.IsNullOrEmpty(arrAcronymMatches[i1L, 2]) && !excludeList.Contains(arrAcronymMatches[i1L, 1]))
                        {
                            bToTest = true;
                        }

                        if (bToTest)
                        {
                            var sAcronym = arrAcronymMatches[i1L, 1];
                            var sTextLeft = inputText;
                            var intStart = 0;
                            var bFinished = false;
                            while (!bFinished)
                            {
                                // Each pass cuts sTextLeft at intStart, so intFound and intStart
                                // are relative to the remaining text; the first pass cuts nothing
                                // because intStart is 0. Example: CPU found at 10 sets intStart to
                                // 13, and the next search begins 13 characters further on.
                                sTextLeft = sTextLeft.Substring(intStart, sTextLeft.Length - intStart);
                                var intFound = sTextLeft.IndexOf(sAcronym);
                                if (intFound > -1)
                                {
                                    intStart = intFound + sAcronym.Length;
                                    bool bNoCharacterAfter;
                                    var bNoCharacterBefore = false;
                                    // At the end of the text nothing follows, so that side passes.
                                    // Otherwise CheckNoCharacterAfter may move intStart past a
                                    // trailing s or an apostrophe and s, checked against s1U.
                                    if (sTextLeft.Length > intStart)
                                    {
                                        (bNoCharacterAfter, intStart) = CheckNoCharacterAfter(sTextLeft, intStart, s1U, sAcronym);
                                    }
                                    else
                                    {
                                        bNoCharacterAfter = true;
                                    }
                                    if (bNoCharacterAfter)
                                    {
                                        // Only checked when the after test passed; an occurrence
                                        // inside a longer word is skipped, but the scan moves on.
                                        bNoCharacterBefore = CheckNoCharacterBefore(sTextLeft, intFound);
                                    }
                                    if (bNoCharacterBefore)
                                    {
                                        // The sentence around the occurrence decides. If
                                        // IsBracketed accepts it, the row's scan ends here;
                                        // otherwise the tests below may still clear it.
                                        var sSentence = SearchFunctions.ReturnSentence(sTextLeft, intFound, intFound + sAcronym.Length, false, false);
                                        var sSentenceUpper = sSentence.ToUpper();
                                        var bUndefined = !sAcronym.IsBracketed(sSentenceUpper);
                                        if (bUndefined)
                                        {
                                            // A wide sentence over 5000 characters is replaced by
                                            // 1000 characters starting 500 before the occurrence,
                                            // but only when 500 characters exist on both sides.
                                            var sWideSentence = SearchFunctions.ReturnSentence(sTextLeft, intFound, intFound + sAcronym.Length, true, false);
                                            if (sWideSentence.Length > 5000 && intFound > 500 && sTextLeft.Length > intFound + 500)
                                            {
                                                sWideSentence = sTextLeft.Substring(intFound - 500, 1000);
                                            }
                                            if (Regex.Matches(sWideSentence, GlobalVars.RegexTestPatterns.References).Count < 2)
                                            {
                                                // Occurrences with capitals close on both sides are
                                                // neither counted nor allowed to end the scan.
                                                if (!AcronymWithinCaps(sAcronym, sSentence))
                                                {
                                                    // The acronym is used unescaped as a regex pattern
                                                    // against the uppercased sentence, which normally
                                                    // contains it. On that path a tab plus the first
                                                    // letter anywhere after the acronym, or a carriage
                                                    // return plus that letter within 12 characters,
                                                    // clears the occurrence. Example: CPU, tab, CENTRAL
                                                    // PROCESSING UNIT has the tab-C pair at 3, after
                                                    // position 0, so it is not counted.
                                                    var sTablePattern = sAcronym.ToUpper() + "";
                                                    if (Regex.Match(sSentenceUpper, sTablePattern).Success)
                                                    {
                                                        bUndefined = false;
                                                    }
                                                    // The position used is the first occurrence in the
                                                    // sentence, which need not be the occurrence being
                                                    // examined.
                                                    var sFirstUpper = sAcronym.Substring(0, 1).ToUpper();
                                                    var intAcronymPosition = sSentenceUpper.IndexOf(sAcronym.ToUpper());
                                                    if (!bUndefined)
                                                    {
                                                        bUndefined = true;
                                                        if (sSentenceUpper.LastIndexOf(Convert.ToString(Convert.ToChar(9)) + sFirstUpper) > intAcronymPosition)
                                                        {
                                                            bUndefined = false;
                                                        }
                                                        else if (sSentenceUpper.LastIndexOf(Convert.ToString(Convert.ToChar(13)) + sFirstUpper) > intAcronymPosition &&
                                                                 sSentenceUpper.LastIndexOf(Convert.ToString(Convert.ToChar(13)) + sFirstUpper) < intAcronymPosition + 12)
                                                        {
                                                            bUndefined = false;
                                                        }
                                                    }
                                                    else if (sSentenceUpper.LastIndexOf(Convert.ToString(Convert.ToChar(9)) + sFirstUpper) > intAcronymPosition &&
                                                             sSentenceUpper.LastIndexOf(Convert.ToString(Convert.ToChar(9)) + sFirstUpper) < intAcronymPosition + sAcronym.Length + 10)
                                                    {
                                                        // When the pattern does not match, a tab plus the
                                                        // first letter must lie after the acronym's position
                                                        // and within its length plus 10 characters.
                                                        bUndefined = false;
                                                    }

                                                    // sCellEnd pairs a carriage return with character 7.
                                                    var sCellEnd = Convert.ToString(Convert.ToChar(13)) + Convert.ToString(Convert.ToChar(7));
                                                    // Applies when the uppercased sentence is exactly
                                                    // the acronym, in its own case, followed by that
                                                    // pair. The next sentence is then read, and the
                                                    // occurrence is cleared if that sentence contains
                                                    // the acronym, the pair and the acronym's first
                                                    // letter.
                                                    if (bUndefined && sSentenceUpper.Contains(sCellEnd) && sSentenceUpper == sAcronym + sCellEnd && intStart + sSentence.Length < sTextLeft.Length)
                                                    {
                                                        // Locates the current sentence by its last
                                                        // occurrence before intStart plus its length, then
                                                        // steps one character past its end to start the next
                                                        // sentence.
                                                        var intNextSentence = sTextLeft.Substring(0, intStart + sSentence.Length).LastIndexOf(sSentence) + sSentence.Length + 1;
                                                        sSentence = SearchFunctions.ReturnSentence(sTextLeft, intNextSentence, intNextSentence + 1, false, false);
                                                        sSentenceUpper = sSentence.ToUpper();
                                                        if (sSentenceUpper.Contains(sAcronym + sCellEnd + sAcronym.Substring(0, 1)))
                                                        {
                                                            bUndefined = false;
                                                        }
                                                    }

                                                    // Column 0 of the locations counts undefined
                                                    // occurrences of the row; the name written here is
                                                    // the same each time.
                                                    if (bUndefined)
                                                    {
                                                        undefinedAcronymsToTest[i1L, 0] = sAcronym;
                                                        undefinedAcronymsLocations[i1L, 0]++;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                bFinished = true;
                                            }
                                        }
                                        else
                                        {
                                            bFinished = true;
                                        }
                                    }
                                }
                                else
                                {
                                    bFinished = true;
                                }
                            }
                        }
                    }
                }
                else if (checkId == Configuration.CheckTypes.GenerateAbbrevTable.Id)
                {
                    // Every surviving row is copied with a count of 1. A definition, including any
                    // placeholder set above, is copied with a flag of 1 in column 1.
                    for (var i1M = 0; i1M <= arrAcronymMatches.GetUpperBound(0); i1M++)
                    {
                        if (!string.IsNullOrEmpty(arrAcronymMatches[i1M, 1]))
                        {
                            undefinedAcronymsLocations[i1M, 0] = 1;
                            undefinedAcronymsToTest[i1M, 0] = arrAcronymMatches[i1M, 1];
                            if (!string.IsNullOrEmpty(arrAcronymMatches[i1M, 2]))
                            {
                                undefinedAcronymsToTest[i1M, 1] = arrAcronymMatches[i1M, 2];
                                undefinedAcronymsLocations[i1M, 1] = 1;
                            }
                        }
                    }
                }

                // The table check keeps row order; other checks reorder both arrays together.
                if (checkId != Configuration.CheckTypes.GenerateAbbrevTable.Id)
                {
                    (undefinedAcronymsToTest, undefinedAcronymsLocations) = MultiArrayAdjuster.SortItTwoArrays(undefinedAcronymsToTest, undefinedAcronymsLocations);
                }

                // Trims the block of empty names at the bottom when the last row is empty.
                // Example: with rows 0 to 9 and only 0 to 3 filled, the upward walk stops at row
                // 3, giving intFirstEmpty 4. Row 0 is never examined, so if rows 1 upward are all
                // empty intFirstEmpty is 1 and row 0 stays.
                if (undefinedAcronymsToTest != null && string.IsNullOrEmpty(undefinedAcronymsToTest[undefinedAcronymsToTest.GetUpperBound(0), 0]))
                {
                    var intFirstEmpty = 0;
                    for (var i1N = undefinedAcronymsToTest.GetUpperBound(0); i1N > 0; i1N--)
                    {
                        if (!string.IsNullOrEmpty(undefinedAcronymsToTest[i1N, 0]))
                        {
                            break;
                        }
                        intFirstEmpty = i1N;
                    }
                    if (intFirstEmpty > 0)
                    {
                        // The locations array is passed by ref, so the call can replace it
                        // together with the names.
                        undefinedAcronymsToTest = MultiArrayAdjuster.ReduceMultiArraySizeWithCounts(undefinedAcronymsToTest, 0, intFirstEmpty, ref undefinedAcronymsLocations);
                    }
                }

                returner = (undefinedAcronymsToTest, undefinedAcronymsLocations, arrAcronymMatches);
            }
            catch (Exception e)
            {
                // The bare throw rethrows the same exception and keeps its stack trace.
                Logger.TraceLeaveException("AcronymsWithoutDefinitions", stopwatch, new { exception = e });
                throw;
            }

            Logger.TraceLeaveReturn("AcronymsWithoutDefinitions", stopwatch, returner);
            return returner;
        }

        /// <summary>
        /// True when one of the three characters right after the first occurrence is a capital and
        /// one of the two just before it is too. Example: in THE NASA TEAM, NASA at 4 has T at 9
        /// and E at 2, giving true; in the NASA team it gives false. When the acronym is absent,
        /// IndexOf returns -1, the before positions are -2 and -3 and fall outside the text, so the
        /// result is false.
        /// </summary>
        public static bool AcronymWithinCaps(string acronym, string sentenceText)
        {
            TraceWrapper.TraceWrapper.TraceEnter2(Logger, "AcronymWithinCaps", new Tuple<string, string>[]{ }, new
            {
                acronym,
                sentenceText
            });
            var stopwatch = Stopwatch.GetTimestamp();

            bool result;
            try
            {
                var intAcroLocation = sentenceText.IndexOf(acronym, StringComparison.InvariantCulture);
                var afterPos = intAcroLocation + acronym.Length;
                if (!CheckLocationIsCapital(sentenceText, Seq(afterPos, afterPos + 1, afterPos + 2)))
                    result = false;
                else
                    result = CheckLocationIsCapital(sentenceText, Seq(intAcroLocation - 1, intAcroLocation - 2));
            }
            catch (Exception e)
            {
                Logger.TraceLeaveException("AcronymWithinCaps", stopwatch, new {exception = e});
                throw;
            }

            Logger.TraceLeaveReturn("AcronymWithinCaps", stopwatch, result);
            return result;
        }

        /// <summary>
        /// True when the character just before location fails IsUppercaseLowercaseOrNumeric. Empty
        /// text, a location of 0 or less, or a location at or past the end also give true, so an
        /// occurrence at the very start of the remaining text passes. Example: in XCPU, CPU at 1
        /// follows X and gives false.
        /// </summary>
        public static bool CheckNoCharacterBefore(string text, int location)
        {
            TraceWrapper.TraceWrapper.TraceEnter2(Logger, "CheckNoCharacterBefore", new Tuple<string, string>[]{ }, new
            {
                text,
                location
            });
            var stopwatch = Stopwatch.GetTimestamp();

            bool result;
            try
            {
                if (string.IsNullOrEmpty(text) || location <= 0 || location >= text.Length)
                    result = true;
                else
                    result = !text.ElementAtOrDefault(location - 1).IsUppercaseLowercaseOrNumeric();
            }
            catch (Exception e)
            {
                Logger.TraceLeaveException("CheckNoCharacterBefore", stopwatch, new {exception = e});
                throw;
            }

            Logger.TraceLeaveReturn("CheckNoCharacterBefore", stopwatch, result);
            return result;
        }

        /// <summary>
        /// Examines the character at location, just past an occurrence, and returns whether the
        /// occurrence ends there and where scanning should resume. A following s or S defers to
        /// CheckIfGenitiveApostrophe with that letter appended to the acronym. A letter, digit or
        /// hyphen rejects, an apostrophe defers to the apostrophe check, and anything else accepts
        /// with location unchanged.
        /// </summary>
        public static (bool, int) CheckNoCharacterAfter(string text, int location, string listKnownAcros = "", string acronym = "")
        {
            TraceWrapper.TraceWrapper.TraceEnter2(Logger, "CheckNoCharacterAfter", new Tuple<string, string>[]{ }, new
            {
                text,
                location,
                listKnownAcros,
                acronym
            });
            var stopwatch = Stopwatch.GetTimestamp();

            (bool, int) result;
            try
            {
                // ElementAtOrDefault gives the default character instead of throwing when location
                // is past the end.
                var char1 = text.ElementAtOrDefault(location);
                if (char1 == 's' || char1 == 'S')
                    result = CheckIfGenitiveApostrophe(text, location + 1, listKnownAcros, acronym + text.Substring(location, 1));
                else if (char1.IsUppercaseLowercaseOrNumeric() || char1 == '-')
                    result = (false, location);
                else if (char1 == 8217 || char1 == '\'')
                    result = CheckNoCharacterAfterApostrophe(text, location);
                else
                    result = (true, location);
            }
            catch (Exception e)
            {
                Logger.TraceLeaveException("CheckNoCharacterAfter", stopwatch, new {exception = e});
                throw;
            }

            Logger.TraceLeaveReturn("CheckNoCharacterAfter", stopwatch, result);
            return result;
        }


        /// <summary>
        /// location is the apostrophe. An s after it is accepted, and the resume position skips
        /// both the apostrophe and the s; a letter, digit or hyphen rejects; anything else accepts
        /// in place. Example: CPU’s gives true with the apostrophe index plus 2, while CPU’d gives
        /// false.
        /// </summary>
        private static (bool, int) CheckNoCharacterAfterApostrophe(string text, int location)
        {
            var char1 = text.ElementAtOrDefault(location + 1);
            if (char1 == 's' || char1 == 'S')
                return (true, location + 2);
            if (char1.IsUppercaseLowercaseOrNumeric() || char1 == '-')
                return (false, location);
            return (true, location);
        }

        /// <summary>
        /// location is just past the s, and acronym already ends with that s in its original case.
        /// Example: CPUs followed by a space is rejected when |CPUs| is in knownAcronyms, and
        /// otherwise is accepted with the resume position after the s.
        /// </summary>
        private static (bool, int) CheckIfGenitiveApostrophe(string text, int location, string knownAcronyms, string acronym)
        {
            if (text.ElementAtOrDefault(location).IsUppercaseLowercaseOrNumeric())
                return (false, location);
            if (!string.IsNullOrEmpty(knownAcronyms) && knownAcronyms.Contains(stToIgnore + acronym + stToIgnore))
                return (false, location);
            return (true, location);
        }

        /// <summary>
        /// Adjusts an abbreviation regex pattern in four steps. Patterns that start with an escaped
        /// ( or [ and do not end with a comma or ( are passed to
        /// StringExtensions.AddEndCharacterIfMissing with the matching closer. Then a trailing
        /// unescaped ) and then ] are escaped. Example: ABC) becomes ABC\), while ABC\) is left as
        /// is.
        /// </summary>
        public static string AddRegexSafeguardingForAbbrevMatch(this string abbrevMatch)
        {
            TraceWrapper.TraceWrapper.TraceEnter2(Logger, "AddRegexSafeguardingForAbbrevMatch", new Tuple<string, string>[]{ }, new
            {
                abbrevMatch
            });
            var stopwatch = Stopwatch.GetTimestamp();

            try
            {
                abbrevMatch = abbrevMatch.AddEndCharacterIfMissingAndDoesntStartWith('(', ')');
                abbrevMatch = abbrevMatch.AddEndCharacterIfMissingAndDoesntStartWith('[', ']');
                // These two calls resolve to the private AddEndCharacterIfMissing in this class,
                // while the helper below reaches the public StringExtensions version by its full
                // name.
                abbrevMatch = abbrevMatch.AddEndCharacterIfMissing(')');
                abbrevMatch = abbrevMatch.AddEndCharacterIfMissing(']');
            }
            catch (Exception e)
            {
                Logger.TraceLeaveException("AddRegexSafeguardingForAbbrevMatch", stopwatch, new {exception = e});
                throw;
            }

            Logger.TraceLeaveReturn("AddRegexSafeguardingForAbbrevMatch", stopwatch, abbrevMatch);
            return abbrevMatch;
        }

        /// <summary>
        /// Returns the text unchanged unless it ends with theChar not already preceded by a
        /// backslash. It then strips every trailing theChar and appends one escaped copy. Example:
        /// AB)) becomes AB\), and AB and AB\) stay as they are.
        /// </summary>
        private static string AddEndCharacterIfMissing(this string text, char theChar)
        {
            if (!text.EndsWith(theChar.ToString()) || text.EndsWith($"\\{theChar}"))
                return text;

            return $"{text.TrimEnd(theChar)}\\{theChar}";
        }

        /// <summary>
        /// Acts only on text that begins with a backslash and theChar and ends with neither a comma
        /// nor an opening bracket. Such text is passed to StringExtensions.AddEndCharacterIfMissing
        /// with otherChar, which is the matching closer at both call sites.
        /// </summary>
        private static string AddEndCharacterIfMissingAndDoesntStartWith(this string text, char theChar, char otherChar)
        {
            if (!text.StartsWith($"\\{theChar}") || text.EndsWith(",") || text.EndsWith("("))
                return text;

            return TorvoTor.PerfectIt.Core.Helpers.StringExtensions.AddEndCharacterIfMissing(text, otherChar);
        }

        /// <summary>
        /// When InTableOfAbbrevs accepts fullSentence, the result is whether a tab plus the
        /// abbreviation's first letter lies anywhere after it, or a carriage return plus that
        /// letter lies within 12 characters. Otherwise it is whether that tab lies within the
        /// abbreviation's length plus 10 characters. Example: CPU, tab, CENTRAL PROCESSING UNIT has
        /// the tab-C pair at 3, inside 0 to 13, so both branches give true.
        /// </summary>
        public static bool IsDefinedInTabbedOrSpacedTable(this string abbreviationFound, string upperCaseSentence, string fullSentence, IStringCheckingService serverStrings)
        {
            TraceWrapper.TraceWrapper.TraceEnter2(Logger, "IsDefinedInTabbedOrSpacedTable", new Tuple<string, string>[]{ }, new
            {
                abbreviationFound,
                upperCaseSentence,
                fullSentence,
                serverStrings
            });
            var stopwatch = Stopwatch.GetTimestamp();

            bool result;
            try
            {
                // The first occurrence of the abbreviation is compared with the last tab and
                // carriage-return pairs in the sentence.
                var intPositionInSentence = upperCaseSentence.IndexOf(abbreviationFound);
                var tabbedPlus1 = upperCaseSentence.LastIndexOf($"{'\t'}{abbreviationFound.Substring(0, 1)}");
                var tabbedPattern1 = tabbedPlus1 > intPositionInSentence && tabbedPlus1 < intPositionInSentence + abbreviationFound.Length + 10;
                var tabbedPattern2 = tabbedPlus1 > intPositionInSentence;
                var tabbedPattern4 = upperCaseSentence.LastIndexOf(Convert.ToString(Convert.ToChar(13)) +
                                                                   abbreviationFound.Substring(0, 1)) >
                                     intPositionInSentence &&
                                     upperCaseSentence.LastIndexOf(Convert.ToString(Convert.ToChar(13)) +
                                                                   abbreviationFound.Substring(0, 1)) <
                                     (intPositionInSentence + 12);
                // InTableOfAbbrevs receives the original-case sentence, while the position tests
                // use the uppercased one.
                var definedInTabbedOrSpacedTable = serverStrings.InTableOfAbbrevs(fullSentence);
                if (definedInTabbedOrSpacedTable || !tabbedPattern1)
                {
                    result = definedInTabbedOrSpacedTable ? tabbedPattern2 || tabbedPattern4 : false;
                }
                else
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                Logger.TraceLeaveException("IsDefinedInTabbedOrSpacedTable", stopwatch, new {exception = e});
                throw;
            }

            Logger.TraceLeaveReturn("IsDefinedInTabbedOrSpacedTable", stopwatch, result);
            return result;
        }

        /// <summary>
        /// True in two cases. First, the uppercased sentence is exactly the abbreviation plus an
        /// opening bracket, and the after text, uppercased, is an opening bracket plus the
        /// abbreviation's first letter. Second, the after text contains Table, the paragraph is a
        /// table or table title, the trimmed sentence equals the abbreviation, and the next
        /// paragraph starts with its first character.
        /// </summary>
        public static bool IsDefinedInTable(
            this string abbreviationFound,
            ServerRangeBuilder serverRange,
            string upperCaseSentence, 
            string paragraphText, 
            string fullSentence,
            ParagraphInfo paragraph, 
            string nextParagraph)
        {
            TraceWrapper.TraceWrapper.TraceEnter2(Logger, "IsDefinedInTable", new Tuple<string, string>[]{ }, new
            {
                abbreviationFound,
                serverRange,
                upperCaseSentence,
                paragraphText,
                fullSentence,
                paragraph,
                nextParagraph
            });
            var stopwatch = Stopwatch.GetTimestamp();

            bool result;
            try
            {
                var after = serverRange.GetAfterAnswerText(3, true);
                var afterFirstCharacter = abbreviationFound.Substring(0, 1);

                var isTableParagraph = ParagraphTypes.IsTable(paragraph.ParagraphType) || ParagraphTypes.IsTableTitle(paragraph.ParagraphType);
                var defineLeft = upperCaseSentence == abbreviationFound + '(';
                var defineRight = after.ToUpper() == '(' + afterFirstCharacter.ToUpper();

                // Because && binds tighter than ||, the two defining tests form one alternative
                // and the four table tests the other; the Contains check for Table is
                // case-sensitive.
                result = defineLeft && defineRight || after.Contains("Table") && isTableParagraph &&  abbreviationFound == fullSentence.Trim() && nextParagraph.StartsWith(abbreviationFound.First().ToString());
            }
            catch (Exception e)
            {
                Logger.TraceLeaveException("IsDefinedInTable", stopwatch, new {exception = e});
                throw;
            }

            Logger.TraceLeaveReturn("IsDefinedInTable", stopwatch, result);
            return result;
        }
    }
}
