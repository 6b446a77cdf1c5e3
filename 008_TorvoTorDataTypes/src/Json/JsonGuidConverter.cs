/*
 * Binds the single-value JSON converter to wrapper types around a Guid.
 */
using System;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.DataTypes.Json
{
    public class JsonGuidConverter<T>:JsonNewTypeConverter<T,Guid>{}
}
