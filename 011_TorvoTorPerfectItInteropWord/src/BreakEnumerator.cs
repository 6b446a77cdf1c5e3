using System.Collections;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps a late-bound enumerator from the processor's collection and hands out typed
    /// Break wrappers. The position moves only through the wrapped enumerator.
    /// </summary>
    public class BreakEnumerator : IEnumerator<Break>
    {
        private IEnumerator enumerator;

        public BreakEnumerator(IEnumerator enumerator)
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

        public Break Current
        {
            get
            {
                var current = enumerator.Current;
                return current == null ? null : new Break(current);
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
