/*
 * Runs HeaderSettingsTransforms on a style and reads the heading-capitalisation options it gives.
 * With no rule the transform supplies nine options keyed 0 to 8, each on preference 0; with keys 2
 * and 12 stored, key 2 keeps its value 5, key 12 is dropped and the other keys are filled with 0,
 * still nine in all.
 */
using System.Linq;
using LanguageExt;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Transforms;
using Xunit;
using static LanguageExt.Prelude;

namespace PerfectIt.Tests.Styles
{
    public class HeaderSettingsTransformsTests
    {
        private static Lst<StyleOption> HeadingOptions(StyleDefinition style) =>
            HeaderSettingsTransforms.Transform(style).RightToList()[0].Rules[CheckTypes.CapOfHeadings.Id].Options;

        [Fact]
        public void AStyleWithoutTheRuleGetsTheNineDefaultOptions()
        {
            var options = HeadingOptions(StyleDefinition.Empty);

            Assert.Equal(Enumerable.Range(0, 9), options.Map(o => o.Key.Value));
            Assert.All(options, o => Assert.Equal(CheckPreferenceTypeKey.New(0), o.Value));
        }

        [Fact]
        public void ExistingOptionsAreKeptAndUnknownKeysDropped()
        {
            var rules = StyleRules.Empty.With(Options: List(
                StyleOption.Empty.With(Key: CheckOptionTypeKey.New(2), Value: CheckPreferenceTypeKey.New(5)),
                StyleOption.Empty.With(Key: CheckOptionTypeKey.New(12), Value: CheckPreferenceTypeKey.New(5))));
            var options = HeadingOptions(StyleDefinition.Empty.With(Rules: Map((CheckTypes.CapOfHeadings.Id, rules))));

            Assert.Equal(9, options.Count);
            Assert.Equal(CheckPreferenceTypeKey.New(5), options[2].Value);
            Assert.Equal(CheckPreferenceTypeKey.New(0), options[3].Value);
        }
    }
}
