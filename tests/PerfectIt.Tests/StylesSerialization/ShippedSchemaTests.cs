using System;
using System.IO;
using TorvoTor.PerfectIt.DataTypes.Styles;
using Xunit;
using SingletonServices = PerfectIt.Word.Configuration.SingletonServices;

namespace PerfectIt.Tests.StylesSerialization
{
    public class ShippedSchemaTests
    {
        // A style sheet the add-in exports (.pft) is imported again: the import validates it against the schema the
        // add-in ships and copies on first use.
        [Fact]
        public void AnExportedStyleSheetIsImportedAgain()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            var style = StyleDefinition.Empty.With(Id: StyleId.New("House"), Description: StyleDescription.New("Ours"));
            Assert.True(SingletonServices.PftImportExportService.ExportStyle(style, path).IsRight);
            var imported = SingletonServices.PftImportExportService.ImportStyle(path + ".pft");
            Assert.Equal("House/Ours", imported.Match(s => s.Id.Name + "/" + s.Description.Value, f => f.Message));
        }
    }
}
