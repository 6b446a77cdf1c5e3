/*
 * Holds one mutable find-and-replace rule and converts a legacy StyleItem into one implicitly,
 * trimming its text fields on the way.
 */
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using System;

namespace TorvoTor.PerfectIt.Styles.DataTypes
{
  public class StyleFindReplace
  {

    private string searchFor;
    public string SearchFor
    {
      get { return searchFor; }
      set { searchFor = value; }
    }

    private string replaceWith;
    public string ReplaceWith
    {
      get { return replaceWith; }
      set { replaceWith = value; }
    }

    private bool caseSensitive;
    public bool CaseSensitive
    {
      get { return caseSensitive; }
      set { caseSensitive = value; }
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

    private string checkNameOverride;
    public string CheckNameOverride
    {
      get { return checkNameOverride; }
      set { checkNameOverride = value; }
    }

    private string checkDescriptionOverride;
    public string CheckDescriptionOverride
    {
      get { return checkDescriptionOverride; }
      set { checkDescriptionOverride = value; }
    }

    private string detailedExplanation;
    public string DetailedExplanation
    {
      get { return detailedExplanation; }
      set { detailedExplanation = value; }
    }


    /// <summary>
    /// Because the conversion is implicit, assigning any StyleItem to a StyleFindReplace variable
    /// runs it without a cast.
    /// </summary>
    public static implicit operator StyleFindReplace(StyleItem value)
    {
      // Test numbers 7 and 59 keep SearchFor and ReplaceWith untrimmed so their surrounding spaces
      // survive; a SearchFor of " x " stays " x " for test 7 but becomes "x" for test 8.
      bool spacesOnly = value.TestNumber == 7 || value.TestNumber == 59;

      // Null source strings stay null through ?.Trim(), while the two override fields and
      // DetailedExplanation always start as empty strings instead of null.
      return new StyleFindReplace
      {
        SearchFor = spacesOnly ? value.SearchFor : value.SearchFor?.Trim(),
        ReplaceWith = spacesOnly ? value.ReplaceWith : value.ReplaceWith?.Trim(),
        CaseSensitive = value.CaseSensitive,
        Description = value.ReportDescription?.Trim(),
        Comment = value.WordComment?.Trim(),
        CheckNameOverride = string.Empty,
        CheckDescriptionOverride = string.Empty,
        DetailedExplanation = string.Empty
      };
    }
  }
}
