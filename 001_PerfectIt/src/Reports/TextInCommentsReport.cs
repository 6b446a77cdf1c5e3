/*
 * Builds a plain-text listing of the comments in a Word document, one paragraph per comment giving
 * its index and text, then its author and, only when an author is set, the trimmed text the
 * comment is attached to. Generate walks the document's Comments collection once into a
 * StringBuilder, with entry and exit tracing around the whole run.
 */
using System;
using System.Diagnostics;
using System.Text;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Interop.Word;

namespace PerfectIt.Reports
{
   public static class TextInCommentsReport
   {
      private static readonly LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(TextInCommentsReport));
      public static string Generate(Document docTesting)
      {
         log.TraceEnter("Generate(Document)", null, new[] { "docTesting" }, new object[] { docTesting });
         long start = Stopwatch.GetTimestamp();
         string rv;
         try
         {
            StringBuilder sb = new StringBuilder();
            foreach (Comment comment in docTesting.Comments)
            {
               // A comment whose properties throw when read is dropped, and the loop moves on to
               // the next one.
               try
               {
                  // A missing Range gives null here, and that comment is left out of the report.
                  var commentText = comment.Range?.Text;
                  var author = comment.Author;
                  var scope = comment.Scope?.Text?.Trim();
                  if (!string.IsNullOrEmpty(commentText))
                  {
                     // For example, index 3 with text "Check this", author "Reviewer" and scope
                     // "foo" gives "Comment 3: Check this (by Reviewer) at the point in the text
                     // that reads 'foo'." followed by a blank line.
                     sb.Append($"Comment {comment.Index}: {commentText}");
                     if (!string.IsNullOrEmpty(author))
                     {
                        sb.Append($" (by {author})");
                        // Scope is tested only inside the author branch, so a comment with no
                        // author never shows its scope.
                        if (!string.IsNullOrEmpty(scope))
                        {
                           sb.Append($" at the point in the text that reads '{scope}'");
                        }
                     }

                     // The first AppendLine ends the entry with a period and the second one adds a
                     // blank line between entries.
                     sb.AppendLine(".").AppendLine();
                  }
               }
               catch(Exception _) 
               { }
            }

            rv = sb.ToString();
         }
         catch (Exception ex)
         {

            // A failure outside the per-comment guard is traced with its elapsed time and then
            // rethrown with its stack intact.
            log.TraceLeave("Generate(Document)", null, start, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
            throw;
         }

         log.TraceLeave("Generate(Document)", null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { rv });
         return rv;
      }
   }
}
