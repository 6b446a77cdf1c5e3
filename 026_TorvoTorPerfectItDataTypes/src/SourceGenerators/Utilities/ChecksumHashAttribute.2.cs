using System;

namespace TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities
{
    /// <summary>
    /// An attribute for specifying to the checksum source generator that it needs to generate additional code
    /// to implement a static GetChecksumHash() method on the object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class ChecksumHashAttribute : Attribute
    {
    }
}
