using System;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TorvoTor.PerfectIt.Core.Checks.Serialization
{
	public class CheckTypeSerializer : JsonConverter
	{
		private static readonly LoggerAdapter Logger = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(CheckTypeSerializer));
		/// <summary>
		/// Writing is refused, and WriteJson throws if called anyway.
		/// </summary>
		public override bool CanWrite => false;

		public override bool CanRead => true;

		public override bool CanConvert(Type objectType)
		{
			System.Reflection.FieldInfo field = null;
			try
			{
				field = objectType.GetField("value__");
			}
			catch { }
			// A type exposing a "value__" field is judged by that field's type, so an enum (integer
			// storage) is refused. Any other type is judged by itself: ReadJson yields a CheckType.
			return typeof(CheckType).IsAssignableFrom((field?.FieldType) ?? objectType);
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			throw new InvalidOperationException("This serializer only supports deserialization.");
		}

		/// <summary>
		/// Accepts either a bare integer token or an object whose "value__" property holds the
		/// integer. An id with no matching check yields null instead of an error.
		/// </summary>
		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			if (reader.TokenType == JsonToken.StartObject)
			{
				return CheckTypes.GetById((CheckId)JObject.Load(reader).GetValue("value__").Value<int>()).IfNoneUnsafe(() => null);
			}
			return CheckTypes.GetById((CheckId)Convert.ToInt32(reader.Value)).IfNoneUnsafe(() => null);
		}
	}
}
