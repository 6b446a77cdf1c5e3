/*
 * Adapts an untyped IEnumerator to IEnumerator<Font>. The inner enumerator handles MoveNext and
 * Reset, and Current wraps its item in a Font, with null returned as null.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class FontEnumerator : IEnumerator<Font>
    {
        private IEnumerator enumerator;

        public FontEnumerator(IEnumerator enumerator)
        {
            this.enumerator = enumerator;
        }

        #region IEnumerator<Font> Members

        public Font Current
        {
            get
            {
                var value = this.enumerator.Current;
                // Every read allocates a new Font around the same inner item, so two reads at one
                // position are not the same object.
                return value == null ? null : new Font(value);
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion IDisposable Members

        #region IEnumerator Members

        object IEnumerator.Current
        {
            get
            {
                // Calls the typed getter, so untyped callers get the Font wrapper.
                return this.Current;
            }
        }

        public bool MoveNext()
        {
            return this.enumerator.MoveNext();
        }

        public void Reset()
        {
            this.enumerator.Reset();
        }

        #endregion IEnumerator Members
    }
}
