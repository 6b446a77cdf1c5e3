using System;

namespace TorvoTor.PerfectIt.Core.CodeGen.Attributes
{
    /// <summary>
    /// Marks a helper method, with the description of its unit test and an identifier.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class HelperMethodAttribute : Attribute
    {
        public string UnitTestDescription { get; set; }

        public string Identification { get; set; }
    }
}
