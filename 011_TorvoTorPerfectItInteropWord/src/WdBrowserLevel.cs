/*
 * Keeps one browser-level code in a class with implicit int conversions in both directions.
 * Instances are equal when their ints match, so two objects made from the value 2 compare equal.
 * The named codes run 0 to 2.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdBrowserLevel : IEquatable<WdBrowserLevel>
    {
        private readonly int value;

        private WdBrowserLevel(int v)
        {
            value = v;
        }

        /// <summary>
        /// Reads the field directly, so converting a null reference to int throws
        /// NullReferenceException instead of yielding a default.
        /// </summary>
        public static implicit operator int(WdBrowserLevel v)
        {
            return v.value;
        }

        public static implicit operator WdBrowserLevel(int v)
        {
            return new WdBrowserLevel(v);
        }

        public static bool operator ==(WdBrowserLevel x, WdBrowserLevel y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdBrowserLevel x, WdBrowserLevel y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdBrowserLevel other)
        {
            return !ReferenceEquals(other, null) && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdBrowserLevel);
        }

        /// <summary>
        /// Returns the code itself, so equal instances always hash alike, as Equals requires.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        public static readonly int wdBrowserLevelV4 = 0;
        public static readonly int wdBrowserLevelMicrosoftInternetExplorer5 = 1;
        public static readonly int wdBrowserLevelMicrosoftInternetExplorer6 = 2;
    }
}
