/*
 * Wraps a non-generic enumerator as a typed one: Int32Enumerator unboxes each item to int and
 * StringEnumerator converts each with ToString. Both pass MoveNext and Reset through, and after
 * Dispose they report no items instead of throwing.
 */
using System.Collections;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// Implements IEnumerator&lt;T&gt; atop the base COM-style IEnumerator that contains int items
    /// </summary>
    public class Int32Enumerator : IEnumerator<int>
    {
        private IEnumerator enumerator;

        #region IEnumerator
        public Int32Enumerator(IEnumerator enumerator)
        {
            this.enumerator = enumerator;
        }

        public void Dispose()
        {
            // Once cleared, MoveNext returns false and Current gives the default; the wrapped
            // enumerator itself is not disposed.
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

        public int Current
        {
            // A cleared enumerator or null item gives 0; an item that is not a boxed int throws
            // InvalidCastException.
            get { return (int)(enumerator?.Current ?? 0); }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }                
        #endregion
    }
    
    /// <summary>
    /// Implements IEnumerator&lt;T&gt; atop the base COM-style IEnumerator that contains string items
    /// </summary>
    public class StringEnumerator : IEnumerator<string>
    {
        private IEnumerator enumerator;

        #region IEnumerator
        public StringEnumerator(IEnumerator enumerator)
        {
            this.enumerator = enumerator;
        }

        public void Dispose()
        {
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
            // A null item or cleared enumerator gives null, not an empty string.
            get { return enumerator?.Current?.ToString(); }
        }
        
        object IEnumerator.Current
        {
            get { return Current; }
        }
        #endregion

    }
}
