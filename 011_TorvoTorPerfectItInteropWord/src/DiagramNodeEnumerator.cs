using System.Collections;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps a late-bound enumerator from the processor's collection and hands out typed
    /// DiagramNode wrappers. The position moves only through the wrapped enumerator.
    /// </summary>
    public class DiagramNodeEnumerator : IEnumerator<DiagramNode>
    {
        private IEnumerator enumerator;

        public DiagramNodeEnumerator(IEnumerator enumerator)
        {
            this.enumerator = enumerator;
        }

        public void Dispose()
        {

        }

        public bool MoveNext()
        {
            return enumerator.MoveNext();
        }

        public void Reset()
        {
            enumerator.Reset();
        }

        public DiagramNode Current
        {
            get
            {
                var current = enumerator.Current;
                return current == null ? null : new DiagramNode(current);
            }
        }

        object IEnumerator.Current
        {
            get
            {
                return this.Current;
            }
        }
    }
}
