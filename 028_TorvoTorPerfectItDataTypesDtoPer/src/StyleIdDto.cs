/*
 * Holds a style's name and edition for JSON, written through StyleIdJsonConverter, and converts to
 * and from StyleId.
 */
using System.Globalization;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Styles
{
  using Newtonsoft.Json;
  using DataTypes.Styles;

  [JsonConverter(typeof(StyleIdJsonConverter))]
  public class StyleIdDto
  {
    public StyleIdDto()
    {
    }

    public string Name { get; set; }

    public decimal Edition { get; set; }

    /// <summary>
    /// An edition of 2.50 with the name House gives "House 2.5"; a zero or negative edition shows
    /// the name alone.
    /// </summary>
    public override string ToString() =>
      Edition > 0M ? $"{Name} {Edition.ToString("0.#####", CultureInfo.InvariantCulture)}" : Name;

    public StyleId ToDomain() => StyleId.New(Name, Edition);

    public static StyleIdDto FromDomain(StyleId value) =>
      new StyleIdDto
      {
        Name = value.Name,
        Edition = value.Edition
      };
  }
}
