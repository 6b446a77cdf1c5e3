/*
 * Round-trips style sheet files through the real XML serializers, which validate against
 * permissive schemas written to a temporary directory. The version 4 and version 5 serializers
 * must read back the id and description they wrote. TorroTraStyleSerializer reads a file and takes
 * the style name and edition from the element name under its root, but refuses to write.
 */
using System;
using System.IO;
using LanguageExt;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt4;
using TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt5;
using TorvoTor.PerfectIt.Styles.Serialization.Xml.TorroTra;
using Xunit;
using LegacyTransforms = LanguageExt.Lst<System.Func<TorvoTor.PerfectIt.Styles.Legacy.DataTypes.Style, LanguageExt.Either<TorvoTor.DataTypes.Failure, TorvoTor.PerfectIt.Styles.Legacy.DataTypes.Style>>>;
using Transforms = LanguageExt.Lst<System.Func<TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition, LanguageExt.Either<TorvoTor.DataTypes.Failure, TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition>>>;

namespace PerfectIt.Tests.StylesSerialization
{
    // Style sheet files (023, 037, 030): a style written is read back; the TorroTra format is read only.
    public class StyleSheetFormatsTests
    {
        // A schema that takes any content under the given root, standing in for the shipped one.
        static string SchemaDir(string file, string root)
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // The schema path's own directory is created too, because the version 5 schema sits in
            // a StyleSchemas subfolder.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, file)));
            File.WriteAllText(Path.Combine(dir, file), "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='" + root +
                "'><xs:complexType><xs:sequence><xs:any processContents='skip' minOccurs='0' maxOccurs='unbounded'/></xs:sequence><xs:anyAttribute processContents='skip'/></xs:complexType></xs:element></xs:schema>");
            return dir;
        }

        [Theory]
        [InlineData(4)]
        [InlineData(5)]
        public void StyleSheetIsWrittenAndReadBack(int version)
        {
            // Version 4 validates against perfectit500.xsd at the top level and version 5 against
            // StyleSchemas/PerfectIt5Style.xsd, both with root element style.
            var dir = SchemaDir(version == 4 ? "perfectit500.xsd" : Path.Combine("StyleSchemas", "PerfectIt5Style.xsd"), "style");
            IStyleSerializer serializer = version == 4 ? new PerfectIt4StyleSerializer(dir, Transforms.Empty) : new PerfectIt5StyleSerializer(dir, Transforms.Empty);
            var style = StyleDefinition.Empty.With(Id: StyleId.New("House", 2m), Description: StyleDescription.New("Ours"));
            // The style file goes into the schema directory, the same directory the serializer was
            // given.
            var file = Path.Combine(dir, "house.pft");

            Assert.True(serializer.WriteStyle(style, file).IsRight);
            // IfLeft throws with the failure's message, so a read error shows in the test output.
            var read = serializer.ReadStyle(file).IfLeft(f => throw new Exception(f.Message));
            Assert.Equal(style.Id, read.Id);
            Assert.Equal("Ours", read.Description.Value);
        }

        [Fact]
        public void TorroTraStyleSheetIsReadUnderItsElementNameAndNeverWritten()
        {
            var dir = SchemaDir("PerfectItStylesheet.xsd", "StyleRules");
            var file = Path.Combine(dir, "house.xml");
            File.WriteAllText(file, "<StyleRules><House_3><uniqueID>1</uniqueID><hidden>false</hidden></House_3></StyleRules>");
            var serializer = new TorroTraStyleSerializer(dir, LegacyTransforms.Empty, Transforms.Empty);

            // The element House_3 is read as name House, edition 3.
            Assert.Equal(StyleId.New("House", 3m), serializer.ReadStyle(file).Map(s => s.Id).IfLeft(f => throw new Exception(f.Message)));
            // Writing, even over the file just read, returns a failure rather than throwing.
            Assert.True(serializer.WriteStyle(StyleDefinition.Empty, file).IsLeft);
        }
    }
}
