using System.Collections;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps a late-bound enumerator from the processor's collection and hands out typed
    /// EmailSignatureEntry wrappers. The position moves only through the wrapped enumerator.
    /// </summary>
    public class EmailSignatureEntryEnumerator : IEnumerator<EmailSignatureEntry>
    {
        private IEnumerator enumerator;

        public EmailSignatureEntryEnumerator(IEnumerator enumerator)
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

        public EmailSignatureEntry Current
        {
            get
            {
                var current = enumerator.Current;
                return current == null ? null : new EmailSignatureEntry(current);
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
