/*
 * Keeps the fix results for one definition grouped by check type, as one list of
 * DefinitionFixResult per check. Every list is created in the constructor and held in a readonly
 * field, so each property returns the same list instance for the object's lifetime and callers
 * fill it in place. GetCheckFixResults finds a list at run time by reflection, using the check
 * type's name value as the property name. This ties each check type's name to a property name
 * here. A failed lookup returns a fresh empty list that this object does not keep.
 */
using System.Collections.Generic;

namespace PerfectIt.MultiDoc.Results
{
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using JetBrains.Annotations;

    /// <summary>
    /// This class holds the fix results for each check type
    /// </summary>
    public class DefinitionFixResults
    {

        #region Consistency

        
        #region Spaces and Hyphens
        // Spaces and hyphens
        private readonly List<DefinitionFixResult> hyphenationSpaces;
        /// <summary>
        /// Property names in this class double as lookup keys for GetCheckFixResults. Renaming one
        /// means a check type with the old name no longer reaches its list and falls back to a
        /// throwaway list.
        /// </summary>
        public List<DefinitionFixResult> HyphenationSpaces => hyphenationSpaces;
        #endregion

        #region Compound Words
        // Hyphenated words
        readonly private List<DefinitionFixResult> hyphenationWords;
        /// <summary>
        /// This Compound Words heading groups these lists with the Consistency ones; the
        /// CompoundWords property further down is a separate list with its own name.
        /// </summary>
        public List<DefinitionFixResult> HyphenationWords => hyphenationWords;

        // En Dash Hyphens
        readonly private List<DefinitionFixResult> enDashHyphens;
        public List<DefinitionFixResult> EnDashHyphens => enDashHyphens;

        // En Dash Spaces
        readonly private List<DefinitionFixResult> enDashSpaces;
        public List<DefinitionFixResult> EnDashSpaces => enDashSpaces;

        // Confused Words
        readonly private List<DefinitionFixResult> confusedWords;
        public List<DefinitionFixResult> ConfusedWords => confusedWords;

        // Wildcards
        readonly private List<DefinitionFixResult> wildcards;
        public List<DefinitionFixResult> Wildcards => wildcards;
        #endregion

        #endregion

        #region Spelling
        // Preferred Spelling
        readonly private List<DefinitionFixResult> preferredSpelling;
        /// <summary>
        /// Spelling lists are found the same way as the rest: the check type's name value must
        /// equal the property name exactly, because reflection lookup by name is case-sensitive.
        /// </summary>
        public List<DefinitionFixResult> PreferredSpelling => preferredSpelling;

        // Intl Spelling
        readonly private List<DefinitionFixResult> intlSpelling;
        public List<DefinitionFixResult> IntlSpelling => intlSpelling;

        // Accents
        readonly private List<DefinitionFixResult> accents;
        public List<DefinitionFixResult> Accents => accents;
        #endregion

        #region Style
        // Total Number of Characters
        readonly private List<DefinitionFixResult> numCharacters;
        public List<DefinitionFixResult> NumCharacters => numCharacters;

        // Style Points
        readonly private List<DefinitionFixResult> stylePoints;
        public List<DefinitionFixResult> StylePoints => stylePoints;
        #endregion

        #region Typographical Errors
        // Common Typos
        readonly private List<DefinitionFixResult> commonTypos;
        public List<DefinitionFixResult> CommonTypos => commonTypos;

        #endregion

        #region Unknown Check Types

        // Warning Words
        readonly private List<DefinitionFixResult> warningWords;
        /// <summary>
        /// Everything from here to EditorialComments is grouped as unknown check types, yet each
        /// list is still reachable through GetCheckFixResults when a check type's name matches.
        /// </summary>
        public List<DefinitionFixResult> WarningWords => warningWords;
        

        // Contractions
        readonly private List<DefinitionFixResult> contractions;
        public List<DefinitionFixResult> Contractions => contractions;

        // Compound Words
        readonly private List<DefinitionFixResult> compoundWords;
        public List<DefinitionFixResult> CompoundWords => compoundWords;

        // Italics
        readonly private List<DefinitionFixResult> italics;
        public List<DefinitionFixResult> Italics => italics;

        // Superscript
        readonly private List<DefinitionFixResult> superscript;
        public List<DefinitionFixResult> Superscript => superscript;

        // Abbreviations in two forms
        readonly private List<DefinitionFixResult> abbrevInTwoForms;
        public List<DefinitionFixResult> AbbrevInTwoForms => abbrevInTwoForms;

        // Abbreviations with two definitions
        readonly private List<DefinitionFixResult> abbrevWithTwoDefinitions;
        public List<DefinitionFixResult> AbbrevWithTwoDefinitions => abbrevWithTwoDefinitions;

        // Abbreviations used before definition
        readonly private List<DefinitionFixResult> abbrevUsedBeforeDefinition;
        public List<DefinitionFixResult> AbbrevUsedBeforeDefinition => abbrevUsedBeforeDefinition;

        // Abbreviations defined twice
        readonly private List<DefinitionFixResult> abbrevDefinedTwice;
        public List<DefinitionFixResult> AbbrevDefinedTwice => abbrevDefinedTwice;

        // Abbreviations without definitions
        readonly private List<DefinitionFixResult> abbrevWithoutDefinitions;
        public List<DefinitionFixResult> AbbrevWithoutDefinitions => abbrevWithoutDefinitions;

        // Abbreviations not used
        readonly private List<DefinitionFixResult> abbrevNotUsed;
        public List<DefinitionFixResult> AbbrevNotUsed => abbrevNotUsed;

        // Abbreviations used only once
        readonly private List<DefinitionFixResult> abbrevUsedOnlyOnce;
        public List<DefinitionFixResult> AbbrevUsedOnlyOnce => abbrevUsedOnlyOnce;

        // Capitalisation

        // Capitalisation of phrases
        readonly private List<DefinitionFixResult> capOfPhrases;
        /// <summary>
        /// The bare Capitalisation heading above has no list of its own; only the two lists for
        /// phrases and headings exist under it.
        /// </summary>
        public List<DefinitionFixResult> CapOfPhrases => capOfPhrases;

        // Capitalisation of headings
        readonly private List<DefinitionFixResult> capOfHeadings;
        public List<DefinitionFixResult> CapOfHeadings => capOfHeadings;

        // Oxford Comma
        readonly private List<DefinitionFixResult> oxfordComma;
        public List<DefinitionFixResult> OxfordComma => oxfordComma;

        // Open brackets
        readonly private List<DefinitionFixResult> openBrackets;
        public List<DefinitionFixResult> OpenBrackets => openBrackets;

        // List Punctuation
        readonly private List<DefinitionFixResult> bulletPuncWithinAList;
        /// <summary>
        /// BulletPuncWithinAList and PuncWithinANoList share a heading but are distinct lists; a
        /// check type reaches only the one whose name equals its own.
        /// </summary>
        public List<DefinitionFixResult> BulletPuncWithinAList => bulletPuncWithinAList;
        
        // List Punctuation
        readonly private List<DefinitionFixResult> puncWithinANoList;
        public List<DefinitionFixResult> PuncWithinANoList => puncWithinANoList;

        // List Capitalisation
        readonly private List<DefinitionFixResult> bulletCapWithinAList;
        public List<DefinitionFixResult> BulletCapWithinAList => bulletCapWithinAList;

        // List Capitalisation
        readonly private List<DefinitionFixResult> capWithinANoList;
        public List<DefinitionFixResult> CapWithinANoList => capWithinANoList;

        // Table Punctuation
        readonly private List<DefinitionFixResult> tablePunc;
        public List<DefinitionFixResult> TablePunc => tablePunc;

        // Table Capitalisation
        readonly private List<DefinitionFixResult> capInTbls;
        public List<DefinitionFixResult> CapInTbls => capInTbls;
            
        // Table Consistency
        readonly private List<DefinitionFixResult> tableTitlesConsistency;
        /// <summary>
        /// The three lists below share the Table Consistency heading and are told apart by property
        /// name alone.
        /// </summary>
        public List<DefinitionFixResult> TableTitlesConsistency => tableTitlesConsistency;

        // Table Consistency
        readonly private List<DefinitionFixResult> tableBoxFigureOrder;
        public List<DefinitionFixResult> TableBoxFigureOrder => tableBoxFigureOrder;
            
        // Table Consistency
        readonly private List<DefinitionFixResult> tableTitlesMissing;
        public List<DefinitionFixResult> TableTitlesMissing => tableTitlesMissing;

        // Editorial comments
        readonly private List<DefinitionFixResult> editorialComments;
        public List<DefinitionFixResult> EditorialComments => editorialComments;
            


        #endregion

        /// <summary>
        /// Every field must be assigned here. A list left null would make its property return null,
        /// and GetCheckFixResults would then pass that null back to the caller instead of an empty
        /// list.
        /// </summary>
        public DefinitionFixResults()
        {
            // Initialise consistency lists
            hyphenationSpaces = new List<DefinitionFixResult>();
            // The order of these assignments does not matter; each list is independent and empty
            // until a caller adds results.
            hyphenationWords = new List<DefinitionFixResult>();
            enDashHyphens = new List<DefinitionFixResult>();
            enDashSpaces = new List<DefinitionFixResult>();
            confusedWords = new List<DefinitionFixResult>();
            wildcards = new List<DefinitionFixResult>();

            // Initialise spelling lists
            preferredSpelling = new List<DefinitionFixResult>();
            intlSpelling = new List<DefinitionFixResult>();
            accents = new List<DefinitionFixResult>();

            // Initialise style lists
            numCharacters = new List<DefinitionFixResult>();
            stylePoints = new List<DefinitionFixResult>();

            // Typographical errors
            commonTypos = new List<DefinitionFixResult>();

            // Unknown check types
            warningWords = new List<DefinitionFixResult>();
            contractions = new List<DefinitionFixResult>();
            compoundWords = new List<DefinitionFixResult>();
            italics = new List<DefinitionFixResult>();
            superscript = new List<DefinitionFixResult>();
            abbrevInTwoForms = new List<DefinitionFixResult>();
            abbrevWithTwoDefinitions = new List<DefinitionFixResult>();
            abbrevUsedBeforeDefinition = new List<DefinitionFixResult>();
            abbrevDefinedTwice = new List<DefinitionFixResult>();
            abbrevWithoutDefinitions = new List<DefinitionFixResult>();
            abbrevNotUsed = new List<DefinitionFixResult>();
            abbrevUsedOnlyOnce = new List<DefinitionFixResult>();
            capOfPhrases = new List<DefinitionFixResult>();
            capOfHeadings = new List<DefinitionFixResult>();
            oxfordComma = new List<DefinitionFixResult>();
            openBrackets = new List<DefinitionFixResult>();
            bulletPuncWithinAList = new List<DefinitionFixResult>();
            puncWithinANoList = new List<DefinitionFixResult>();
            bulletCapWithinAList = new List<DefinitionFixResult>();
            capWithinANoList = new List<DefinitionFixResult>();
            tablePunc = new List<DefinitionFixResult>();
            capInTbls = new List<DefinitionFixResult>();
            tableTitlesConsistency = new List<DefinitionFixResult>();
            tableBoxFigureOrder = new List<DefinitionFixResult>();
            tableTitlesMissing = new List<DefinitionFixResult>();
            editorialComments = new List<DefinitionFixResult>();
            
        }

        /// <summary>
        /// This can return null when a property with the requested name exists but is not a
        /// List&lt;DefinitionFixResult&gt;, because the as cast yields null without throwing.
        /// </summary>
        [CanBeNull]
        public List<DefinitionFixResult> GetCheckFixResults(CheckType testType)
        {
            // This will attempt to find a specific DefinitionFixResult List property for a test type
            try
            {
                // GetType() gives the runtime type, so properties of a subclass are found too. For
                // example, a check type named Accents leads to GetProperty("Accents"), whose value
                // is the stored Accents list, so items added to it are kept. A name of accents
                // finds no property, GetProperty returns null, and the GetValue call throws
                // NullReferenceException, which the catch below handles.
                return GetType().GetProperty(testType.Name.Value).GetValue(this) as List<DefinitionFixResult>;
            }
            catch
            {
                // This covers a missing property, a null check type and any other failure in the
                // lookup. The list returned is new on each call and not stored, so results added
                // to it are not kept in this object.
                return new List<DefinitionFixResult>();
            }
        }
    }
}
