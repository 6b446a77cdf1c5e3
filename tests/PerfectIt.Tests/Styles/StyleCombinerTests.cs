/*
 * Checks how two styles merge into a third, both through StyleCombiner with a list of combiner
 * steps and through the options combiner on its own. Each test builds a root and an additional
 * style from small factory helpers, combines them and inspects the result. Where both styles hold
 * an entry with the same key, the additional style's entry wins. Entries held by one style only
 * are kept, and a style combined with itself is refused.
 */
using System;
using System.Linq;
using LanguageExt;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Combiners;
using Xunit;
using static LanguageExt.Prelude;

namespace PerfectIt.Tests.Styles
{
    public class StyleCombinerTests
    {
        /// <summary>
        /// Fresh check ids per run. The same id in both styles is what makes two custom checks
        /// count as the same rule.
        /// </summary>
        private static readonly Guid A = Guid.NewGuid(), B = Guid.NewGuid(), C = Guid.NewGuid();

        private static StyleCustomCheck Check(Guid id, string name) =>
            StyleCustomCheck.Empty.With(CheckId: id, Name: CheckName.New(name), UniqueId: StyleUniqueId.New());

        private static StyleGlobalSetting Setting(int key, string value) =>
            StyleGlobalSetting.Empty.With(Key: CheckOptionTypeKey.New(key), Value: new StyleGlobalSettingValue(value), UniqueId: StyleUniqueId.New());

        private static StyleDefinition Style(string name, Lst<StyleCustomCheck> checks, Lst<StyleGlobalSetting> settings) =>
            StyleDefinition.Empty.With(Id: StyleId.New(name, 1m), CustomChecks: checks, GlobalSettings: settings);

        /// <summary>
        /// Runs the custom-check combiner and then the global-settings combiner over the pair, and
        /// gives the result the id Combined, edition 1.
        /// </summary>
        private static Either<TorvoTor.DataTypes.Failure, StyleDefinition> Combine(StyleDefinition root, StyleDefinition additional) =>
            StyleCombiner.Combine(List<StyleCombiner.Combiner>(StyleCustomChecksCombiner.Combine, StyleGlobalSettingsCombiner.Combine),
                root, additional, StyleId.New("Combined", 1m));

        [Fact]
        public void AdditionalStyleWinsWhereBothHaveARuleAndEachKeepsItsOwn()
        {
            // Check A and setting key 3 are in both styles, B and key 4 are only in root, and C
            // and key 5 are only in the additional style.
            var root = Style("Root", List(Check(A, "root A"), Check(B, "only root")), List(Setting(3, "root"), Setting(4, "only root")));
            var additional = Style("House", List(Check(A, "house A"), Check(C, "only house")), List(Setting(3, "house"), Setting(5, "only house")));

            var combined = Combine(root, additional).IfLeft(f => throw new Exception(f.ToString()));

            Assert.Equal(StyleId.New("Combined", 1m), combined.Id);
            // Sorting makes the assertion ignore the order the combiner emits. "root A" must be
            // absent because the additional style's check A replaces it.
            Assert.Equal(new[] { "house A", "only house", "only root" }, combined.CustomChecks.Map(c => c.Name.Value).OrderBy(n => n));
            Assert.Equal(new[] { "house", "only house", "only root" }, combined.GlobalSettings.Map(s => s.Value.Value).OrderBy(n => n));
        }

        [Fact]
        public void AStyleIsNotCombinedWithItself()
        {
            var style = Style("Root", List(Check(A, "a")), Lst<StyleGlobalSetting>.Empty);
            Assert.True(Combine(style, style).IsLeft);
        }
    
        [Fact]
        public void PartnerStyleLocksOfBothStylesAreKept()
        {
            // The partner-style setting key is read from the global option table, so the test
            // follows whatever key that table assigns.
            var key = CheckOptionTypes.GlobalSettingsStyleOptions[GlobalSettingsKeys.PartnerStyle.Value].Key;
            StyleDefinition Partner(string name, string locks) => Style(name, Lst<StyleCustomCheck>.Empty, List(Setting(key.Value, locks)));

            // Only the simple settings combiner runs here. For this key the two values are
            // expected to be merged rather than the additional one simply winning.
            var combined = StyleCombiner.Combine(List<StyleCombiner.Combiner>(SimpleGlobalSettingsCombiner.Combine),
                Partner("Root", "CMOS"), Partner("House", "Microsoft"), StyleId.New("Combined", 1m)).IfLeft(f => throw new Exception(f.ToString()));

            // A missing setting yields an empty string, which Enum.Parse rejects, so a missing
            // setting also fails the test.
            var locks = combined.GlobalSettings.Find(s => s.Key == key).Map(s => s.Value.Value).IfNone("");
            // Enum.Parse reads a comma-separated list of names as their bitwise OR, so the stored
            // text must name both locks.
            Assert.Equal(StyleLocks.CMOS | StyleLocks.Microsoft, (StyleLocks)Enum.Parse(typeof(StyleLocks), locks));
        }

        private static StyleOption Option(CheckType check, int value) =>
            StyleOption.New(check.Options.First().Key, CheckPreferenceTypeKey.New(value), ExceptTerms.Empty, StyleInstructions.Empty, StyleAnnotations.Empty, false, DetailedExplanation.Empty, StyleUniqueId.New());

        /// <summary>
        /// Builds a Rules map keyed by each check's id, with exactly one option per check and no
        /// choices, custom options or fine tunings.
        /// </summary>
        private static StyleDefinition Options(string name, params (CheckType check, int value)[] options) =>
            StyleDefinition.Empty.With(Id: StyleId.New(name, 1m), Rules: toMap(options.Map(o => (o.check.Id,
                new StyleRules(LanguageExt.Map<StyleChoiceGroup, Lst<StyleChoice>>.Empty, List(Option(o.check, o.value)), Lst<StyleCustomOption>.Empty, Lst<StyleFineTuning>.Empty)))));

        [Fact]
        public void OptionOfTheAdditionalStyleWinsAndOptionsOfOneStyleOnlyAreKept()
        {
            var root = Options("Root", (CheckTypes.OxfordComma, 1), (CheckTypes.StylePoints, 0));
            var additional = Options("House", (CheckTypes.OxfordComma, 2), (CheckTypes.LongSentences, 0));

            var combined = StyleOptionsCombiner.Combine(root, additional, StyleDefinition.Empty.With(Id: StyleId.New("Combined", 1m))).IfLeft(f => throw new Exception(f.ToString()));

            // -1 marks a check missing from the result, which keeps it apart from the real value
            // 0. Single also fails the test if a check ends up with more than one option.
            int Value(CheckType check) => combined.Rules.Find(check.Id).Map(r => r.Options.Single().Value.Value).IfNone(-1);
            Assert.Equal(2, Value(CheckTypes.OxfordComma));
            Assert.Equal(0, Value(CheckTypes.StylePoints));
            Assert.Equal(0, Value(CheckTypes.LongSentences));
            // Even with an empty target style, combining a style with itself gives a failure.
            Assert.True(StyleOptionsCombiner.Combine(root, root, StyleDefinition.Empty).IsLeft);
        }
    }
}
