using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using static LanguageExt.Prelude;
using static PerfectIt.Properties.URLResource;
using static TorvoTor.PerfectIt.DataTypes.Checks.CheckType;

using System;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.Logging.NLog;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt
{
    /// <summary>
    /// Provides methods to display the relevant documentation in the browser of the calling assembly's choice
    /// </summary>
    public class HelpDocumentationService
    {
        // ReSharper disable once NotAccessedField.Local
        private static LoggerAdapter log =
            LogManagerAdapter.GetLogger(typeof(HelpDocumentationService));

        /// <summary>
        /// Base address that every page name is appended to; Show adds no separator, so it must end
        /// where a page name can follow directly, typically with a trailing slash.
        /// </summary>
        private readonly Uri docsUrl;
        /// <summary>
        /// Receives the full address; the caller decides how it is opened, so this class never
        /// starts a browser itself.
        /// </summary>
        private readonly Action<string> process;              
        public HelpDocumentationService(Uri docsUrl, Action<string> process)
        {
            this.docsUrl = docsUrl;
            this.process = process;
        }

        /// <summary>
        /// Opens a browser with the Getting Started web page
        /// </summary>
        public Unit GettingStarted()
        {
            // Returns LanguageExt Unit rather than void so the call can be used as an expression;
            // ForCheck ignores the result.
            return Show(WordGettingStarted);
        }

        /// <summary>
        /// Opens a browser with the Getting Started with PowerPoint web page
        /// </summary>
        public Unit GettingStartedPowerPoint()
        {
            return Show(PowerPointGettingStarted);
        }

        /// <summary>
        /// Opens a browser with the using PerfectIt web page
        /// </summary>
        public void UsingPerfectIt()
        {
            Show(Properties.URLResource.UsingPerfectIt);
        }

        /// <summary>
        /// Opens a browser with the Understanding Perfectit tests web page
        /// </summary>
        public void UnderstandingTheTests()
        {
            Show(UnderstandingTheChecks);
        }

        /// <summary>
        /// Opens a browser with the documentation start page
        /// </summary>
        public void AutoFix()
        {
            Show(string.Empty);
        }

        /// <summary>
        /// Opens a browser with the documentation start page
        /// </summary>
        public void Cleanup()
        {
            Show(string.Empty);
        }

        /// <summary>
        /// Opens a browser with the documentation start page
        /// </summary>
        public void Options()
        {
            Show(string.Empty);
        }

        /// <summary>
        /// Opens a browser with the documentation start page
        /// </summary>
        public void TextToExclude()
        {
            Show(string.Empty);
        }
        /// <summary>
        /// Opens a browser with the documentation for the specified check
        /// </summary>
        /// <param name="checkType"></param>
        public void ForCheck(CheckType checkType)
        {
            // The Empty check type has no page of its own, so it falls back to the Word
            // getting-started page instead of the general checks page.
            if (checkType == CheckType.Empty)
            {
                GettingStarted();
                return;
            }
            
            // GetCheckPage always returns a page name, so Show is reached for every non-Empty
            // check type.
            var page = GetCheckPage(checkType);
            Show(page);
        }

        /// <summary>
        /// Maps a check type to its help page name by Id. Several related Ids share one page, such
        /// as the all-uppercase and mixed-case variants of a consistency check.
        /// </summary>
        private static string GetCheckPage(CheckType checkType)
        {
            switch (checkType.Id)
            {
                case CheckTypeId.ConsistentHyphenationAllUppercase     :
                case CheckTypeId.ConsistentHyphenationMixedcase        : return HyphenationConsistency;

                case CheckTypeId.ConsistentEndashAllUppercase          :
                case CheckTypeId.ConsistentEndashMixedcase             : return EnDashConsistency;

                case CheckTypeId.SimilarWords                          : return SimilarWords;

                case CheckTypeId.WildcardFindAndReplaceSearches        : return WildcardFindAndReplace;
                case CheckTypeId.PreferredSpelling                     : return PreferredSpelling;
                case CheckTypeId.SpellingVariations                    : return Properties.URLResource.SpellingVariations;

                case CheckTypeId.Accents                               : return Properties.URLResource.Accents;

                case CheckTypeId.NumbersInSentencesAllUppercase        : return NumbersInSentences;

                case CheckTypeId.StylePoints                           : return Properties.URLResource.StylePoints;

                case CheckTypeId.CommonTypos                           : return CommonTypos;

                case CheckTypeId.PhrasesToAvoidConsider                : return PhrasesToAvoidConsider;

                case CheckTypeId.Contractions                          : return Contractions;

                case CheckTypeId.CompoundWords                         : return Properties.URLResource.CompoundWords;

                case CheckTypeId.ItalicsForPreferredSpellings          : return Italics;

                case CheckTypeId.AbbreviationsInTwoForms               : return AbbreviationsInTwoForms;

                case CheckTypeId.AbbreviationsDefinedTwoWaysLongestFirst  : return AbbreviationsDefinedTwoWays;

                case CheckTypeId.AbbreviationsUsedBeforeDefinedLongestFirst : return AbbreviationsUsedBeforeDefinition;

                case CheckTypeId.AbbreviationsDefinedMoreThanOnceLongestFirst : return AbbreviationsDefinedTwice;

                case CheckTypeId.UndefinedAbbreviationsLongestFirst  : return AbbreviationsWithoutDefinitions;

                case CheckTypeId.DefinedAbbreviationsNotStringmatch  : return AbbreviationsNotUsed;

                case CheckTypeId.DefinedAbbreviationsUsedOnce        : return AbbreviationsUsedOnlyOnce;

                case CheckTypeId.CapitalizationOfPhrases             : return CapitalizationOfPhrases;

                case CheckTypeId.CapitalizationOfHeadings            : return CapitalizationOfHeadings;

                case CheckTypeId.OxfordCommaNotUsed                  : return OxfordSerialCommas;

                case CheckTypeId.BracketsAndQuotesLeftOpen           : return BracketsAndQuotesLeftOpen;

                case CheckTypeId.SuperscriptSubscript                : return SuperscriptSubscript;

                case CheckTypeId.BulletListsBeginningWithUppercase   :
                case CheckTypeId.BulletListsBeginningWithLowercase   : return BulletListCapitalization;

                case CheckTypeId.BulletListsAllEndWithFullstop       :
                case CheckTypeId.BulletListsAllEndWithoutFullstop    : return BulletListPunctuation;

                case CheckTypeId.ParagraphAndTableCellPunctuation    : return PunctuationInTables;

                case CheckTypeId.TableHeadingStartWithCapitalLetter  : return CapitalizationOfTableHeadings;

                case CheckTypeId.TableFigureBoxTitlesUseSameCapitalization : return ConsistencyOfTableBoxFigureTitles;

                case CheckTypeId.TablesFiguresBoxesInAscendingOrder  : return TableBoxFigureOrder;

                case CheckTypeId.TableFigureBoxTitlesAreMissing      : return MissingTableBoxFigureTitles;

                case CheckTypeId.CommentsLeftInDocumentText          : return CommentsLeftInTheText;

                case CheckTypeId.FinalizationTasks                   : return FinalizationTasks;
                // Any Id not listed here, including Ids added later, opens the general checks page
                // rather than throwing, so a missing mapping fails quietly.
                default:
                    return PerfectItChecks;
            }
        }

        /// <summary>
        /// Opens a browser with the building a style web page
        /// </summary>
        public void BuildingAStyle()
        {
            Show(Properties.URLResource.BuildingAStyle);
        }

        /// <summary>
        /// Opens a browser with the links to the latest version of the install files 
        /// </summary>
        public void CheckLatestVersion()
        {
            Show(Properties.URLResource.CheckLatestVersion);
        }

        /// <summary>
        /// Builds the address by plain string concatenation of AbsoluteUri and the page name, so no
        /// escaping or slash handling is done here. Each call invokes the caller's action exactly
        /// once.
        /// </summary>
        private Unit Show(string page)
        {
            // AbsoluteUri is the escaped form of the base address, so the page name must already
            // be valid in a URL.
            var url = docsUrl.AbsoluteUri + page;
            process(url);
            return Unit.Default;
        }
    }
}
