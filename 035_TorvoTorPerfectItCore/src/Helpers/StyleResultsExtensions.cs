/*
 * Turns a style's Exclude text into a sequence of upper-cased terms, split on '¬' with empty
 * pieces dropped. A null style or an empty Exclude gives an empty sequence.
 */
using System;
using System.Linq;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Utilities;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    public static class StyleResultsExtensions
    {
        public static Seq<string> GetExcludeTerms(this StyleResults styleData)
        {
            return (styleData?.Exclude == null || styleData.Exclude.IsEmpty()) ? Seq<string>.Empty
                : styleData.Exclude.ToUpper()
                    .Split('¬')
                    .Where(a => a.IsNotEmpty())
                    .ToSeq();
        }
    }
}
