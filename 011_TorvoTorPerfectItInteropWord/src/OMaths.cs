using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps a late-bound equation collection. Enumerating it fetches the collection's own
    /// enumerator by name and hands each item out as a OMath wrapper.
    /// </summary>
    public class OMaths : IEnumerable<OMath>
    {
        internal object value;

        public OMaths(object value)
        {
            this.value = value;
        }

        public IEnumerator<OMath> GetEnumerator()
        {
            return new OMathEnumerator(value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null) as IEnumerator);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
