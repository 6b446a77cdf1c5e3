/*
 * Replaces a span of text inside an IRange. A PerfectItTextRange that wraps a TextRange is edited
 * through TextRange.Characters; any other IRange has its whole Text rebuilt by a string splice.
 */
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.Vsto.DataTypes;
using System;
using System.Collections.Generic;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using TorvoTor.PerfectIt.Core.DataTypes;

namespace PerfectIt.PowerPoint.Services
{
    internal static class RangeExtensions
    {
        internal static void UpdateText(this IRange range, LocationModel location, string oldText, int startIndex, string newText)
        {
            if (range is PerfectItTextRange textRange && textRange.Range != null)
            {

                UpdateAndPreserveFormatting(textRange.Range, location, oldText, startIndex, newText);
            }
            else
            {
                // This branch treats startIndex as one-based: startIndex 5 with oldText "HTML"
                // removes zero-based positions 4 to 7 and inserts newText at 4.
                range.Text = range.Text.Remove(startIndex - 1, oldText.Length).Insert(startIndex - 1, newText);
            }
        }

        /// <summary>
        /// Returns null for any IRange that is not a PerfectItTextRange.
        /// </summary>
        internal static TextRange GetTextRange(this IRange range)
        {
            if (range is PerfectItTextRange textRange)
            {

                return textRange.Range;
            }
            return null;
        }

        internal static TextRange UpdateAndPreserveFormatting(this TextRange range, LocationModel location, string oldText, int startIndex, string newText)
        {

            range.Characters(startIndex, oldText.Length).Text = newText;
            return range;
        }
    }
}
