/*
 * Round-trips styles through the CSV serializer and builder. WriteStyle then ReadStyle must give
 * back the same id, description, rules and global settings; a hand-written file shows how
 * ReadStyle treats the StyleInfo row and rows whose last column has text, and that a UTF-16 file
 * is refused with a message naming UTF-8. MergeStyles joins a base file and an extra one, fills
 * explanations from a lookup, gives each row a GUID and adds a toggle row; a custom check is
 * converted to a CSV item and back.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using LanguageExt;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Serialization.Csv;
using Xunit;
using static LanguageExt.Prelude;

namespace PerfectIt.Tests.Styles
{
    // Style sheets in CSV (005): one row a rule, a first "StyleInfo" row for the style itself.
    public class CsvStyleSerializerTests
    {
        /// <summary>
        /// Each file gets a new GUID folder so it keeps its given name, from which the read style's
        /// id comes (House_2.0.csv, Team.csv).
        /// </summary>
        static string TempFile(string name) => Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName, name);

        [Fact]
        public void StyleSheetIsExportedAndImportedWithItsRules()
        {
            var option = CheckTypes.OxfordComma.Options.First();
            var setting = CheckOptionTypes.GlobalSettingsStyleOptions.First();
            // A choice in a named group, with instructions, an annotation and a fresh unique id,
            // so most fields get written.
            var choice = StyleChoice.New(List(SearchTerm.New("colour")), List(ReplaceTerm.New("color")), StyleInstructions.New("Use US"), false, true,
                ExceptTerms.Empty, false, StyleAnnotations.New("note"), false, DetailedExplanation.Empty, StyleUniqueId.New());
            // Two checks: one with a choice group, one with an option and a fine-tuning entry.
            var rules = Map((CheckTypes.PreferredSpelling.Id, new StyleRules(Map((StyleChoiceGroup.New(StyleChoiceGroupName.New("US"), StyleChoiceGroupDescription.New("US words")), List(choice))),
                    Lst<StyleOption>.Empty, Lst<StyleCustomOption>.Empty, Lst<StyleFineTuning>.Empty)),
                (CheckTypes.OxfordComma.Id, new StyleRules(LanguageExt.Map<StyleChoiceGroup, Lst<StyleChoice>>.Empty,
                    List(StyleOption.New(option.Key, option.Preferences.Last().Value.Key, ExceptTerms.Empty, StyleInstructions.New("Serial comma"), StyleAnnotations.Empty, true, DetailedExplanation.Empty, StyleUniqueId.New())),
                    Lst<StyleCustomOption>.Empty,
                    List(StyleFineTuning.New(StyleFineTuningKey.New("Max"), StyleFineTuningValue.New("3"), StyleInstructions.Empty, StyleAnnotations.Empty, false, DetailedExplanation.Empty, StyleUniqueId.New())))));
            var style = StyleDefinition.Empty.With(Id: StyleId.New("House", 2m), Description: StyleDescription.New("Our house style"), Rules: rules,
                GlobalSettings: List(StyleGlobalSetting.New(setting.Key, StyleGlobalSettingValue.New(setting.Preferences.First().Value.Value), StyleInstructions.Empty, StyleAnnotations.Empty, false, StyleUniqueId.New())));
            // The name carries the style's id and version, House and 2.
            var file = TempFile("House_2.0.csv");

            Assert.True(CsvStyleSerializer.WriteStyle(style, file).IsRight);
            var read = new CsvStyleSerializer().ReadStyle(file).IfLeft(f => throw new Exception(f.Message));

            Assert.Equal(style.Id, read.Id);
            Assert.Equal("Our house style", read.Description.Value);
            // Rules compare by value, so every group, choice, option and fine-tuning entry must
            // survive the round trip.
            Assert.Equal(style.Rules, read.Rules);
            Assert.Equal(style.GlobalSettings, read.GlobalSettings);
        }

        [Fact]
        public void StyleRowGivesTheStyleRowsPerfectItCannotCheckAreDroppedAndOnlyUtf8IsRead()
        {
            var check = CheckTypes.PreferredSpelling.DisplayName.Value;
            var file = TempFile("Team.csv");
            // A header, a StyleInfo row whose WordComment gives the description, and two rules;
            // the second has text in the last column.
            File.WriteAllText(file, "UniqueId,StyleRuleType,CheckType,SearchFor,ReplaceWith,WordComment,ShowInEditor,PerfectItCannotCheck\r\n" +
                ",Option,StyleInfo,,,Team rules,false,\r\n" +
                $"{Guid.NewGuid()},Rule,\"{check}\",colour,color,,true,\r\n" +
                $"{Guid.NewGuid()},Rule,\"{check}\",grey,gray,,true,Needs a person\r\n", new UTF8Encoding(true));

            var read = new CsvStyleSerializer().ReadStyle(file).IfLeft(f => throw new Exception(f.Message));

            Assert.Equal(StyleId.New("Team", 5m), read.Id);
            Assert.True(read.IsBuiltInStyle);
            Assert.Equal("Team rules", read.Description.Value);
            // Collects the first search term of every choice; only colour is left because the grey
            // row is dropped.
            var choices = read.Rules.Find(CheckTypes.PreferredSpelling.Id).Map(r => r.Choices.Values.Bind(c => c).Map(c => c.SearchTerms.Head().Value).ToList()).IfNone(new System.Collections.Generic.List<string>());
            Assert.Equal(new[] { "colour" }, choices);

            // Rewriting the same text as UTF-16 must make ReadStyle fail with a message naming
            // UTF-8.
            File.WriteAllText(file, File.ReadAllText(file), Encoding.Unicode);
            Assert.Contains("UTF-8", new CsvStyleSerializer().ReadStyle(file).Match(_ => "", f => f.Message));
        }

        [Fact]
        public void MergedStyleSheetHasEveryRowExplanationsLookedUpIdsFilledAndTheToggleRow()
        {
            // Writes a one-row CSV whose DetailedExplanation column holds the key looked up during
            // the merge.
            string Csv(string name, string row)
            {
                var path = TempFile(name);
                File.WriteAllText(path, "UniqueId,StyleRuleType,CheckType,SearchFor,DetailedExplanation\r\n" + row + "\r\n", new UTF8Encoding(true));
                return path;
            }
            var output = TempFile("out.csv");

            // The lookup ignores its argument and returns Custom with a map from k1 to its full
            // text; Some names the lookup file.
            var result = CsvStyleBuilder.MergeStyles(_ => (Prelude.Right<TorvoTor.DataTypes.Failure, (string, Map<string, string>)>(("Custom", Map(("k1", "Full text"))))),
                StyleId.New("Team", 1m), Csv("base.csv", ",Rule,X,colour,k1"), new[] { Csv("more.csv", ",Rule,X,grey,k2") }, output, Some("lookup.csv"));

            Assert.True(result.IsRight);
            var items = CsvStyleHelper.Deserialize(StyleId.New("Team", 1m), output).Map(d => d.Items).IfLeft(f => throw new Exception(f.Message));
            // k1 is replaced from the map, k2 has no entry and stays as written, and the added
            // toggle row has no explanation.
            Assert.Equal(new[] { "Full text", "k2", "" }, items.Select(i => i.DetailedExplanation));
            // Empty UniqueId cells in the inputs come out as GUIDs.
            Assert.All(items, i => Assert.True(Guid.TryParse(i.UniqueId, out _)));
            // The third row is the toggle row, carrying Custom.
            Assert.Equal(("Toggle", "Custom"), (items[2].StyleRuleType.ToString(), items[2].AlternativeStyleOption));
        }

        // A custom check is written under its parent check's name, so reading the row back finds the parent again.
        [Fact]
        public void CustomCheckIsExportedUnderItsParentAndReadBack()
        {
            var check = StyleCustomCheck.New(Guid.NewGuid(), CheckName.New("House words"), CustomCheckDescription.New("Words we avoid"),
                CheckTypes.PreferredSpelling.Id, StyleAnnotations.Empty, false, StyleUniqueId.New());
            // IfNone throws so a check that is not exported fails with a clear message.
            var row = TorvoTor.PerfectIt.Styles.Serialization.Csv.Extensions.StyleCustomChecksCsvConverter.ToCsvStyleItem(check).IfNone(() => throw new Exception("not exported"));
            var read = TorvoTor.PerfectIt.Styles.Serialization.Csv.Extensions.StyleCustomChecksCsvConverter.ToStyleCustomCheck(row).IfNone(() => throw new Exception("not read"));
            Assert.Equal((check.CheckId, check.Name, check.ParentCheck), (read.CheckId, read.Name, read.ParentCheck));
        }
    }
}
