/*
 * Wraps an optional Office TextRange2 as a LanguageExt record, so equality compares the wrapped
 * option rather than references.
 */
using TorvoTor.Optics;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.DataTypes;
using LanguageExt;
using LanguageExt.Common;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using PerfectIt.DataTypes;
using PerfectIt.Gather;
using System;

namespace PerfectIt.DataTypes
{
    public class VSTOMetadata : Record<VSTOMetadata>
    {
        public Option<TextRange2> Range { get; }

        public VSTOMetadata(Option<TextRange2> range)
        {
            Range = range;
        }

        /// <summary>
        /// Builds a new instance holding None on every access; record equality still makes these
        /// instances compare equal.
        /// </summary>
        public static VSTOMetadata Empty => new VSTOMetadata(Option<TextRange2>.None);
    }
}
