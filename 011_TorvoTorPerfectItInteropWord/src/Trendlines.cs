/*
 * Wraps a late-bound trendline collection object and forwards each typed call to it by name
 * through reflection. Each call packs its arguments into an object array and invokes the named
 * member on the stored value. Results that stand for one trendline are wrapped in new Trendline
 * instances, and other results come back raw. The value field is set once in the constructor and
 * is the only state. Most members rethrow the inner exception of TargetInvocationException, so
 * callers see the invoked member's own error.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;

    public class Trendlines : IEnumerable<TorvoTor.PerfectIt.Interop.Word.Trendline>, IEnumerable
    {
        /// <summary>
        /// Target of every forwarded call; the constructor does not check it, so a null here makes
        /// each member throw NullReferenceException at GetType.
        /// </summary>
        internal object value;

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }

        public Trendlines(object value)
        {
            this.value = value;
        }

        public TorvoTor.PerfectIt.Interop.Word.Trendline Add([In, MarshalAs(UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.XlTrendlineType Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Order, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Period, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Forward, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Backward, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Intercept, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DisplayEquation, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DisplayRSquared, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Name)
        {
            // Type is cast to int so the invoked member sees a plain number. The eight optional
            // arguments follow in declaration order because InvokeMember matches by position;
            // swapping two entries would, e.g., send Period into the Order slot.
            object[] parameters = new object[] { (int) Type, Order, Period, Forward, Backward, Intercept, DisplayEquation, DisplayRSquared, Name };
            try
            {
                object obj2 = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, parameters);
                if (obj2 != null)
                {
                    // Each non-null result gets a new Trendline wrapper, and a null result stays
                    // null.
                    return new TorvoTor.PerfectIt.Interop.Word.Trendline(obj2);
                }
                return null;
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        public IEnumerator<TorvoTor.PerfectIt.Interop.Word.Trendline> GetEnumerator()
        {
            // TrendlineEnumerator yields typed items. There is no try/catch here, so a failure
            // reaches callers as TargetInvocationException.
            return new TrendlineEnumerator((IEnumerator) this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Here Index is optional, and it is still placed in the one-element array and forwarded
        /// even when the caller omits it.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.Trendline _Default([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index)
        {
            object[] parameters = new object[] { Index };
            try
            {
                object obj2 = this.value.GetType().InvokeMember("_Default", BindingFlags.InvokeMethod, null, this.value, parameters);
                if (obj2 != null)
                {
                    return new TorvoTor.PerfectIt.Interop.Word.Trendline(obj2);
                }
                return null;
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    object obj2 = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (obj2 != null)
                    {
                        return obj2;
                    }
                    return null;
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        public int Count
        {
            get
            {
                try
                {
                    // Direct unboxing to int, so a null or a non-int result throws rather than
                    // converting.
                    return (int) this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        public object Application
        {
            get
            {
                try
                {
                    object obj2 = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (obj2 != null)
                    {
                        return obj2;
                    }
                    return null;
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        public int Creator
        {
            get
            {
                try
                {
                    return (int) this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        public TorvoTor.PerfectIt.Interop.Word.Trendline this[int i]
        {
            get
            {
                try
                {
                    // The result is wrapped without a null check, so a null from Item becomes a
                    // Trendline wrapping null rather than null.
                    return new TorvoTor.PerfectIt.Interop.Word.Trendline(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
    }
}
