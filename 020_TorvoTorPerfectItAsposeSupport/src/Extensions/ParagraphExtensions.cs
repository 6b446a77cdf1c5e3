using System;
using System.Linq;
using System.Text;
using Aspose.Words;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Services;

namespace TorvoTor.PerfectIt.AsposeSupport.Extensions
{
  public static partial class ParagraphExtensions
  {
    /// <summary>
    /// Offsets from the builder count only non-footnote, non-comment text, because the builder is
    /// given the text from ExtractParaTextWithoutFootnotes.
    /// </summary>
    public static NodeRange GetRangeForTablePunctuation(this Paragraph para, bool blnBullet = false)
    {
      var strParaText = ExtractParaTextWithoutFootnotes(para);

      var prb = new ServerRangeBuilder(0, strParaText, String.Empty);
      new StringCheckingService(prb).GetFinalWordForTablePunctuation(blnBullet);
      prb.rangeText = prb.rangeText.ToUpper();
      return ToNodeRange(para, prb.moveStart, prb.moveEnd);
    }
    public static NodeRange FindNumberOfFirstWordNumberedList(this Paragraph para, ref string StrFirstWordReturn, bool blnFormattingExists = false)
    {
      int moveStart = 0, moveEnd = 0, docLength;
      string strParaText;
      docLength = para.Range.Text.Length;
      strParaText = para.Range.Text;

      // The first-word search starts from the value passed in by reference, and the found word
      // replaces it.
      var prb = new ServerRangeBuilder(0, strParaText, StrFirstWordReturn);
      new StringCheckingService(prb).GetFirstWordForNumberedLists(blnFormattingExists);
      StrFirstWordReturn = prb.rangeText;
      int lenStrFirstWordReturn = StrFirstWordReturn.Length;
      //Calculate word index and move value through searching the first word
      for (int j = 0; j < docLength - lenStrFirstWordReturn; j++)
      {
        if (strParaText.Substring(j, lenStrFirstWordReturn) == StrFirstWordReturn)
        {
          // If the word is never matched, moveStart and moveEnd stay 0.
          moveStart = j;
          // moveEnd counts the characters after the match. For example, with length 10, a word of
          // 3 at index 2 gives 5.
          moveEnd = docLength - lenStrFirstWordReturn - j;
          break;
        }
      }
      return ToNodeRange(para, moveStart, moveEnd);
    }
    public static NodeRange AdjustParaForHeading(this Paragraph para)
    {
      var strParaText = para.Range.Text;

      var prb = new ServerRangeBuilder(0, strParaText, String.Empty);
      new StringCheckingService(prb).AdjustForHeading();
      return ToNodeRange(para, prb.moveStart, prb.moveEnd);
    }

    //This function returns the text of the paragraph with the footnote and comment text removed
    public static string ExtractParaTextWithoutFootnotes(this Paragraph para)
    {
      StringBuilder strBuilder = new StringBuilder();
      // The deep search also returns runs inside footnotes and comments, hence the ancestor
      // checks.
      foreach (Run run in para.GetChildNodes(NodeType.Run, true))
      {
        if (run.GetAncestor(NodeType.Footnote) == null && run.GetAncestor(NodeType.Comment) == null)
          strBuilder.Append(run.ToString(SaveFormat.Text));
      }
      return strBuilder.ToString();
    }

    #region Private members

    /// <summary>
    /// The runs from moveStart characters after the start of the paragraph's text (footnotes and
    /// comments left out, as in ExtractParaTextWithoutFootnotes) to moveEnd characters before its
    /// end, counting the paragraph mark; a run a bound falls inside is split there.
    /// </summary>
    private static NodeRange ToNodeRange(Paragraph para, int moveStart, int moveEnd)
    {
      var end = para.ExtractParaTextWithoutFootnotes().Length + 1 - moveEnd;
      var nodes = new System.Collections.Generic.List<Node>();
      var position = 0;
      foreach (Run run in para.GetChildNodes(NodeType.Run, true).ToArray())
      {
        if (run.GetAncestor(NodeType.Footnote) != null || run.GetAncestor(NodeType.Comment) != null)
          continue;
        var current = run;
        if (position < moveStart && moveStart < position + current.Text.Length)
        {
          current = SplitRun(current, moveStart - position);
          position = moveStart;
        }
        if (position < end && end < position + current.Text.Length)
          SplitRun(current, end - position);
        if (position >= moveStart && position < end)
          nodes.Add(current);
        position += current.Text.Length;
      }
      var answer = new NodeRange();
      answer.nodesInAnswer = nodes;
      answer.answerText = string.Concat(nodes.Cast<Run>().Select(a => a.Text));
      return answer;
    }



    /// <summary>
    /// Splits a <see cref="Run"/> into two <see cref="Run"/>s at the specified position in the text.
    /// </summary>
    private static Run SplitRun(Run run, int position)
    {
      // Cloning keeps the run's formatting for the second half.
      Run afterRun = (Run)run.Clone(true);
      afterRun.Text = run.Text.Substring(position);
      // position must lie within 0 and Text.Length, or Substring throws.
      run.Text = run.Text.Substring(0, position);

      // Inserting after the original keeps text order and needs a parent node.
      run.ParentNode.InsertAfter(afterRun, run);
      return afterRun;
    }
    #endregion
  }
}
