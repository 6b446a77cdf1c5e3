/*
 * Holds the text and title of eight help balloons, keyed by BalloonPurpose, along with a shown
 * flag for each balloon and the balloon currently in use. The constructor fills three parallel
 * arrays whose slot for each purpose is that enum value cast to int. Callers read and write the
 * public fields directly, and the class holds no other logic.
 */
using System.Collections.Generic;

namespace TorvoTor.Controls
{
    public class Balloons
    {
        /// <summary>
        /// The member order fixes the array slots, from ClickNext at 0 to Autosave at 7, so
        /// reordering the members would pair text and titles with the wrong purpose.
        /// </summary>
        public enum BalloonPurpose { ClickNext, ClickEachLocation, TheFirstIsGreen, ClickReverse, SkipCheck, UseStyle, LegalDoc, Autosave };
        /// <summary>
        /// Until it is assigned, this holds ClickNext, since that member has the value 0.
        /// </summary>
        public BalloonPurpose currentBalloon;
        /// <summary>
        /// One flag per purpose, all false after construction.
        /// </summary>
        public bool[] BalloonsShown;
        public string[] arrBalloonText;
        public string[] arrBalloonTitles;

        public Balloons()
        {
            // The size 8 must match the number of BalloonPurpose members, or the cast index for a
            // new member would be out of range.
            arrBalloonText = new string[8];
            arrBalloonText[(int)BalloonPurpose.ClickNext] = "Click on this Green Box to Run the check for this Location on this Page.";
            arrBalloonText[(int)BalloonPurpose.ClickEachLocation] = "Now you can Click on each of the other Location on this Report in the 'List of Locations to Validate' to view Caveats found for each Location.";
            arrBalloonText[(int)BalloonPurpose.TheFirstIsGreen] = "Each Colored box below is the status for a Location in the Report. The first Location is already Green because a check for this Location has been done.";
            arrBalloonText[(int)BalloonPurpose.ClickReverse] = "Click the Black Box marked 'Reverse'. This will Reverse scan back into the Report to review each Location and flag the caveat found on each associated Location of the Document. Let this sweep back all the way into the report.";
            arrBalloonText[(int)BalloonPurpose.SkipCheck] = "If you wish to skip a page, simply click the Blue Box 'Confirm Page Check' above it. This will Green the spot for the Page you have not reviewed yet.";
            arrBalloonText[(int)BalloonPurpose.UseStyle] = "Use WorkShare Style 'WS_MOVEDPARA' to indicate changes in formatting that we cannot detect in our search technology yet. Formatting such as justification, spacing, or tabs require this Style.";
            arrBalloonText[(int)BalloonPurpose.LegalDoc] = "Indicate if this report is of a Legal Nature. Legal documents always have Disclaimer information in the Header/Footer";
            arrBalloonText[(int)BalloonPurpose.Autosave] = "The report has been saved and the comments have been put into the Word Document.";

            // Titles and shown flags are sized from the text array, so all three arrays keep the
            // same length.
            arrBalloonTitles = new string[arrBalloonText.Length];
            arrBalloonTitles[(int)BalloonPurpose.ClickNext] = "Click on Green Box";
            arrBalloonTitles[(int)BalloonPurpose.ClickEachLocation] = "Review Each Location";
            arrBalloonTitles[(int)BalloonPurpose.TheFirstIsGreen] = "Status of Locations";
            arrBalloonTitles[(int)BalloonPurpose.ClickReverse] = "Click on Black Box";
            arrBalloonTitles[(int)BalloonPurpose.SkipCheck] = "Skipping a Page";
            arrBalloonTitles[(int)BalloonPurpose.UseStyle] = "Using Styles";
            arrBalloonTitles[(int)BalloonPurpose.LegalDoc] = "Is this a Legal Doc";
            arrBalloonTitles[(int)BalloonPurpose.Autosave] = "Report and Save to Word";

            BalloonsShown = new bool[arrBalloonText.Length];
        }
    }
}
