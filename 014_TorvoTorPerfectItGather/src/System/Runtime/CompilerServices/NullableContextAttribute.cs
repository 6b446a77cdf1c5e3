/*
 * Defines an internal attribute for classes, delegates, interfaces, methods and structs that
 * stores one byte, Flag, which its only constructor sets.
 */
using System;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Delegate | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        public readonly byte Flag;

        public NullableContextAttribute(byte A_1)
        {
            this.Flag = A_1;
        }
    }
}
