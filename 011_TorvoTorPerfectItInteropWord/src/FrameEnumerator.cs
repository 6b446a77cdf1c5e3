using System.Collections;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps a late-bound enumerator from the processor's collection and hands out typed
    /// Frame wrappers. The position moves only through the wrapped enumerator.
    /// </summary>
    public class FrameEnumerator : IEnumerator<Frame>
    {
        private IEnumerator enumerator;

        public FrameEnumerator(IEnumerator enumerator)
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

        public Frame Current
        {
            get
            {
                var current = enumerator.Current;
                return current == null ? null : new Frame(current);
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
