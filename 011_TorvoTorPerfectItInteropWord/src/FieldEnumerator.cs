using System.Collections;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps a late-bound enumerator from the processor's collection and hands out typed
    /// Field wrappers. The position moves only through the wrapped enumerator.
    /// </summary>
    public class FieldEnumerator : IEnumerator<Field>
    {
        private IEnumerator enumerator;

        public FieldEnumerator(IEnumerator enumerator)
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

        public Field Current
        {
            get
            {
                var current = enumerator.Current;
                return current == null ? null : new Field(current);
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
