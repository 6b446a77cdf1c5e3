using System.Collections;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps a late-bound enumerator from the processor's collection and hands out typed
    /// PageNumber wrappers. The position moves only through the wrapped enumerator.
    /// </summary>
    public class PageNumberEnumerator : IEnumerator<PageNumber>
    {
        private IEnumerator enumerator;

        public PageNumberEnumerator(IEnumerator enumerator)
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

        public PageNumber Current
        {
            get
            {
                var current = enumerator.Current;
                return current == null ? null : new PageNumber(current);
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
