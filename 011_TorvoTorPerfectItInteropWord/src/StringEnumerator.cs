/*
 * Adapts a non-generic enumerator into one that yields strings by calling ToString on each
 * element, with null elements yielding null.
 */
using System.Collections;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class StringEnumerator : IEnumerator<string>
    {
        private IEnumerator enumerator;

        public StringEnumerator(IEnumerator enumerator)
        {
            this.enumerator = enumerator;
        }

        public void Dispose()
        {
            // After disposal MoveNext returns false, Current is null and Reset does nothing.
            enumerator = null;
        }

        public bool MoveNext()
        {
            return enumerator?.MoveNext() ?? false;
        }

        public void Reset()
        {
            enumerator?.Reset();
        }

        public string Current
        {
            get
            {
                // Converts on every read; nothing is cached.
                return enumerator?.Current?.ToString();
            }
        }

        object IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }
    }
}
