/*
 * Marker attribute with no members, allowed only on classes and not inherited by subclasses.
 */
using JetBrains.Annotations;
using System;

namespace TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities
{
   [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
   [AttributeUsage(AttributeTargets.Class, Inherited = false)]
   public class ChecksumHashAttribute : System.Attribute { }
}
