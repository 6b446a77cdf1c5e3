/*
 * Wraps a host table row as an untyped object and forwards calls to it by member name through
 * reflection. It mirrors Column, with Height in place of Width. Select and Delete run with no
 * arguments. Cells is wrapped in a new CellRange on each read, Application in a new Application,
 * and Parent is returned as the raw host object. Height is read and written as a float, and host
 * exceptions are unwrapped from TargetInvocationException before they reach callers.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Reflection;

    public class Row
    {
        /// <summary>
        /// Raw host row that every member targets. It is internal so other wrappers in the assembly
        /// can reach it.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stored without a check. With a null value, every member fails at GetType with
        /// NullReferenceException.
        /// </summary>
        public Row(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the wrapped reference itself, for host members this wrapper does not expose.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }

        public void Select()
        {
            try
            {
                this.value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void Delete()
        {
            try
            {
                // The host deletes the row, but this wrapper still holds the reference, so later
                // calls go to the host's deleted object.
                this.value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, this.value, null);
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
                    if (obj2 != null)
                    {
                        // A wrapper is built only for a non-null result, and a new one on every
                        // read.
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
                        // Passed back raw as object; null stays null.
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

        public CellRange Cells
        {
            get
            {
                try
                {
                    object obj2 = this.value.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, this.value, null);
                    if (obj2 != null)
                    {
                        // Wrapped in a new CellRange so callers can keep working through wrappers.
                        return new CellRange(obj2);
                    }
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float Height
        {
            get
            {
                try
                {
                    // The result must be a boxed Single. Any other boxed numeric type throws
                    // InvalidCastException, which is not handled here.
                    return (float)this.value.GetType().InvokeMember("Height", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The float is boxed into a one-element array and set by name. If the host
                    // rejects the height, its own exception comes back through the catch below.
                    this.value.GetType().InvokeMember("Height", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
