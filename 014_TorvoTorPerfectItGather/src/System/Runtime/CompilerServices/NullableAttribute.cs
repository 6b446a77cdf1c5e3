/*
 * Defines an internal attribute that stores nullability flags as a byte array; either constructor
 * fills NullableFlags, and the single-byte form wraps its value in a one-element array.
 */
using System;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.GenericParameter | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;

        public NullableAttribute(byte A_1)
        {
            this.NullableFlags = new byte[] { A_1 };
        }

        public NullableAttribute(byte[] A_1)
        {
            // The array passed in is stored by reference and is not copied.
            this.NullableFlags = A_1;
        }
    }
}
