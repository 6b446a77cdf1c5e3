using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps a late-bound content-control collection. Enumerating it fetches the collection's own
    /// enumerator by name and hands each item out as a ContentControl wrapper.
    /// </summary>
    public class ContentControls : IEnumerable<ContentControl>
    {
        internal object value;

        public ContentControls(object value)
        {
            this.value = value;
        }

        public IEnumerator<ContentControl> GetEnumerator()
        {
            return new ContentControlEnumerator(value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null) as IEnumerator);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
