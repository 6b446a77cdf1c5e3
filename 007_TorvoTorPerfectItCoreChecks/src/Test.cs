/*
 * Runs one proofreading check over a document's text and turns its findings into report text. The
 * constructor seeds a lazily created TestData and GatherData with the check type, run type and
 * text. StartTest then picks the check class by check id, gives it the text, style data and
 * gathered paragraph arrays, forwards its progress events through UpdateForm, and stores the
 * returned pattern and result arrays on Data. Several checks share values cached on Data (hyphen
 * matches, the acronym list, acronym definitions, sentences, phrases in capitals), so later checks
 * that run on the same Data can skip recomputing them. PresentResults and LogSummary format stored
 * results or run totals, while TestBespoke and ActivateFixAll report which checks allow edits or
 * fix-all.
 */
using System;
using System.Collections.Generic;
using LanguageExt;

// ReSharper disable InconsistentNaming

namespace TorvoTor.PerfectIt.Core.Checks
{
    using Logging;
    using LongSentences;
    using BulletsAndLists;
    using Capitals;
    using Configuration;
    using ContractionsAndReplacements;
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.Core.DataTypes.Checks;
    using Hyphenation;
    using Italics;
    using Services;
    using Spelling;
    using Tables;
    using Abbreviations;

    /// <summary>
    /// One instance drives one check: its state lives in Data and GatherData. Assigning an existing
    /// TestData through the Data setter is how one check sees the values cached by earlier checks.
    /// </summary>
    public class Test
    {
        /// <summary>
        /// Never null after construction, because the constructor supplies an in-memory logger when
        /// none is given; StartTest and PresentResults use it without a null check.
        /// </summary>
        private readonly ILoggerService _logger;

        /// <summary>
        /// Passed unchanged to every check object that StartTest builds; it is not checked for null
        /// here.
        /// </summary>
        private readonly ISpellingService _spellingService;
        /// <summary>
        /// Backing field for Data; stays null until the Data getter or setter first touches it.
        /// </summary>
        private TestData _data;
        /// <summary>
        /// Backing field for GatherData; created on first read, and replaced by a newly constructed
        /// instance on every assignment.
        /// </summary>
        private GatherData _gatherData;

        private IFixService _fixService;

        /// <summary>
        /// Each assignment below goes through the lazy getters, so the first write creates the
        /// TestData and GatherData objects. An empty strDocumentText is allowed; StartTest then
        /// runs no check and clears the results.
        /// </summary>
        public Test(CheckType testType, CheckRunType checkRunType, string strDocumentText, ISpellingService spellingService, ILoggerService logger)
        {
            // Reading GatherData here creates it, so the text is stored on a fresh GatherData and
            // not on a caller-supplied one.
            GatherData.DocumentText = strDocumentText;
            Data.TestType = testType;
            Data.CheckRunType = checkRunType;
            _spellingService = spellingService;

            // A null logger is replaced by an in-memory logger, so the later LogDebug call in
            // StartTest and the logger passed to Results.DisplayResults always have a target.
            _logger = logger ?? new Logging.NLog.MemoryLoggerService();
        }

        public TestData Data
        {
            // Lazy creation: the first read builds an empty TestData and every later read returns
            // that same object until the setter replaces it.
            get => _data ?? (_data = new TestData());
            set => _data = value;
        }

        public GatherData GatherData
        {
            // Same lazy pattern as Data: the first read builds an empty GatherData.
            get => _gatherData ?? (_gatherData = new GatherData());
            // Stores a new GatherData constructed from the assigned value, not the assigned
            // instance, so reading GatherData afterwards returns a different object from the one
            // assigned.
            set => _gatherData = new GatherData(value);
        }

        public IFixService FixService
        {
            // Plain pass-through property; no method here reads it.
            get => _fixService;
            set => _fixService = value;
        }

        /// <summary>
        /// Set only by StartTest for the two long-sentence checks, which keeps that check object
        /// reachable after the run; for other checks it keeps any earlier value.
        /// </summary>
        public LongSentencesBase LongSentences { get; set; }

        /// <summary>
        /// Reports whether the current check allows bespoke edits in the current host editor. Any
        /// editor mode or check not listed returns false. The solriza flag unlocks a few extra
        /// checks: TableNumbering in Word and Aspose, and the long-sentence and duplicate-word
        /// checks in Outlook.
        /// </summary>
        public bool TestBespoke(bool solriza)
        {
            var edit = false;

            if (Data.EditMode == EditorMode.Word)
            {
                switch (Data.TestType.Id)
                {
                    case CheckId.Hyphenation:
                    case CheckId.HyphenationPersonal:
                    case CheckId.HyphenationPersonalRight:
                    case CheckId.HyphenationPrefixes:
                    case CheckId.Differences:
                    case CheckId.Phrases:
                    case CheckId.Accents:
                    case CheckId.CommonTypos:
                    case CheckId.Contractions:
                    case CheckId.DefinedPhrases:
                    case CheckId.AbbreviationsWithoutDefinitions:
                    case CheckId.LocalTermCheckLowerCase:
                        edit = true;
                        break;
                    case CheckId.TableNumbering:
                        // In Word, TableNumbering counts as editable only when solriza is set.
                        if (solriza)
                        {
                            edit = true;
                        }

                        break;
                }
            }
            else if (Data.EditMode == EditorMode.PowerPoint)
            {
                switch (Data.TestType.Id)
                {
                    case CheckId.Hyphenation:
                    case CheckId.HyphenationPersonal:
                    case CheckId.HyphenationPersonalRight:
                    case CheckId.HyphenationPrefixes:
                    case CheckId.Differences:
                    case CheckId.PreferredSpellings:
                    case CheckId.Phrases:
                    case CheckId.Accents:
                    case CheckId.WarningWords:
                    case CheckId.DefinedPhrases:
                    case CheckId.AbbreviationsWithoutDefinitions:
                    case CheckId.LocalTermCheckLowerCase:
                    case CheckId.Comments:
                        edit = true;
                        break;
                }
            }
            else if (Data.EditMode == EditorMode.Outlook)
            {
                switch (Data.TestType.Id)
                {
                    case CheckId.Differences:
                    case CheckId.PreferredSpellings:
                    case CheckId.Phrases:
                    case CheckId.NumbersInText:
                    case CheckId.StylePoints:
                    case CheckId.ClosedAndOpenCompounds:
                    case CheckId.AbbreviationsWithoutDefinitions:
                    case CheckId.HeaderCaps:
                    case CheckId.OxfordComma:
                    case CheckId.BulletsPunctuation:
                    case CheckId.BulletsNoPunctuation:
                    case CheckId.ListPunctuation:
                    case CheckId.ListNoPunctuation:
                        edit = true;
                        break;
                    case CheckId.LongSentencesBySentenceLength:
                    case CheckId.LongSentencesByWordCapacity:
                    case CheckId.DuplicateWords:
                        if (solriza)
                        {
                            edit = true;
                        }

                        break;
                }
            }
            else if (Data.EditMode == EditorMode.Aspose)
            {
                switch (Data.TestType.Id)
                {
                    case CheckId.GeneratedBookmarksFieldsAndCrossReferences:
                        edit = true;
                        break;
                    case CheckId.TableNumbering:
                        if (solriza)
                        {
                            edit = true;
                        }

                        break;
                }
            }
            else if (Data.EditMode == EditorMode.Xre)
            {
                // Each of the three Xre editor modes allows bespoke edits for exactly one check
                // id, and solriza has no effect on them.
                if (Data.TestType.Id == CheckId.ClosedAndOpenCompounds)
                    edit = true;
            }
            else if (Data.EditMode == EditorMode.XreOutline)
            {
                if (Data.TestType.Id == CheckId.Italics)
                    edit = true;
            }
            else if (Data.EditMode == EditorMode.XrePpt)
            {
                if (Data.TestType.Id == CheckId.ItalicsBracketsQuotes)
                    edit = true;
            }

            return edit;
        }

        /// <summary>
        /// Signature shared with the check objects' OnProgressUpdated events. Every parameter
        /// defaults to 0, so a caller may omit trailing arguments.
        /// </summary>
        public delegate void UpdateFormHandler(int count = 0, int topValue = 0,
                int proportionOfBar = 0, int countDirect = 0);

        /// <summary>
        /// Fired only through RaiseUpdateForm, which every check object built in StartTest is wired
        /// to, so subscribers see progress from whichever check is running.
        /// </summary>
        public event UpdateFormHandler UpdateForm;

        /// <summary>
        /// Decides from the check id alone, ignoring EditMode and solriza, unlike TestBespoke. For
        /// example, Italics returns true here even in Word mode, where TestBespoke returns false
        /// for it.
        /// </summary>
        public bool ActivateFixAll()
        {
            switch (Data.TestType.Id)
            {
                case CheckId.Hyphenation:
                case CheckId.HyphenationPersonal:
                case CheckId.HyphenationPersonalRight:
                case CheckId.HyphenationPrefixes:
                case CheckId.Differences:
                case CheckId.GeneratedBookmarksFieldsAndCrossReferences:
                case CheckId.PreferredSpellings:
                case CheckId.Phrases:
                case CheckId.Accents:
                case CheckId.NumbersInText:
                case CheckId.StylePoints:
                case CheckId.CommonTypos:
                case CheckId.Contractions:
                case CheckId.ClosedAndOpenCompounds:
                case CheckId.Italics:
                case CheckId.DefinedPhrases:
                case CheckId.LocalTermCheckMultiplePages:
                case CheckId.LocalTermCheckRightSinglePagesMultipleSection:
                case CheckId.LocalTermCheckLowerCase:
                case CheckId.HeaderCaps:
                case CheckId.OxfordComma:
                case CheckId.ItalicsBracketsQuotes:
                case CheckId.BulletsPunctuation:
                case CheckId.BulletsNoPunctuation:
                case CheckId.ListPunctuation:
                case CheckId.ListNoPunctuation:
                case CheckId.TablePunctuation:
                case CheckId.PotentialLocalTermCheckSinglePagesMultipleFile:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Gives the prefix shown before extra match locations. Two checks have their own wording
        /// and every other id, including unknown ones, gets the generic text.
        /// </summary>
        public string DescriptionForBonusLocations()
        {
            switch (Data.TestType.Id)
            {
                case CheckId.LocalTermCheckMultipleFile:
                    return "Terms that should be defined locally: ";
                case CheckId.HeaderCaps:
                    return "Compounds that require a hyphen: ";
            }

            return "See Edit / Next.  Further instances: ";
        }

        /// <summary>
        /// Kept only as a forwarder: it calls the TestData extension method with this instance's
        /// Data.
        /// </summary>
        [Obsolete("Moved to TestData extension methods")]
        public string TestDescriptionForSelector(CheckType checkType, bool checking) =>
            Data.GetDescriptionForSelector(checkType, checking);

        [Obsolete("Moved to TestData extension methods")]
        public string[] TestDescriptionsForSelector(bool checking) => Data.GetDescriptionsForSelector(checking);

        /// <summary>
        /// Passed as the handler for each check object's progress event. The null-conditional
        /// invoke makes progress a no-op when nothing is subscribed to UpdateForm.
        /// </summary>
        private void RaiseUpdateForm(int count, int topValue, int
             proportionOfBar, int countDirect)
        {
            UpdateForm?.Invoke(count, topValue, proportionOfBar, countDirect);
        }

        /// <summary>
        /// Runs the check named by Data.TestType and stores its outputs on Data: RegexPattern,
        /// arrResultsString, arrResultsCount, plus any shared caches the check fills. Exceptions
        /// from a check are recorded rather than rethrown. Result arrays are always assigned at the
        /// end, even after an error or when no check ran.
        /// </summary>
        public void StartTest()
        {
            // Placeholders that the chosen check replaces or fills through ref parameters. The
            // all-zero 2 x 2 count array is exactly the shape the final block treats as "no
            // results".
            var arrStringResults = new string[1, 1];
            var arrCountResults = new int[2, 2];

            // With null or empty document text no check runs. The placeholders then reach the
            // final block unchanged and are replaced by empty arrays: upper bounds 1 and 1, and
            // cells [0,0] and [1,0] both 0.
            if (!string.IsNullOrEmpty(GatherData.DocumentText))
            {
                // The regex text is copied only once per Data. If an earlier check on the same
                // Data already set docTextForRegex, that text is used even when
                // GatherData.DocumentText has changed since.
                if (string.IsNullOrEmpty(Data.docTextForRegex))
                {
                    Data.docTextForRegex = string.Copy(GatherData.DocumentText);
                }

                try
                {
                    // Check ids with no case here leave the placeholder arrays and RegexPattern
                    // untouched.
                    switch (Data.TestType.Id)
                    {
                        case CheckId.Hyphenation:
                        case CheckId.HyphenationPersonal:
                        case CheckId.HyphenationPersonalRight:
                        case CheckId.HyphenationPrefixes:
                            // One HyphenationBase serves all four hyphenation ids; the check type
                            // passed in selects its behaviour.
                            var objHyphens = new HyphenationBase(Data.TestType, _spellingService)
                            {
                                InputText = Data.docTextForRegex
                            };
                            objHyphens.OnProgressUpdated += RaiseUpdateForm;
                            objHyphens.StyleData = Data.StyleResults;
                            // Defaults to rebuilding the hyphen arrays. Only the two personal
                            // variants can switch to reusing the arrays cached by an earlier
                            // hyphenation run.
                            var blnDoAll = true;
                            if (Data.TestType.Id == CheckId.HyphenationPersonal ||
                                    Data.TestType.Id == CheckId.HyphenationPersonalRight)
                            {
                                // In multiple-file runs or when cycling through all tests, cached
                                // matches from an earlier check are reused whenever they exist.
                                if (Data.CheckRunType == CheckRunTypes.MultipleFile || Data.cycleAllTests)
                                {
                                    if (Data.arrHyphenMatches != null)
                                    {
                                        blnDoAll = false;
                                    }
                                }
                                else if (Data.AppType == AppTestType.Fix)
                                {
                                    blnDoAll = false;
                                }
                                else if (Data.AppType == AppTestType.Check)
                                {
                                    // && binds tighter than ||, so this reads as
                                    // (HyphenationPersonal and Hyphenation passed) or
                                    // (HyphenationPersonalRight and HyphenationPersonal passed).
                                    // The flags come from arrTestsPassed, indexed by the check
                                    // id's integer value.
                                    if (Data.TestType.Id == CheckId.HyphenationPersonal &&
                                            Data.arrTestsPassed[(int)CheckId.Hyphenation] ||
                                            Data.TestType.Id == CheckId.HyphenationPersonalRight &&
                                            Data.arrTestsPassed[(int)CheckId.HyphenationPersonal])
                                    {
                                        // Even when the prerequisite check passed, bespoke style
                                        // entries force the hyphen arrays to be rebuilt.
                                        if (!Data.StyleResults.BespokeExists)
                                        {
                                            blnDoAll = false;
                                        }
                                    }
                                }
                            }

                            if (blnDoAll)
                            {
                                objHyphens.GetHyphenArrays();
                            }
                            else
                            {
                                // Injects the cached matches so GetInitialList works from them
                                // without calling GetHyphenArrays.
                                objHyphens.arrHyphenMatches = Data.arrHyphenMatches;
                            }

                            // A property cannot be passed by ref in C#, so ErrorLog is copied to a
                            // local, passed by ref, and written back so the check's additions
                            // persist.
                            var errorLog = Data.ErrorLog;
                            Data.RegexPattern = objHyphens.GetInitialList(ref arrStringResults, ref arrCountResults, ref errorLog);
                            Data.ErrorLog = errorLog;
                            // The matches are stored back whether they were rebuilt or reused, so
                            // the next hyphenation check on this Data can reuse them.
                            Data.arrHyphenMatches = objHyphens.arrHyphenMatches;
                            break;
                        case CheckId.Phrases:
                            var objPhrases = new IntlSpelling(_spellingService)
                            {
                                InputText = Data.docTextForRegex
                            };
                            objPhrases.OnProgressUpdated += RaiseUpdateForm;
                            objPhrases.StyleData = Data.StyleResults;
                            Data.RegexPattern = objPhrases.GetInitialList(ref arrStringResults, ref arrCountResults);
                            break;
                        case CheckId.NumbersInText:
                            var objNumbersInText = new NumbersInText(Data.TestType, _spellingService)
                            {
                                InputText = Data.docTextForRegex
                            };
                            objNumbersInText.OnProgressUpdated += RaiseUpdateForm;
                            objNumbersInText.StyleData = Data.StyleResults;
                            // Only MultipleFileWithDetails runs pass a run type to NumbersInText;
                            // every other run type passes null.
                            Data.RegexPattern = Data.CheckRunType == CheckRunTypes.MultipleFileWithDetails
                                    ? objNumbersInText.GetInitialList(ref arrStringResults,
                                        ref arrCountResults, CheckRunTypes.MultipleFileWithDetails)
                                    : objNumbersInText.GetInitialList(ref arrStringResults, ref arrCountResults, null);
                            break;
                        case CheckId.Differences:
                            var objDifs = new LevenshteinDistance(Data.TestType, _spellingService)
                            {
                                InputText = Data.docTextForRegex
                            };
                            objDifs.OnProgressUpdated += RaiseUpdateForm;
                            objDifs.StyleData = Data.StyleResults;
                            // Copies the duplicate-prevention setting from Data onto the
                            // Differences check before it runs.
                            objDifs.preventDuplicates = Data.preventDuplicates;
                            Data.RegexPattern = objDifs.GetInitialList(ref arrStringResults, ref arrCountResults);
                            break;
                        case CheckId.Contractions:
                            var objContra = new Contractions(_spellingService)
                            {
                                InputText = Data.docTextForRegex,
                                StyleData = Data.StyleResults
                            };
                            objContra.OnProgressUpdated += RaiseUpdateForm;
                            Data.RegexPattern = objContra.GetInitialList(ref arrStringResults, ref arrCountResults);
                            break;
                        case CheckId.CommonTypos:
                            var objComTypos = new CommonTypos(_spellingService)
                            {
                                InputText = Data.docTextForRegex,
                                StyleData = Data.StyleResults
                            };
                            objComTypos.OnProgressUpdated += RaiseUpdateForm;
                            Data.RegexPattern = objComTypos.GetInitialList(ref arrStringResults, ref arrCountResults);
                            break;
                        case CheckId.PreferredSpellings:
                            var objPS = new PreferredSpelling(_spellingService)
                            {
                                InputText = Data.docTextForRegex,
                                StyleData = Data.StyleResults
                            };
                            objPS.OnProgressUpdated += RaiseUpdateForm;
                            Data.RegexPattern = objPS.GetInitialList(ref arrStringResults, ref arrCountResults);
                            break;
                        case CheckId.WarningWords:
                            var objWarnings = new WarningWords(_spellingService)
                            {
                                InputText = Data.docTextForRegex,
                                StyleData = Data.StyleResults
                            };
                            objWarnings.OnProgressUpdated += RaiseUpdateForm;
                            Data.RegexPattern = objWarnings.GetInitialList(ref arrStringResults, ref arrCountResults);
                            break;
                        case CheckId.Accents:
                            var objAccent = new Accents(_spellingService)
                            {
                                InputText = Data.docTextForRegex
                            };
                            objAccent.OnProgressUpdated += RaiseUpdateForm;
                            objAccent.StyleData = Data.StyleResults;
                            Data.RegexPattern = objAccent.GetInitialList(ref arrStringResults, ref arrCountResults, 1);
                            break;
                        case CheckId.Italics:
                        case CheckId.ItalicsBracketsQuotes:
                            var objItalic = new ItalicsBase(Data.TestType, _spellingService)
                            {
                                InputText = Data.docTextForRegex
                            };
                            objItalic.OnProgressUpdated += RaiseUpdateForm;
                            objItalic.StyleData = Data.StyleResults;
                            Data.RegexPattern = objItalic.GetInitialList(ref arrStringResults, ref arrCountResults, 1);
                            break;
                        case CheckId.OpenBracketsAndQuotes:
                            var objBracket = new OpenBracketsAndQuotes(_spellingService)
                            {
                                InputText = Data.docTextForRegex
                            };
                            objBracket.OnProgressUpdated += RaiseUpdateForm;
                            objBracket.StyleData = Data.StyleResults;
                            // Unlike most text checks, this one also receives the gathered
                            // paragraph strings alongside the regex text.
                            Data.RegexPattern = objBracket.GetInitialList(ref arrStringResults, ref arrCountResults,
                                    GatherData.arrParagraphStrings);
                            break;
                        case CheckId.OxfordComma:
                            var objComma = new OxfordCommas(_spellingService)
                            {
                                InputText = Data.docTextForRegex
                            };
                            objComma.OnProgressUpdated += RaiseUpdateForm;
                            objComma.StyleData = Data.StyleResults;
                            Data.RegexPattern = objComma.GetInitialList(ref arrStringResults, ref arrCountResults);
                            break;
                        case CheckId.ClosedAndOpenCompounds:
                            var objCompounds = new CompoundWords(_spellingService)
                            {
                                InputText = Data.docTextForRegex
                            };
                            objCompounds.OnProgressUpdated += RaiseUpdateForm;
                            objCompounds.StyleData = Data.StyleResults;
                            Data.RegexPattern = objCompounds.GetInitialList(ref arrStringResults, ref arrCountResults);
                            break;
                        case CheckId.StylePoints:
                            var objStylePts = new StylePoints(_spellingService)
                            {
                                InputText = Data.docTextForRegex
                            };
                            objStylePts.OnProgressUpdated += RaiseUpdateForm;
                            objStylePts.StyleData = Data.StyleResults;
                            Data.RegexPattern = objStylePts.GetInitialList(ref arrStringResults,
                                    ref arrCountResults, 1);
                            break;
                        case CheckId.DefinedPhrases:
                            // InputText gets the raw document text while docTextForRegex gets
                            // Data's copy, so this object sees both forms.
                            var objAbbrev = new AbbreviationsBase(Data.TestType, _spellingService)
                            {
                                InputText = GatherData.DocumentText,
                                docTextForRegex = Data.docTextForRegex
                            };
                            objAbbrev.OnProgressUpdated += RaiseUpdateForm;
                            objAbbrev.StyleData = Data.StyleResults;
                            // Paragraph types and paragraph strings are assigned only when
                            // gathered paragraph types exist; otherwise the object keeps its own
                            // values for them.
                            if (GatherData.arrExpectedParaTypes != null)
                            {
                                objAbbrev.arrExpectedType = GatherData.arrExpectedParaTypes;
                                objAbbrev.arrDocParagraphs = GatherData.arrParagraphStrings;
                            }

                            Data.RegexPattern = objAbbrev.GetInitialList(ref arrStringResults, ref arrCountResults,
                                    Data.TestType.Id);
                            // Caching the acronym list lets the local-term, HeaderCaps and bullet
                            // checks skip their own GetInitialList pass while
                            // Data.ListOfAllAcronyms is non-empty.
                            Data.ListOfAllAcronyms = objAbbrev.ListOfAllAcronyms;
                            break;
                        case CheckId.LocalTermCheckMultipleFile:
                        case CheckId.LocalTermCheckSinglePages:
                        case CheckId.LocalTermCheckMultiplePages:
                        case CheckId.AbbreviationsWithoutDefinitions:
                        case CheckId.LocalTermCheckRightSinglePagesMultipleSection:
                        case CheckId.LocalTermCheckRightMultipleSection:
                        case CheckId.LocalTermCheckLowerCase:
                        case CheckId.PotentialLocalTermCheckSinglePages:
                            // blnHitError starts false so that the value copied to Data.HitError
                            // after the switch reflects only this run.
                            var objAbbrevSentences = new AbbreviationsBase(Data.TestType, _spellingService)
                            {
                                InputText = GatherData.DocumentText,
                                docTextForRegex = Data.docTextForRegex,
                                blnHitError = false,
                                StyleData = Data.StyleResults
                            };
                            objAbbrevSentences.OnProgressUpdated += RaiseUpdateForm;

                            // The acronym list is built only when no earlier check cached it;
                            // building it also sets RegexPattern, which later steps in this case
                            // may overwrite.
                            if (string.IsNullOrEmpty(Data.ListOfAllAcronyms))
                            {
                                Data.RegexPattern = objAbbrevSentences.GetInitialList(ref arrStringResults,
                                        ref arrCountResults, Data.TestType.Id);
                                Data.ListOfAllAcronyms = objAbbrevSentences.ListOfAllAcronyms;
                            }
                            else
                            {
                                objAbbrevSentences.ListOfAllAcronyms = Data.ListOfAllAcronyms;
                            }

                            // Acronym definitions are computed when none are cached or the cached
                            // array has exactly one element; any other length is reused as is.
                            // Each recomputation replaces RegexPattern.
                            if (Data.arrAcronymDefinitions == null)
                            {
                                Data.RegexPattern = objAbbrevSentences.AcronymsSentenceMethod();
                                Data.arrAcronymDefinitions = objAbbrevSentences.arrAcronymMatches;
                            }
                            else if (Data.arrAcronymDefinitions.Length == 1)
                            {
                                Data.RegexPattern = objAbbrevSentences.AcronymsSentenceMethod();
                                Data.arrAcronymDefinitions = objAbbrevSentences.arrAcronymMatches;
                            }
                            else
                            {
                                objAbbrevSentences.arrAcronymMatches = Data.arrAcronymDefinitions;
                            }

                            // RegexPattern ends up holding the value from the last call made in
                            // the case below, replacing anything set by the acronym steps above.
                            switch (Data.TestType.Id)
                            {
                                case CheckId.LocalTermCheckMultipleFile:
                                case CheckId.LocalTermCheckSinglePages:
                                case CheckId.LocalTermCheckMultiplePages:
                                case CheckId.LocalTermCheckRightSinglePagesMultipleSection:
                                case CheckId.LocalTermCheckRightMultipleSection:
                                    // In Check mode, each local-term check decides whether to
                                    // recompute sentence locations or reuse Data.Sentences, based
                                    // on whether a related earlier check passed.
                                    if (Data.AppType == AppTestType.Check)
                                    {
                                        // Defaults to recomputing; LocalTermCheckMultipleFile has
                                        // no case below, so it only skips recomputation through
                                        // the multiple-file test that follows.
                                        var blnAcronymSentenceMethod = true;

                                        switch (Data.TestType.Id)
                                        {
                                            // Reuse sentences when the multiple-file variant of
                                            // single-pages already passed.
                                            case CheckId.LocalTermCheckSinglePages:
                                                if (Data.arrTestsPassed[(int)CheckId.LocalTermCheckSinglePagesMultipleFile])
                                                {
                                                    blnAcronymSentenceMethod = false;
                                                }

                                                break;
                                            // Reuse sentences when LocalTermCheckSinglePages
                                            // already passed.
                                            case CheckId.LocalTermCheckMultiplePages:
                                                if (Data.arrTestsPassed[(int)CheckId.LocalTermCheckSinglePages])
                                                {
                                                    blnAcronymSentenceMethod = false;
                                                }

                                                break;
                                            // Reuse only when both LocalTermCheckSinglePages and
                                            // AbbreviationsWithoutDefinitions passed.
                                            case CheckId.LocalTermCheckRightSinglePagesMultipleSection:
                                                if (Data.arrTestsPassed[(int)CheckId.LocalTermCheckSinglePages] &&
                                                    Data.arrTestsPassed[(int)CheckId.AbbreviationsWithoutDefinitions])
                                                {
                                                    blnAcronymSentenceMethod = false;
                                                }

                                                break;
                                            case CheckId.LocalTermCheckRightMultipleSection:
                                                if (Data.arrTestsPassed[(int)CheckId.LocalTermCheckRightSinglePagesMultipleSection] &&
                                                    Data.arrTestsPassed[(int)CheckId.LocalTermCheckRightSinglePagesMultipleSection])
                                                {
                                                    blnAcronymSentenceMethod = false;
                                                }

                                                break;
                                        }

                                        // In multiple-file runs or all-test cycles, a passed
                                        // LocalTermCheckMultipleFile forces reuse regardless of
                                        // the outcome above.
                                        if (Data.CheckRunType == CheckRunTypes.MultipleFile || Data.cycleAllTests)
                                        {
                                            if (Data.arrTestsPassed[(int)CheckId.LocalTermCheckMultipleFile])
                                            {
                                                blnAcronymSentenceMethod = false;
                                            }
                                        }

                                        if (blnAcronymSentenceMethod)
                                        {
                                            // Recomputes acronym sentence locations on the check
                                            // object.
                                            objAbbrevSentences.SetAcroLocations();
                                        }
                                        else
                                        {
                                            // Reuses the sentences cached by an earlier check
                                            // instead of recomputing them.
                                            objAbbrevSentences.sentences = Data.Sentences;
                                        }
                                    }
                                    else if (Data.AppType == AppTestType.AlwaysPerfect)
                                    {
                                        if (Data.Sentences == null)
                                        {
                                            objAbbrevSentences.SetAcroLocations();
                                        }
                                        else
                                        {
                                            objAbbrevSentences.sentences = Data.Sentences;
                                        }
                                    }

                                    // For app types other than Check and AlwaysPerfect, this runs
                                    // with neither SetAcroLocations nor injected sentences, so it
                                    // uses whatever the object holds by default.
                                    Data.RegexPattern = objAbbrevSentences.AcronymSentenceReturnMatches(_logger,
                                            ref arrStringResults, ref arrCountResults, Data.TestType.Id, Data.inAspose);
                                    // Caches the sentences, recomputed or reused, for the next
                                    // local-term check on this Data.
                                    Data.Sentences = objAbbrevSentences.sentences;
                                    break;
                                case CheckId.AbbreviationsWithoutDefinitions:
                                    // Uses the gathered paragraph types and split first words
                                    // rather than sentence locations.
                                    Data.RegexPattern = objAbbrevSentences.AcronymsWithoutDefintitions(
                                            ref arrStringResults, ref arrCountResults, Data.TestType.Id,
                                            GatherData.arrExpectedParaTypes, GatherData.arrStrFirstWordsSplit);
                                    // In AlwaysPerfect mode the filled result arrays are also kept
                                    // as table data; these are the same array objects that are
                                    // later stored as the check's results.
                                    if (Data.AppType == AppTestType.AlwaysPerfect)
                                    {
                                        Data.arrStringResultsForTable = arrStringResults;
                                        Data.arrCountResultsForTable = arrCountResults;
                                    }

                                    break;
                                case CheckId.PotentialLocalTermCheckSinglePages:
                                    BringTogetherAbbrevDefinitions();
                                    // Two steps: the first call fills the result arrays and sets a
                                    // pattern, then GenerateTableOfAbbrevs reads those arrays and
                                    // its return value replaces that pattern.
                                    Data.RegexPattern = objAbbrevSentences.AcronymsWithoutDefintitions(
                                            ref arrStringResults, ref arrCountResults, Data.TestType.Id,
                                            GatherData.arrExpectedParaTypes, GatherData.arrStrFirstWordsSplit);
                                    Data.RegexPattern = objAbbrevSentences.GenerateTableOfAbbrevs(arrCountResults,
                                            arrStringResults);
                                    break;
                                case CheckId.LocalTermCheckLowerCase:
                                    // The defined-phrase list built from the acronym definitions
                                    // is stored on Data and passed to the capitals check below.
                                    Data.strDefinedPhrases = objAbbrevSentences.strListOfAcronymDefinitions();
                                    var objLowerCaps = new CapitalsBase(Data.TestType, _spellingService)
                                    {
                                        InputText = Data.docTextForRegex
                                    };
                                    objLowerCaps.OnProgressUpdated += RaiseUpdateForm;
                                    // The paragraph types are reshaped for this check type before
                                    // the capitals check uses them.
                                    var lowerCaseParaTypes = GatherData.arrExpectedParaTypes.TransformToTestSpecificParagraphs(_spellingService, Data.TestType);
                                    objLowerCaps.StyleData = Data.StyleResults;
                                    // Here the capitals check's return value becomes RegexPattern,
                                    // and the phrases it found are read from strThingsInCaps
                                    // afterwards.
                                    Data.RegexPattern = objLowerCaps.GetInitialList(ref arrStringResults,
                                            ref arrCountResults,
                                            lowerCaseParaTypes, Data.ListOfAllAcronyms, Data.strDefinedPhrases,
                                            GatherData.arrParagraphStrings, false);
                                    // Caches the phrases in capitals so HeaderCaps and the
                                    // punctuation bullet checks can skip their own capitals pass.
                                    // string.Copy throws ArgumentNullException on null, which
                                    // would land in the catch block below.
                                    Data.strPhrasesInCaps = string.Copy(objLowerCaps.strThingsInCaps);
                                    break;
                            }

                            // LocalTermCheckLowerCase leaves Data.HitError unchanged; every other
                            // id in this group copies the flag from the abbreviation object.
                            if (Data.TestType.Id != CheckId.LocalTermCheckLowerCase)
                            {
                                Data.HitError = objAbbrevSentences.blnHitError;
                            }

                            break;
                        case CheckId.LongSentencesBySentenceLength:
                        case CheckId.LongSentencesByWordCapacity:
                            // Stored in the LongSentences property, replacing any earlier
                            // instance. It gets no InputText and works from the gathered paragraph
                            // types and strings instead.
                            LongSentences = new LongSentencesBase(Data.TestType, _spellingService);
                            LongSentences.OnProgressUpdated += RaiseUpdateForm;
                            LongSentences.StyleData = Data.StyleResults;
                            Data.RegexPattern = LongSentences.GetInitialList(ref arrStringResults, ref arrCountResults,
                                    GatherData.arrExpectedParaTypes, GatherData.arrParagraphStrings, Data.TestType.Id);
                            break;
                        case CheckId.HeaderCaps:
                        case CheckId.PotentialLocalTermCheckSinglePagesMultipleFile:
                            // HeaderCaps and PotentialLocalTermCheckSinglePagesMultipleFile share
                            // this setup: acronym list, acronym definitions, phrases in capitals,
                            // then the heading-case check.
                            var objAbbrevCaps = new AbbreviationsBase(Data.TestType, _spellingService)
                            {
                                InputText = GatherData.DocumentText,
                                docTextForRegex = Data.docTextForRegex,
                                StyleData = Data.StyleResults
                            };
                            objAbbrevCaps.OnProgressUpdated += RaiseUpdateForm;

                            // Same rule as the local-term group: build the acronym list only when
                            // none is cached.
                            if (string.IsNullOrEmpty(Data.ListOfAllAcronyms))
                            {
                                Data.RegexPattern = objAbbrevCaps.GetInitialList(ref arrStringResults,
                                        ref arrCountResults, Data.TestType.Id);
                                Data.ListOfAllAcronyms = objAbbrevCaps.ListOfAllAcronyms;
                            }
                            else
                            {
                                objAbbrevCaps.ListOfAllAcronyms = Data.ListOfAllAcronyms;
                            }

                            // Fills the definitions when none are cached. The separate length test
                            // that follows then runs in every case, including right after this
                            // fill.
                            if (Data.arrAcronymDefinitions == null)
                            {
                                Data.RegexPattern = objAbbrevCaps.AcronymsSentenceMethod();
                                Data.arrAcronymDefinitions = objAbbrevCaps.arrAcronymMatches;
                            }

                            // A one-element definitions array is recomputed and any other length
                            // is injected into the object, matching the rule used by the
                            // local-term group.
                            if (Data.arrAcronymDefinitions.Length == 1)
                            {
                                Data.RegexPattern = objAbbrevCaps.AcronymsSentenceMethod();
                                Data.arrAcronymDefinitions = objAbbrevCaps.arrAcronymMatches;
                            }
                            else
                            {
                                objAbbrevCaps.arrAcronymMatches = Data.arrAcronymDefinitions;
                            }

                            // The capitals pass runs only when no earlier check cached phrases in
                            // capitals.
                            if (string.IsNullOrEmpty(Data.strPhrasesInCaps))
                            {
                                Data.strDefinedPhrases = objAbbrevCaps.strListOfAcronymDefinitions();

                                var objCaps = new CapitalsBase(Data.TestType, _spellingService)
                                {
                                    InputText = Data.docTextForRegex,
                                    StyleData = Data.StyleResults
                                };
                                objCaps.OnProgressUpdated += RaiseUpdateForm;
                                var newParaTypes = GatherData.arrExpectedParaTypes.TransformToTestSpecificParagraphs(_spellingService, Data.TestType);
                                // Unlike the LocalTermCheckLowerCase branch, here the capitals
                                // check's return value is kept as the phrases-in-capitals string,
                                // and RegexPattern is left untouched.
                                Data.strPhrasesInCaps = objCaps.GetInitialList(ref arrStringResults,
                                        ref arrCountResults,
                                        newParaTypes, Data.ListOfAllAcronyms, Data.strDefinedPhrases,
                                        GatherData.arrParagraphStrings, false);
                            }

                            // Holds the test-specific paragraph types passed as the third argument
                            // to the heading-case check.
                            var blnInTable = GatherData.arrExpectedParaTypes.TransformToTestSpecificParagraphs(_spellingService, Data.TestType);
                            var objHeadCaps = new HeaderCapsBase(Data.TestType, _spellingService)
                            {
                                InputText = GatherData.DocumentText,
                                arrSimpleHeadingCase = GatherData.arrSimpleHeadingCase
                            };
                            objHeadCaps.OnProgressUpdated += RaiseUpdateForm;
                            objHeadCaps.StyleData = Data.StyleResults;
                            // The two calls differ only in the fourth argument: 100 for HeaderCaps
                            // and 0 for the other id. The heading-case result becomes the final
                            // RegexPattern.
                            Data.RegexPattern = Data.TestType.Id == CheckId.HeaderCaps
                                    ? objHeadCaps.GetInitialList(ref arrStringResults, ref arrCountResults, blnInTable,
                                        100,
                                        GatherData.arrParagraphStrings, Data.ListOfAllAcronyms, Data.strPhrasesInCaps,
                                        GatherData.arrStringFontName, GatherData.arrTableNoAndHeading,
                                        GatherData.arrOutsideBorder,
                                        GatherData.arrHeaderNumbers)
                                    : objHeadCaps.GetInitialList(ref arrStringResults, ref arrCountResults, blnInTable,
                                        0,
                                        GatherData.arrParagraphStrings, Data.ListOfAllAcronyms, Data.strPhrasesInCaps,
                                        GatherData.arrStringFontName, GatherData.arrTableNoAndHeading,
                                        GatherData.arrOutsideBorder,
                                        GatherData.arrHeaderNumbers);
                            break;
                        case CheckId.BulletsPunctuation:
                        case CheckId.BulletsNoPunctuation:
                        case CheckId.ListPunctuation:
                        case CheckId.ListNoPunctuation:
                            // All four bullet and list ids share BulletsAndListsBase; the check
                            // type and the numeric argument below select the variant.
                            var objBullets = new BulletsAndListsBase(Data.TestType, _spellingService)
                            {
                                InputText = GatherData.DocumentText
                            };
                            objBullets.OnProgressUpdated += RaiseUpdateForm;
                            var blnList = GatherData.arrExpectedParaTypes.TransformToTestSpecificParagraphs(_spellingService, Data.TestType);
                            // The non-short-circuit | binds tighter than &&, so the whole
                            // condition is BulletsPunctuation or ListPunctuation with no cached
                            // phrases in capitals. For any other check this block is skipped.
                            if (Data.TestType.Id == CheckId.BulletsPunctuation |
                                Data.TestType.Id == CheckId.ListPunctuation &&
                                string.IsNullOrEmpty(Data.strPhrasesInCaps))
                            {
                                // Acronyms are gathered only when none are cached. This
                                // AbbreviationsBase gets no StyleData, unlike the ones in the
                                // other cases.
                                if (string.IsNullOrEmpty(Data.ListOfAllAcronyms))
                                {
                                    var objAcronyms = new AbbreviationsBase(Data.TestType, _spellingService)
                                    {
                                        InputText = GatherData.DocumentText,
                                        docTextForRegex = Data.docTextForRegex
                                    };
                                    objAcronyms.OnProgressUpdated += RaiseUpdateForm;
                                    Data.RegexPattern = objAcronyms.GetInitialList(ref arrStringResults,
                                            ref arrCountResults, Data.TestType.Id);
                                    Data.ListOfAllAcronyms = objAcronyms.ListOfAllAcronyms;
                                }

                                // These phrases in capitals are built with string.Empty for
                                // defined phrases, whereas the HeaderCaps path passes
                                // Data.strDefinedPhrases.
                                var objCaps = new CapitalsBase(Data.TestType, _spellingService)
                                {
                                    InputText = Data.docTextForRegex,
                                    StyleData = Data.StyleResults
                                };
                                objCaps.OnProgressUpdated += RaiseUpdateForm;
                                var newParaTypes = GatherData.arrExpectedParaTypes.TransformToTestSpecificParagraphs(_spellingService, Data.TestType);
                                Data.strPhrasesInCaps = objCaps.GetInitialList(ref arrStringResults,
                                        ref arrCountResults,
                                        newParaTypes, Data.ListOfAllAcronyms, string.Empty,
                                        GatherData.arrParagraphStrings, false);
                            }

                            // Style data is set after the optional capitals pass and just before
                            // the bullet check runs.
                            objBullets.StyleData = Data.StyleResults;
                            // Both calls pass the same arguments apart from the fifth: 6 for the
                            // punctuation variants and 7 for the no-punctuation variants. Each
                            // passes Data.strPhrasesInCaps whether or not it was filled above.
                            if (Data.TestType.Id == CheckId.BulletsPunctuation || Data.TestType.Id == CheckId.ListPunctuation)
                            {
                                Data.RegexPattern = objBullets.GetInitialList(ref arrStringResults, ref arrCountResults,
                                        blnList,
                                        Data.TestType.Id, 6, Data.strPhrasesInCaps,
                                        GatherData.arrParagraphStrings,
                                        GatherData.arrLngParaStop, GatherData.arrLngParaTableCell,
                                        GatherData.arrBlnBoldBullet,
                                        GatherData.arrParaPunctuationCode, GatherData.arrLngTypeOfCharacter,
                                        GatherData.arrStrFirstWordsSplit);
                            }
                            else
                            {
                                Data.RegexPattern = objBullets.GetInitialList(ref arrStringResults, ref arrCountResults,
                                        blnList,
                                        Data.TestType.Id, 7, Data.strPhrasesInCaps,
                                        GatherData.arrParagraphStrings,
                                        GatherData.arrLngParaStop, GatherData.arrLngParaTableCell,
                                        GatherData.arrBlnBoldBullet,
                                        GatherData.arrParaPunctuationCode, GatherData.arrLngTypeOfCharacter,
                                        GatherData.arrStrFirstWordsSplit);
                            }

                            break;
                        case CheckId.TablePunctuation:
                            // Table punctuation works from the raw document text and the gathered
                            // per-paragraph table arrays, including the table count, and not from
                            // the regex text.
                            var objTablePunc = new TablePunctuation(_spellingService)
                            {
                                InputText = GatherData.DocumentText
                            };
                            objTablePunc.OnProgressUpdated += RaiseUpdateForm;
                            var blnTablePunct = GatherData.arrExpectedParaTypes.TransformToTestSpecificParagraphs(_spellingService, Data.TestType);
                            Data.RegexPattern = objTablePunc.GetInitialList(ref arrStringResults, ref arrCountResults,
                                    blnTablePunct,
                                    GatherData.arrParagraphStrings, GatherData.arrIntRangeCountWords,
                                    GatherData.arrParaPunctuationCode, GatherData.arrBlnNumbersInTable,
                                    GatherData.arrColumnNumber, GatherData.arrRowNumber,
                                    GatherData.arrPlaceInTable, GatherData.arrStrFirstWordsSplit,
                                    GatherData.intNumberOfTablesInDoc);
                            break;
                        case CheckId.TableHeaders:
                        case CheckId.TableWithHeadersInBorders:
                            // Both header ids use TableHeaders with the flag set to true;
                            // TableParaPointsNoInBorders below uses the same class with false.
                            var objTableHeader = new TableHeaders(Data.TestType, _spellingService)
                            {
                                InputText = GatherData.DocumentText
                            };
                            objTableHeader.OnProgressUpdated += RaiseUpdateForm;
                            // Figure points from the gathered data are handed to the object before
                            // its GetInitialList call.
                            objTableHeader.arrAsposeFigures = GatherData.arrFigurePoints;
                            Data.RegexPattern = objTableHeader.GetInitialList(ref arrStringResults, ref arrCountResults,
                                    GatherData.arrExpectedParaTypes, GatherData.arrParagraphStrings,
                                    GatherData.arrTrackGraphics,
                                    GatherData.arrColumnNumber, GatherData.arrRowNumber,
                                    GatherData.arrLngRangeEnd, GatherData.arrPlaceInTable,
                                    GatherData.arrLngInABorder,
                                    GatherData.arrBorderColour, true, Data.TestType.Id);
                            break;
                        case CheckId.TableParaPointsNoInBorders:
                            // The first of two steps: the header pass fills arrTableHeaderTracker,
                            // which the TableOrder pass needs.
                            var objTablePP = new TableHeaders(Data.TestType, _spellingService)
                            {
                                InputText = GatherData.DocumentText
                            };
                            objTablePP.OnProgressUpdated += RaiseUpdateForm;
                            objTablePP.arrAsposeFigures = GatherData.arrFigurePoints;
                            Data.RegexPattern = objTablePP.GetInitialList(ref arrStringResults, ref arrCountResults,
                                    GatherData.arrExpectedParaTypes, GatherData.arrParagraphStrings,
                                    GatherData.arrTrackGraphics,
                                    GatherData.arrColumnNumber, GatherData.arrRowNumber,
                                    GatherData.arrLngRangeEnd, GatherData.arrPlaceInTable,
                                    GatherData.arrLngInABorder,
                                    GatherData.arrBorderColour, false, Data.TestType.Id);
                            // TableOrder must run after the header pass because it reads
                            // objTablePP.arrTableHeaderTracker. Both passes write into the same
                            // result arrays, and TableOrder's pattern replaces the header pass's.
                            var objTableOrder = new TableOrder(_spellingService)
                            {
                                InputText = GatherData.DocumentText
                            };
                            objTableOrder.OnProgressUpdated += RaiseUpdateForm;
                            Data.RegexPattern = objTableOrder.GetInitialList(ref arrStringResults, ref arrCountResults,
                                    GatherData.arrExpectedParaTypes,
                                    GatherData.arrParagraphStrings, objTablePP.arrTableHeaderTracker);
                            break;
                        case CheckId.Comments:
                            var objComments = new CommentCheck(_spellingService)
                            {
                                InputText = Data.docTextForRegex
                            };
                            objComments.OnProgressUpdated += RaiseUpdateForm;
                            objComments.StyleData = Data.StyleResults;

                            // Comments receives the upper-cased split first words together with
                            // the paragraph strings.
                            Data.RegexPattern = objComments.GetInitialList(ref arrStringResults, ref arrCountResults,
                                    GatherData.arrStrUcaseFirstWordsSplit, GatherData.arrParagraphStrings);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // The error is appended to the running ErrorLog along with the stack trace and
                    // the check's display name, so errors from several checks accumulate.
                    Data.ErrorLog = Data.ErrorLog + "Error: " + ex.Message + " Stack trace: " + ex.StackTrace +
                                    " Check: " + Data.TestType.DisplayName;
                    var strDebugMessage = "Error in check " + Data.TestType.DisplayName + ". ";
                    strDebugMessage += "Details: ";
                    strDebugMessage = strDebugMessage + ex.Message + " Trace: " + ex.StackTrace + ". ";
                    // The same details go to the logger at debug level, which always exists
                    // because of the constructor's fallback.
                    _logger.LogDebug(strDebugMessage);
                    // Marks the run as failed; execution continues to the result assignment, so
                    // partial or placeholder arrays are still stored.
                    Data.HitError = true;
                }
            }

            // Runs for every outcome: no text, unknown id, success or caught error.
            Data.arrResultsString = arrStringResults;
            Data.arrResultsCount = arrCountResults;
            // A check may set the count array to null through its ref parameter; both result
            // arrays are then replaced by empty arrays so callers never see null here.
            if (Data.arrResultsCount == null)
            {
                Data.arrResultsString = new string[0, 0];
                Data.arrResultsCount = new int[0, 0];
            }

            // Detects the untouched all-zero 2 x 2 placeholder, or any 2 x 2 result whose first
            // column is zero, and replaces both arrays with empty ones. For example, a 3 x 2 count
            // array with zeros is kept, because its first upper bound is 2.
            if (Data.arrResultsCount.GetUpperBound(0) == 1 && Data.arrResultsCount.GetUpperBound(1) == 1 &&
                Data.arrResultsCount[0, 0] == 0 && Data.arrResultsCount[1, 0] == 0)
            {
                Data.arrResultsString = new string[0, 0];
                Data.arrResultsCount = new int[0, 0];
            }
        }

        /// <summary>
        /// Builds the report text for oTest's stored results. The pattern, counts, test type and
        /// flags come from oTest, while the run type used in the fallback branches and the app type
        /// come from this instance's Data.
        /// </summary>
        public string PresentResults(CheckRunType checkRunType, Test oTest, bool solriza, string docPath = "")
        {
            var strResults = string.Empty;

            // A non-empty pattern always leads to a DisplayResults call with the checkRunType
            // parameter.
            if (!string.IsNullOrEmpty(oTest.Data.RegexPattern))
            {
                // Show results
                strResults += Results.DisplayResults(_logger, oTest, checkRunType, solriza, docPath);
                // In single-file runs a non-empty block gets a trailing newline to separate it
                // from the next check's output.
                if (checkRunType == CheckRunTypes.SingleFile && !string.IsNullOrEmpty(strResults))
                {
                    strResults += Environment.NewLine;
                }
            }
            else
            {
                // With no pattern, a multiple-file run on this instance's Data reports "No issues
                // found" followed by a blank line; this test uses Data.CheckRunType, not the
                // parameter.
                if (Data.CheckRunType == CheckRunTypes.MultipleFile)
                {
                    strResults += "No issues found" + Environment.NewLine + Environment.NewLine;
                }
                else if (checkRunType == CheckRunTypes.SingleFile)
                {
                    // A single-file run with no pattern but non-empty counts still displays
                    // results, this time passing Data.CheckRunType.
                    if (oTest.Data.arrResultsCount != null && oTest.Data.arrResultsCount.Length > 0)
                    {
                        strResults += Results.DisplayResults(_logger, oTest, Data.CheckRunType, solriza, docPath);
                        if (checkRunType == CheckRunTypes.SingleFile && !string.IsNullOrEmpty(strResults))
                        {
                            strResults += Environment.NewLine;
                        }
                    }
                    else
                    {
                        var blnNoResults = false;
                        // Outside all-test cycles and fix logs, whether an empty result is shown
                        // depends on the app type and check; inside them it is always shown.
                        if (!oTest.Data.cycleAllTests && !oTest.Data.logOfFix)
                        {
                            // In Check mode only four checks show their empty result.
                            if (Data.AppType == AppTestType.Check)
                            {
                                switch (oTest.Data.TestType.Id)
                                {
                                    case CheckId.HyphenationPersonal:
                                    case CheckId.Phrases:
                                    case CheckId.NumbersInText:
                                    case CheckId.DefinedPhrases:
                                        blnNoResults = true;
                                        break;
                                }
                            }
                            else
                            {
                                // In other app modes every check shows its empty result except the
                                // three listed.
                                blnNoResults = true;
                                switch (oTest.Data.TestType.Id)
                                {
                                    case CheckId.CommonTypos:
                                    case CheckId.Contractions:
                                    case CheckId.LocalTermCheckMultipleFile:
                                        blnNoResults = false;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            blnNoResults = true;
                        }

                        if (blnNoResults)
                        {
                            // Displays the empty-result output and adds a newline only when
                            // DisplayResults returned text.
                            strResults += Results.DisplayResults(_logger, oTest, Data.CheckRunType, solriza, docPath);
                            if (!string.IsNullOrEmpty(strResults))
                            {
                                strResults += Environment.NewLine;
                            }
                        }
                    }
                }
            }

            return strResults;
        }

        /// <summary>
        /// Builds a plain-text summary of errors found and fixes applied for each check id from 0
        /// to 56. Each count array must have at least 57 rows and three columns, or indexing throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string LogSummary(int[,] arrCountTotalLocations, int[,] arrCountFixedLocations, bool solriza, int wordCount,
                DateTime startTime, DateTime endTime)
        {
            // The product name chosen by solriza is used in the heading, upper-cased, and in each
            // line of the summary.
            string docExt = ProgramProperties.PerfectItName(solriza);
            var strMessage = "ERRORS FOUND IN CURRENT EDITION OF " + docExt.ToUpper() + Environment.NewLine;

            // The timing sentence appears only when the word count and both times are set;
            // DateTime.MinValue means unset.
            if (wordCount != 0 && startTime != DateTime.MinValue && endTime != DateTime.MinValue)
            {
                // Minutes are rounded up: 30 seconds gives 1 minute and 61 seconds gives 2
                // minutes. A zero-length run gives 0, which takes the plural " minutes".
                var intMins = (int)Math.Ceiling((endTime - startTime).TotalMinutes);
                var strMinute = intMins == 1 ? " minute" : " minutes";
                strMessage = strMessage + "This document took " + intMins + strMinute + " to process and contained " +
                             Convert.ToString(wordCount) + " words.";
            }

            // Loop counter values are cast to CheckId both for the display name and for the
            // switch, so row n of each array belongs to the check whose id value is n.
            for (var intCounter = 0; intCounter <= 56; intCounter++)
            {
                // Column 2 holds the total locations; rows with a total of 0 or less add no line.
                int strTotalLocations = arrCountTotalLocations[intCounter, 2];
                if (strTotalLocations > 0)
                {
                    int strTestLocations1 = arrCountTotalLocations[intCounter, 0];
                    int strTestLocations2 = arrCountTotalLocations[intCounter, 1];
                    // Fixed counts are the sum of columns 0 and 1 of the fixed array.
                    var strFixed = arrCountFixedLocations[intCounter, 0] + arrCountFixedLocations[intCounter, 1];

                    // The two counts are ordered so the first is the smaller: for example 5 and 2
                    // become 2 and 5. Formats that print only the second value therefore print the
                    // larger one.
                    if (strTestLocations2 < strTestLocations1)
                    {
                        var intTransfer = strTestLocations1;
                        strTestLocations1 = strTestLocations2;
                        strTestLocations2 = intTransfer;
                    }

                    var strApplied = " was";
                    var strLocation = "location";
                    var strFix = " change";
                    var strFixApplied = " change";
                    // Each noun or verb is pluralised from its own count: the total, the sum of
                    // the two location counts, and the fixed count ("was" turns into "were" when
                    // fixes differ from 1).
                    if (strTotalLocations != 1)
                    {
                        strLocation += "s";
                    }

                    if (strTestLocations2 + strTestLocations1 != 1)
                    {
                        strFix += "s";
                    }

                    if (strFixed != 1)
                    {
                        strFixApplied += "s";
                        strApplied = " were";
                    }

                    // A throwaway Test with empty text is built only to read the check's display
                    // name; with empty text its StartTest would run no check.
                    var checkTest = new Test(CheckTypes.GetById((CheckId)intCounter), CheckRunTypes.SingleFile,
                            string.Empty, _spellingService, _logger);
                    var strCheckName = checkTest.Data.TestType.DisplayName;

                    // The check id picks one of four line formats; ids with no case here add
                    // nothing, even when they have locations.
                    switch ((CheckId)intCounter)
                    {
                        case CheckId.Hyphenation:
                        case CheckId.HyphenationPersonal:
                        case CheckId.HyphenationPersonalRight:
                        case CheckId.HyphenationPrefixes:
                        case CheckId.Differences:
                        case CheckId.Phrases:
                        case CheckId.Accents:
                        case CheckId.NumbersInText:
                        case CheckId.ClosedAndOpenCompounds:
                        case CheckId.DefinedPhrases:
                        case CheckId.LocalTermCheckLowerCase:
                        case CheckId.HeaderCaps:
                        case CheckId.BulletsPunctuation:
                        case CheckId.BulletsNoPunctuation:
                        case CheckId.ListPunctuation:
                        case CheckId.ListNoPunctuation:
                        case CheckId.TablePunctuation:
                        case CheckId.PotentialLocalTermCheckSinglePagesMultipleFile:
                            // Example: total 4, counts 1 and 2, fixed 1 gives "<name> (<product>):
                            // 4 locations of which 3 changes. 1 change was applied."
                            var strPos1 = strTotalLocations != 1 ? "locations" : "location";
                            var strInpossiblePos1 = Convert.ToString(strTestLocations1 + strTestLocations2);
                            strMessage = strMessage + Environment.NewLine +
                                         strCheckName + " (" + docExt + "): " +
                                         strTotalLocations + " " +
                                         strPos1 + " of which " + strInpossiblePos1 +
                                         strFix + ". " + strFixed + strFixApplied + strApplied +
                                         " applied.";
                            break;
                        case CheckId.AbbreviationsWithoutDefinitions:
                        case CheckId.Comments:
                            // This format ignores the total and reports only the larger ordered
                            // count as possible locations; a count of exactly 1 prints "location"
                            // without "possible".
                            var strPossiblePos = strTestLocations2 != 1 ? "possible locations" : "location";
                            strMessage = strMessage + Environment.NewLine +
                                         strCheckName + " (" + docExt + "): " +
                                         strTestLocations2 + " " + strPossiblePos + ". " +
                                         strFixed + strFixApplied + strApplied + " applied.";
                            break;
                        case CheckId.GeneratedBookmarksFieldsAndCrossReferences:
                        case CheckId.PreferredSpellings:
                        case CheckId.StylePoints:
                        case CheckId.CommonTypos:
                        case CheckId.WarningWords:
                        case CheckId.Contractions:
                        case CheckId.Italics:
                        case CheckId.LocalTermCheckMultipleFile:
                        case CheckId.LocalTermCheckSinglePages:
                        case CheckId.LocalTermCheckMultiplePages:
                        case CheckId.LocalTermCheckRightSinglePagesMultipleSection:
                        case CheckId.LocalTermCheckRightMultipleSection:
                        case CheckId.OxfordComma:
                        case CheckId.OpenBracketsAndQuotes:
                        case CheckId.ItalicsBracketsQuotes:
                        case CheckId.TableParaPointsNoInBorders:
                        case CheckId.TableNumbering:
                            // This format reports the total and only the larger ordered count as
                            // changes, while strFix is still pluralised from the sum of both
                            // counts.
                            strMessage = strMessage + Environment.NewLine +
                                         strCheckName + " (" + docExt + "): " +
                                         strTotalLocations + " " + strLocation + " of which " +
                                         strTestLocations2 + strFix + ". " +
                                         strFixed + strFixApplied + strApplied + " applied.";
                            break;
                        case CheckId.TableHeaders:
                        case CheckId.TableWithHeadersInBorders:
                            // Same as the previous format except that the total is prefixed with
                            // "up to".
                            strMessage = strMessage + Environment.NewLine +
                                         strCheckName + " (" + docExt + "): up to " +
                                         strTotalLocations + " " + strLocation + " of which " +
                                         strTestLocations2 + strFix + ". " +
                                         strFixed + strFixApplied + strApplied + " applied.";
                            break;
                    } // End of select situation
                } // Total > 0
            } // End of intCounter loop

            // A closing line pointing to the user guide is always appended, even when no check
            // added a line.
            strMessage = strMessage + Environment.NewLine + Environment.NewLine +
                         "See User Guide for further guidance on the settings and tools in the " + docExt +
                         " options and menu.";
            // A single literal text replacement is applied over the whole finished message.
            strMessage = strMessage.Replace("real, finds", "realfinds");

            return strMessage;
        }

        /// <summary>
        /// Kept only as a forwarder to the TestData extension method of the same purpose.
        /// </summary>
        [Obsolete("Moved to TestData extension methods")]
        public bool IsItBespoke(int[,] arrCountResults, int iGroup) => Data.IsItBespoke(arrCountResults, iGroup);

        [Obsolete("Moved to TestData extension methods")]
        public string GetComment(int iGroup, string[,] arrStringResults, bool includeExceptFor) =>
            Data.GetComment(iGroup, arrStringResults, includeExceptFor);

        /// <summary>
        /// Writes a comment into row iGroup of the result array at the comment column chosen by
        /// Data. A null array or an empty comment leaves the array unchanged, and an out-of-range
        /// iGroup throws IndexOutOfRangeException.
        /// </summary>
        public string[,] WriteToComment(int iGroup, string[,] arrStringResults, string commentToWrite)
        {
            if (arrStringResults != null)
            {
                // The comment column comes from Data, so it can differ between check types.
                var commentIndex = Data.GetCommentIndex();
                if (!string.IsNullOrEmpty(commentToWrite))
                {
                    // Stores a copy of the comment string in the target cell, overwriting whatever
                    // was there.
                    arrStringResults[iGroup, commentIndex] = string.Copy(commentToWrite);
                }
            }

            // Returns the same array object that was passed in, now changed in place, or null when
            // null was passed.
            return arrStringResults;
        }

        [Obsolete("Moved to TestData extension methods")]
        public int CommentIndex() => Data.GetCommentIndex();

        public void BringTogetherAbbrevDefinitions() { }

        /// <summary>
        /// Kept only as a forwarder: it converts this instance's Data into an issue list using the
        /// spelling service.
        /// </summary>
        [Obsolete("Moved to TestData extension methods")]
        public List<Issue> TransformToTextResultCollection() => Data.TransformToTextResultCollection(_spellingService);
    }
}
