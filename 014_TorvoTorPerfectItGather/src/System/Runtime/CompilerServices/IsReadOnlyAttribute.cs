/*
 * Declares an internal marker attribute in the compiler-services namespace that carries no data.
 */
namespace System.Runtime.CompilerServices
{
    internal sealed class IsReadOnlyAttribute : Attribute
    {
    }
}
