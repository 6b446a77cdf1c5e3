using System.Collections;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps a late-bound enumerator from the processor's collection and hands out typed
    /// SpellingSuggestion wrappers. The position moves only through the wrapped enumerator.
    /// </summary>
    public class SpellingSuggestionEnumerator : IEnumerator<SpellingSuggestion>
    {
        private IEnumerator enumerator;

        public SpellingSuggestionEnumerator(IEnumerator enumerator)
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

        public SpellingSuggestion Current
        {
            get
            {
                var current = enumerator.Current;
                return current == null ? null : new SpellingSuggestion(current);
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
