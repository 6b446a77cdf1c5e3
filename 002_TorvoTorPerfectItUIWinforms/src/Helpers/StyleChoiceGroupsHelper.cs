/*
 * Chooses the name and description shown for a check. When the results array is present and the
 * check's choice group for the results slice at pointInFunctionOnScreen is not
 * StyleChoiceGroup.Empty, that group's name and description are used. Otherwise the check's
 * display name and the caller's default description are returned.
 */
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Utilities;

namespace TorvoTor.PerfectIt.UI.Winforms.Helpers
{
    public static class StyleChoiceGroupsHelper
    {
        public static (string Name, string Description) GetCheckOverrides(CheckType currentCheck, string defaultDescription, string[,] arrStringResults, int pointInFunctionOnScreen)
        {
            if (arrStringResults == null)
            {
                return (currentCheck.DisplayName.Value, defaultDescription);
            }

            var choiceGroup = currentCheck.GetChoiceGroup(arrStringResults.Slice(pointInFunctionOnScreen).ToArray());
            if (choiceGroup == StyleChoiceGroup.Empty)
            {
                return (currentCheck.DisplayName.Value, defaultDescription);
            }

            return (choiceGroup.Name.Value, choiceGroup.Description.Value);
        }
    }
}
