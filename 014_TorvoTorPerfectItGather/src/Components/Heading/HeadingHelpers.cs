using System.Collections.Generic;
using System.Linq;
using TorvoTor.Utilities;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;

namespace TorvoTor.PerfectIt.Gather.Components.Heading
{
  public static class HeadingHelpers
  {
    /// <summary>
    /// Check whether the current document contains custom styles name and add style names to collection.
    /// </summary>
    /// <param name="styleResults">Analysis checker data.</param>
    /// <param name="index">Index of the document style format.</param>
    /// <param name="customStyleNames">A collection of custom style names of the current document.</param>
    /// <param name="headerName">Document style name.</param>
    /// <returns>A collection of custom style names in the current document.</returns>
    public static string[] CheckAndAssignCustomStyle(StyleResults styleResults, int index, string[] customStyleNames,
                                                     string headerName)
    {
      // The style name comes from the first column of the Settings row at index.
      var headingStyle = styleResults.Settings[index, 0];
      // Collects every digit in the name, not just trailing ones: "HEADING 3" gives "3", but
      // "Heading 1 Custom2" gives "12".
      var number = new string(headingStyle.Where(char.IsDigit).ToArray());
      if (number.IsNotEmpty() && IsHeadingStyleName(headingStyle))
      {
        var numberInt = int.Parse(number);
        // Values 0 to 9 fill the matching slot, so customStyleNames must hold at least ten
        // entries; larger numbers are ignored.
        if (numberInt <= 9)
        {
          // The array is changed in place and also returned.
          customStyleNames[numberInt] = headerName;
        }
      }

      return customStyleNames;
    }

    public static bool IsTitleOrHeadingOrCustomStyleName(IEnumerable<string> customStyleNames, string styleName)
    {
      return IsCustomStyleName(customStyleNames, styleName) || IsTitleStyleName(styleName) || IsHeadingStyleName(styleName);
    }

    public static bool IsCustomStyleName(IEnumerable<string> customStyleNames, string styleName)
    {
      // Case-insensitive. Equals is called on each entry, so entries must not be null.
      return customStyleNames.Any(x => x.Equals(styleName, System.StringComparison.InvariantCultureIgnoreCase));
    }

    public static bool IsTitleOrHeadingStyleName(string styleName)
    {
      return IsTitleStyleName(styleName) || IsHeadingStyleName(styleName);
    }

    public static bool IsHeadingStyleName(string styleName)
    {
      // Matches "HEADING" anywhere in any case, so "Subheading" counts as a heading style.
      return styleName.IndexOf("HEADING", System.StringComparison.InvariantCultureIgnoreCase) >= 0;
    }

    public static bool IsTitleStyleName(string styleName)
    {
      // Matches "TITLE" only as a prefix in any case, so "Subtitle" does not count.
      return styleName.StartsWith("TITLE", System.StringComparison.InvariantCultureIgnoreCase);
    }
  }
}
