#pragma warning disable CA1812 // avoid uninstantiated internal classes
namespace Microsoft.CodeAnalysis
{
	using System;
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	///   Indicates that the specified symbol was brought into the compilation
	///   by an embedded reference, rather than as a normal compilation reference.
	/// </summary>
	[AttributeUsage(
			AttributeTargets.Class |
			 AttributeTargets.Struct |
			 AttributeTargets.Enum |
			 AttributeTargets.Constructor |
			 AttributeTargets.Method |
			 AttributeTargets.Property |
			 AttributeTargets.Field |
			 AttributeTargets.Event |
			 AttributeTargets.Interface |
			 AttributeTargets.Delegate,
			AllowMultiple = false,
			Inherited = false)]
   [ExcludeFromCodeCoverage]
	internal sealed class EmbeddedAttribute : Attribute
	{
	}
}
