/*
 * Checks StyleMerger.CalculateChanges, which compares a parent and a child style and returns the
 * commands that turn the parent into the child. Options are matched between the two styles by
 * their unique id, and all of them sit under the same check.
 */
using System;
using System.Linq;
using LanguageExt;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles;
using Xunit;
using static LanguageExt.Prelude;

namespace PerfectIt.Tests.Styles
{
    // StyleMerger: the commands that turn a parent style into a child style.
    public class StyleMergerTests
    {
        /// <summary>
        /// An OxfordComma option with the given preference value. The unique id, not the value,
        /// ties a parent rule to its counterpart in the child.
        /// </summary>
        static StyleOption Option(int value, StyleUniqueId id) =>
            StyleOption.New(CheckTypes.OxfordComma.Options.First().Key, CheckPreferenceTypeKey.New(value), ExceptTerms.Empty, StyleInstructions.Empty, StyleAnnotations.Empty, false, DetailedExplanation.Empty, id);

        static StyleDefinition Style(string name, params StyleOption[] options) =>
            StyleDefinition.Empty.With(Id: StyleId.New(name, 1m), Rules: Map((CheckTypes.OxfordComma.Id,
                new StyleRules(LanguageExt.Map<StyleChoiceGroup, Lst<StyleChoice>>.Empty, toList(options), Lst<StyleCustomOption>.Empty, Lst<StyleFineTuning>.Empty))));

        [Fact]
        public void ChildGetsItsOwnNewRulesADeleteForEachRuleItDroppedAndAnUpdateForEachRuleItChanged()
        {
            // kept has the same value in both styles and changed differs. dropped exists only in
            // the parent and added only in the child.
            StyleUniqueId kept = StyleUniqueId.New(), changed = StyleUniqueId.New(), dropped = StyleUniqueId.New(), added = StyleUniqueId.New();
            var parent = Style("Parent", Option(1, kept), Option(1, changed), Option(1, dropped));
            var child = Style("Child", Option(1, kept), Option(2, changed), Option(2, added));

            var commands = StyleMerger.CalculateChanges(parent, child).IfLeft(f => throw new Exception(f.ToString()));

            // Commands come in the order create, delete, update. The created style points at the
            // parent and carries only the option the parent lacks.
            var created = Assert.IsType<CreateStyleCommand>(commands[0]).Style;
            Assert.Equal(parent.Id, created.ParentStyleId.IfNone(StyleId.Empty));
            Assert.Equal(new[] { added }, created.Rules[CheckTypes.OxfordComma.Id].Options.Map(o => o.UniqueId));
            Assert.Equal(dropped, Assert.IsType<DeleteStyleOptionCommand>(commands[1]).Option.UniqueId);
            Assert.Equal(changed, Assert.IsType<UpdateStyleOptionCommand>(commands[2]).Option.UniqueId);
            // Three commands in all, so the unchanged option yields none.
            Assert.Equal(3, commands.Count);
        }
    }
}
