using System;
using System.Linq;
using Aspose.Words;
using Aspose.Words.Lists;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.Utilities;

namespace TorvoTor.PerfectIt.Gather.Components.List
{
  public class ListGather : IListGather
  {
    /// <summary>
    /// Classifies only when blnBullet is true, and intlisttype must then be non-null. Otherwise the
    /// result is a new ListInformation with the same values. The branches record their result by
    /// setting fields on listInfo.Paragraph.
    /// </summary>
    public static ListInformation ListTypeForParagraph(
        ListInformation listInfo,
        bool blnBullet,
        ListFormat intlisttype,
        int bytListLevel,
        string alternativeTableTitles,
        DocumentTextByParagraphResults results)
    {
      // get list info from specifically set attributes on the list
      if (blnBullet)
      {
        // Number-like styles go to NumberedList, DecimalFullWidth and GB1 go to
        // FullWidthOrEnclosedList, and Bullet goes to BulletedList. None and every other style
        // only set BulletsOrNumbering and then fall through to the copy below.
        switch (intlisttype.ListLevel.NumberStyle)
        {
          case NumberStyle.Arabic:
          case NumberStyle.UppercaseRoman:
          case NumberStyle.LowercaseRoman:
          case NumberStyle.UppercaseLetter:
          case NumberStyle.LowercaseLetter:
          case NumberStyle.ArabicFullWidth:
          case NumberStyle.ArabicHalfWidth:
          case NumberStyle.Arabic1:
          case NumberStyle.Arabic2:
            return NumberedList(listInfo, alternativeTableTitles, results);

          case NumberStyle.DecimalFullWidth:
          case NumberStyle.GB1:
            return FullWidthOrEnclosedList(listInfo, results);

          case NumberStyle.Bullet:
            return BulletedList(listInfo, results);

          case NumberStyle.None:
            listInfo.Paragraph.BulletsOrNumbering = GatherMethods.StartListNumberingGatherNoBullets;
            break;

          default:
            listInfo.Paragraph.BulletsOrNumbering = GatherMethods.StartListNumberingGatherManual;
            break;
        }
      }

      return new ListInformation(listInfo.ParagraphNumber, listInfo.ListNumber, listInfo.Paragraph);
    }

    private static ListInformation NumberedList(
        ListInformation listInfo,
        string alternativeTableTitles,
        DocumentTextByParagraphResults results)
    {
      // A null or empty label leaves the paragraph unchanged.
      var strListNumber = listInfo.ListNumber;
      if (!string.IsNullOrEmpty(strListNumber))
      {
        // currHyphenIndex indicates that list number is TNR with hyphen
        var currentHyphenIndex = strListNumber.IndexOf("-");
        // The code of the label's first character is compared with the GatherMethods bounds below.
        var intExtendedASCII = Convert.ToInt32(Convert.ToChar(strListNumber.Substring(0, 1)));
        var paragraph = listInfo.Paragraph;
        if ((currentHyphenIndex > -1) & (currentHyphenIndex < strListNumber.Length - 1))
        {
          paragraph.BulletsOrNumbering = GatherMethods.StartListNumberingGatherTnrType;
        }
        else
        {
          // Check for common bullet symbols in first character if the list is numbered (which is why it's been passed in here)
          if (intExtendedASCII < GatherMethods.MinimumExtendedAsciiValueForBulletCharacter ||
              intExtendedASCII == GatherMethods.PermanentMarkerCharacter)
          {
            paragraph.ExpectedType = (int) GatherMethods.SamStoreStyles.NumberList;
            paragraph.BulletsOrNumbering = GatherMethods.StartListNumberingGatherListNumberBullet;
          }
            else if (intExtendedASCII > GatherMethods.ExtASCIIMarkerCharLow1 &&
                    intExtendedASCII < GatherMethods.ExtASCIIMarkerCharHi1)
          {
            paragraph.ExpectedType = (int)GatherMethods.SamStoreStyles.NumberList;
            paragraph.BulletsOrNumbering = GatherMethods.StartListNumberingGatherListNumberBullet;
          }
          else if (strListNumber.IndexOf(".") > 0)
          {
            // we have detected a ".", which is odd because it is a bulleted list, but a bullet could occur in the middle of a number (like a decimal)
            // so need to test whether the string passed in is actually part of a sentence or not
            // get the string before "." & "\0" (0 = end of string)
            strListNumber = strListNumber.Substring(0, strListNumber.IndexOf(".")).Trim();
            strListNumber = strListNumber.ToUpper(); // (at this point it could return blank string)

            if (alternativeTableTitles.IndexOf(("||" + strListNumber + "||")) > -1)
            {
              paragraph.FirstWordFromRange = "z_GatherTableTitleNowUsed";
              paragraph.BulletsOrNumbering = GatherMethods.StartListNumberingGatherNoBullets;
            }
            else
            {
              paragraph.BulletsOrNumbering = GatherMethods.StartListNumberingGatherManual;
            }
          }
          else
          {
            paragraph.BulletsOrNumbering = GatherMethods.StartListNumberingGatherManual;
          }
        }
      }

      // Returns the label, which may now be shortened as above; the other branches return it
      // unchanged.
      return new ListInformation(listInfo.ParagraphNumber, strListNumber, listInfo.Paragraph);
    }

    private static ListInformation BulletedList(ListInformation listInfo, DocumentTextByParagraphResults results)
    {
      // Bullet styles always become a bulleted NumberList. The same listInfo is returned, not a
      // copy.
      listInfo.Paragraph.BulletsOrNumbering = GatherMethods.StartListNumberingGatherListNumberBullet;
      listInfo.Paragraph.ExpectedType = (int) GatherMethods.SamStoreStyles.NumberList;
      return listInfo;
    }

    private static ListInformation FullWidthOrEnclosedList(ListInformation listInfo, DocumentTextByParagraphResults results)
    {
      if (!string.IsNullOrEmpty(listInfo.ListNumber))
      {
        var paragraph = listInfo.Paragraph;
        // IndexOf finds the first occurrence, so "a-b-" does not count as ending in a hyphen here;
        // it reaches the hyphen test below and gets the TNR type. "1)" and "3-" are manual.
        if (listInfo.ListNumber.IndexOf("-") == listInfo.ListNumber.Length - 1 | // Ends with a "-"
            listInfo.ListNumber.IndexOf(")") == listInfo.ListNumber.Length - 1)   // Ends with a ")"
        {
          paragraph.BulletsOrNumbering = GatherMethods.StartListNumberingGatherManual;
        }
        else
        {
          // Same bounds as in NumberedList, but tested together, so the bullet check wins over the
          // hyphen test.
          var intExtendedASCII = Convert.ToInt32(listInfo.ListNumber[0]);

          // Check for common bullet symbols in first character if the list is numbered (which is why it's been passed in here)
          if (intExtendedASCII < GatherMethods.MinimumExtendedAsciiValueForBulletCharacter ||
              intExtendedASCII == GatherMethods.PermanentMarkerCharacter ||
              intExtendedASCII > GatherMethods.ExtASCIIMarkerCharLow1 && intExtendedASCII < GatherMethods.ExtASCIIMarkerCharHi1)
          {
            paragraph.ExpectedType = (int) GatherMethods.SamStoreStyles.NumberList;
            paragraph.BulletsOrNumbering = GatherMethods.StartListNumberingGatherListNumberBullet;
          }

          // "-" could be a bullet or a hyphen.  To be a bullet:
          //   Same as hyphen but "-" at beginning of a paragraph
          //   0-x-y[-z] or (0)-x-y[-z] where 0=digit x,y,z = spelled number, "-" tnr or hyphen
          else if ((listInfo.ListNumber.IndexOf("-") > -1) &
                   (listInfo.ListNumber.IndexOf("-") < listInfo.ListNumber.Length - 1))
          {
            paragraph.BulletsOrNumbering = GatherMethods.StartListNumberingGatherTnrType;
          }
          else
          {
            paragraph.BulletsOrNumbering = GatherMethods.StartListNumberingGatherManual;
          }
        }
      }

      return listInfo;
    }

    /// <summary>
    /// Gather information about bullets
    /// </summary>
    /// <param name="strListNumber">list number</param>
    /// <param name="strParaText">paragraph text</param>
    /// <param name="strOrigMethod">original method</param>
    /// <returns></returns>
    public static string GatherBullet(string strListNumber, string strParaText, string strOrigMethod)
    {
      // All carriage returns are removed first. strOrigMethod must be non-null.
      strOrigMethod = strOrigMethod.Replace("\r", string.Empty);
      if (!string.IsNullOrEmpty(strOrigMethod))
      {
        var cr = strOrigMethod.LastIndexOf("\r");
        if (cr > -1)
        {
          var length = strOrigMethod.Length;

          if (cr == length - 2)
          {
            strOrigMethod = strOrigMethod.Substring(0, length - 1);
          }
          else if (cr == length - 3)
          {
            strOrigMethod = strOrigMethod.Substring(0, length - 2);
          }
          else if (cr == length - 4)
          {
            strOrigMethod = strOrigMethod.Substring(0, length - 3);
          }
        }
      }

      //
      // If the paragraph has been numbered with a hard number
      //
      if (!string.IsNullOrEmpty(strListNumber) && !string.IsNullOrEmpty(strParaText))
      {
        var numIndex = strParaText.IndexOf(strListNumber);
        // This is the count of characters after the label and one following character. For
        // "1.\tApples" (9 characters) with label "1." at 0, it is 9 - 2 - 1 - 0 = 6, giving
        // "Apples".
        var parTextLen = strParaText.Length - strListNumber.Length - 1 - numIndex;
        var rtnMidStr = string.Empty;
        // When nothing follows the label, the remainder stays empty, so a paragraph holding only
        // its label becomes "".
        if (parTextLen > 0)
        {
          rtnMidStr = strParaText.Substring(numIndex + strListNumber.Length + 1, parTextLen);
        }

        //
        // Cut pre numbers from top of paragraph, including any tabs
        //
        if (numIndex == 0)
        {
          strParaText = string.Copy(rtnMidStr);
        }
        else if (numIndex > 0)
        {
          //
          // subtract the split out text from the inner text
          //
          strParaText = strParaText.Substring(0, numIndex) + rtnMidStr;
        }

        //
        // If the paragraph isn't numbered,
        // check to be sure there is no replacement bullet text that needs to be removed
        // Cut pre symbols and/or tabs from top of paragraph
        //
        if (numIndex == -1)
        {
          if (strParaText.Length > 1)
          {
            var gotBullet = false;

            //
            // If the bullet is a known extended ascii symbol, remove it (even if it did not get caught in the paragraph differences)
            //
            if (strOrigMethod.Length < strParaText.Length &&
                strParaText.Substring(strParaText.Length - strOrigMethod.Length, strOrigMethod.Length) ==
                strOrigMethod)
            {
              strParaText = string.Copy(strOrigMethod);
              gotBullet = true;
            }
            //
            // If the bullet is remove any tagbs and/or tagged bullet
            // Get character location of bullet if tabs were in
            //
            if (!gotBullet)
            {
              var chrTestLoc = 0;
              var badBullet = false;
              // Length - 2 to grab the tab and the unwanted symbol
              if (strParaText.Substring(0, 1) == "\t")
              {
                chrTestLoc = 1;
              }
              // The window is null when the text is too short to hold two characters at that
              // position.
              var testParaVal = strParaText.Length >= chrTestLoc + 2 ? strParaText.Substring(chrTestLoc, 2) : null;

              if (testParaVal != null)
              {
                var testParaLen = testParaVal.Length;
                if (testParaLen == 2)
                {
                  // Each case accepts only its own fixed two-character pair. The pair is marked
                  // for removal only when strOrigMethod is longer than two characters and does not
                  // itself start with that pair.
                  switch (testParaVal[0])
                  {
                    case 'à':
                      if (testParaVal != "à÷") { break; }
                      if (strOrigMethod.Length > 2 && strOrigMethod.Substring(0, 2) != "à÷")
                      {
                        badBullet = true;
                      }
                      break;
                    case '§':
                      if (testParaVal != "§ø") { break; }
                      if (strOrigMethod.Length > 2 && strOrigMethod.Substring(0, 2) != "§ø")
                      {
                        badBullet = true;
                      }
                      break;
                    case '-':
                      if (testParaVal != "-¢") { break; }
                      if (strOrigMethod.Length > 2 && strOrigMethod.Substring(0, 2) != "-¢")
                      {
                        badBullet = true;
                      }
                      break;
                    case '·':
                      if (testParaVal != "·¢") { break; }
                      if (strOrigMethod.Length > 2 && strOrigMethod.Substring(0, 2) != "·¢")
                      {
                        badBullet = true;
                      }
                      break;
                    case 'Ø':
                      if (testParaVal != "ØÜ") { break; }
                      if (strOrigMethod.Length > 2 && strOrigMethod.Substring(0, 2) != "ØÜ")
                      {
                        badBullet = true;
                      }
                      break;
                    case 'p':
                      if (testParaVal != "pc") { break; }
                      if (strOrigMethod.Length > 2 && strOrigMethod.Substring(0, 2) != "pc")
                      {
                        badBullet = true;
                      }
                      break;
                    case 'ª':
                      if (testParaVal != "ª!") { break; }
                      if (strOrigMethod.Length > 2 && strOrigMethod.Substring(0, 2) != "ª!")
                      {
                        badBullet = true;
                      }
                      break;
                    case '¨':
                      if (testParaVal != "¨¦") { break; }
                      if (strOrigMethod.Length > 2 && strOrigMethod.Substring(0, 2) != "¨¦")
                      {
                        badBullet = true;
                      }
                      break;
                    case 'ü':
                      if (testParaVal != "üë") { break; }
                      if (strOrigMethod.Length > 2 && strOrigMethod.Substring(0, 2) != "üë")
                      {
                        badBullet = true;
                      }
                      break;
                  }

                  // Do the string cutting.
                  if (badBullet)
                  {
                    // Only the pair is removed and a leading tab is kept: tab, pair, "Text"
                    // becomes tab, "Text".
                    if (chrTestLoc == 0)
                    {
                      strParaText = strParaText.Substring(2, strParaText.Length - 2);
                    }
                    else if (chrTestLoc == 1)
                    {
                      strParaText = strParaText.Substring(0, 1) + strParaText.Substring(3, strParaText.Length - 3);
                    }
                  }
                }
              }
            }
          }
          //
          // If a single character bullet return empty string
          //
          else if (strParaText.Length == 1)
          {
            // A single-character paragraph is emptied when strOrigMethod is empty or the character
            // is in this list.
            string[] badBullets = { "", "¢", "÷", "·", "Ö", "¦", "¡", "ë", "!" };
            if (string.IsNullOrEmpty(strOrigMethod) || badBullets.Contains(strParaText))
            {
              strParaText = string.Empty;
            }
          }

        }
      }

      return strParaText;
    }

    //
    // Records the list level the paragraph is actually in, for gathering purposes.
    //
    public int ListLevel(GatherParagraph paragraph, bool inTable, bool blnBullet, Paragraph para, string strListNumber)
    {
      // Table paragraphs and those with ExpectedType 1 to 99 always get level 0.
      var listLevel = 0;

      if (!(inTable))
      {
        // ExpectedType 0 means not yet classified; 100 and above are the heading values set by
        // HeadingGather, for example 102.
        if (paragraph.ExpectedType == 0 || paragraph.ExpectedType >= 100) // zero or in the headings range 100>0<=9
        {
          // Paragraphs without the list flag start from 0 before GetListLevel looks at the label.
          listLevel = blnBullet ? para.ListFormat.ListLevelNumber : 0;

          //
          // Check bullet progression (1.3.1, 1.3.2, 1.3.3, 1.3.4, 1.4.1, 1.4.2, 1.4.3, 1.4.4) vs
          // Numbered progression (1, 2, 3, 4, 1.1, 1.2, 1.3, 1.4)
          //
          listLevel = GatherMethods.GetListLevel(listLevel, strListNumber);
        }
      }

      return listLevel;
    }

    //
    // Construct a GatherBulletNumberType
    //
    public GatherParagraph CheckBullet(
        GatherParagraph currentParagraph,
        bool blnBullet,
        string strListNumber)
    {
      //
      // If the list is a bullet list, get extra information from the doc about how the bullet works
      //
      if (blnBullet)
      {
        //
        // Check if the bullet has a value because some paragraphs/lists are defined wrong in their properties; if the blnBullet is true
        // Have to add extra check to ensure the list number doesn't actually have a value that might have looked like a real bullet
        //
        if (!string.IsNullOrEmpty(strListNumber))
        {
          // The paragraph is taken as a bulleted list unless some label character passes
          // IsNumeric, IsLowercase or IsUppercase. A label such as "1." or "a)" leaves the
          // paragraph as it is.
          var originallyDeterminedAsList = true;
          var labels = strListNumber.ToCharArray();
          foreach (var label in labels)
          {
            if (label.IsNumeric() || label.IsLowercase() || label.IsUppercase())
            {
              if (strListNumber != "___")
              {
                originallyDeterminedAsList = false;
                break;
              }
            }
          }

          if (originallyDeterminedAsList)
          {
            currentParagraph.BulletsOrNumbering = GatherMethods.StartListNumberingGatherListNumberBullet;
            currentParagraph.ExpectedType = (int)GatherMethods.SamStoreStyles.NumberList;
          }
        }
        else
        {
          // The list flag is set but there is no label, so the paragraph is treated as manually
          // labelled.
          currentParagraph.BulletsOrNumbering = GatherMethods.StartListNumberingGatherManual;
        }
      }

      return currentParagraph;
    }

  }
}
