using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps a late-bound equation-matrix row collection. Enumerating it fetches the collection's own
    /// enumerator by name and hands each item out as a OMathMatRow wrapper.
    /// </summary>
    public class OMathMatRows : IEnumerable<OMathMatRow>
    {
        internal object value;

        public OMathMatRows(object value)
        {
            this.value = value;
        }

        public IEnumerator<OMathMatRow> GetEnumerator()
        {
            return new OMathMatRowEnumerator(value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null) as IEnumerator);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
