using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps a late-bound equation-matrix column collection. Enumerating it fetches the collection's own
    /// enumerator by name and hands each item out as a OMathMatCol wrapper.
    /// </summary>
    public class OMathMatCols : IEnumerable<OMathMatCol>
    {
        internal object value;

        public OMathMatCols(object value)
        {
            this.value = value;
        }

        public IEnumerator<OMathMatCol> GetEnumerator()
        {
            return new OMathMatColEnumerator(value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null) as IEnumerator);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
