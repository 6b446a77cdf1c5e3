using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps a late-bound content-control list entry collection. Enumerating it fetches the collection's own
    /// enumerator by name and hands each item out as a ContentControlListEntry wrapper.
    /// </summary>
    public class ContentControlListEntries : IEnumerable<ContentControlListEntry>
    {
        internal object value;

        public ContentControlListEntries(object value)
        {
            this.value = value;
        }

        public IEnumerator<ContentControlListEntry> GetEnumerator()
        {
            return new ContentControlListEntryEnumerator(value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null) as IEnumerator);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
