/*
 * Binds the single-value JSON converter to wrapper types around an int.
 */
using LanguageExt;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TorvoTor.DataTypes.Json
{
    public class JsonIntConverter<T>:JsonNewTypeConverter<T,int>{}
}
