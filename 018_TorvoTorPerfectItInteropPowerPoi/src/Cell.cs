/*
 * Wraps a host table cell held as an untyped object and forwards each call to it by name through
 * reflection, so the code compiles without a typed reference to the host's object model. Every
 * member follows one path: look up the member named by the string on the wrapped object's run-time
 * type, invoke it, and turn an invocation failure into the host's own exception. Results that are
 * host objects come back wrapped in this library's Application, Shape and Borders classes, or
 * null. Parent is returned unwrapped, and Selected comes back as a plain bool.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    public class Cell
    {
        /// <summary>
        /// Raw host object that every member targets. It is internal, so other wrappers in the
        /// assembly can read it: Merge reads it from its argument to hand the host its own object.
        /// </summary>
        internal object value;

        /// <summary>
        /// The value is stored without a null check. A null here makes every later member fail with
        /// NullReferenceException at the GetType call, before anything reaches the host.
        /// </summary>
        public Cell(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Hands back the same reference held in value, without wrapping or copying it. Callers can
        /// use this to reach host members that have no wrapper yet.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }

        public void Merge([In, MarshalAs(UnmanagedType.Struct)] Cell MergeTo)
        {
            // The array is built outside the try, so a null MergeTo throws NullReferenceException
            // straight to the caller. The raw object is passed because the host cannot use a
            // wrapper.
            object[] objArray = new object[] { MergeTo.value };
            try
            {
                this.value.GetType().InvokeMember("Merge", BindingFlags.InvokeMethod, null, this.value, objArray);
            }
            catch (TargetInvocationException ex)
            {
                // Reflection wraps any exception thrown by the invoked member in
                // TargetInvocationException. Rethrowing the inner one lets callers catch the
                // host's error type directly.
                throw ex.InnerException;
            }
        }

        public void Split([In, MarshalAs(UnmanagedType.Struct)] int NumRows, [In, MarshalAs(UnmanagedType.Struct)] int NumColumns)
        {
            // Arguments are boxed and passed by position: rows first, then columns. For example,
            // Split(2, 3) invokes the host's Split with 2 and 3 in that order.
            object[] objArray = new object[] { NumRows, NumColumns };
            try
            {
                this.value.GetType().InvokeMember("Split", BindingFlags.InvokeMethod, null, this.value, objArray);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void Select()
        {
            try
            {
                // A null argument array invokes Select with no arguments.
                this.value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public Application Application
        {
            get
            {
                try
                {
                    object obj2 = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    // A null host result becomes null rather than a wrapper around null, because
                    // such a wrapper would fail on its first call.
                    if (obj2 != null)
                    {
                        // Each read builds a new wrapper, so two reads give different Application
                        // instances over the same host object, and reference equality between them
                        // does not hold.
                        return new Application(obj2);
                    }
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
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
                        // Parent is passed back as the raw host object with no wrapper. Callers
                        // must cast it or wrap it themselves. Both branches return obj2, so a null
                        // result stays null.
                        return obj2;
                    }
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Shape Shape
        {
            get
            {
                try
                {
                    object obj2 = this.value.GetType().InvokeMember("Shape", BindingFlags.GetProperty, null, this.value, null);
                    if (obj2 != null)
                    {
                        // Same null-to-null rule as Application: a wrapper is built only around a
                        // non-null host result.
                        return new Shape(obj2);
                    }
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Borders Borders
        {
            get
            {
                try
                {
                    object obj2 = this.value.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, this.value, null);
                    if (obj2 != null)
                    {
                        return new Borders(obj2);
                    }
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool Selected
        {
            get
            {
                try
                {
                    // The result is unboxed directly, so it must be a boxed bool. Any other boxed
                    // type throws InvalidCastException, which is outside the
                    // TargetInvocationException handler and reaches the caller unchanged.
                    return (bool)this.value.GetType().InvokeMember("Selected", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
