/*
 * Supplies the user-facing text for the italics check on top of ItalicsBase. The preferred style
 * is read from an issue's FixCode as an ItalicsPreferenceTypes value, and together with whether a
 * location is the main one it picks the option button text. The fix leaves the word unchanged, and
 * the summary reports how often the main text was found. WrapOldResult lets the base class convert
 * an old result before setting the default buttons and the Bespoke flag.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.Spelling;

namespace TorvoTor.PerfectIt.Core.Checks.Italics
{
    public class Italics : ItalicsBase
    {
        public Italics() : base(Configuration.CheckTypes.Italics) { }

        /// <summary>
        /// The fix keeps the word as it is, so oldWord comes back unchanged whatever the other
        /// arguments are.
        /// </summary>
        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Core.DataTypes.Issue textResult, string oldWord, int locationIndex)
        {
            return oldWord;
        }

        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Core.DataTypes.Issue textResult, string oldWord, string fixWord)
        {
            // Consistency and ItalicsFirstOnly give the always-italics text at the main location
            // and the never-italics text elsewhere; any unmatched code yields an empty string.
            switch ((ItalicsPreferenceTypes)textResult.FixCode)
            {
                case var preference when preference == (int)ItalicsPreferenceTypes.Consistency:
                    if (locationType.IsMain)
                    {
                        return Constants.I_WILL_ALWAYS_USE_ITALICS;
                    }
                    else
                    {
                        return Constants.I_WILL_NEVER_USE_ITALICS;
                    }
                case var preference when preference == (int)ItalicsPreferenceTypes.NoItalics:
                    return Constants.I_WILL_NEVER_USE_ITALICS;
                case var preference when preference == (int)ItalicsPreferenceTypes.AlwaysItalics:
                    return Constants.I_WILL_ALWAYS_USE_ITALICS;
                case var preference when preference == (int)ItalicsPreferenceTypes.ItalicsFirstOnly:
                    if (locationType.IsMain)
                    {
                        return Constants.I_WILL_ALWAYS_USE_ITALICS;
                    }
                    else
                    {
                        return Constants.I_WILL_NEVER_USE_ITALICS;
                    }
                default:
                    return string.Empty;
            }
        }

        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Core.DataTypes.Issue textResult, string oldWord, string fixWord)
        {
            return string.Empty;
        }

        public override string GetResultSummaryString(Core.DataTypes.Issue textResult)
        {
            // Chooses singular or plural wording from the main-location count: a count of 1 takes
            // OTHER_TIME, and a count of 3 takes OTHER_TIMES.
            string otherText = (textResult.MainLocationsCount > 1) ? Constants.OTHER_TIMES : Constants.OTHER_TIME;

            return $"{Constants.APPEARS_AS_ITALIC}{textResult.MainTextFound}{Constants.LEFT_SINGLE_QUOTE}{textResult.MainLocationsCount.ToString()}{otherText}{Constants.TOTAL}";
        }

        public override Core.DataTypes.Issue WrapOldResult(Core.DataTypes.Issue newResult, Core.DataTypes.TestData oldResult, int oldArrayIndex)
        {
            // The base conversion runs first, so the button text and Bespoke flag set below
            // overwrite whatever it assigned.
            base.WrapOldResult(newResult, oldResult, oldArrayIndex);

            //customise options text
            if ((ItalicsPreferenceTypes)newResult.FixCode == ItalicsPreferenceTypes.Consistency)
            {
                newResult.DefaultTopOptionButtonText = Constants.I_WILL_ALWAYS_USE_ITALICS;
                newResult.DefaultBottomOptionButtonText = Constants.I_WILL_NEVER_USE_ITALICS;
                newResult.Bespoke = false;
            }
            else
            {
                // Outside Consistency only the bottom button is cleared; the top button keeps the
                // value the base call left.
                newResult.DefaultBottomOptionButtonText = string.Empty;
                newResult.Bespoke = true;
            }

            return newResult;
        }
    }
}
