/*
 * Wraps a string as its own document-text type, which JSON writes as the bare string through the
 * new-type converter.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.Gather;

using TorvoTor.DataTypes.Json;
using LanguageExt;
using Newtonsoft.Json;

[JsonConverter(typeof(JsonNewTypeConverter<VstoDocumentText, string>))]
public class VstoDocumentText : NewType<VstoDocumentText, string>
{
    public VstoDocumentText(string value) : base(value)
    {
    }
}
