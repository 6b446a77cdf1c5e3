using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace PerfectIt.MultiDoc.Results
{
    /// <summary>
    /// Holds one findings list per consistency check. GetCheckTestResults looks a list up by the
    /// check's name, so each property name doubles as a lookup key.
    /// </summary>
    public class DefinitionTestResults
    {
        /// <summary>
        /// Finds the results list for a check by reflection, using the check's name as a property
        /// name. The property names below must match the check names exactly, so renaming a
        /// property silently disconnects it from its check. If no property has that name,
        /// GetProperty returns null and the call throws; the inner catch turns any such failure
        /// into an empty list.
        /// </summary>
        public List<DefinitionTestResult> GetCheckTestResults(CheckType testType)
        {
            logger.TraceEnter("GetCheckTestResults(CheckType)", null, new[] { "testType" }, new object[] { testType });
            long startTimestamp = Stopwatch.GetTimestamp();
            List<DefinitionTestResult> result;
            try
            {
                try
                {
                    // Reflection matches the name case-sensitively and returns the live list held
                    // by this object, so callers that add to it change this object's state. If the
                    // property exists but is not a List<DefinitionTestResult>, "as" yields null
                    // rather than throwing, and the caller receives null.
                    result = this.GetType().GetProperty(testType.Name.Value).GetValue(this, null) as List<DefinitionTestResult>;
                }
                catch
                {
                    // This fallback list is created new on each failed lookup and is not stored
                    // anywhere. Items added to it are lost, and two failed lookups for the same
                    // name return different lists.
                    result = new List<DefinitionTestResult>();
                }
            }
            catch (Exception exception)
            {
                // Logs the exception before rethrowing, so the trace shows both the entry and the
                // exit of the call. The bare throw keeps the original stack trace.
                logger.TraceLeave("GetCheckTestResults(CheckType)", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
            // Only reached on success. The result, which may be empty or null, is logged as the
            // return value.
            logger.TraceLeave("GetCheckTestResults(CheckType)", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// The result of the hyphenation spaces check.
        /// </summary>
        public List<DefinitionTestResult> HyphenationSpaces { get; }

        /// <summary>
        /// The result of the hyphenation words check.
        /// </summary>
        public List<DefinitionTestResult> HyphenationWords { get; }

        /// <summary>
        /// The result of the en-dash hyphen check.
        /// </summary>
        public List<DefinitionTestResult> EnDashHyphens { get; }

        /// <summary>
        /// The result of the en-dash spaces check.
        /// </summary>
        public List<DefinitionTestResult> EnDashSpaces { get; }

        /// <summary>
        /// The result of the confused words check.
        /// </summary>
        public List<DefinitionTestResult> ConfusedWords { get; }

        /// <summary>
        /// The result of the wildcarded words check.
        /// </summary>
        public List<DefinitionTestResult> Wildcards { get; }

        /// <summary>
        /// The result of the preferred spellings check.
        /// </summary>
        public List<DefinitionTestResult> PreferredSpelling { get; }

        /// <summary>
        /// The result of the international spellings check.
        /// </summary>
        public List<DefinitionTestResult> IntlSpelling { get; }

        /// <summary>
        /// The result of the accents check.
        /// </summary>
        public List<DefinitionTestResult> Accents { get; }

        /// <summary>
        /// The result of the NumCharacters check. Like the others, it is found by name through
        /// GetCheckTestResults.
        /// </summary>
        public List<DefinitionTestResult> NumCharacters { get; }

        /// <summary>
        /// The result of the style points check.
        /// </summary>
        public List<DefinitionTestResult> StylePoints { get; }

        /// <summary>
        /// The result of the common-typos check.
        /// </summary>
        public List<DefinitionTestResult> CommonTypos { get; }

        /// <summary>
        /// The result of the warning words check.
        /// </summary>
        public List<DefinitionTestResult> WarningWords { get; }

        /// <summary>
        /// The result of the contractions check.
        /// </summary>
        public List<DefinitionTestResult> Contractions { get; }

        /// <summary>
        /// The result of the compound words check.
        /// </summary>
        public List<DefinitionTestResult> CompoundWords { get; }

        /// <summary>
        /// The result of the italics check.
        /// </summary>
        public List<DefinitionTestResult> Italics { get; }

        /// <summary>
        /// The result of the superscript check.
        /// </summary>
        public List<DefinitionTestResult> Superscript { get; }

        /// <summary>
        /// The result of the abbreviations in two forms check.
        /// </summary>
        public List<DefinitionTestResult> AbbrevInTwoForms { get; }

        /// <summary>
        /// The result of the abbreviations with two definitions check.
        /// </summary>
        public List<DefinitionTestResult> AbbrevWithTwoDefinitions { get; }

        /// <summary>
        /// The result of the abbreviations used before definition check.
        /// </summary>
        public List<DefinitionTestResult> AbbrevUsedBeforeDefinition { get; }

        /// <summary>
        /// The result of the abbreviations defined twice check.
        /// </summary>
        public List<DefinitionTestResult> AbbrevDefinedTwice { get; }

        /// <summary>
        /// The result of the abbreviations without definition check.
        /// </summary>
        public List<DefinitionTestResult> AbbrevWithoutDefinitions { get; }

        /// <summary>
        /// The result of the abbreviations not used check.
        /// </summary>
        public List<DefinitionTestResult> AbbrevNotUsed { get; }

        /// <summary>
        /// The result of the abbreviations used once check.
        /// </summary>
        public List<DefinitionTestResult> AbbrevUsedOnlyOnce { get; }

        /// <summary>
        /// The result of the caps of phrases check.
        /// </summary>
        public List<DefinitionTestResult> CapOfPhrases { get; }

        /// <summary>
        /// The result of the caps of headings check.
        /// </summary>
        public List<DefinitionTestResult> CapOfHeadings { get; }

        /// <summary>
        /// The result of the Oxford comma check.
        /// </summary>
        public List<DefinitionTestResult> OxfordComma { get; }

        /// <summary>
        /// The result of the open brackets check.
        /// </summary>
        public List<DefinitionTestResult> OpenBrackets { get; }

        /// <summary>
        /// The result of the bullet punctuation within a list check.
        /// </summary>
        public List<DefinitionTestResult> BulletPuncWithinAList { get; }

        /// <summary>
        /// The result of the punctuation within a no list check.
        /// </summary>
        public List<DefinitionTestResult> PuncWithinANoList { get; }

        /// <summary>
        /// The result of the bullet cap within a list check.
        /// </summary>
        public List<DefinitionTestResult> BulletCapWithinAList { get; }

        /// <summary>
        /// The result of the cap within a no list check.
        /// </summary>
        public List<DefinitionTestResult> CapWithinANoList { get; }

        /// <summary>
        /// The result of the table punctuation check.
        /// </summary>
        public List<DefinitionTestResult> TablePunc { get; }

        /// <summary>
        /// The result of the caps in tables check.
        /// </summary>
        public List<DefinitionTestResult> CapInTbls { get; }

        /// <summary>
        /// The result of the table titles consistency check.
        /// </summary>
        public List<DefinitionTestResult> TableTitlesConsistency { get; }

        /// <summary>
        /// The result of the table box figure order check.
        /// </summary>
        public List<DefinitionTestResult> TableBoxFigureOrder { get; }

        /// <summary>
        /// The result of the table titles missing check.
        /// </summary>
        public List<DefinitionTestResult> TableTitlesMissing { get; }

        /// <summary>
        /// The result of the editorial comments check.
        /// </summary>
        public List<DefinitionTestResult> EditorialComments { get; }

        /// <summary>
        /// The result of the bullet formatting check.
        /// </summary>
        public List<DefinitionTestResult> BulletFormatting { get; }

        /// <summary>
        /// The result of the numbered list formatting check.
        /// </summary>
        public List<DefinitionTestResult> NumberedListFormatting { get; }

        /// <summary>
        /// The result of the check for headings with modified format.
        /// </summary>
        public List<DefinitionTestResult> HeadingsWithModifiedFormat { get; }

        /// <summary>
        /// The result of the check for headings without styles.
        /// </summary>
        public List<DefinitionTestResult> HeadingsWithoutStyle { get; }

        /// <summary>
        /// Creates every list empty, so a name lookup that finds a property never returns null. The
        /// properties are get-only, so these instances last for the lifetime of the object: callers
        /// can clear a list but cannot replace it.
        /// </summary>
        public DefinitionTestResults()
        {
            logger.TraceEnter(".ctor()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();

            // Any property added above must also be initialised here. Otherwise it stays null, and
            // a lookup by its name returns null instead of a list.
            HyphenationSpaces = new List<DefinitionTestResult>();
            HyphenationWords = new List<DefinitionTestResult>();
            EnDashHyphens = new List<DefinitionTestResult>();
            EnDashSpaces = new List<DefinitionTestResult>();
            ConfusedWords = new List<DefinitionTestResult>();
            Wildcards = new List<DefinitionTestResult>();
            PreferredSpelling = new List<DefinitionTestResult>();
            IntlSpelling = new List<DefinitionTestResult>();
            Accents = new List<DefinitionTestResult>();
            NumCharacters = new List<DefinitionTestResult>();
            StylePoints = new List<DefinitionTestResult>();
            CommonTypos = new List<DefinitionTestResult>();
            WarningWords = new List<DefinitionTestResult>();
            Contractions = new List<DefinitionTestResult>();
            CompoundWords = new List<DefinitionTestResult>();
            Italics = new List<DefinitionTestResult>();
            Superscript = new List<DefinitionTestResult>();
            AbbrevInTwoForms = new List<DefinitionTestResult>();
            AbbrevWithTwoDefinitions = new List<DefinitionTestResult>();
            AbbrevUsedBeforeDefinition = new List<DefinitionTestResult>();
            AbbrevDefinedTwice = new List<DefinitionTestResult>();
            AbbrevWithoutDefinitions = new List<DefinitionTestResult>();
            AbbrevNotUsed = new List<DefinitionTestResult>();
            AbbrevUsedOnlyOnce = new List<DefinitionTestResult>();
            CapOfPhrases = new List<DefinitionTestResult>();
            CapOfHeadings = new List<DefinitionTestResult>();
            OxfordComma = new List<DefinitionTestResult>();
            OpenBrackets = new List<DefinitionTestResult>();
            BulletPuncWithinAList = new List<DefinitionTestResult>();
            PuncWithinANoList = new List<DefinitionTestResult>();
            BulletCapWithinAList = new List<DefinitionTestResult>();
            CapWithinANoList = new List<DefinitionTestResult>();
            TablePunc = new List<DefinitionTestResult>();
            CapInTbls = new List<DefinitionTestResult>();
            TableTitlesConsistency = new List<DefinitionTestResult>();
            TableBoxFigureOrder = new List<DefinitionTestResult>();
            TableTitlesMissing = new List<DefinitionTestResult>();
            EditorialComments = new List<DefinitionTestResult>();
            BulletFormatting = new List<DefinitionTestResult>();
            NumberedListFormatting = new List<DefinitionTestResult>();
            HeadingsWithModifiedFormat = new List<DefinitionTestResult>();
            HeadingsWithoutStyle = new List<DefinitionTestResult>();

            try
            {
            }
            catch (Exception exception)
            {
                logger.TraceLeave(".ctor()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
            logger.TraceLeave(".ctor()", null, startTimestamp, Stopwatch.GetTimestamp(), null, null);
        }
        /// <summary>
        /// Shared by all instances for entry and exit tracing.
        /// </summary>
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(DefinitionTestResults));
    }
}
