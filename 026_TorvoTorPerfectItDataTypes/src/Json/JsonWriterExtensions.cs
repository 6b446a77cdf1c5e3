/*
 * Writer shortcuts for arrays: WriteAsArray opens an array, lets the action write its elements,
 * then closes it, and the close is skipped if the action throws.
 */
using System;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Json
{
    public static class JsonWriterExtensions
    {
        public static void WriteEmptyArray(this JsonWriter writer)
        {
            writer.WriteStartArray();
            writer.WriteEndArray();
        }

        public static void WriteAsArray(this JsonWriter writer, Action action)
        {
            writer.WriteStartArray();
            action();
            writer.WriteEndArray();
        }
    }
}
