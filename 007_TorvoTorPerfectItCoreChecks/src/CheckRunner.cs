/*
 * Runs one document check, picked by the test type on the TestData, and stores its results back on
 * that TestData. StartTest builds the check object for the type's numeric id and hooks up the
 * progress handler and style data. It then calls the check's list method, which fills a string
 * array and a count array by ref and returns a regex pattern. Work that later checks can share is
 * cached on TestData and reused when already present: the regex copy of the text, hyphen matches,
 * the acronym list, acronym definitions, acronym sentences and phrases in capitals. Any exception
 * is logged and sets HitError. An empty result is cut down to zero-size arrays, and any other
 * result goes through SortChoiceGroups.
 */
using System;
using System.Linq;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core.Checks.Abbreviations;
using TorvoTor.PerfectIt.Core.Checks.BulletsAndLists;
using TorvoTor.PerfectIt.Core.Checks.Capitals;
using TorvoTor.PerfectIt.Core.Checks.ContractionsAndReplacements;
using TorvoTor.PerfectIt.Core.Checks.Hyphenation;
using TorvoTor.PerfectIt.Core.Checks.Italics;
using TorvoTor.PerfectIt.Core.Checks.Legacy;
using TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.Abbreviations;
using TorvoTor.PerfectIt.Core.Checks.LongSentences;
using TorvoTor.PerfectIt.Core.Checks.Tables;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Spelling;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Holds no state; every value that outlives one call is kept on the TestData passed in and
    /// handed back.
    /// </summary>
    public static class CheckRunner
    {
        /// <summary>
        /// Changes the given data in place and returns it, or returns what SortChoiceGroups gives
        /// for it. When DocumentText is null or empty, no check runs, and the default arrays below
        /// make the result count as empty.
        /// </summary>
        public static TestData StartTest(ILoggerService logger, ISpellingService spellingService,
            PerfectItTest.ProgressUpdateHandler trackProgress, GatherData gatherData, TestData data)
        {
            // This default is all zeros with upper bounds 1 and 1, which is exactly the shape the
            // empty-result test near the end looks for. An id that no case handles, or a document
            // with no text, therefore ends with zero-size arrays and is not sorted.
            int[,] arrResultsCount = new int[2, 2];
            // Placeholder only; each check overwrites it through ref or through a returned tuple.
            string[,] arrResultsString = new string[1, 1];

            if (!string.IsNullOrEmpty(gatherData.DocumentText))
            {
                // The copy is made only once, so a value stored by an earlier run is kept even if
                // DocumentText has since changed. Most checks read this copy, while the acronym,
                // header, bullets and table checks also read DocumentText itself.
                if (string.IsNullOrEmpty(data.docTextForRegex))
                    data.docTextForRegex = string.Copy(gatherData.DocumentText);

                // Exceptions are caught and not rethrown, so the storing and empty-result steps
                // after the try still run on whatever the result locals held when the throw
                // happened.
                try
                {
                    // Ellipses is matched on its CheckType rather than on the id and returns its
                    // own TestData right away, so it skips the result storing, the null-pattern
                    // default and SortChoiceGroups below.
                    if (data.TestType == Ellipses.CheckType) // Ellipses
                    {
                        var ellipses = new Ellipses
                        {
                            InputText = gatherData.DocumentText,
                            StyleData = data.StyleResults
                        };
                        var testData = ellipses.StartTest(gatherData, data);
                        return testData;
                    }

                    // Ids with no case here do nothing and fall through to the shared ending with
                    // the default arrays.
                    switch ((int)data.TestType.Id)
                    {
                        case 1:
                        case 2: // Dash check
                        case 3: // Hyphens in compound words
                        case 4: // Hyphens or dashes between numbers or equivalent?
                            // All four hyphen and dash ids share one class, and the test type
                            // passed in sets its behaviour.
                            var hyphenationTest = new HyphenationBase(data.TestType)
                            {
                                InputText = data.docTextForRegex
                            };
                            hyphenationTest.OnProgressUpdated += trackProgress;
                            hyphenationTest.StyleData = data.StyleResults;

                            // The hyphen arrays are rebuilt unless id 2 or 3 meets one of the
                            // branches below. In a multiple-file run or when cycling all tests,
                            // the stored matches are reused only if some were stored. Under Word
                            // 2019 the stored value is always reused. Under Aspose with a
                            // passed-tests array, id 2 reuses them when item 1 is true and id 3
                            // when item 2 is true, and only when the style data has no bespoke
                            // style sheet.
                            var getHyphenArray = true;
                            if ((int)data.TestType.Id == 2 || (int)data.TestType.Id == 3)
                                if (data.CheckRunType == CheckRunTypes.MultipleFile || data.cycleAllTests)
                                {
                                    // ===== Multiple Check File
                                    if (data.arrHyphenMatches != null)
                                        getHyphenArray = false;
                                }
                                else if (data.AppType == AppTestType.MicrosoftWord2019)
                                {
                                    // Whatever data.arrHyphenMatches holds, null included, is
                                    // handed to the check without being rebuilt.
                                    getHyphenArray = false;
                                }
                                else if (data.AppType == AppTestType.Aspose && data.arrTestsPassed != null)
                                {
                                    // Only need to calculate if we have a bespoke style sheet
                                    if (((int)data.TestType.Id == 2 && data.arrTestsPassed.ElementAtOrDefault(1)) || // array item 1 is BeneathSuspendedItems error
                                        ((int)data.TestType.Id == 3 && data.arrTestsPassed.ElementAtOrDefault(2))) // array item 2 is AllCombined error
                                        if (!data.StyleResults.BespokeExists)
                                            getHyphenArray = false;
                                }

                            // Either way, the check holds one set of matches before GetInitialList
                            // runs.
                            if (getHyphenArray)
                                hyphenationTest.GetHyphenArrays();
                            else
                                hyphenationTest.arrHyphenMatches = data.arrHyphenMatches;

                            // The error log goes through a local and is written back afterwards,
                            // so any text the check adds to it ends up on data.ErrorLog.
                            var strErrorLog = data.ErrorLog;
                            data.RegexPattern = hyphenationTest.GetInitialList(spellingService,
                                ref arrResultsString, ref arrResultsCount, ref strErrorLog);
                            data.ErrorLog = strErrorLog;
                            // Storing the matches lets a later hyphen check in the same run take
                            // the reuse branch above.
                            data.arrHyphenMatches = hyphenationTest.arrHyphenMatches;
                            break;
                        case 9: // Spelling Variations
                            // Spelling variations is one of the checks given the spelling service.
                            var spVariations = new SpellingVariations
                            {
                                InputText = data.docTextForRegex
                            };
                            spVariations.OnProgressUpdated += trackProgress;
                            spVariations.StyleData = data.StyleResults;
                            data.RegexPattern = spVariations.GetInitialList(spellingService,
                                ref arrResultsString, ref arrResultsCount);
                            break;
                        case 13: // Numbers in text
                            var numbersInText = new NumbersInText(data.TestType)
                            {
                                InputText = data.docTextForRegex
                            };
                            numbersInText.OnProgressUpdated += trackProgress;
                            numbersInText.StyleData = data.StyleResults;
                            // Only a MultipleFileWithDetails run passes its run type on; every
                            // other run type passes null.
                            data.RegexPattern = data.CheckRunType == CheckRunTypes.MultipleFileWithDetails
                                ? numbersInText.GetInitialList(ref arrResultsString, ref arrResultsCount,
                                    CheckRunTypes.MultipleFileWithDetails)
                                : numbersInText.GetInitialList(ref arrResultsString, ref arrResultsCount, null);
                            break;
                        case 6: // Proper Nouns
                            // Proper nouns runs through LevenshteinDistance, and preventDuplicates
                            // is copied over from the data before the list is built.
                            var properNounsTest = new LevenshteinDistance(data.TestType)
                            {
                                InputText = data.docTextForRegex
                            };
                            properNounsTest.OnProgressUpdated += trackProgress;
                            properNounsTest.StyleData = data.StyleResults;
                            properNounsTest.preventDuplicates = data.preventDuplicates;
                            data.RegexPattern = properNounsTest.GetInitialList(ref arrResultsString,
                                ref arrResultsCount);
                            break;
                        case 18: // Contractions
                            var contractionsTest = new Contractions
                            {
                                InputText = data.docTextForRegex,
                                StyleData = data.StyleResults
                            };
                            contractionsTest.OnProgressUpdated += trackProgress;
                            data.RegexPattern = contractionsTest.GetInitialList(ref arrResultsString,
                                ref arrResultsCount);
                            break;
                        case 16: // Common Typos
                            var commonTyposTest = new CommonTypos
                            {
                                InputText = data.docTextForRegex,
                                StyleData = data.StyleResults
                            };
                            commonTyposTest.OnProgressUpdated += trackProgress;
                            data.RegexPattern = commonTyposTest.GetInitialList(ref arrResultsString,
                                ref arrResultsCount);
                            break;
                        case 8: // Preferred Spelling
                            var preferredSpellingTest = new PreferredSpelling
                            {
                                InputText = data.docTextForRegex,
                                StyleData = data.StyleResults
                            };
                            preferredSpellingTest.OnProgressUpdated += trackProgress;
                            data.RegexPattern = preferredSpellingTest.GetInitialList(ref arrResultsString,
                                ref arrResultsCount);
                            break;
                        case 17: // Warning Words
                            var warningWordsTest = new WarningWords
                            {
                                InputText = data.docTextForRegex,
                                StyleData = data.StyleResults
                            };
                            warningWordsTest.OnProgressUpdated += trackProgress;
                            data.RegexPattern = warningWordsTest.GetInitialList(ref arrResultsString,
                                ref arrResultsCount);
                            break;
                        case 12: // Diacratics and Accents
                            var accentsTest = new Accents
                            {
                                InputText = data.docTextForRegex
                            };
                            accentsTest.OnProgressUpdated += trackProgress;
                            accentsTest.StyleData = data.StyleResults;

                            data.RegexPattern = accentsTest.GetInitialList(ref arrResultsString,
                                ref arrResultsCount, 1);
                            break;
                        case 20: // Italics
                        case 42: // Italics (no automatic italicisation)
                            var italicsTest = new ItalicsBase(data.TestType)
                            {
                                InputText = data.docTextForRegex
                            };
                            italicsTest.OnProgressUpdated += trackProgress;
                            italicsTest.StyleData = data.StyleResults;
                            data.RegexPattern = italicsTest.GetInitialList(ref arrResultsString,
                                ref arrResultsCount, 1);
                            break;
                        case 41: // Open brackets and quotes
                            // Open brackets and quotes also gets the paragraph strings collected
                            // by gatherData.
                            var openBrackets = new OpenBracketsAndQuotes
                            {
                                InputText = data.docTextForRegex
                            };
                            openBrackets.OnProgressUpdated += trackProgress;
                            openBrackets.StyleData = data.StyleResults;

                            data.RegexPattern = openBrackets.GetInitialList(ref arrResultsString,
                                ref arrResultsCount, gatherData.arrParagraphStrings);
                            break;
                        case 39: // Oxford Commas
                            var oxfordComma = new OxfordCommas
                            {
                                InputText = data.docTextForRegex
                            };
                            oxfordComma.OnProgressUpdated += trackProgress;
                            oxfordComma.StyleData = data.StyleResults;

                            data.RegexPattern = oxfordComma.GetInitialList(ref arrResultsString,
                                ref arrResultsCount);
                            break;
                        case 19: // Compound words
                            // Unlike the ref-based checks, CompoundWords returns the pattern and
                            // both arrays as a tuple, which replaces the default arrays outright.
                            var compoundWordsTest = new CompoundWords
                            {
                                InputText = data.docTextForRegex
                            };
                            compoundWordsTest.OnProgressUpdated += trackProgress;
                            compoundWordsTest.StyleData = data.StyleResults;
                            (data.RegexPattern, arrResultsString, arrResultsCount) =
                                compoundWordsTest.GetInitialList();
                            break;
                        case 14: // Stylepoints
                            var stylepointsTest = new StylePoints
                            {
                                InputText = data.docTextForRegex
                            };
                            stylepointsTest.OnProgressUpdated += trackProgress;
                            stylepointsTest.StyleData = data.StyleResults;
                            data.RegexPattern = stylepointsTest.GetInitialList(ref arrResultsString,
                                ref arrResultsCount);
                            break;
                        // The static finder returns a four-part tuple; the fourth part is thrown
                        // away.
                        case 21: // Find acronyms in text
                            (arrResultsString, arrResultsCount, data.RegexPattern, _) =
                                AcronymFinder.FindAcronymsInText(trackProgress,
                                    data.TestType.Id, data.StyleResults,
                                    data.docTextForRegex);
                            break;
                        case 23:
                        case 25:
                        case 27:
                        case 29:
                        case 31:
                        case 33:
                        case 35:
                        case 58: // Create table of abbreviations
                            // Every abbreviation id shares one object, with the raw text as
                            // InputText and the regex copy set on its own. blnHitError starts
                            // false so that the value copied to data.HitError at the end reflects
                            // only this run.
                            var acronymTest = new AbbreviationsBase(data.TestType)
                            {
                                InputText = gatherData.DocumentText,
                                docTextForRegex = data.docTextForRegex,
                                blnHitError = false,
                                StyleData = data.StyleResults
                            };
                            acronymTest.OnProgressUpdated += trackProgress;

                            // The full acronym list is built once and cached on the data. When a
                            // cached list is used instead, GetInitialList is not called, so the
                            // arrays and pattern are left for the steps below to fill.
                            if (string.IsNullOrEmpty(data.ListOfAllAcronyms))
                            {
                                data.RegexPattern = acronymTest.GetInitialList(ref arrResultsString,
                                    ref arrResultsCount, data.TestType.Id);
                                data.ListOfAllAcronyms = acronymTest.ListOfAllAcronyms;
                            }
                            else
                            {
                                acronymTest.ListOfAllAcronyms = data.ListOfAllAcronyms;
                            }

                            // A one-element definitions array is treated like a missing one and
                            // rebuilt. For example, a stored array of length 1 is rebuilt, while
                            // one of length 5 is handed to the check unchanged.
                            if (data.arrAcronymDefinitions == null || data.arrAcronymDefinitions.Length == 1)
                            {
                                data.RegexPattern = acronymTest.AcronymsSentenceMethod();
                                data.arrAcronymDefinitions = acronymTest.acronymMatches;
                            }
                            else
                            {
                                acronymTest.acronymMatches = data.arrAcronymDefinitions;
                            }

                            // The sub-switch picks the actual abbreviation pass once the shared
                            // acronym list and definitions are in place.
                            switch ((int)data.TestType.Id)
                            {
                                case 23:
                                case 25:
                                case 27:
                                case 31:
                                case 33:
                                    // Need to reset the Acro sentence array when When the previous test in the loop was Aspose and SpellCheck
                                    if (data.AppType == AppTestType.Aspose)
                                    {
                                        // Under Aspose the helper first decides whether to rebuild
                                        // the sentence locations. A multiple-file or cycle-all run
                                        // whose passed-tests item 23 is true always takes the
                                        // stored data.Sentences instead.
                                        var boolResetAcLocations =
                                            CheckRunnerHelper.ShouldResetAcroLocations(data);
                                        if (UsesStoredAcroSentences(data))
                                            boolResetAcLocations = false;
                                        if (boolResetAcLocations)
                                            acronymTest.SetAcroLocations();
                                        else
                                            acronymTest.sentences = data.Sentences;
                                    }
                                    else if (data.AppType == AppTestType.ContentAndInfusion)
                                    {
                                        // Content and Infusion rebuilds the locations only when no
                                        // sentences are stored. Other app types do neither, so the
                                        // check keeps its own sentences.
                                        if (data.Sentences == null)
                                            acronymTest.SetAcroLocations();
                                        else
                                            acronymTest.sentences = data.Sentences;
                                    }

                                    // Check acronyms with definitions with acronym in sentence 
                                    data.RegexPattern = acronymTest.AcronymSentenceReturnMatches(logger,
                                        ref arrResultsString, ref arrResultsCount, data.TestType.Id,
                                        data.inAspose);
                                    // The sentences are saved so the next abbreviation check in a
                                    // run can take the reuse branches above.
                                    data.Sentences = acronymTest.sentences;
                                    break;
                                case 29: // Abbreviation: fully spelt acros without definition 
                                    data.RegexPattern = acronymTest.AcronymsWithoutDefintitions(ref arrResultsString,
                                        ref arrResultsCount, data.TestType.Id, gatherData.arrExpectedParaTypes,
                                        gatherData.arrStrFirstWordsSplit);
                                    // Only Content and Infusion keeps these arrays apart for the
                                    // table of abbreviations.
                                    if (data.AppType == AppTestType.ContentAndInfusion)
                                    {
                                        data.arrStringResultsForTable = arrResultsString;
                                        data.arrCountResultsForTable = arrResultsCount;
                                    }

                                    break;
                                case 58: // Abbreviation: table of abbreviations
                                    // Id 58 runs the same without-definitions pass as id 29 to
                                    // fill the arrays. The table built from those arrays then
                                    // replaces the pattern returned by that first call.
                                    data.RegexPattern = acronymTest.AcronymsWithoutDefintitions(ref arrResultsString,
                                        ref arrResultsCount, data.TestType.Id, gatherData.arrExpectedParaTypes,
                                        gatherData.arrStrFirstWordsSplit);
                                    data.RegexPattern = acronymTest.GenerateTableOfAbbrevs(arrResultsCount, arrResultsString);
                                    break;
                                case 35: // Abbreviations: overuse of capitalisation
                                    // The definitions string and the acronym list are both split
                                    // on ';'. An empty string splits into one empty element, so
                                    // the caps check then gets a one-item sequence and not an
                                    // empty one.
                                    data.strDefinedPhrases = acronymTest.ListOfAcronymDefinitions();

                                    var capsTest35 = new CapitalsBase(data.TestType)
                                    {
                                        InputText = data.docTextForRegex
                                    };
                                    capsTest35.OnProgressUpdated += trackProgress;

                                    var intCapsParagraphType = gatherData.arrExpectedParaTypes
                                        .TransformToTestSpecificParagraphs(data.TestType);

                                    capsTest35.StyleData = data.StyleResults;
                                    var acronymsList = data.ListOfAllAcronyms.Split(';').ToSeq();
                                    var definedPhrasesList = data.strDefinedPhrases.Split(';').ToSeq();

                                    data.RegexPattern = capsTest35.GetInitialList(spellingService,
                                        ref arrResultsString,
                                        ref arrResultsCount, intCapsParagraphType, acronymsList,
                                        definedPhrasesList, gatherData.arrParagraphStrings);
                                    // Caching the phrases in capitals lets ids 36, 49, 46 and 47
                                    // skip their own capitals pass.
                                    data.strPhrasesInCaps = capsTest35.strThingsInCaps;
                                    break;
                            }

                            // Id 35 leaves data.HitError as it was, because its findings come from
                            // the capitals check and not from the acronym object.
                            if ((int)data.TestType.Id != 35)
                                data.HitError = acronymTest.blnHitError;
                            break;
                        case 37: // Long Sentences
                        case 38: // Long Sentences
                            // Long sentences gets no InputText; it works only from the paragraph
                            // types and paragraph strings.
                            var longSentencesTest = new LongSentencesBase(data.TestType);
                            longSentencesTest.OnProgressUpdated += trackProgress;
                            longSentencesTest.StyleData = data.StyleResults;
                            data.RegexPattern = longSentencesTest.GetInitialList(ref arrResultsString,
                                ref arrResultsCount,
                                gatherData.arrExpectedParaTypes, gatherData.arrParagraphStrings,
                                data.TestType.Id);
                            break;
                        case 36: // Header capitalisation
                        case 49: // Header capitalisation
                                 // Need to weed out proper nouns first
                            var acroTestA = new AbbreviationsBase(data.TestType)
                            {
                                InputText = gatherData.DocumentText,
                                docTextForRegex = data.docTextForRegex,
                                StyleData = data.StyleResults
                            };
                            acroTestA.OnProgressUpdated += trackProgress;

                            // If Abbrev check not already run
                            if (string.IsNullOrEmpty(data.ListOfAllAcronyms))
                            {
                                data.RegexPattern = acroTestA.GetInitialList(ref arrResultsString,
                                    ref arrResultsCount, data.TestType.Id);
                                data.ListOfAllAcronyms = acroTestA.ListOfAllAcronyms;
                            }
                            else
                            {
                                acroTestA.ListOfAllAcronyms = data.ListOfAllAcronyms;
                            }

                            // A null value is built first, and then any one-element array is built
                            // again, whether it was stored or has just been made. For example, a
                            // null that comes back with one element runs AcronymsSentenceMethod
                            // twice.
                            if (data.arrAcronymDefinitions == null)
                            {
                                data.RegexPattern = acroTestA.AcronymsSentenceMethod();
                                data.arrAcronymDefinitions = acroTestA.acronymMatches;
                            }

                            if (data.arrAcronymDefinitions.Length == 1)
                            {
                                data.RegexPattern = acroTestA.AcronymsSentenceMethod();
                                data.arrAcronymDefinitions = acroTestA.acronymMatches;
                            }
                            else
                            {
                                acroTestA.acronymMatches = data.arrAcronymDefinitions;
                            }

                            // The capitals pass runs only when no phrases are cached. Its return
                            // value is stored as the phrases in capitals rather than as the
                            // pattern, and its arrays are overwritten by the header check below.
                            if (string.IsNullOrEmpty(data.strPhrasesInCaps))
                            {
                                data.strDefinedPhrases = acroTestA.ListOfAcronymDefinitions();
                                var capsTest = new CapitalsBase(data.TestType)
                                {
                                    InputText = data.docTextForRegex,
                                    StyleData = data.StyleResults
                                };
                                capsTest.OnProgressUpdated += trackProgress;

                                var intCapsParagraphType = gatherData.arrExpectedParaTypes
                                    .TransformToTestSpecificParagraphs(data.TestType);

                                var acronymsList = data.ListOfAllAcronyms.Split(';').ToSeq();
                                var definedPhrasesList = data.strDefinedPhrases.Split(';').ToSeq();

                                data.strPhrasesInCaps = capsTest.GetInitialList(spellingService,
                                    ref arrResultsString,
                                    ref arrResultsCount, intCapsParagraphType, acronymsList,
                                    definedPhrasesList,
                                    gatherData.arrParagraphStrings);
                            }

                            var intHeaderCapsParagraphType = gatherData.arrExpectedParaTypes
                                .TransformToTestSpecificParagraphs(data.TestType);

                            // The header check reads the raw document text, not the regex copy.
                            var headerCapsTest = new HeaderCapsBase(data.TestType)
                            {
                                InputText = gatherData.DocumentText
                            };
                            headerCapsTest.OnProgressUpdated += trackProgress;
                            headerCapsTest.StyleData = data.StyleResults;

                            // Ids 36 and 49 differ only in the integer passed after the paragraph
                            // types, 100 or 0; every other argument is the same.
                            data.RegexPattern = (int)data.TestType.Id == 36
                                ? headerCapsTest.GetInitialList(spellingService, ref arrResultsString,
                                    ref arrResultsCount, intHeaderCapsParagraphType, 100,
                                    gatherData.arrParagraphStrings, data.ListOfAllAcronyms,
                                    data.strPhrasesInCaps, gatherData.arrStringFontName,
                                    gatherData.arrTableNoAndHeading, gatherData.arrOutsideBorder,
                                    gatherData.arrHeaderNumbers, gatherData.arrSimpleHeadingCase)
                                : headerCapsTest.GetInitialList(spellingService, ref arrResultsString,
                                    ref arrResultsCount, intHeaderCapsParagraphType, 0,
                                    gatherData.arrParagraphStrings, data.ListOfAllAcronyms,
                                    data.strPhrasesInCaps, gatherData.arrStringFontName,
                                    gatherData.arrTableNoAndHeading, gatherData.arrOutsideBorder,
                                    gatherData.arrHeaderNumbers, gatherData.arrSimpleHeadingCase);
                            break;
                        case 44: // Bullets And Lists: across whole document and separate lists
                        case 45: // Bullets And Lists: within lists only
                        case 46: // Bullets And Lists: across whole document and separate lists split into sentences
                        case 47: // Bullets And Lists: within lists only split into sentences
                            // All four bullets ids share one class and one paragraph-type mapping.
                            var bulletsBase = new BulletsAndListsBase(data.TestType)
                            {
                                InputText = gatherData.DocumentText
                            };
                            bulletsBase.OnProgressUpdated += trackProgress;
                            var intBulletsParagraphType = gatherData.arrExpectedParaTypes
                                .TransformToTestSpecificParagraphs(data.TestType);

                            // Only the sentence-splitting ids 46 and 47 need phrases in capitals.
                            // These are built when none are cached, and the acronym list is built
                            // first only if it is also missing. This capitals pass gets an empty
                            // defined-phrases sequence, not the definitions.
                            if ((int)data.TestType.Id == 46 || (int)data.TestType.Id == 47)
                            {
                                if (string.IsNullOrEmpty(data.strPhrasesInCaps))
                                {
                                    if (string.IsNullOrEmpty(data.ListOfAllAcronyms))
                                    {
                                        var acroTestD = new AbbreviationsBase(data.TestType)
                                        {
                                            InputText = gatherData.DocumentText,
                                            docTextForRegex = data.docTextForRegex
                                        };
                                        acroTestD.OnProgressUpdated += trackProgress;
                                        data.RegexPattern = acroTestD.GetInitialList(ref arrResultsString,
                                            ref arrResultsCount, data.TestType.Id);
                                        data.ListOfAllAcronyms = acroTestD.ListOfAllAcronyms;
                                    }

                                    var capsTestD = new CapitalsBase(data.TestType)
                                    {
                                        InputText = data.docTextForRegex,
                                        StyleData = data.StyleResults
                                    };
                                    capsTestD.OnProgressUpdated += trackProgress;

                                    var intCapsParagraphTypeD = gatherData.arrExpectedParaTypes
                                        .TransformToTestSpecificParagraphs(data.TestType);

                                    var acronymsList = data.ListOfAllAcronyms.Split(';').ToSeq();

                                    data.strPhrasesInCaps = capsTestD.GetInitialList(spellingService,
                                        ref arrResultsString,
                                        ref arrResultsCount, intCapsParagraphTypeD, acronymsList,
                                        Seq<string>.Empty,
                                        gatherData.arrParagraphStrings);
                                }
                            }

                            bulletsBase.StyleData = data.StyleResults;

                            // Ids 44 and 46 pass 6 and ids 45 and 47 pass 7; every other argument
                            // is the same.
                            if ((int)data.TestType.Id == 44 || (int)data.TestType.Id == 46) // Across whole document and separate lists
                                data.RegexPattern = bulletsBase.GetInitialList(spellingService,
                                    ref arrResultsString,
                                    ref arrResultsCount, intBulletsParagraphType, data.TestType.Id, 6,
                                    data.strPhrasesInCaps,
                                    gatherData.arrParagraphStrings, gatherData.arrLngParaStop,
                                    gatherData.arrLngParaTableCell, gatherData.arrBlnBoldBullet,
                                    gatherData.arrParaPunctuationCode, gatherData.arrLngTypeOfCharacter,
                                    gatherData.arrStrFirstWordsSplit);
                            else // Within lists only
                                data.RegexPattern = bulletsBase.GetInitialList(spellingService,
                                    ref arrResultsString,
                                    ref arrResultsCount, intBulletsParagraphType, data.TestType.Id, 7,
                                    data.strPhrasesInCaps,
                                    gatherData.arrParagraphStrings, gatherData.arrLngParaStop,
                                    gatherData.arrLngParaTableCell, gatherData.arrBlnBoldBullet,
                                    gatherData.arrParaPunctuationCode, gatherData.arrLngTypeOfCharacter,
                                    gatherData.arrStrFirstWordsSplit);
                            break;
                        case 48: // table punctuation checks
                            var tablePunctuation = new TablePunctuation
                            {
                                InputText = gatherData.DocumentText
                            };
                            tablePunctuation.OnProgressUpdated += trackProgress;

                            // Table punctuation uses paragraph types mapped for this test and
                            // per-paragraph table position data from gatherData.
                            var intParagraphType = gatherData.arrExpectedParaTypes
                                .TransformToTestSpecificParagraphs(data.TestType);

                            data.RegexPattern = tablePunctuation.GetInitialList(ref arrResultsString,
                                ref arrResultsCount, intParagraphType, gatherData.arrParagraphStrings,
                                gatherData.arrIntRangeCountWords, gatherData.arrParaPunctuationCode,
                                gatherData.arrBlnNumbersInTable, gatherData.arrColumnNumber,
                                gatherData.arrRowNumber, gatherData.arrPlaceInTable,
                                gatherData.arrStrFirstWordsSplit, gatherData.intNumberOfTablesInDoc);
                            break;
                        case 50: // Table captions and references
                        case 52: // Figure captions and references
                            // Ids 50 and 52 share TableHeaders and pass true for the flag that id
                            // 51 passes as false, along with the figure points collected by
                            // gatherData.
                            var tableCationRefs = new TableHeaders(data.TestType)
                            {
                                InputText = gatherData.DocumentText
                            };
                            tableCationRefs.OnProgressUpdated += trackProgress;
                            tableCationRefs.arrAsposeFigures = gatherData.arrFigurePoints;

                            data.RegexPattern = tableCationRefs.GetInitialList(ref arrResultsString,
                                ref arrResultsCount, gatherData.arrExpectedParaTypes,
                                gatherData.arrParagraphStrings, gatherData.arrTrackGraphics,
                                gatherData.arrColumnNumber,
                                gatherData.arrRowNumber, gatherData.arrLngRangeEnd, gatherData.arrPlaceInTable,
                                gatherData.arrLngInABorder, gatherData.arrBorderColour, true, data.TestType.Id);
                            break;
                        case 51: // table cross reference order
                            var tableCationRefOrder = new TableHeaders(data.TestType)
                            {
                                InputText = gatherData.DocumentText
                            };
                            tableCationRefOrder.OnProgressUpdated += trackProgress;
                            tableCationRefOrder.arrAsposeFigures = gatherData.arrFigurePoints;

                            // Order matters here: this call fills arrTableHeaderTracker, which
                            // TableOrder reads next. TableOrder gets the same ref arrays and its
                            // pattern replaces this one.
                            data.RegexPattern = tableCationRefOrder.GetInitialList(ref arrResultsString,
                                ref arrResultsCount, gatherData.arrExpectedParaTypes,
                                gatherData.arrParagraphStrings, gatherData.arrTrackGraphics,
                                gatherData.arrColumnNumber,
                                gatherData.arrRowNumber, gatherData.arrLngRangeEnd, gatherData.arrPlaceInTable,
                                gatherData.arrLngInABorder, gatherData.arrBorderColour, false, data.TestType.Id);

                            var tableOrder = new TableOrder
                            {
                                InputText = gatherData.DocumentText
                            };
                            tableOrder.OnProgressUpdated += trackProgress;

                            data.RegexPattern = tableOrder.GetInitialList(ref arrResultsString, ref arrResultsCount,
                                gatherData.arrExpectedParaTypes, gatherData.arrParagraphStrings,
                                tableCationRefOrder.arrTableHeaderTracker);
                            break;
                        case 54: // comments check
                            // The comment check reads the regex copy together with two word and
                            // paragraph arrays from gatherData.
                            var commentCheck = new CommentCheck { InputText = data.docTextForRegex };
                            commentCheck.OnProgressUpdated += trackProgress;
                            commentCheck.StyleData = data.StyleResults;

                            data.RegexPattern = commentCheck.GetInitialList(ref arrResultsString,
                                ref arrResultsCount, gatherData.arrStrUcaseFirstWordsSplit,
                                gatherData.arrParagraphStrings);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // The message and stack trace are added to the error log, then sent in full to
                    // the debug log, and HitError marks the run as failed.
                    data.ErrorLog += string.Format("err {0} {1} during Start Test ({2})",
                        ex.Message, ex.StackTrace, data.TestType.DisplayName);

                    var logMsg = string.Format("Check {0} Failed", data.TestType.DisplayName);
                    logMsg += Environment.NewLine;
                    logMsg = logMsg + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine;

                    logger.LogDebug(logMsg);

                    data.HitError = true;
                }
            }

            // For an unhandled id, an empty document or a failure before any result was set, these
            // are still the defaults.
            data.arrResultsString = arrResultsString;
            data.arrResultsCount = arrResultsCount;

            // A null pattern becomes an empty string, so callers never get null here.
            data.RegexPattern = data.RegexPattern ?? string.Empty;

            // Because && binds tighter than ||, this reads as null OR (upper bounds 1 and 1 AND
            // both column-0 counts zero). The untouched default int[2,2] matches, while a 3-by-2
            // array, with GetUpperBound(0) equal to 2, does not. Column 1 is never checked.
            if (data.arrResultsCount == null || data.arrResultsCount.GetUpperBound(0) == 1 &&
                data.arrResultsCount.GetUpperBound(1) == 1 &&
                data.arrResultsCount[0, 0] == 0 && data.arrResultsCount[1, 0] == 0)
            {
                // Zero-size arrays and empty name and description overrides mark the run as having
                // no results, and this data is returned unsorted.
                data.arrResultsString = new string[0, 0];
                data.arrResultsCount = new int[0, 0];

                data.CheckNameOverride = Array.Empty<string>();
                data.CheckDescriptionOverride = Array.Empty<string>();

                return data;
            }

            // Only non-empty results are sorted into choice groups, and the value SortChoiceGroups
            // returns is what the caller gets.
            return data.SortChoiceGroups();
        }

        /// <summary>
        /// A passed-test array that is null, or too short for ElementAtOrDefault to find item 23,
        /// makes this return false.
        /// </summary>
        private static bool UsesStoredAcroSentences(TestData testData) => 
            (testData.CheckRunType == CheckRunTypes.MultipleFile || testData.cycleAllTests) &&
            testData.arrTestsPassed != null && testData.arrTestsPassed.ElementAtOrDefault(23);
    }
}
