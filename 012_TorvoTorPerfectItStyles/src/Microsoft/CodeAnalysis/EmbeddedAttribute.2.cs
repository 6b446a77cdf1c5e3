/*
 * Declares an empty internal marker attribute named EmbeddedAttribute.
 */
namespace Microsoft.CodeAnalysis
{
#pragma warning disable CA1063, CA1050
    internal sealed class EmbeddedAttribute : System.Attribute { }
#pragma warning restore CA1063, CA1050
}
