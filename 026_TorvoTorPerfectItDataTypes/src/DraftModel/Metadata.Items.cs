using System;
using LanguageExt;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    public partial class Metadata
    {
        /// <summary>
        /// The item stored for type T, or None when the bag holds none.
        /// </summary>
        public Option<T> Get<T>() =>
            items.Find(typeof(T)).Map(a => (T)a);

        /// <summary>
        /// A new bag with item stored under type T, replacing any item of that type.
        /// </summary>
        public Metadata Put<T>(T item) =>
            new Metadata(items.AddOrUpdate(typeof(T), item));

        public bool Equals(Metadata other) =>
            !(other is null) && items.Equals(other.items);

        public override int GetHashCode() =>
            items.GetHashCode();
    }
}
