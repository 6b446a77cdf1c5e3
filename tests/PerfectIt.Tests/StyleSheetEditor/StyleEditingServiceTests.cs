/*
 * Tests the style sheet editor's section services and the style management service against a
 * StyleService. Store creates that service over a new SQLite file holding one given style. Each
 * test makes its edits through a service and reads the outcome back from the same StyleService,
 * often through Choices, which joins all of a check's choice groups into one list. Editing a
 * built-in style goes through a StyleCustomizationPreparer: the edit lands on a new custom copy,
 * and the built-in style gains no choices.
 */
using System;
using System.IO;
using System.Linq;
using LanguageExt;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Database.PerfectIt5;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.PerfectIt.StyleSheetEditor.Services;
using Xunit;
using static LanguageExt.Prelude;

namespace PerfectIt.Tests.StyleSheetEditor
{
    // The editor's section services and ManageStyles' service on a style held by 012's StyleService over SQLite.
    public class StyleEditingServiceTests
    {
        static readonly StyleId House = StyleId.New("House", 1m);

        /// <summary>
        /// Fails the test at once if creating the style is refused, so every test starts with
        /// exactly the given style stored.
        /// </summary>
        static StyleService Store(StyleDefinition style)
        {
            var service = new StyleService(new StyleEventSqlLiteRepository(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db")), StyleCache.Empty);
            Assert.True(service.ProcessCommand(CreateStyleCommand.New(style.Id, style)).IsRight);
            return service;
        }

        /// <summary>
        /// A missing style or a missing rule for the check gives an empty list rather than None, so
        /// callers can count choices directly.
        /// </summary>
        static Lst<StyleChoice> Choices(StyleService service, StyleId id, TorvoTor.PerfectIt.DataTypes.Checks.CheckId check) =>
            service.GetStyle(id).Bind(s => s.Rules.Find(check)).Map(r => r.Choices.Values.SelectMany(c => c).Freeze()).IfNone(Lst<StyleChoice>.Empty);

        [Fact]
        public void AlwaysFindRuleIsSavedOnceAndDeleted()
        {
            var service = Store(StyleDefinition.Empty.With(Id: House));
            var check = CheckTypes.PreferredSpelling.Id;
            var always = new AlwaysFindService(service);

            // Adds one search-and-replace choice (the final argument false). The assertions that
            // follow read it back from the store, then confirm that the call returned Right.
            var added = always.AddOrUpdate(House, check, SearchTerm.New("colour"), Some(ReplaceTerm.New("color")), false);
            var choice = Assert.Single(Choices(service, House, check));
            Assert.Equal("colour", choice.SearchTerms.Head().Value);
            Assert.Equal("color", choice.ReplaceTerms.Head().Value);
            Assert.True(added.IsRight);

            // A second, identical add is refused with Left, so the rule stays single. Delete takes
            // the stored choice's UniqueId and leaves no choices behind.
            Assert.True(always.AddOrUpdate(House, check, SearchTerm.New("colour"), Some(ReplaceTerm.New("color")), false).IsLeft);
            Assert.True(always.Delete(House, check, choice.UniqueId).IsRight);
            Assert.Empty(Choices(service, House, check));
        }

        [Fact]
        public void ChangedPreferenceIsSavedInTheStyle()
        {
            var check = CheckTypes.CapOfHeadings;
            // Takes the first option type of the CapOfHeadings check and stores one option set to
            // its first preference, under an id the test keeps.
            var optionType = check.Options.Head();
            var id = StyleUniqueId.New();
            var option = StyleOption.New(optionType.Key, optionType.Preferences[0].Value.Key, ExceptTerms.Empty, StyleInstructions.Empty,
                StyleAnnotations.Empty, false, DetailedExplanation.Empty, id);
            var rules = StyleRules.Empty.With(Options: List(option));
            var service = Store(StyleDefinition.Empty.With(Id: House, Rules: Map((check.Id, rules))));

            // Update names the option by its id and moves it to the option type's second
            // preference. The stored option is then found by that same id to check its value.
            var result = new SettingsService(service).Update(House, check.Id, optionType.Key, optionType.Preferences[1].Value.Key, id);

            Assert.True(result.IsRight);
            Assert.Equal(optionType.Preferences[1].Value.Key,
                service.GetStyle(House).Bind(s => s.Rules.Find(check.Id)).Bind(r => r.Options.Find(o => o.UniqueId == id)).Map(o => o.Value).IfNone(default(TorvoTor.PerfectIt.DataTypes.Checks.CheckPreferenceTypeKey)));
        }

        [Fact]
        public void EditingABuiltInStyleWorksOnItsCustomCopy()
        {
            // The style marked IsBuiltInStyle is the only style stored.
            var builtIn = StyleDefinition.Empty.With(Id: StyleId.New("Built", 1m), IsBuiltInStyle: true);
            var service = Store(builtIn);
            var preparer = new StyleCustomizationPreparer(service, House);
            var check = CheckTypes.PreferredSpelling.Id;

            // The preparer's Prepare is passed to AlwaysFindService, so the add aimed at the
            // built-in id is redirected. returnState must be a NewCustomStyle, and its id names
            // the copy that holds the single choice.
            var result = new AlwaysFindService(service, preparer.Prepare)
                .AddOrUpdate(builtIn.Id, check, SearchTerm.New("colour"), Some(ReplaceTerm.New("color")), false);

            var copy = result.Map(r => r.returnState).IfLeft(_ => null);
            Assert.IsType<NewCustomStyle>(copy);
            Assert.Single(Choices(service, copy.GetStyleId(), check));
            Assert.Empty(Choices(service, builtIn.Id, check));
        }

        [Fact]
        public void ManageStylesCreatesRenamesAndDeletesAStyle()
        {
            var service = Store(StyleDefinition.Empty.With(Id: House));
            // Only the service and the current style id are given; the two nulls are not used by
            // the calls below.
            var manage = new ManageStylesService(service, null, null, House);
            var mine = StyleId.New("Mine", 1m);
            var ours = StyleId.New("Ours", 1m);

            // Creates "Mine" from House, so the new style must then be found by its own id.
            Assert.True(manage.NewStyle(mine, House).IsRight);
            Assert.True(service.GetStyle(mine).IsSome);

            // Renaming through StyleDetailsService moves the style: the old id no longer resolves
            // and the new one does.
            Assert.True(new StyleDetailsService(service).Update(mine, ours).IsRight);
            Assert.True(service.GetStyle(mine).IsNone);
            Assert.True(service.GetStyle(ours).IsSome);

            // Deleting removes the style from both GetStyle and the list of available styles.
            Assert.True(manage.DeleteStyle(ours).IsRight);
            Assert.True(service.GetStyle(ours).IsNone);
            Assert.DoesNotContain(ours, service.GetAvailableStyles());
        }

        [Fact]
        public void TaskPaneMenuAddsNeverFindAndAlwaysPreferChoices()
        {
            var service = Store(StyleDefinition.Empty.With(Id: House));
            var check = CheckTypes.PreferredSpelling.Id;
            var menu = new CustomizationMenuService(service, House, StyleSheetEditorPresenterUtilities.DefaultStylePreparer);

            Assert.True(menu.AddNeverFindChoice(check, SearchTerm.New("judgement")).IsRight);
            Assert.True(menu.AddAlwaysPreferChoice(check, SearchTerm.New("colour"), ReplaceTerm.New("color")).IsRight);

            var choices = Choices(service, House, check);
            // A never-find choice is stored with Ignore true, and an always-prefer choice with
            // Ignore false. Each IfNone default is the value that fails its assertion, so a
            // missing choice cannot pass.
            Assert.True(choices.Find(c => c.SearchTerms.Head().Value == "judgement").Map(c => c.Ignore).IfNone(false));
            Assert.False(choices.Find(c => c.SearchTerms.Head().Value == "colour").Map(c => c.Ignore).IfNone(true));
        }

        [Fact]
        public void AlwaysFindPresenterReturnsTheNewlyAddedRule()
        {
            var service = Store(StyleDefinition.Empty.With(Id: House));
            var check = CheckTypes.PreferredSpelling.Id;

            var added = new AlwaysFindStyleSheetEditorPresenter(service, House)
                .AddOrUpdate(check, SearchTerm.New("colour"), ReplaceTerm.New("color"), false);

            Assert.Equal("colour", added.Map(c => c.SearchTerms.Head().Value).IfLeft(string.Empty));
            // The returned UniqueId must equal the stored choice's id, so the presenter returns
            // the choice as it was saved.
            Assert.Equal(Choices(service, House, check).Single().UniqueId, added.Map(c => c.UniqueId).IfLeft(StyleUniqueId.Empty));
        }

        [Fact]
        public void NewPrefixOptionKeepsItsInstructionsAndAnnotations()
        {
            var check = CheckTypes.CompoundWords.Id;
            var service = Store(StyleDefinition.Empty.With(Id: House, Rules: Map((check, StyleRules.Empty))));

            // The null means no existing option is being updated, so this adds a new one carrying
            // the given instructions and annotations.
            var added = new PrefixesService(service).AddOrUpdate(House, check, TorvoTor.PerfectIt.DataTypes.Checks.CheckPreferenceTypeKey.New(1), "anti", null,
                StyleInstructions.New("Hyphenate"), StyleAnnotations.New("House rule"));

            var saved = service.GetStyle(House).Bind(s => s.Rules.Find(check)).Bind(r => r.CustomOptions.HeadOrNone());
            Assert.True(added.IsRight);
            Assert.Equal(StyleInstructions.New("Hyphenate"), saved.Map(o => o.Instructions).IfNone(StyleInstructions.Empty));
            Assert.Equal(StyleAnnotations.New("House rule"), saved.Map(o => o.Annotations).IfNone(StyleAnnotations.Empty));
        }

        [Fact]
        public void PrefixOptionWithTheZeroIdIsReturnedUnderTheIdItIsSavedWith()
        {
            var check = CheckTypes.CompoundWords.Id;
            var zero = StyleUniqueId.New(0);
            // The option is stored with the key written as it stands and with the id made from 0.
            var option = StyleCustomOption.Empty.With(Key: StyleCustomOptionKey.New("[anti"), Value: TorvoTor.PerfectIt.DataTypes.Checks.CheckPreferenceTypeKey.New(1), UniqueId: zero);
            var service = Store(StyleDefinition.Empty.With(Id: House, Rules: Map((check, StyleRules.Empty.With(CustomOptions: List(option))))));

            // An update addressed by that id must leave exactly one saved option, under a
            // different id, and the returned option must carry the id it was saved with.
            var updated = new PrefixesService(service).AddOrUpdate(House, check, TorvoTor.PerfectIt.DataTypes.Checks.CheckPreferenceTypeKey.New(2), "anti", zero);

            var saved = service.GetStyle(House).Bind(s => s.Rules.Find(check)).Map(r => r.CustomOptions).IfNone(Lst<StyleCustomOption>.Empty);
            Assert.Equal(Assert.Single(saved).UniqueId, updated.Map(r => r.Item2.UniqueId).IfLeft(StyleUniqueId.Empty));
            Assert.NotEqual(zero, saved.Head().UniqueId);
        }

        [Fact]
        public void RuleWithAPercentSignIsFoundForUpdate()
        {
            // A bare DataTable with the four columns the helper reads, holding one row whose
            // search and replace text contain a percent sign.
            var table = new System.Data.DataTable();
            foreach (var column in new[] { "CheckOrGroup", "SearchFor", "ReplaceWith", "UniqueId" })
                table.Columns.Add(column);
            var id = Guid.NewGuid().ToString();
            table.Rows.Add("Preferred spelling", "50%", "50 per cent", id);

            var (buttonText, uniqueId) = TorvoTor.PerfectIt.StyleSheetEditor.Helpers.StyleSheetEditorDataTableHelper.GetButtonAndRowUniqueId(
                table, CheckTypes.PreferredSpelling.Id, "Preferred spelling", "50%", "50 per cent");

            // The row is expected to be found, which gives the "Update" button text and that row's
            // UniqueId.
            Assert.Equal("Update", buttonText);
            Assert.Equal(StyleUniqueId.New(id), uniqueId.IfNone(StyleUniqueId.Empty));
        }
    }
}
