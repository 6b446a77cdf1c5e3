/*
 * Wraps a late-bound collection object so callers get typed access to its count, its owner links
 * and its items as Break. Every member reaches the wrapped object only through reflection calls by
 * member name, so a misspelt or absent name fails at run time, not at compile time. Errors raised
 * inside the wrapped object arrive as TargetInvocationException and are rethrown as their inner
 * exception, so callers see the original error type.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Reflection;

    public class Breaks : System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.Break>
    {

        /// <summary>
        /// Set once by the constructor and used as the target of every reflection call; nothing
        /// checks it for null, so a null here makes each member throw at GetType.
        /// </summary>
        internal object value;

        public System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.Break> GetEnumerator()
        {
            // Asks the wrapped object for its own enumerator and hands it to BreakEnumerator; the
            // cast throws InvalidCastException if that result is not a non-generic IEnumerator.
            return new BreakEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Forwards to the generic version so both foreach forms walk the same enumerator.
            return this.GetEnumerator();
        }

/// <summary>
/// Hands out the raw wrapped object; the Obsolete attribute makes every use raise a compiler
/// warning.
/// </summary>
[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }


        public Breaks(object value) {

        this.value = value;

        }


        public int Count
        {
            get
            {
                try
                {
                    // Unboxes the result straight to int, so any other returned type throws
                    // InvalidCastException.
                    return ((int)(this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException tie)
                {
                    // Rethrowing the inner exception hides the reflection layer from callers,
                    // though the stack trace now starts here.
                    throw tie.InnerException;
                }
            }
            
        }


        public TorvoTor.PerfectIt.Interop.Word.Application Application
        {
            get
            {
                try
                {
                    object t;
                    t = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    // A null result stays null instead of becoming an Application that wraps
                    // nothing.
                    if ((null != t)) {
                        return new TorvoTor.PerfectIt.Interop.Word.Application(t);
                    } else {
                        return default(TorvoTor.PerfectIt.Interop.Word.Application);
                    }
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            
        }


        public int Creator
        {
            get
            {
                try
                {
                    return ((int)(this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            
        }


        public object Parent
        {
            get
            {
                try
                {
                    object t;
                    t = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    // Both branches give the same result: the object comes back unwrapped, and
                    // null stays null.
                    if ((null != t)) {
                        return t;
                    } else {
                        return default(object);
                    }
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            
        }


        public TorvoTor.PerfectIt.Interop.Word.Break this[int i]
        {
            get
            {
                try
                {
                    // The index goes unchanged to the wrapped Item method, which decides the base
                    // and the valid range; the result is wrapped without the null check that
                    // Application makes.
                    return new TorvoTor.PerfectIt.Interop.Word.Break(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] {
                                i}));
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            
        }

    }

}
