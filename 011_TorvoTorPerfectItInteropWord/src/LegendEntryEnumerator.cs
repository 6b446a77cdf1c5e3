/*
 * Lets typed code iterate a non-generic sequence as LegendEntry items: MoveNext and Reset go
 * straight to the wrapped enumerator, and Current wraps whatever raw item it points at.
 */
using System.Collections;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class LegendEntryEnumerator : IEnumerator<LegendEntry>
    {
        private IEnumerator enumerator;

        public LegendEntryEnumerator(IEnumerator enumerator)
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

        public LegendEntry Current
        {
            get
            {
                var current = enumerator.Current;
                // A new LegendEntry is built on every read, so two reads at one position give two
                // distinct objects; a null raw item is returned as null instead of being wrapped.
                return current == null ? null : new LegendEntry(current);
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
