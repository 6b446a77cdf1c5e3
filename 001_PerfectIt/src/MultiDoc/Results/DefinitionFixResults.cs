/*
 * Keeps one list of fix results per check, each in a property whose name matches a check's name,
 * and lets callers reach a list by check through reflection instead of a switch. Each list is
 * created with the object and its property has no setter, so callers add to the returned list
 * rather than replace it.
 */
#nullable enable
using System.Collections.Generic;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;

// ReSharper disable StringLiteralTypo

namespace PerfectIt.MultiDoc.Results
{
    [TraceAspect]
    public class DefinitionFixResults
    {
        static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(DefinitionFixResults));

        /// <summary>
        /// Looks up a public property whose name equals testType.Name.Value, case-sensitively, and
        /// returns that list object itself; for example a check named OxfordComma yields the
        /// OxfordComma list, so items added to the result are kept in this object.
        /// </summary>
        public List<DefinitionFixResult> GetCheckFixResults(CheckType testType)
        {
            try
            {
                // A name with no matching property, or a property that is not a
                // List<DefinitionFixResult>, gives null here and falls through to a new empty list
                // that belongs to nothing, so items added to it are not stored.
                return GetType().GetProperty(testType.Name.Value)?.GetValue(this) as List<DefinitionFixResult> ?? new List<DefinitionFixResult>();
            }
            catch
            {
                // Any exception in the lookup, such as from a null name or an ambiguous property
                // match, is swallowed and yields the same kind of unattached empty list.
                return new List<DefinitionFixResult>();
            }
        }
        
        /// <summary>
        /// Property names must stay identical to the check names for the lookup above to find them;
        /// renaming one makes its check fall back to an empty list.
        /// </summary>
        public List<DefinitionFixResult> HyphenationSpaces { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> HyphenationWords { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> EnDashHyphens { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> EnDashSpaces { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> ConfusedWords { get;} = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> Wildcards { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> PreferredSpelling { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> IntlSpelling { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> Accents { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> NumCharacters { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> StylePoints { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> CommonTypos { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> WarningWords { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> Contractions { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> CompoundWords { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> Italics { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> Superscript { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> AbbrevInTwoForms { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> AbbrevWithTwoDefinitions { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> AbbrevUsedBeforeDefinition { get; }= new List<DefinitionFixResult>();
        public List<DefinitionFixResult> AbbrevDefinedTwice { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> AbbrevWithoutDefinitions { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> AbbrevNotUsed { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> AbbrevUsedOnlyOnce { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> CapOfPhrases { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> CapOfHeadings { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> OxfordComma { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> OpenBrackets { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> BulletPuncWithinAList { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> PuncWithinANoList { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> BulletCapWithinAList { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> CapWithinANoList { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> TablePunc { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> CapInTbls { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> TableTitlesConsistency { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> TableBoxFigureOrder { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> TableTitlesMissing { get; } = new List<DefinitionFixResult>();
        public List<DefinitionFixResult> EditorialComments { get; } = new List<DefinitionFixResult>();
    }
}
