/*
 * Defines internal nullability and ref-safety attributes under the standard
 * System.Runtime.CompilerServices names, and each one only stores its constructor arguments in
 * public readonly fields.
 */
using System;

#pragma warning disable

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Event
                    | AttributeTargets.Field | AttributeTargets.GenericParameter
                    | AttributeTargets.Parameter | AttributeTargets.Property
                    | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;

        /// <summary>
        /// Wraps the single byte in a one-element array, so both constructors expose their flags
        /// through the same field.
        /// </summary>
        public NullableAttribute(byte A_1)
        {
            NullableFlags = new[] { A_1 };
        }

        public NullableAttribute(byte[] A_1)
        {
            NullableFlags = A_1;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Delegate
                    | AttributeTargets.Interface | AttributeTargets.Method
                    | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        public readonly byte Flag;

        public NullableContextAttribute(byte A_1)
        {
            Flag = A_1;
        }
    }

    /// <summary>
    /// Unlike the two attributes above, which target types, members and parameters, this one is
    /// allowed only on modules.
    /// </summary>
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class RefSafetyRulesAttribute : Attribute
    {
        public readonly int Version;

        public RefSafetyRulesAttribute(int A_1)
        {
            Version = A_1;
        }
    }
}
