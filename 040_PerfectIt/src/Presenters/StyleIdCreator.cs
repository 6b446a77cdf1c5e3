/*
 * Builds a style id from a parent that no available style already uses. It starts from the
 * parent's name, or from the default style name when the parent is blank, the my-style name or the
 * default name. It then reformats the candidate until no available style has that name.
 */
using System.Text;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.Core.Styles.DataTypes;
using PerfectIt.Helpers;

namespace PerfectIt.Presenters
{
    public static class StyleIdCreator
    {
        public static StyleId CreateStyleIdFromParent(this IStyleService service, StyleId parentStyleId)
        {
            StyleId newStyleId;
            if (!string.IsNullOrWhiteSpace(parentStyleId) && parentStyleId != StyleListHelper.MyStyleName &&
                parentStyleId != PerfectIt.Properties.Resources.DefaultStyleName)
            {
                // A parent whose name holds the bank edition separator keeps its id; any other
                // gets the separator prefix and keeps its edition.
                newStyleId = parentStyleId.Name.Contains(PerfectIt.Properties.Resources.StatStyleBankEditionSeperator) 
                    ? parentStyleId 
                    : new StyleId(PerfectIt.Properties.Resources.PerfectItStyleSeperator + parentStyleId.Name, parentStyleId.Edition);
            }
            else
            {
                newStyleId = new StyleId(PerfectIt.Properties.Resources.DefaultStyleName);
            }

            bool callRecursively = true;

            while (callRecursively)
            {
                // The style list is fetched again on each pass, and names must match exactly,
                // including case.
                var availableStyles = service.GetAvailableStyles();
                if (availableStyles.Exists(e => e.Name == newStyleId.Name))
                {
                    newStyleId = GetIdFormatted(newStyleId);
                }
                else
                {
                    callRecursively = false;
                }
            }

            return newStyleId;
        }

        private static StyleId GetIdFormatted(StyleId id)
        {           
            // Splits on spaces and ends every piece with a comma, so "A B" becomes "A,B,". Trim
            // strips whitespace only, so the last comma stays.
            string[] strArr = id.ToString().Split(' ');
            var newId = new StringBuilder();
            foreach (var newStyle in strArr)
            {
                if (newStyle == PerfectIt.Properties.Resources.StatStyleBankEditionSeperator)
                {
                    newId.Append(newStyle);
                    newId.Append(",");
                    newId.Append(PerfectIt.Properties.Resources.DefaultConfirmationEditionGroup);
                }
                else
                {
                    newId.Append(newStyle);
                }

                newId.Append(",");
            }
            return newId.ToString().Trim();
        }
    }
}
