#pragma warning disable
#nullable enable
namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// A copy of the NullableAttribute emitted by Roslyn into assemblies containing code that uses the Nullable feature.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter,
                    AllowMultiple = false,
                    Inherited = false)]
    internal sealed partial class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;

        /// <summary>
        /// A single flag applies to the whole type; the array form gives one flag per nested type
        /// position.
        /// </summary>
        public NullableAttribute(byte A_1)
        {
            NullableFlags = new byte[] { A_1, };
        }

        /// <summary>
        /// The array is stored as given, not copied.
        /// </summary>
        public NullableAttribute(byte[] A_1)
        {
            NullableFlags = A_1;
        }
    }

    /// <summary>
    /// A copy of the NullableContextAttribute emitted by Roslyn into assemblies containing code that uses the Nullable feature.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Delegate | AttributeTargets.Method | AttributeTargets.Interface,
                    AllowMultiple = false,
                    Inherited = false)]
    internal sealed partial class NullableContextAttribute : Attribute
    {
        public readonly byte Flag;

        /// <summary>
        /// Sets the default nullability for members of the annotated scope that have no
        /// NullableAttribute of their own.
        /// </summary>
        public NullableContextAttribute(byte A_1)
        {
            Flag = A_1;
        }
    }
}
