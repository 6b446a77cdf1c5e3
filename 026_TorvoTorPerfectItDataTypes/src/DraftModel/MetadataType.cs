/*
 * Wraps a System.Type as a map key whose equality and hash come from the type's FullName, and
 * converts implicitly from Type.
 */
using System;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    public class MetadataType
    {
        public readonly Type Type;

        public MetadataType(Type type)
        {
            Type = type;
        }

        /// <summary>
        /// A null Type or a null FullName hashes to -1.
        /// </summary>
        public override int GetHashCode() =>
            Type?.FullName?.GetHashCode() ?? -1;

        /// <summary>
        /// Two keys match when their FullName strings are equal.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is MetadataType other && other.Type?.FullName?.Equals(Type.FullName) == true;

        public static implicit operator MetadataType(Type t)
        {
            return new MetadataType(t);
        }
    }
}
