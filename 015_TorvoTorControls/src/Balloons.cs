/*
 * Holds the balloons' German texts and titles, plus a shown flag for each, in three parallel
 * arrays indexed by (int)BalloonPurpose. The constructor sizes all three to the enum's member
 * count. It fills the first eight purposes with fixed strings by literal index, then builds text
 * and title for every later purpose from its name. currentBalloon is never assigned here, so it
 * starts at ClickNext, the zero value.
 */
namespace TorvoTor.Controls
{
    public class Balloons
    {
        /// <summary>
        /// Members 0 to 7 carry explicit values that match the literal indices the constructor
        /// writes to; Close and the rest continue from 8, giving 22 members and arrays of length
        /// 22.
        /// </summary>
        public enum BalloonPurpose { ClickNext = 0, ClickEachLocation = 1, TheFirstIsGreen = 2, ClickReverse = 3, SkipCheck = 4, UseStyle = 5, LegalDoc = 6, Autosave = 7,
            Close, OfferLegalSections, OfferCustomStyleHelp, BalloonOne, BalloonTwo, BalloonThree, BalloonFour, BalloonFive,
            ReplacementChooser, StyleChooser, ShowAllCapsListCheck, CheckPreferenceLearning, DefTwiceOrNeverUsedAbbrev, CheckPreferenceOptionLearning }

        public BalloonPurpose currentBalloon;

        public bool[] BalloonsShown;
        public string[] arrBalloonText;
        public string[] arrBalloonTitles;

        public Balloons()
        {
            arrBalloonText = new string[System.Enum.GetNames(typeof(BalloonPurpose)).Length];
            arrBalloonText[0] = "Klicken Sie die nächste Auffälligkeit an.";
            arrBalloonText[1] = "Jeder angeklickte Fundort wird schwarz, bis alle bearbeitet sind.";
            arrBalloonText[2] = "Je schlimmer die Auffälligkeit, desto grüner rahmt sie die Textstelle ein.\r\nDer Fundort, den Sie gerade angeklickt haben, ist der Schlechteste.\r\nDa er grün umrahmt ist, sollten Sie ihn vielleicht zuerst angehen!";
            arrBalloonText[3] = "Sie können jederzeit die Reihenfolge der Fundorte ändern.";
            arrBalloonText[4] = "Sie können Auffälligkeiten auch auslassen, indem Sie im entsprechenden Kasten einen Haken machen.\r\nS-auspr.";
            // Unlike the other texts, this one is a composite format string with one {0} slot.
            arrBalloonText[5] = "Dokument ab {0} neu schreiben";
            arrBalloonText[6] = "Juristische Dokumente neu zu schreiben kann fatale Folgen haben und sollte nur von erfahrenen Editoren durchgeführt werden. Im Zweifel steht der Support zur Verfügung.";
            arrBalloonText[7] = "Unsere Editing-Umgebung speichert Ihren Stand automatisch ab. Wenn Ihr Rechner wegen eines Stromausfalls herunterfährt, so ist Ihre Arbeit nicht verloren. Voraussetzung: Ihr ATPS legt Ihre Änderungen auf @server ab.";

            arrBalloonTitles = new string[arrBalloonText.Length];
            arrBalloonTitles[0] = "Bewegen Sie der Reihe nach durch den Text!";
            arrBalloonTitles[1] = "Anklicken, Abarbeiten und weiter";
            arrBalloonTitles[2] = "Die Ampel ist kritischer als die Eile";
            arrBalloonTitles[3] = "Reihenfolge justierbar";
            arrBalloonTitles[4] = "Auslassungen";
            arrBalloonTitles[5] = "Dokument neu schreiben";
            arrBalloonTitles[6] = "Juristische Dokumente neu schreiben";
            arrBalloonTitles[7] = "Autosave";

            // The purposes from Close on (written new: the add-in's task pane shows them) have no
            // text of their own: text and title are the purpose's name in words.
            for (var purpose = BalloonPurpose.Close; purpose <= BalloonPurpose.CheckPreferenceOptionLearning; purpose++)
            {
                // The lookbehind/lookahead pair matches the empty spot between a lowercase and an
                // uppercase letter, so ShowAllCapsListCheck becomes "Show All Caps List Check" and
                // BalloonOne becomes "Balloon One".
                arrBalloonText[(int)purpose] = System.Text.RegularExpressions.Regex.Replace(purpose.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
                arrBalloonTitles[(int)purpose] = arrBalloonText[(int)purpose];
            }

            // One flag per purpose, indexed the same way as the two string arrays.
            BalloonsShown = new bool[arrBalloonText.Length]; // Init all to false

        }
    }
}
