/*
 * Finds bespoke acronyms in a style's find-and-replace table and copies their definitions onto
 * matching issues. GetBespokeAcronymsForCheck reads the table only when the style has bespoke
 * entries and the running check is the expected one. It then hands over to
 * GetBespokeAcronymsFromStyle, which converts the table in first-occurrence layout and sorts it by
 * name for AddBespokeDefinitions to use.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer.Attributes;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Checks.Acronyms
{
    public static class BespokeAcronymHelpers
    {
        [TraceGuid]
        public static Seq<Acronym> GetBespokeAcronymsForCheck(this CheckType currentCheck, CheckType expectedCheckType, StyleResults styleResults)
        {
            // No draft text is passed, so the returned acronyms carry no occurrence counts.
            return (styleResults.BespokeExists && currentCheck == expectedCheckType) ? styleResults.GetBespokeAcronymsFromStyle(None) : LanguageExt.Seq<Acronym>.Empty;
        }

        [TraceGuid]
        public static Seq<Acronym> GetBespokeAcronymsFromStyle(this StyleResults styleResults, Option<string> draftText)
        {
            return (styleResults != null)
                ? styleResults.FindReplace
                    .ConvertAbbreviationsToAcronymObjects(draftText, BespokeAcronymSourceTypes.FirstOccurrence)
                    .OrderBy(i => i.AcronymName)
                    .ToSeq()
                : LanguageExt.Seq<Acronym>.Empty;
        }

        [TraceGuid]
        public static Either<Failure, IEnumerable<Issue>> AddBespokeDefinitions(this IEnumerable<Issue> issues, Seq<Acronym> bespokeAcronyms)
        {
            return (bespokeAcronyms.IsEmpty
                ? issues.ToList()
                : issues.Select(i =>
            {
                // Matching is exact, case-sensitive string equality, and if names repeat, the
                // first in sorted order supplies the definition. ToList makes the assignments run
                // before the method returns.
                bespokeAcronyms.Find(acr => i.MainTextFound == acr.AcronymName)
                .IfSome(acr => i.BespokeDefinitionText = acr.MainDefinition);
                return i;
            }).ToList());
        }
    }
}
