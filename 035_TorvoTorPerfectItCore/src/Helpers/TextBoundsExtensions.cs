using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.ClassInstances.Pred;
using LanguageExt.Common;
using Const = LanguageExt.ClassInstances.Const;
using TorvoTor.PerfectIt.DataTypes.Sections;

namespace TorvoTor.PerfectIt.Core.Helpers
{
   
    public static class TextBoundsExtensions
    {
        public static Option<int> Length(this TextBounds textBounds)
        {
            // A missing Start counts as 0. The cast exposes the non-negative int inside the
            // position.
            int start = textBounds.Start.Map(a => a.Value).IfNone(0);
            // A missing End gives None. With Start 5 and End 12 the length is 7.
            return textBounds.End.Map(a => a.Value - start);
        }

        /// <summary>
        /// True when value lies wholly inside textBounds. A missing Start counts as 0 and a
        /// missing End as open, so a value with no End fits only a textBounds with no End.
        /// </summary>
        public static bool Contains(this TextBounds textBounds, TextBounds value) =>
            textBounds.Start.Map(a => a.Value).IfNone(0) <= value.Start.Map(a => a.Value).IfNone(0)
            && textBounds.End.Match(end => value.End.Match(a => a.Value <= end.Value, false), true);
    }
}
