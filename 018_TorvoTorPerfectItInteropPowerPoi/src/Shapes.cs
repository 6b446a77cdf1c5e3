namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System.Collections.Generic;

    /// <summary>
    /// Wraps the host's shape collection of a slide, layout, master or chart. Enumerating it
    /// fetches the collection's own enumerator by name and hands each item out as a Shape.
    /// </summary>
    public class Shapes : IEnumerable<Shape> {
        internal object value;
        public IEnumerator<Shape> GetEnumerator() {
            return new ShapeEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return this.GetEnumerator();
        }
        public Shapes(object value) {
            this.value = value;
        }
    }
}
