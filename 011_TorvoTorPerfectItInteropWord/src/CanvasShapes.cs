using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps a late-bound drawing-canvas shape collection. Enumerating it fetches the collection's own
    /// enumerator by name and hands each item out as a Shape wrapper.
    /// </summary>
    public class CanvasShapes : IEnumerable<Shape>
    {
        internal object value;

        public CanvasShapes(object value)
        {
            this.value = value;
        }

        public IEnumerator<Shape> GetEnumerator()
        {
            return new ShapeEnumerator(value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null) as IEnumerator);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
