/*
 * Builds the fix text, instruction text, summary and legacy-result mapping for the check that
 * flags an abbreviation used where its definition was expected. GetFixString picks the
 * replacement. At location 0 it is the first '|'-separated part of ReverseTextFound. Otherwise it
 * is the abbreviation, carrying over a plural suffix found in the main text after the abbreviation
 * or in the replaced word after the definition. WrapOldResult fills an Issue from an old TestData
 * row, setting the AbbreviationText and DefinitionText that GetFixString and
 * GetResultSummaryString read.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.Abbreviations
{
    using TorvoTor.Spelling;
    using System;
    using TorvoTor.PerfectIt.Core.Checks.Helpers;
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
    using TorvoTor.Utilities;

    public class AbbreviationsNotUsed : AbbreviationsBase
    {
        public AbbreviationsNotUsed() : base(Configuration.CheckTypes.AbbrevNotUsed) { }

        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(AbbreviationsNotUsed));
        
        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
        {

            string result = string.Empty;


            try
            {

                // Location 0 takes everything before the first '|' in ReverseTextFound, so 'CPU|x'
                // gives 'CPU'. With no '|', the whole string is used.
                if (locationIndex == 0)
                {

                    // Previous abbreviation used
                    string[] splitText = textResult.ReverseTextFound.Split(new char[] { '|' });
                    result = splitText[0];
                }
                else
                {

                    // An empty return means the main text holds no plural form of the
                    // abbreviation, which hands the choice to the definition-based test below.
                    string newPluralWithoutDefinition =  GetAbbrevPluralformUsedWithoutDefinition(textResult);
                    
                    if(newPluralWithoutDefinition.IsEmpty())
                    {
                        // oldWord is upper-cased here because GetAbbrevIfPluralDefinitionUsed
                        // compares it against an upper-cased definition without converting it
                        // itself.
                        result = GetAbbrevIfPluralDefinitionUsed(oldWord.ToUpper(), textResult);
                    }
                    else if(newPluralWithoutDefinition.IsNotEmpty() && oldWord.ToUpper() != textResult.DefinitionText.ToUpper())
                    {
                        // Reached when a plural form was found and oldWord differs, ignoring case,
                        // from the definition. If they match, the bare abbreviation below is used
                        // instead.
                        result = newPluralWithoutDefinition;
                    }
                    else
                    {
                        result = textResult.AbbreviationText;
                    }
                  
                }
            }
            catch (Exception ex)
            {
                
                // A bare throw rethrows the same exception with its original stack trace.
                throw;
            }

           return result;

        }

        /// <summary>
        /// Expects oldWord already upper-cased, and all tests are substring matches. For example,
        /// definition 'Central Processing Unit', abbreviation 'CPU' and oldWord 'THE CENTRAL
        /// PROCESSING UNITS' match the 'S' case and return 'CPUS'. Both '(S)' spellings, with or
        /// without a space, yield the abbreviation plus '(S)' with no space.
        /// </summary>
        private static string GetAbbrevIfPluralDefinitionUsed(string oldWord, Issue textResult)
        {
           
            if(oldWord.Contains(textResult.DefinitionText.ToUpper() + " (S)" ))
            {
                return textResult.AbbreviationText + "(S)";
            }
            else if (oldWord.Contains(textResult.DefinitionText.ToUpper() + "(S)"))
            {
                return textResult.AbbreviationText + "(S)";
            }
            else if (oldWord.Contains(textResult.DefinitionText.ToUpper() + "S"))
            {
                return textResult.AbbreviationText + "S";
            }
            else
            {
                 return textResult.AbbreviationText;
            };

        }

        /// <summary>
        /// Runs the same suffix tests as GetAbbrevIfPluralDefinitionUsed, but on the upper-cased
        /// MainTextFound after the abbreviation. It returns an empty string when none matches.
        /// </summary>
        private static string GetAbbrevPluralformUsedWithoutDefinition(Issue textResult)
        {
            string oldWord = textResult.MainTextFound.ToUpper();
            
            if(oldWord.Contains(textResult.AbbreviationText.ToUpper() + " (S)" ))
            {
                return textResult.AbbreviationText + "(S)";
            }
            else if (oldWord.Contains(textResult.AbbreviationText.ToUpper() + "(S)"))
            {
                return textResult.AbbreviationText + "(S)";
            }
            else if (oldWord.Contains(textResult.AbbreviationText.ToUpper() + "S"))
            {
                return textResult.AbbreviationText + "S";
            }
            else
            {
                 return string.Empty;
            };

        }
        
        /// <summary>
        /// This check has no option-button text, so the method returns an empty string.
        /// </summary>
        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {

            string result = string.Empty;


            try
            {
            }
            catch (Exception ex)
            {
                throw;
            }


            return result;

        }

        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {

            string result = string.Empty;


            try
            {

                result = AbbreviationsChecksHelpers.AbbreviationsNotUsedFixDescriptionText(textResult, oldWord, fixWord);
            }
            catch (Exception ex)
            {
                throw;
            }


            return result;

        }

        public override string GetResultSummaryString(Issue textResult)
        {

            string result = string.Empty;


            try
            {

                // For example, abbreviation 'CPU', definition 'central processing unit' and 3
                // reverse locations give "... found 3 times". A count of 1 or 0 gives 'time'
                // without the s.
                result = string.Format("'{0}' used instead of the definition '{1}' - found {2} time{3}",
                    textResult.AbbreviationText, textResult.DefinitionText, textResult.ReverseLocationsCount, textResult.ReverseLocationsCount > 1 ? "s" : "");

            }
            catch (Exception ex)
            {
                throw;
            }


            return result;

        }
                
        public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
        {   

            try
            {
                // Get the old result
                base.WrapOldResult(newResult, oldResult, oldArrayIndex);

                // Get additional properties
                newResult.AbbreviationText = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 2);
                newResult.DefinitionText = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 3);

                // Piggy back the default string properties 
                WrapOldResultInternalPhrases(newResult, oldResult, oldArrayIndex);

                // Blank
                newResult.DefaultBottomOptionButtonText = string.Empty;
                // These three are blanked after WrapOldResultInternalPhrases runs, so whatever
                // that call set for them is overwritten.
                newResult.DefaultTopOptionButtonText = string.Empty;
                newResult.StyleTip = string.Empty;

            }
            catch (Exception ex)
            {
                throw;
            }


            return newResult;

        }

    }
}
