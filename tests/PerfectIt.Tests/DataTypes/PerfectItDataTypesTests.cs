/*
 * Tests the style and check data types. It covers CheckId normalising and JSON, checksum hashes,
 * and JSON round trips of style definitions, commands, events and union types. It also covers
 * culture-independent edition parsing, choice removal, except-term extraction and the section
 * range optics.
 */
using System;
using LanguageExt;
using Newtonsoft.Json;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Documents;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using Xunit;

namespace PerfectIt.Tests.DataTypes
{
    public class PerfectItDataTypesTests
    {
        /// <summary>
        /// A fixed GUID, used as a custom check id and as the first argument of the published
        /// event.
        /// </summary>
        private static readonly Guid Custom = new Guid("0f8fad5b-d9cb-469f-a165-70867728950e");

        [Fact]
        public void CheckIdIsNormalisedAndCustomOnlyWhenAGuid()
        {
            // Numeric ids lose leading zeros and compare equal whether built from an int or a
            // string. A braced upper-case GUID is stored in the lower-case hyphenated form of
            // Guid.ToString().
            Assert.Equal("7", CheckId.New("007").Value);
            Assert.Equal(CheckId.New(7), CheckId.New("7"));
            Assert.Equal(Custom.ToString(), CheckId.New(Custom.ToString("B").ToUpperInvariant()).Value);
            Assert.True(CheckId.New(Custom).IsCustomCheck());
            Assert.False(CheckId.New(7).IsCustomCheck());
            // A custom check converts to -1 as an integer, and text that is neither a number nor a
            // GUID throws.
            Assert.Equal(-1, (int)CheckId.New(Custom));
            Assert.Throws<ArgumentOutOfRangeException>(() => CheckId.New("spelling"));
        }

        [Fact]
        public void CheckIdJsonIsANumberOrAGuidString()
        {
            // Numeric ids serialize as bare JSON numbers and custom ones as quoted GUID strings,
            // which read back to an equal id.
            Assert.Equal("7", JsonConvert.SerializeObject(CheckId.New(7)));
            Assert.Equal($"\"{Custom}\"", JsonConvert.SerializeObject(CheckId.New(Custom)));
            Assert.Equal(CheckId.New(Custom), JsonConvert.DeserializeObject<CheckId>($"\"{Custom}\""));
        }

        [Fact]
        public void ChecksumHashFollowsTheStyleData()
        {
            var choice = StyleChoice.Empty;
            Assert.Equal(StyleChoice.GetChecksumHash(choice), StyleChoice.GetChecksumHash(StyleChoice.Empty));
            // Changing only Hidden changes the hash, so the hash covers that field. Rebuilding
            // with the same Id keeps the checksum.
            Assert.NotEqual(StyleChoice.GetChecksumHash(choice), StyleChoice.GetChecksumHash(choice.With(Hidden: true)));
            Assert.Equal(0, CheckId.GetChecksumHash(CheckId.Empty));
            Assert.Equal(0, DetailedExplanation.GetChecksumHash(DetailedExplanation.Empty));
            Assert.Equal(StyleDefinition.Empty.Checksum, StyleDefinition.Empty.With(Id: StyleDefinition.Empty.Id).Checksum);
        }

        [Fact]
        public void StyleDefinitionAndUnionTypesSurviveJson()
        {
            var group = StyleChoiceGroup.New(StyleChoiceGroupName.New("Spelling"), StyleChoiceGroupDescription.Empty);
            var rules = StyleRules.Empty.With(Choices: Prelude.Map((group, Prelude.List(StyleChoice.Empty.With(Hidden: true)))));
            var style = StyleDefinition.Empty.With(Rules: Prelude.Map((CheckId.New(7), rules)));
            // Equality after the round trip covers the nested map of groups to choice lists, and
            // the checksum matches too.
            var back = JsonConvert.DeserializeObject<StyleDefinition>(JsonConvert.SerializeObject(style));
            Assert.Equal(style, back);
            Assert.Equal(style.Checksum, back.Checksum);

            var command = StyleCommandCon.PublishStyleCommand(StyleId.New("House", 2.0m), 2.1m);
            var json = JsonConvert.SerializeObject(command);
            // Union cases carry a ___type discriminator holding the case name without its Command
            // suffix; it picks the case when reading back.
            Assert.Contains("\"___type\":\"PublishStyle\"", json);
            Assert.Equal(command, JsonConvert.DeserializeObject<StyleCommand>(json));

            ParagraphType header = ParagraphTypeCon.Header(HeaderTypeCon.ReferenceHeader());
            Assert.Equal(header, JsonConvert.DeserializeObject<ParagraphType>(JsonConvert.SerializeObject(header)));
            // A header and a blank paragraph type read back as different values, so the case
            // survives, not just the type.
            Assert.NotEqual(header, JsonConvert.DeserializeObject<ParagraphType>(JsonConvert.SerializeObject(ParagraphTypeCon.Blank())));
        }

        [Fact]
        public void StyleEventSurvivesJson()
        {
            var published = StyleEventCon.PublishedStyleEvent(Custom, StyleId.New("House", 2.0m), 2.1m, new DateTime(2024, 5, 1, 0, 0, 0, DateTimeKind.Utc));
            Assert.Equal(published, JsonConvert.DeserializeObject<StyleEvent>(JsonConvert.SerializeObject(published)));
        }

        [Fact]
        public void ContainsHyperlinksFlagSurvivesJson()
        {
            var flag = TorvoTor.PerfectIt.DataTypes.DraftModel.ContainsHyperlinks.New(true);
            Assert.Equal(flag, JsonConvert.DeserializeObject<TorvoTor.PerfectIt.DataTypes.DraftModel.ContainsHyperlinks>(JsonConvert.SerializeObject(flag)));
        }

        [Fact]
        public void StyleIdEditionIsReadUnderACommaDecimalCulture()
        {
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            try
            {
                // de-DE uses a comma as its decimal separator, so reading 2.1 correctly shows the
                // edition is parsed independently of the current culture. The finally block
                // restores the culture for the thread's later tests.
                System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Assert.Equal(2.1m, StyleId.New("House_2.1").Edition);
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void RemovingAChoiceFromAnAbsentGroupKeepsTheOtherGroups()
        {
            var group = StyleChoiceGroup.New(StyleChoiceGroupName.New("Spelling"), StyleChoiceGroupDescription.Empty);
            var choice = StyleChoice.Empty.With(Hidden: true);
            var rules = StyleRules.Empty.With(Choices: Prelude.Map((group, Prelude.List(choice))));
            var style = StyleDefinition.Empty.With(Rules: Prelude.Map((CheckId.New(7), rules)));
            // StyleChoiceGroup.Empty is not a group in these rules, so the call leaves the style
            // equal, with the Spelling group and its choice kept.
            Assert.Equal(style, style.RemoveChoice(CheckId.New(7), StyleChoiceGroup.Empty, choice));
        }

        [Fact]
        public void ExceptTermsAreTakenOutOfTheInstructions()
        {
            // Both quoted terms after -except for are collected and the -except after term goes to
            // ExceptAfter. The instructions keep only the text before the first marker, without
            // its trailing space.
            var (instructions, terms) = StyleInstructions.New("Use X -except for \"a\", \"b\" -except after \"c\"").ExtractExceptTerms();
            Assert.Equal("Use X", instructions.Value);
            Assert.Equal(new[] { "a", "b" }, terms.ExceptFor.Map(a => a.Value));
            Assert.Empty(terms.ExceptBefore);
            Assert.Equal(new[] { "c" }, terms.ExceptAfter.Map(a => a.Value));
        }

        [Fact]
        public void SectionsDataLooksRangesUpByKey()
        {
            var bounds = TextBounds.New(Prelude.Some(3), Prelude.Some(9));
            // The optic sets the range for quote key 1 only; another quote key, or a bookmark key
            // with the same number, finds nothing.
            var data = SectionsDataOptics.quoteRange(new QuoteKey(1)).Set(SectionsData.Empty, bounds);
            Assert.Equal(Prelude.Some(bounds), SectionsDataOptics.quoteRange(new QuoteKey(1)).Get(data));
            Assert.True(SectionsDataOptics.quoteRange(new QuoteKey(2)).Get(data).IsNone);
            Assert.True(SectionsDataOptics.bookmarkRange(new BookmarkKey(1)).Get(data).IsNone);
        }
    }
}
