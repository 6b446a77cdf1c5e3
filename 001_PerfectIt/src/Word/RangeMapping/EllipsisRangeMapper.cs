using System;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Helpers;

namespace PerfectIt.Word.RangeMapping
{
   public static class EllipsisRangeMapper
   {
      private static LoggerAdapter s_tracer = LogManagerAdapter.GetLogger(typeof(EllipsisRangeMapper));

      /// <summary>
      /// Clip a spelling range to clear the enclosing ellipsis character, or capsule. Its necessary for
      /// spell checking to handle cases like "we sent...the letter...to them," where separate words
      /// should not be a single spelling.
      /// </summary>
      public static void ClipRangeToEllipsis(this Range rng)
      {
         s_tracer.TraceEnter();
         var originalTimestamp = Stopwatch.GetTimestamp();

         try
         {
            var testString = rng.Text;
            var clippedString = EllipsisTextAdjuster.ClipToEllipsis(testString);
            // The range moves only when the clipped text is a strict, contained substring, so
            // unchanged or unrelated text leaves it as is.
            if (testString.IsLongerThan(clippedString) && testString.Contains(clippedString))
            {
               // IndexOf takes the first occurrence, so if the clipped text appears twice, the
               // earlier one decides the bounds.
               var start = testString.IndexOf(clippedString);
               // This is the count of characters after the clipped text. For example, "...word..."
               // clipped to "word" gives start 3 and endStart 3.
               var endStart = testString.Length - (start + clippedString.Length);

               rng.MoveStart(Unit: WdUnits.wdCharacter, Count: start);
               // The negative count pulls the end back toward the start.
               rng.MoveEnd(Unit: WdUnits.wdCharacter, Count: -endStart);
            }
         }
         catch (Exception exception)
         {
            s_tracer.TraceLeaveException(originalTimestamp, exception);
            throw;
         }

         s_tracer.TraceLeave(originalTimestamp);
      }
   }
}
