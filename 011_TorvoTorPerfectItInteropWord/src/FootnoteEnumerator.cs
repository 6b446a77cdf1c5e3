using System.Collections;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps a late-bound enumerator from the processor's collection and hands out typed
    /// Footnote wrappers. The position moves only through the wrapped enumerator.
    /// </summary>
    public class FootnoteEnumerator : IEnumerator<Footnote>
    {
        private IEnumerator enumerator;

        public FootnoteEnumerator(IEnumerator enumerator)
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

        public Footnote Current
        {
            get
            {
                var current = enumerator.Current;
                return current == null ? null : new Footnote(current);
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
