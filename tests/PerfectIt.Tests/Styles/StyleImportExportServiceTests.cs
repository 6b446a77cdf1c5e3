/*
 * Tests the style import/export service and the upgrader, both built from serializers and ordered
 * chains of transforms. Import takes a style from the readers, validates it, then runs the
 * service's transforms in order and stops at the first failure. When every reader fails, import
 * reports each reader's failure. Export goes through the single writer and turns a thrown error
 * into a failure. The upgrader loads legacy styles, runs the legacy transforms, converts each
 * style to a StyleDefinition and then runs the new-style transforms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LanguageExt;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt4;
using TorvoTor.PerfectIt.Styles.Serialization.Xml.TorroTra;
using Xunit;
using LegacyStyle = TorvoTor.PerfectIt.Styles.Legacy.DataTypes.Style;
using LegacyTransforms = LanguageExt.Lst<System.Func<TorvoTor.PerfectIt.Styles.Legacy.DataTypes.Style, LanguageExt.Either<TorvoTor.DataTypes.Failure, TorvoTor.PerfectIt.Styles.Legacy.DataTypes.Style>>>;
using StyleTransform = TorvoTor.PerfectIt.Styles.StyleImportExportService.StyleTransform;
using Transforms = LanguageExt.Lst<System.Func<TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition, LanguageExt.Either<TorvoTor.DataTypes.Failure, TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition>>>;

namespace PerfectIt.Tests.Styles
{
    // Style import and export (032 StyleImportExportService) and the upgrader's transform chains (012 StyleUpgrader).
    public class StyleImportExportServiceTests
    {
        static readonly StyleDefinition House = StyleDefinition.Empty.With(Id: StyleId.New("House", 2m));

        /// <summary>
        /// Test double whose Read can be swapped per test. By default Read fails with a message
        /// naming the file, and WriteStyle always throws an IOException.
        /// </summary>
        class FakeSerializer : IStyleSerializer
        {
            public Func<string, Either<Failure, StyleDefinition>> Read = f => Failure.New("unread " + Path.GetFileName(f));
            public Either<Failure, StyleDefinition> ReadStyle(string filepath) => Read(filepath);
            public Either<Failure, Unit> WriteStyle(StyleDefinition style, string filepath) => throw new IOException("disk full");
        }

        /// <summary>
        /// Creates a fresh temporary directory holding the two schema files the real serializers
        /// validate against, each accepting any content under its root element.
        /// </summary>
        static string Dir()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            foreach (var (file, root) in new[] { ("perfectit500.xsd", "style"), ("PerfectItStylesheet.xsd", "StyleRules") })
                File.WriteAllText(Path.Combine(dir, file), "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='" + root +
                    "'><xs:complexType><xs:sequence><xs:any processContents='skip' minOccurs='0' maxOccurs='unbounded'/></xs:sequence><xs:anyAttribute processContents='skip'/></xs:complexType></xs:element></xs:schema>");
            return dir;
        }

        [Fact]
        public void StyleSheetsAreExportedAndImportedInThePerfectIt4AndTorroTraFormats()
        {
            var dir = Dir();
            var pi4 = new PerfectIt4StyleSerializer(dir, Transforms.Empty);
            var torroTra = new TorroTraStyleSerializer(dir, LegacyTransforms.Empty, Transforms.Empty);
            // Both real serializers act as readers, and pi4 is also the single writer.
            var service = new StyleImportExportService(new IStyleSerializer[] { torroTra, pi4 }, pi4, Lst<StyleTransform>.Empty);
            var file = Path.Combine(dir, "house");
            // The element name House_3 is expected to be read as name House, edition 3.
            File.WriteAllText(file + ".xml", "<StyleRules><House_3><uniqueID>1</uniqueID><hidden>false</hidden></House_3></StyleRules>");

            Assert.True(service.ExportStyle(House, file).IsRight);
            // Exporting to the extension-less path and then importing the same path plus .pft
            // relies on the writer having added that extension.
            Assert.Equal(House.Id, service.ImportStyle(file + ".pft").Map(s => s.Id).IfLeft(f => throw new Exception(f.Message)));
            Assert.Equal(StyleId.New("House", 3m), service.ImportStyle(file + ".xml").Map(s => s.Id).IfLeft(f => throw new Exception(f.Message)));
        }

        [Fact]
        public void ImportRunsTheTransformsInOrderAfterValidationAndStopsAtTheFirstFailure()
        {
            var calls = new List<string>();
            StyleTransform rename = s => { calls.Add("rename"); return s.With(Id: StyleId.New("Renamed", 1m)); };
            StyleTransform fail = s => { calls.Add("fail:" + s.Id.Name); return Failure.New("refused"); };
            StyleTransform never = s => { calls.Add("never"); return s; };
            // Every path reads as House, so the outcome depends only on validation and the
            // transforms.
            var reader = new FakeSerializer { Read = f => House };
            var service = new StyleImportExportService(new[] { reader }, reader, Prelude.List(rename, fail, never));

            Assert.Equal("refused", service.ImportStyle("x").LeftToList()[0].Message);
            // fail sees the id that rename set, so each transform receives its predecessor's
            // output. never is not reached once a transform fails.
            Assert.Equal(new[] { "rename", "fail:Renamed" }, calls);

            calls.Clear();
            // An empty id fails validation before any transform is called, so validation runs
            // first.
            reader.Read = f => StyleDefinition.Empty.With(Id: StyleId.Empty);
            Assert.True(service.ImportStyle("x").IsLeft);
            Assert.Empty(calls);
        }

        [Fact]
        public void FailuresOfEveryReaderAreListedAndAWriteErrorBecomesAFailure()
        {
            var service = new StyleImportExportService(new[] { new FakeSerializer(), new FakeSerializer() }, new FakeSerializer(), Lst<StyleTransform>.Empty);

            var message = service.ImportStyle("a.pft").LeftToList()[0].Message;
            // Splitting on the reader message yields one more piece than there are occurrences, so
            // 2 means both readers' failures appear in the text.
            Assert.Equal(2, message.Split(new[] { "unread a.pft" }, StringSplitOptions.None).Length - 1);
            // The IOException thrown by the writer comes back as a Left carrying its message
            // instead of escaping.
            Assert.Equal("disk full", service.ExportStyle(House, "a").LeftToList()[0].Message);
        }

        [Fact]
        public void UpgradeRunsLegacyTransformsThenConversionThenTransformsAndStopsAtAFailure()
        {
            var calls = new List<string>();
            // Mutates the legacy style in place and returns it, so the new name shows up in the
            // converted id.
            Func<LegacyStyle, Either<Failure, LegacyStyle>> renameOld = s => { calls.Add("legacy"); s.Name = "Upgraded"; return s; };
            Func<StyleDefinition, Either<Failure, StyleDefinition>> seeNew = s => { calls.Add("new:" + s.Id.Name); return s; };
            Func<StyleDefinition, Either<Failure, StyleDefinition>> fail = s => Failure.New("refused");

            var upgraded = StyleUpgrader.Upgrade(() => Prelude.Right<Failure, IEnumerable<LegacyStyle>>(new[] { new LegacyStyle { Name = "Old", Version = 1m } }), new[] { renameOld }, new[] { seeNew });
            // Assert.Single inside Map also requires exactly one upgraded style. Edition 1 comes
            // from the legacy Version.
            Assert.Equal(StyleId.New("Upgraded", 1m), upgraded.Map(s => Assert.Single(s).Id).IfLeft(f => throw new Exception(f.Message)));
            Assert.Equal(new[] { "legacy", "new:Upgraded" }, calls);

            calls.Clear();
            // RunTransforms stops at fail, the first transform in the list, so seeNew never runs
            // and calls stays empty.
            Assert.Equal("refused", StyleUpgrader.RunTransforms(new[] { fail, seeNew }, House).LeftToList()[0].Message);
            Assert.Empty(calls);
            // When loading the legacy styles fails, neither chain runs.
            Assert.True(StyleUpgrader.Upgrade(() => Prelude.Left<Failure, IEnumerable<LegacyStyle>>(Failure.New("no styles")), new[] { renameOld }, new[] { seeNew }).IsLeft);
            Assert.Empty(calls);
        }

        [Fact]
        public void UpgradeKeepsALegacyStyleWhoseItemsBelongToTwoUnknownChecks()
        {
            var old = new LegacyStyle { Name = "Old", Version = 1m };
            // The two items carry test numbers 900 and 901 with distinct unique ids, and
            // conversion must still return Right.
            old.Items.Add(new TorvoTor.PerfectIt.Styles.Legacy.DataTypes.StyleItem { TestNumber = 900, UniqueId = 1 });
            old.Items.Add(new TorvoTor.PerfectIt.Styles.Legacy.DataTypes.StyleItem { TestNumber = 901, UniqueId = 2 });

            var upgraded = StyleUpgrader.ConvertToStyleDefinition(old);

            Assert.True(upgraded.IsRight);
        }
    }
}
