/*
 * Holds a mutable style preference record and builds one implicitly from a legacy StyleItem.
 */
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using System;

namespace TorvoTor.PerfectIt.Styles.DataTypes
{
  public class StyleSetting
  {
    private int id;
    public int Id
    {
      get { return id; }
      set { id = value; }
    }

    private string name;
    public string Name
    {
      get { return name; }
      set { name = value; }
    }

    private string description;
    public string Description
    {
      get { return description; }
      set { description = value; }
    }

    private string comment;
    public string Comment
    {
      get { return comment; }
      set { comment = value; }
    }

    private string detailedExplanation;
    public string DetailedExplanation
    {
      get { return detailedExplanation; }
      set { detailedExplanation = value; }
    }


    /// <summary>
    /// Copies the preference id and trims name, description and comment, leaving nulls as null;
    /// DetailedExplanation is never assigned, so it stays null after conversion.
    /// </summary>
    public static implicit operator StyleSetting(StyleItem value)
    {
      return new StyleSetting
      {
        Id = value.StyleRulePreferenceId,
        Name = value.StyleRulePreferenceName?.Trim(),
        Description = value.StyleRuleDescription?.Trim(),
        Comment = value.WordComment?.Trim(),
      };
    }
  }
}
