using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps a late-bound equation AutoCorrect entry collection. Enumerating it fetches the collection's own
    /// enumerator by name and hands each item out as a OMathAutoCorrectEntry wrapper.
    /// </summary>
    public class OMathAutoCorrectEntries : IEnumerable<OMathAutoCorrectEntry>
    {
        internal object value;

        public OMathAutoCorrectEntries(object value)
        {
            this.value = value;
        }

        public IEnumerator<OMathAutoCorrectEntry> GetEnumerator()
        {
            return new OMathAutoCorrectEntryEnumerator(value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null) as IEnumerator);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
