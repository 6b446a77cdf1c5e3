/*
 * Lets typed code iterate a non-generic sequence as Series items: MoveNext and Reset go straight
 * to the wrapped enumerator, and Current wraps whatever raw item it points at.
 */
using System.Collections;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class SeriesEnumerator : IEnumerator<Series>
    {
        private IEnumerator enumerator;

        public SeriesEnumerator(IEnumerator enumerator)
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

        public Series Current
        {
            get
            {
                var current = enumerator.Current;
                // A new Series is built on every read, so two reads at one position give two
                // distinct objects; a null raw item is returned as null instead of being wrapped.
                return current == null ? null : new Series(current);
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
