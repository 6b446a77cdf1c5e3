/*
 * Exercises PrefixStyleSheetEditorPresenter over a StyleService that keeps its styles in a new
 * SQLite file per test. Each test first stores a style whose only rule set belongs to the
 * CompoundWords check, with no options in it. AddOrUpdate adds a prefix option, updates that
 * option when given its UniqueId, and refuses a second add of the same term. The optional
 * transform passed to the presenter is applied to the term before it is saved and compared.
 */
using System;
using System.IO;
using LanguageExt;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Database.PerfectIt5;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using Xunit;
using static LanguageExt.Prelude;

namespace PerfectIt.Tests.StyleSheetEditor
{
    // The older prefix editor presenter on a style held by 012's StyleService over SQLite.
    public class PrefixPresenterTests
    {
        [Fact]
        public void PrefixIsAddedUpdatedAndNotAddedTwice()
        {
            var house = StyleId.New("House", 1m);
            var check = CheckTypes.CompoundWords.Id;
            // The database file has a new GUID name under the temp folder, so tests never read
            // each other's saved styles.
            var service = new StyleService(new StyleEventSqlLiteRepository(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db")), StyleCache.Empty);
            var style = StyleDefinition.Empty.With(Id: house, Rules: Map((check, StyleRules.Empty)));
            // The style must be stored before the presenter is made for its id, and the assertion
            // confirms the create command succeeded.
            Assert.True(service.ProcessCommand(CreateStyleCommand.New(house, style)).IsRight);
            var presenter = new PrefixStyleSheetEditorPresenter(service, house);

            var added = presenter.AddOrUpdate(check, CheckPreferenceTypeKey.New(1), "anti");
            // A failed add gives null here, and the next line then throws, failing the test.
            var option = added.IfLeft(_ => null);
            Assert.Equal("anti", option.Key.Value);

            // Passing the option's UniqueId updates it in place, moving its preference from 1 to
            // 2, instead of adding a second option.
            var updated = presenter.AddOrUpdate(check, CheckPreferenceTypeKey.New(2), "anti", option.UniqueId);
            Assert.Equal(CheckPreferenceTypeKey.New(2), updated.Map(o => o.Value).IfLeft(_ => null));
            // Adding "anti" again without an id is refused with a Left, even though the preference
            // differs.
            Assert.True(presenter.AddOrUpdate(check, CheckPreferenceTypeKey.New(1), "anti").IsLeft);
            // After the add, the update and the refused add, exactly one custom option is stored
            // for the check.
            Assert.Single(service.GetStyle(house).Bind(s => s.Rules.Find(check)).Map(r => r.CustomOptions).IfNone(Lst<StyleCustomOption>.Empty));
        }

        [Fact]
        public void NewPrefixKeepsTheCommentsAndNotesGiven()
        {
            var house = StyleId.New("House", 1m);
            var check = CheckTypes.CompoundWords.Id;
            var service = new StyleService(new StyleEventSqlLiteRepository(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db")), StyleCache.Empty);
            Assert.True(service.ProcessCommand(CreateStyleCommand.New(house, StyleDefinition.Empty.With(Id: house, Rules: Map((check, StyleRules.Empty))))).IsRight);

            new PrefixStyleSheetEditorPresenter(service, house)
                .AddOrUpdate(check, CheckPreferenceTypeKey.New(1), "anti", null, StyleInstructions.New("Hyphenate"), StyleAnnotations.New("House rule"));

            var saved = service.GetStyle(house).Bind(s => s.Rules.Find(check)).Bind(r => r.CustomOptions.HeadOrNone());
            Assert.Equal(StyleInstructions.New("Hyphenate"), saved.Map(o => o.Instructions).IfNone(StyleInstructions.Empty));
            Assert.Equal(StyleAnnotations.New("House rule"), saved.Map(o => o.Annotations).IfNone(StyleAnnotations.Empty));
        }

        [Fact]
        public void PrefixIsSavedUnderTheTransformedSearchTerm()
        {
            var house = StyleId.New("House", 1m);
            var check = CheckTypes.CompoundWords.Id;
            var service = new StyleService(new StyleEventSqlLiteRepository(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db")), StyleCache.Empty);
            Assert.True(service.ProcessCommand(CreateStyleCommand.New(house, StyleDefinition.Empty.With(Id: house, Rules: Map((check, StyleRules.Empty))))).IsRight);
            // The transform lower-cases the term, so "Anti" is saved as "anti". "ANTI" then
            // transforms to the same key and is refused as a duplicate.
            var presenter = new PrefixStyleSheetEditorPresenter(service, house, s => s.ToLowerInvariant());

            var added = presenter.AddOrUpdate(check, CheckPreferenceTypeKey.New(1), "Anti");
            Assert.Equal("anti", added.Map(o => o.Key.Value).IfLeft(_ => null));
            Assert.True(presenter.AddOrUpdate(check, CheckPreferenceTypeKey.New(1), "ANTI").IsLeft);
        }
    }
}
