using TorvoTor.PerfectIt.Core.Checks.Abbreviations;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using PerfectIt.Models;
using PerfectIt.PowerPoint.Configuration;

namespace PerfectIt.PowerPoint.Models
{
    /// <summary>
    /// Utilities for setting up the app model for abbreviations
    /// </summary>
    public static class AppModelSetupForAbbreviations
    {
        /// <summary>
        /// Wrapper for preparing model for abbreviations.
        /// This setups the CommonCheckData and CheckData with the appropriate information
        /// for checking and fixing abbreviations. 
        /// </summary>
        /// <param name="appModel">Application model</param>
        /// <param name="checkType">Check type</param>
        /// <param name="draftText">Input text to check</param>
        /// <param name="styleResults">Style</param>
        /// <param name="findBespoke">Whether to find bespoke</param>
        /// <returns>New Configuration Model (will be model passed in if DraftText is null)</returns>
        public static AppModel RunAbbreviationsAndSetupCommonCheckAndCheckData(this AppModel appModel, CheckType checkType, string draftText, StyleResults styleResults, bool findBespoke)
        {
            // A null draft returns the model untouched: CommonCheckData, CheckData and
            // styleResults all keep their previous state.
            if (draftText is null) 
                return appModel;

            // This mutates the caller's styleResults, which is also stored in CheckData below, so
            // every holder of that instance sees the flag.
            styleResults.BespokeExists = findBespoke;

            // create an instance of AbbreviationsBase with the the appropriate type of check - eg acronyms

            var testBase = new AbbreviationsBase(checkType)
            {
                InputText = draftText,
                docTextForRegex = draftText,
                blnHitError = false,
                StyleData = styleResults
            };

            // set up the results collection - these will be populated when the regex is
            // applied to the source doc which is not done here

            int[,] MtchPos = new int[2, 2];
            // Both arrays are passed by ref so GetInitialList can replace them; neither is read
            // again here.
            string[,] MtchTxt = new string[1, 1];

            // get the regex pattern from GetInitialList

            var regexPattern = testBase.GetInitialList(ref MtchTxt, ref MtchPos, checkType.Id);

            // prepare matches for the abbreviations that don't use the regex pattern
            // 1. Acronyms - the matching proves for acronyms are run here

            testBase.AcronymsSentenceMethod();
            // Both run before CommonCheckData is built, because its acronym lists and sentences
            // are read from testBase afterwards.
            testBase.SetAcroLocations();

            // Initialise Common Check Data

            appModel.CommonCheckData = new CommonCheckDataModel
            {
                ListOfAllAcronyms = testBase.ListOfAllAcronyms,
                AcronymDefinitions = testBase.acronymMatches,
                Sentences = testBase.sentences
            };

            // initialise Check Data

            appModel.CheckData = new CheckDataModel
            {
                RegexPattern = regexPattern,
                StyleResults = styleResults
            };

            if (appModel.CheckData != null)
                appModel.CheckData.TestType = checkType;
            // The same appModel instance is returned, changed in place rather than copied.
            return appModel;
        }
    }
}
