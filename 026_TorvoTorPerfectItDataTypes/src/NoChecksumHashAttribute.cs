/*
 * A marker attribute with no data that can be placed only on classes.
 */
using System;

namespace TorvoTor.PerfectIt.DataTypes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class NoChecksumHashAttribute : Attribute
    {
        public NoChecksumHashAttribute()
        {
        }
    }
}
