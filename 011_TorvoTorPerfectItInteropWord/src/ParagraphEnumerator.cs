using System.Collections;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps a late-bound enumerator from the processor's collection and hands out typed
    /// Paragraph wrappers. The position moves only through the wrapped enumerator.
    /// </summary>
    public class ParagraphEnumerator : IEnumerator<Paragraph>
    {
        private IEnumerator enumerator;

        public ParagraphEnumerator(IEnumerator enumerator)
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

        public Paragraph Current
        {
            get
            {
                var current = enumerator.Current;
                return current == null ? null : new Paragraph(current);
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
