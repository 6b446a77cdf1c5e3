/*
 * Models a text flow-direction code, 0 for the Ltr name and 1 for the Rtl name, as a class with
 * implicit conversions to and from int and value-based equality.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdFlowDirection : IEquatable<WdFlowDirection>
    {
        private readonly int value;

        private WdFlowDirection(int v)
        {
            value = v;
        }

        public static implicit operator int(WdFlowDirection v)
        {
            return v.value;
        }

        public static implicit operator WdFlowDirection(int v)
        {
            return new WdFlowDirection(v);
        }

        /// <summary>
        /// With x null and y not, the result is false at once. Calling x.Equals there would throw,
        /// so the null check must come before the call.
        /// </summary>
        public static bool operator ==(WdFlowDirection x, WdFlowDirection y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdFlowDirection x, WdFlowDirection y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdFlowDirection other)
        {
            return !ReferenceEquals(other, null) && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WdFlowDirection);
        }

        /// <summary>
        /// The hash is the code, 0 or 1 for the named values.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        public static readonly int wdFlowLtr = 0;
        public static readonly int wdFlowRtl = 1;
    }
}
