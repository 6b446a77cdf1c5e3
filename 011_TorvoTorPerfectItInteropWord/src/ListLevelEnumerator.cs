using System.Collections;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps a late-bound enumerator from the processor's collection and hands out typed
    /// ListLevel wrappers. The position moves only through the wrapped enumerator.
    /// </summary>
    public class ListLevelEnumerator : IEnumerator<ListLevel>
    {
        private IEnumerator enumerator;

        public ListLevelEnumerator(IEnumerator enumerator)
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

        public ListLevel Current
        {
            get
            {
                var current = enumerator.Current;
                return current == null ? null : new ListLevel(current);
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
