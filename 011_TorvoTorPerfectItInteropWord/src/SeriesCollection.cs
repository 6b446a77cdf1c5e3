/*
 * Wraps a late-bound series collection object and exposes its members as typed C# methods and
 * properties. Every call looks up the member by name with InvokeMember on the stored object's
 * runtime type and passes the arguments as an object array. Results that stand for one series are
 * wrapped in new Series instances, and other results come back as raw objects. The value field is
 * the only state: the constructor sets it and nothing here changes it. Most members catch
 * TargetInvocationException and rethrow its inner exception, so callers see the error the invoked
 * member raised.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;

    public class SeriesCollection : IEnumerable<TorvoTor.PerfectIt.Interop.Word.Series>, IEnumerable
    {
        /// <summary>
        /// The late-bound target of every call; the constructor stores it without a check, so a
        /// null here makes each member throw NullReferenceException at GetType.
        /// </summary>
        internal object value;

        /// <summary>
        /// Returns the wrapped object itself, so callers can reach members this class does not
        /// expose.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }

        public SeriesCollection(object value)
        {
            this.value = value;
        }

        public TorvoTor.PerfectIt.Interop.Word.Series Add([In, MarshalAs(UnmanagedType.Struct)] object Source, [In, MarshalAs(UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.XlRowCol Rowcol, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SeriesLabels, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CategoryLabels, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Replace)
        {
            // Rowcol is cast to int so the invoked member receives a plain number, not this
            // library's enum. InvokeMember binds arguments by position, so this array must follow
            // the parameter order.
            object[] parameters = new object[] { Source, (int) Rowcol, SeriesLabels, CategoryLabels, Replace };
            try
            {
                object obj2 = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, parameters);
                if (obj2 != null)
                {
                    // A non-null result gets a new Series wrapper on each call; a null result is
                    // returned as null.
                    return new TorvoTor.PerfectIt.Interop.Word.Series(obj2);
                }
                return null;
            }
            catch (TargetInvocationException exception)
            {
                // Callers catch the exception the invoked member raised instead of the reflection
                // wrapper around it.
                throw exception.InnerException;
            }
        }

        public object Extend([In, MarshalAs(UnmanagedType.Struct)] object Source, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Rowcol, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CategoryLabels)
        {
            object[] parameters = new object[] { Source, Rowcol, CategoryLabels };
            try
            {
                // Unlike Add, the result is handed back unwrapped, as a raw object.
                object obj2 = this.value.GetType().InvokeMember("Extend", BindingFlags.InvokeMethod, null, this.value, parameters);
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

        public IEnumerator<TorvoTor.PerfectIt.Interop.Word.Series> GetEnumerator()
        {
            // SeriesEnumerator turns the underlying enumerator's items into typed values. There is
            // no try/catch here, so a failure surfaces as TargetInvocationException. A result that
            // is not an IEnumerator fails the cast with InvalidCastException.
            return new SeriesEnumerator((IEnumerator) this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public TorvoTor.PerfectIt.Interop.Word.Series NewSeries()
        {
            try
            {
                object obj2 = this.value.GetType().InvokeMember("NewSeries", BindingFlags.InvokeMethod, null, this.value, null);
                if (obj2 != null)
                {
                    return new TorvoTor.PerfectIt.Interop.Word.Series(obj2);
                }
                return null;
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Index goes through as an object, and the invoked member decides how to interpret it.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.Series _Default([In, MarshalAs(UnmanagedType.Struct)] object Index)
        {
            object[] parameters = new object[] { Index };
            try
            {
                object obj2 = this.value.GetType().InvokeMember("_Default", BindingFlags.InvokeMethod, null, this.value, parameters);
                if (obj2 != null)
                {
                    return new TorvoTor.PerfectIt.Interop.Word.Series(obj2);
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
                    // The result is unboxed straight to int, so a null or another numeric type
                    // throws instead of converting.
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
        public TorvoTor.PerfectIt.Interop.Word.Series this[int i]
        {
            get
            {
                try
                {
                    // Unlike _Default, there is no null check, so a null from Item yields a Series
                    // wrapping null. The index is boxed as an int, e.g. this[1] sends one int
                    // argument of 1.
                    return new TorvoTor.PerfectIt.Interop.Word.Series(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
    }
}
