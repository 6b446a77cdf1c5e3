// Written new (missing from the first commit): the errors of a style definition the editor shows. A
// definition holds no error list of its own; one read and transformed without failure has none.
using LanguageExt;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes
{
    public static class StyleDefinitionErrors
    {
        extension(StyleDefinition style)
        {
            public Lst<Failure> Errors => Lst<Failure>.Empty;
        }
    }
}
