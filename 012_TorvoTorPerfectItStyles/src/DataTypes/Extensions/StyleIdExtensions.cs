/*
 * Extension helpers that raise a StyleId's edition by one tenth, detect a dot followed by digits
 * in its string form, and convert it to a StyleInfo.
 */
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Extensions
{
  public static class StyleIdExtensions
  {
    /// <summary>
    /// Decimal addition keeps tenths exact, so edition 1.0 becomes 1.1.
    /// </summary>
    public static StyleId IncrementEdition(this StyleId styleId)
      => styleId.With(Edition: styleId.Edition + 0.1m);

    public static bool HasDecimalInName(this StyleId styleId) => Regex.IsMatch(styleId.ToString(), @"\.\d+");

    public static StyleInfo ToStyleInfo(this StyleId value) =>
      new StyleInfo
      {
        Id = value.ToString(),
        Name = value.Name
      };
  }
}
