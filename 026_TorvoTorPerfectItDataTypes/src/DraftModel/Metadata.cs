/*
 * Keeps values of mixed types in an immutable LanguageExt HashMap keyed by MetadataType. New, item
 * and the other helpers build on Empty and the Put and Get<T> members. Equality requires both
 * objects to have the same runtime type and then delegates to the typed overload.
 */
using System;
using TorvoTor.Optics;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Json;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    [JsonConverter(typeof(DebugJsonMetadataConverter))]
    [NoChecksumHash]
    public partial class Metadata : IEquatable<Metadata>
    {
        /// <summary>
        /// The value is typed object, so Get&lt;T&gt; must cast each stored value back to T.
        /// </summary>
        private readonly HashMap<MetadataType, object> items;

        [JsonConstructor]
        private Metadata(HashMap<MetadataType, object> items)
        {
            this.items = items;
        }

        /// <summary>
        /// Each access builds a new instance around the shared empty map.
        /// </summary>
        public static Metadata Empty => new Metadata(LanguageExt.HashMap<MetadataType, object>.Empty);

        public static Metadata New<T>(T item) => Empty.Put(item);

        /// <summary>
        /// The optic reads through Get&lt;T&gt; and writes through Put, which returns a new
        /// Metadata rather than changing the source.
        /// </summary>
        public static Optional<Metadata, T> item<T>() => Optional<Metadata, T>.New(a => a.Get<T>(), b => a => a.Put(b));

        public override bool Equals(object obj)
        {
            if (Object.ReferenceEquals(null, obj)) return false;
            if (Object.ReferenceEquals(this, obj)) return true;
            // The exact GetType check keeps a subclass instance from ever equalling a base
            // instance.
            return obj.GetType() == this.GetType() && Equals((Metadata)obj);
        }

        public static bool operator ==(Metadata left, Metadata right)
        {
            // object.Equals returns true for two nulls, false for exactly one null, and otherwise
            // calls Equals(object) above.
            return object.Equals(left, right);
        }

        public static bool operator !=(Metadata left, Metadata right)
        {
            return !object.Equals(left, right);
        }
    }
}
