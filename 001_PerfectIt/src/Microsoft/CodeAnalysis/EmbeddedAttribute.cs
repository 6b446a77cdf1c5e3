/*
 * Declares an empty internal attribute type for the Microsoft.CodeAnalysis namespace.
 */
using System;

#pragma warning disable
namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : Attribute
    {
        public EmbeddedAttribute()
        {
        }
    }
}
#pragma warning restore
