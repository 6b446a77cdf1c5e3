/*
 * Wraps a host table column as an untyped object and forwards calls to it by member name through
 * reflection. Select and Delete are invoked with no arguments. Application and Cells are wrapped
 * in this library's classes, Parent is returned raw, and Width is read and written as a float. Any
 * exception the host raises during a call is unwrapped from TargetInvocationException and
 * rethrown, so callers see the host's own error.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Reflection;

    public class Column
    {
        /// <summary>
        /// Raw host column that every member targets. It is set only by the constructor, and it is
        /// internal so other wrappers in the assembly can pass it back to the host.
        /// </summary>
        internal object value;

        /// <summary>
        /// No null check. A null value makes each member throw NullReferenceException at GetType.
        /// </summary>
        public Column(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Exposes the raw host object as is, for host members this wrapper does not forward.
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
                // Delete runs on the host object. The wrapper keeps its reference afterwards, so
                // later calls through it go to whatever the host then does with a deleted column.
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
                    // Null stays null; only a non-null host result gets a new Application wrapper,
                    // built fresh on every read.
                    if (obj2 != null)
                    {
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
                        // Returned as the raw host object. Both branches yield obj2.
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
                        // The host's cell collection is wrapped in a new CellRange on each read,
                        // so the caller gets a wrapper rather than the raw collection.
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

        public float Width
        {
            get
            {
                try
                {
                    // Unboxing needs an exact boxed Single. A boxed double or int would throw
                    // InvalidCastException, which is not caught here.
                    return (float)this.value.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, this.value, null);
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
                    // The float is boxed into a one-element argument array and set by name. The
                    // host decides whether the width is accepted; a rejection arrives as its own
                    // exception through the catch below.
                    this.value.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
