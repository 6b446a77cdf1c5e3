using LanguageExt;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TorvoTor.DataTypes.Json
{
    /// <summary>
    /// Serializes a wrapper type as its bare string value.
    /// </summary>
    public class JsonStringConverter<T>:JsonNewTypeConverter<T,string>{}
}
