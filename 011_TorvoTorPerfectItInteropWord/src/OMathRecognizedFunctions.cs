using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps a late-bound recognized equation-function collection. Enumerating it fetches the collection's own
    /// enumerator by name and hands each item out as a OMathRecognizedFunction wrapper.
    /// </summary>
    public class OMathRecognizedFunctions : IEnumerable<OMathRecognizedFunction>
    {
        internal object value;

        public OMathRecognizedFunctions(object value)
        {
            this.value = value;
        }

        public IEnumerator<OMathRecognizedFunction> GetEnumerator()
        {
            return new OMathRecognizedFunctionEnumerator(value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null) as IEnumerator);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
