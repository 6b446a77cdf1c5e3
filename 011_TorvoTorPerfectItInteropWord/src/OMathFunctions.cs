using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps a late-bound equation-function collection. Enumerating it fetches the collection's own
    /// enumerator by name and hands each item out as a OMathFunction wrapper.
    /// </summary>
    public class OMathFunctions : IEnumerable<OMathFunction>
    {
        internal object value;

        public OMathFunctions(object value)
        {
            this.value = value;
        }

        public IEnumerator<OMathFunction> GetEnumerator()
        {
            return new OMathFunctionEnumerator(value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null) as IEnumerator);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
