/*
 * Checks the validators that keep a combined style from holding choices whose search and replace
 * terms undo each other.
 */
using LanguageExt;
using TorvoTor.PerfectIt.Core.Styles.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using Xunit;
using static LanguageExt.Prelude;

namespace PerfectIt.Tests.StylesSerialization
{
    // Combining styles (041): a choice whose terms contradict another choice both ways is rejected.
    public class StyleCombinerValidatorsTests
    {
        static StyleChoice Choice(string search, string replace) =>
            StyleChoice.Empty.With(SearchTerms: List(SearchTerm.New(search)), ReplaceTerms: List(ReplaceTerm.New(replace)));

        [Fact]
        public void ConflictNeedsBothDirections()
        {
            // A conflict needs each choice's search term to be the other's replace term. One
            // direction alone, as with color to hue, is not enough.
            Assert.True(StyleCombinerValidators.CheckConflictingSearchReplaceTerms(Choice("colour", "color"), Choice("color", "colour")));
            Assert.False(StyleCombinerValidators.CheckConflictingSearchReplaceTerms(Choice("colour", "color"), Choice("color", "hue")));
            // Terms that differ only in case do not match, so the comparison is case-sensitive.
            Assert.False(StyleCombinerValidators.HasMatchingSearchReplaceTerms(List(SearchTerm.New("Color")), List(ReplaceTerm.New("color"))));
        }

        [Fact]
        public void ChoiceIsCheckedAgainstEveryGroupOfItsCheckOnly()
        {
            // The style holds a color-to-colour choice under check 7, in an empty group.
            var style = StyleDefinition.Empty.AddChoices(CheckId.New(7), StyleChoiceGroup.Empty, List(Choice("color", "colour")));
            var choice = Choice("colour", "color");
            // The same choice is refused under check 7 but accepted under check 8, where the style
            // has no choices.
            Assert.True(StyleCombinerValidators.CheckConflictingSearchReplaceTerms(CheckId.New(7), choice, style).IsLeft);
            Assert.True(StyleCombinerValidators.CheckConflictingSearchReplaceTerms(CheckId.New(8), choice, style).IsRight);
        }
    }
}
