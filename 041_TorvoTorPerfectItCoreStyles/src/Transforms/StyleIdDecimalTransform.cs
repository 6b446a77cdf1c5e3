/*
 * Drops the decimal fraction from a style id's leading number unless the id's name is a built-in
 * style name.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using System;
using System.Text.RegularExpressions;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Styles.Transforms
{
    public static class StyleIdDecimalTransform
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(StyleIdDecimalTransform));

        public static Either<Failure, StyleDefinition> Transform(Func<Lst<StyleId>> getBuiltInStyles, StyleDefinition style)
        {
            if (getBuiltInStyles()
                .Select(x => x.Name)
                .Contains(style.Id.Name))
            {
                return style;
            }

            // Keeps the leading digits and any comma suffix and drops the fraction, so "12.5,abc"
            // becomes "12,abc" and "3.0" becomes "3". Ids that do not match are left unchanged.
            var sidValue = Regex.Replace(style.Id.ToString(), @"(^\d+)(\.\d+)?($|\,.+$)", "$1$3");

            return style
                .With(
                    StyleId.New(sidValue));
        }
    }
}
