/*
 * Binds the single-value JSON converter to wrapper types around a key-value pair.
 */
using System.Collections.Generic;

namespace TorvoTor.DataTypes.Json
{
    public class JsonKeyValuePairConverter<T,TKey,TValue>:JsonNewTypeConverter<T,KeyValuePair<TKey,TValue>>{}
}
