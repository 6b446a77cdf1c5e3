/*
 * Wraps a single int in a class that converts implicitly to and from int, and compares two
 * instances by that int rather than by reference. The four named fields are plain ints.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdMailSystem : IEquatable<WdMailSystem>
    {
        private readonly int value = 0;
        public static readonly int wdNoMailSystem = 0;
        public static readonly int wdMAPI = 1;
        public static readonly int wdPowerTalk = 2;
        public static readonly int wdMAPIandPowerTalk = 3;

        public static implicit operator int (WdMailSystem v)
        {
            return v.value;
        }

        public static implicit operator WdMailSystem(int v)
        {
            return new WdMailSystem(v);
        }

        public static bool operator ==(WdMailSystem x, WdMailSystem y)
        {
            // If both sides are null, the result is true. If only x is null, the result is false.
            // Otherwise Equals compares the stored ints.
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdMailSystem x, WdMailSystem y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdMailSystem other)
        {
            if (!ReferenceEquals(other, null))
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            if (!ReferenceEquals(obj, null))
            {
                // The as cast turns any other type, including a boxed int, into null, and that
                // gives false.
                var c = obj as WdMailSystem;
                if (!ReferenceEquals(c, null))
                    return this.Equals(c);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // The hash is the stored int, so instances that are equal hash the same.
            return value;
        }

        /// <summary>
        /// This is reached only through the implicit conversion from int, and that conversion does
        /// no range check.
        /// </summary>
        private WdMailSystem(int v) { value = v; }
    }


}
