/*
 * Converts paragraph type codes into the form a given check expects by looking up that check's
 * test object and letting it do the conversion.
 */
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Checks {
    public static class GatherDataExtensions
    {
        public static int[] TransformToTestSpecificParagraphs(this int[] paragraphTypes, CheckType testType)
        {
            // If no test is found for testType, an UnimplimentedTest built from it is used
            // instead, so the call still reaches TransformParagraphsToTestSpecific.
            return testType.GetPerfectItTest()
                .Match(Some:x => x,
                    None:() => new UnimplimentedTest(testType))
                .TransformParagraphsToTestSpecific(paragraphTypes);
        }
    }
}
