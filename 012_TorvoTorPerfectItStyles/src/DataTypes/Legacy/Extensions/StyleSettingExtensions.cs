/*
 * Returns the text between the first and last single quote of a setting's description, or an empty
 * string when the setting or description is missing or there are fewer than two quotes.
 */
using TorvoTor.PerfectIt.Styles.DataTypes;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions
{
  public static class StyleSettingExtensions
  {
    public static string GetCompoundWordFromDescription(this StyleSetting setting)
    {
      if (string.IsNullOrEmpty(setting?.Description))
      {
        return string.Empty;
      }

      int first = setting.Description.IndexOf('\'');
      int last = setting.Description.LastIndexOf('\'');

      // For example, with "Use 'ab' here" first is 4 and last is 7, so Substring(5, 2) gives "ab".
      if (first >= 0 && last > first)
        return setting.Description.Substring(first + 1, last - first - 1);

      return string.Empty;
    }
  }
}
