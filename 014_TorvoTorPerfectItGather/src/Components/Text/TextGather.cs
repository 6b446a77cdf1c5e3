/*
 * Works out a numeric punctuation code for the end of a paragraph, and normalises the first word
 * of a list item or sentence. PunctuationCodeFor walks the paragraph's descendant nodes from last
 * to first. It skips nodes inside comments, footnotes and headers or footers, and passes the text
 * of each remaining Run to GetPunctuationCode. That static method classifies the final word's
 * trailing characters and reports whether it reached a decision. The scan stops at the first
 * decided run, and a result of 0 becomes 11. GatherFirstWord is independent of that path and
 * shares no state with it.
 */
using System;
using System.Linq;
using Aspose.Words;
using Aspose.Words.Fields;
using Aspose.Words.Notes;
using TorvoTor.PerfectIt.Core.CodeGen.Attributes;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.Gather.Extensions;
using TorvoTor.Utilities;
using LanguageExt;
// ReSharper disable PossibleMultipleEnumeration

namespace TorvoTor.PerfectIt.Gather.Components.Text
{
    public class TextGather : ITextGather
    {
        public TextGather()
        { }

        public string GatherFirstWord(string splitFirstWord)
        {
            string firstWord = TextAdjuster.GetFirstWordLikeRange(splitFirstWord).ToUpper();

            if (!string.IsNullOrEmpty(splitFirstWord))
            {
                // Only the first character of the raw input is checked, so the bullet replaces
                // whatever word follows it.
                if (splitFirstWord.First() == '\uf0b7')
                {
                    firstWord = Convert.ToString('•');
                }
                else
                {
                    string fw = firstWord;

                    // The prefix tests run only when the word's last character is numeric; a word
                    // that matches none of them keeps its full uppercased form.
                    if (!string.IsNullOrEmpty(fw) && fw.Last().IsNumeric())
                    {
                        if (fw.StartsWith("1st"))
                        {
                            firstWord = "1st";
                        }
                        else if (fw.StartsWith("2nd"))
                        {
                            firstWord = "2nd";
                        }
                        else if (fw.StartsWith("3rd"))
                        {
                            firstWord = "3rd";
                        }
                    }
                }
            }

            return firstWord;
        }

        /// <summary>
        /// Returns the punctuation code of the paragraph's last meaningful text, or 11 when no run
        /// yields a decision.
        /// </summary>
        public int PunctuationCodeFor(Paragraph para)
        {
            int punctuationResidx = 0;
            // A semicolon-separated list that GetPunctuationCode compares, entry by entry, against
            // the characters before a final period.
            string abbreviatedWords = CapTests.AbbreviationWords;

            // All descendants are scanned from the end, so the last visible run in the paragraph
            // is classified first.
            NodeCollection nodes = para.GetChildNodes(NodeType.Any, true);

            if (!string.IsNullOrEmpty(para.Range.Text))
            {
                for (int i = nodes.Count - 1; i >= 0; i--)
                {
                    bool runContinue = true;

                    Node nodeRun = nodes[i];

                    // A skipped node is not evaluated, but its text is still read below and the
                    // loop moves on to the preceding node.
                    if (nodeRun.HasAncestor(NodeType.Comment) || nodeRun.HasAncestor(NodeType.Footnote) || nodeRun.HasAncestor(NodeType.HeaderFooter)
                        || nodeRun is Footnote || nodeRun is Comment || nodeRun.IsFieldMarker())
                    {
                        runContinue = false;
                    }

                    string runText = nodeRun.Range.Text;
                    string runTxt = runText.Trim();

                    // A lone trimmed character, such as a final "." in its own run, is joined with
                    // the nearest earlier text so that it is judged together with the word it
                    // ends.
                    if (runTxt.Length == 1)
                    {
                        // Closing quotes, opening brackets and ")" on their own are skipped
                        // entirely, so the scan moves back to the text before them.
                        if (runTxt == "”" || runTxt == "\"")
                        {
                            runContinue = false;
                        }
                        else if (runTxt == "(" || runTxt == "[")
                        {
                            runContinue = false;
                        }
                        else if (runTxt == ")")
                        {
                            runContinue = false;
                        }

                        if (runContinue)
                        {
                            for (int i1 = i - 1; i1 >= 0; i1--)
                            {
                                // Footnote, comment and FieldEnd nodes, and nodes with empty text,
                                // are passed over when looking for the text to prepend.
                                if (!(nodes[i1] is Footnote) && !(nodes[i1] is Comment) && !(nodes[i1] is FieldEnd) && !string.IsNullOrEmpty(nodes[i1].Range.Text))
                                {
                                    runText = nodes[i1].Range.Text + runText;
                                    break;
                                }
                            }
                        }
                    }

                    runText = runText.Trim();

                    if (string.IsNullOrEmpty(runText))
                    {
                        runContinue = false;
                    }

                    // Only Run nodes are classified; other node types with text are stepped over.
                    // The abbreviation list is split again for each run, and isFirstWord is true
                    // only for the node at index 0.
                    if (runContinue && nodeRun is Run run)
                    {
                        Aspose.Words.Font runFont = run.Font;

                        (bool breakOut, int newPunctuationResidx) = GetPunctuationCode(abbreviatedWords.Split(';').ToSeq(), runText, runFont.Superscript, i <= 0, punctuationResidx);

                        // A call that returns false hands back the value it was given, so the code
                        // stays 0 until some run decides it.
                        punctuationResidx = newPunctuationResidx;

                        if (breakOut)
                        {
                            break;
                        }
                    }
                }
            }

            // This covers an empty paragraph, a scan in which no run decided, and runs that were
            // decided as 0, such as a plain word or a non-superscript number. For example, a
            // paragraph ending "the end" gives 0 and is returned as 11.
            if (punctuationResidx == 0)
            {
                punctuationResidx = 11;
            }

            return punctuationResidx;
        }

        // ReSharper restore PossibleMultipleEnumeration

        [HelperMethod(UnitTestDescription = "Calculates the punctuation for a tochi rule row", Identification = "146294AA-C923-4F1F-9FDD-122D53AF6BC9")]
        public static (bool hasBeenSet, int newPunctuation) GetPunctuationCode(Seq<string> abbreviatedWords, string nodeText, bool isSuperscript, bool isFirstWord, int punctuationAtEndOfParagraph)
        {
            // Classifies the last whitespace-separated word of nodeText by its trailing
            // characters. It returns true with a code once a case matches. It returns false with
            // punctuationAtEndOfParagraph unchanged when the last character is a control or
            // space-like value below 33, a non-breaking space, or a symbol not handled below.
            int chi = 0;
            string strLast = string.Empty;

            // The text is split on whitespace. The last non-empty word is lowercased and stripped
            // of underscores, so "End." becomes "end.".
            string[] words = nodeText.Split();

            for (int i = words.Length - 1; i >= 0; i--)
            {
                if (!string.IsNullOrEmpty(words[i]))
                {
                    strLast = words[i].ToLower().Trim().Replace("\u005f", string.Empty);

                    if (!string.IsNullOrEmpty(strLast))
                    {
                        break;
                    }
                }
            }

            bool continueWithAsciiLookUp = false;

            // If every word is empty, strLast stays empty, no lookup runs and the method returns
            // false.
            if (!string.IsNullOrEmpty(strLast))
            {
                if (strLast.Length > 1)
                {
                    // The condition is true unless the word begins with ".." but not "...". Words
                    // that do not begin with "..." fall through to the character lookup.
                    if (strLast.IndexOf("..") != 0 || strLast.IndexOf("...") == 0)
                    {
                        if (strLast.IndexOf("...") != 0)
                        {
                            continueWithAsciiLookUp = true;
                        }
                        else
                        {
                            if (strLast.Length == 3)
                            {
                                // A word beginning with "..." is decided by its shape. "..." gives
                                // 8, "...x" gives 11 because it ends in a letter, and "...," gives
                                // 8. Longer words such as "...,)" go on to the character lookup.
                                punctuationAtEndOfParagraph = 8;
                            }
                            else
                            {
                                char x = strLast.Last();

                                // The letter test comes before the length-4 test, so "...a" gives
                                // 11, not 8.
                                if (x.IsEnglishLetter() || x.IsForeignLetter())
                                {
                                    punctuationAtEndOfParagraph = 11;
                                }
                                else if (strLast.Length == 4)
                                {
                                    punctuationAtEndOfParagraph = 8;
                                }
                                else
                                {
                                    continueWithAsciiLookUp = true;
                                }
                            }

                            if (!continueWithAsciiLookUp)
                            {
                                return (true, punctuationAtEndOfParagraph);
                            }
                        }
                    }
                    else
                    {
                        // A word beginning with exactly two dots follows the same pattern with
                        // code 10. ".." and "..," give 10, "..a" gives 11, and longer words go to
                        // the lookup.
                        if (strLast.Length == 2)
                        {
                            punctuationAtEndOfParagraph = 10;
                        }
                        else
                        {
                            char y = strLast.Last();

                            if (y.IsEnglishLetter() || y.IsForeignLetter())
                            {
                                punctuationAtEndOfParagraph = 11;
                            }
                            else if (strLast.Length == 3)
                            {
                                punctuationAtEndOfParagraph = 10;
                            }
                            else
                            {
                                continueWithAsciiLookUp = true;
                            }
                        }

                        if (!continueWithAsciiLookUp)
                        {
                            return (true, punctuationAtEndOfParagraph);
                        }
                    }
                }
                else
                {
                    // Any single character goes straight to the character lookup.
                    continueWithAsciiLookUp = true;
                }
            }

            if (continueWithAsciiLookUp)
            {
                if (strLast.Length == 1)
                {
                    chi = Convert.ToInt32(Convert.ToChar(strLast));
                }
                else
                {
                    strLast = strLast.StripSpecial().Replace("\u2206", string.Empty);  // 8710

                    if (!string.IsNullOrEmpty(strLast))
                    {
                        chi = Convert.ToInt32(Convert.ToChar(strLast.Substring(strLast.Length - 1, 1)));

                        // If the last character is a control character, the one before it is used
                        // instead.
                        if (chi < 32 && strLast.Length > 1)
                        {
                            chi = Convert.ToInt32(Convert.ToChar(strLast.Substring(strLast.Length - 2, 1)));
                        }
                    }
                    else
                    {
                        chi = 5;
                    }
                }
            }

            if (continueWithAsciiLookUp)
            {
                // A non-breaking space as the chosen character triggers another StripSpecial pass,
                // after which the first remaining character is taken.
                if (chi == 160 && strLast.Length != 1)
                {
                    strLast = strLast.StripSpecial();

                    if (!string.IsNullOrEmpty(strLast))
                    {
                        chi = strLast.First();
                    }
                    else
                    {
                        chi = 5;
                    }
                }
            }

            if (continueWithAsciiLookUp)
            {
                if (chi >= 33 && chi != 160)
                {
                    // A final period gives 2, or 1 when the word also contains ':' or '…'.
                    if (chi == 46)
                    {
                        punctuationAtEndOfParagraph = 2;

                        if (strLast.Contains(":"))
                        {
                            punctuationAtEndOfParagraph = 1;
                        }
                        else if (strLast.Contains(Convert.ToString(Convert.ToChar(8230))))
                        {
                            punctuationAtEndOfParagraph = 1;
                        }

                        // Two windows are checked: the two characters and then the three
                        // characters just before the final character. For "e.g." the first window
                        // is ".g", which contains a dot and is not numeric, so the result is 1.
                        // For "end." the windows "nd" and "end" give 1 only if they appear in the
                        // abbreviation list.
                        for (int c1 = 3; c1 <= 4; c1++)
                        {
                            if (strLast.Length >= c1)
                            {
                                string strTest = strLast.Substring(strLast.Length - c1, c1 - 1).Trim();

                                if (strLast.Length > c1 + 1)
                                {
                                    string x = strLast.Substring(strLast.Length - c1 - 1, 1).Trim();

                                    // A window preceded by an English letter is not a whole short
                                    // word, so it is skipped. In "sent." the windows "nt" and
                                    // "ent" are both ignored and the result stays 2.
                                    if (!string.IsNullOrEmpty(x) && Convert.ToChar(x).IsEnglishLetter())
                                    {
                                        continue;
                                    }
                                }

                                if (!string.IsNullOrEmpty(strTest))
                                {
                                    strTest = strTest.ToLower();

                                    if (strTest.First() < ' ')
                                    {
                                        strTest = strTest.WithoutFirst(1);
                                    }

                                    // Matching uses exact string equality against the list entries
                                    // after lowercasing.
                                    if (abbreviatedWords.Contains(strTest))
                                    {
                                        punctuationAtEndOfParagraph = 1;
                                    }
                                    else if (strTest.Contains("."))
                                    {
                                        if (!string.IsNullOrEmpty(strTest.Trim()))
                                        {
                                            // Numeric windows such as "3.1" keep code 2, so a
                                            // number ending a sentence is not mistaken for an
                                            // abbreviation.
                                            if (!strTest.IsNumeric())
                                            {
                                                punctuationAtEndOfParagraph = 1;
                                            }
                                        }
                                        else
                                        {
                                            punctuationAtEndOfParagraph = 1;
                                        }
                                    }
                                }
                            }
                        }

                        return (true, punctuationAtEndOfParagraph);
                    }

                    if (chi == 63 || chi == 8230)  // ?
                    {
                        return (true, 3);
                    }

                    if (chi == 33)  // !
                    {
                        return (true, 4);
                    }

                    if (chi == 47 || chi == 35)  // / or #
                    {
                        return (true, 1);
                    }

                    if (chi == 58 || chi == 45)  // : or -
                    {
                        return (true, 5);
                    }

                    // A final comma gives 9 and a final semicolon gives 7. Outside the first node,
                    // a "..." or ".." just before it can raise the code to 8 or 10.
                    if (chi == 44 || chi == 59)
                    {
                        if (chi == 44)
                        {
                            punctuationAtEndOfParagraph = 9;
                        }
                        else
                        {
                            punctuationAtEndOfParagraph = 7;
                        }

                        if (!isFirstWord)
                        {
                            if (strLast.Length > 3)
                            {
                                // With four or more characters, the three before the final
                                // character are tested for "...". ")...," gives 8, while "a...,"
                                // keeps 9 because a lowercase letter precedes the dots.
                                if (strLast.Substring(strLast.Length - 4, 3).ToLower().IndexOf("...") == 0)
                                {
                                    if (strLast.Length == 4)
                                    {
                                        punctuationAtEndOfParagraph = 8;
                                    }
                                    else if (!strLast.ToLower()[strLast.Length - 5].IsLowercase())
                                    {
                                        punctuationAtEndOfParagraph = 8;
                                    }
                                }
                            }
                            else if (strLast.Length > 2 && strLast.Substring(strLast.Length - 3, 2).ToLower().IndexOf("..") == 0)
                            {
                                if (strLast.Length == 3)
                                {
                                    punctuationAtEndOfParagraph = 10;
                                }
                                else if (!strLast.ToLower()[strLast.Length - 4].IsLowercase())
                                {
                                    punctuationAtEndOfParagraph = 10;
                                }
                            }
                        }

                        return (true, punctuationAtEndOfParagraph);
                    }

                    // For a final digit, a non-superscript run gives 0. A superscript run gives a
                    // result only when the word starts with a letter.
                    if (chi >= 48 && chi <= 57)  // 0-9
                    {
                        bool continuePermitNew = false;

                        if (!isSuperscript)
                        {
                            punctuationAtEndOfParagraph = 0;
                            return (true, punctuationAtEndOfParagraph);
                        }

                        // For a superscript word starting with a digit, no branch decides, so the
                        // method returns false and the caller moves on to the preceding node.
                        char c = strLast.First();

                        if (c.IsLowercase() || c.IsUppercase())
                        {
                            continuePermitNew = true;
                        }

                        if (continuePermitNew)
                        {
                            continuePermitNew = false;

                            // The first of '.', ',', ';', '?' or '!' found in the word decides the
                            // code. If none is present, the incoming value is returned with true.
                            if (strLast.Contains("."))
                            {
                                // 46
                                punctuationAtEndOfParagraph = 2;
                            }
                            else if (strLast.Contains(","))
                            {
                                // 44
                                punctuationAtEndOfParagraph = 9;
                            }
                            else if (strLast.Contains(";"))
                            {
                                // 59
                                punctuationAtEndOfParagraph = 7;
                            }
                            else if (strLast.Contains("?"))
                            {
                                // 63
                                punctuationAtEndOfParagraph = 4;
                            }
                            else if (strLast.Contains("!"))
                            {
                                // 33
                                punctuationAtEndOfParagraph = 3;
                            }

                            return (true, punctuationAtEndOfParagraph);
                        }
                    }
                    else
                    {
                        // For a final Latin letter, a '.' after position 3 that is not the last
                        // character gives 3. For example, "abcd.ef" has its dot at index 4.
                        // Otherwise a ':' or '-' gives 3, and a plain word such as "done" gives 0.
                        if ((chi >= 97 && chi <= 122) || (chi >= 65 && chi <= 90))
                        {
                            int k = strLast.LastIndexOf(".");

                            if (k > 3)
                            {
                                if (k != 0 && k != strLast.Length - 1)
                                {
                                    punctuationAtEndOfParagraph = 3;
                                }
                            }
                            // 46
                            else if (strLast.Contains(":"))
                            {
                                // 58
                                punctuationAtEndOfParagraph = 3;
                            }
                            else if (strLast.Contains("-"))
                            {
                                punctuationAtEndOfParagraph = 3;
                            }
                            else
                            {
                                punctuationAtEndOfParagraph = 0;
                            }

                            return (true, punctuationAtEndOfParagraph);
                        }

                        // The characters '>', '£' and '€', '#' to '%', and foreign letters end in
                        // 0.
                        if (chi == 62 || chi == 163 || chi == 8364)
                        {
                            return (true, 0);
                        }

                        if (chi >= 35 && chi <= 37)   // #, $, %
                        {
                            return (true, 0);
                        }

                        if (Convert.ToChar(chi).IsForeignLetter())
                        {
                            punctuationAtEndOfParagraph = 0;
                            return (true, punctuationAtEndOfParagraph);
                        }
                    }
                }
            }

            // On every path that reaches here, punctuationAtEndOfParagraph still holds the
            // caller's value.
            return (false, punctuationAtEndOfParagraph);
        }
    }
}
