/*
 * Wraps a collection object and hands out Editor wrappers for its elements by calling its members
 * by name through reflection. Item and Add each pass their single argument to the same-named
 * method and wrap any non-null result in a new Editor. Count, Creator and Parent are read directly
 * from the collection. Exceptions raised inside the target are unwrapped and rethrown, as in
 * Editor.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class Editors
    {
        /// <summary>
        /// The collection object shared by every member; no null check is made when it is stored.
        /// </summary>
        internal object value;

        public Editors(object value)
        {
            this.value = value;
        }

        #region IEditors Members

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }

        /// <summary>
        /// MarshalAs with UnmanagedType.Struct marks Index for marshalling as a VARIANT when the
        /// method is reached through interop.
        /// </summary>
        public Editor Item([In, MarshalAs(UnmanagedType.Struct)] object Index)
        {
            // Index is packed into a one-element argument array so InvokeMember passes it as the
            // only parameter; it is not checked here, so the wrapped collection decides what
            // counts as a valid index.
            object[] paramArray = { Index };
            try
            {
                object retObj = value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
                if (retObj != null)
                    return new Editor(retObj);
                else
                    return null;
            }
            catch (System.Reflection.TargetInvocationException exc)
            {
                // Rethrows the exception raised by the collection itself, for example on an index
                // it rejects, instead of the reflection wrapper.
                throw exc.InnerException;
            }

        }

        public Editor Add([In, MarshalAs(UnmanagedType.Struct)] object EditorID)
        {
            object[] paramArray = { EditorID };
            try
            {
                // The object returned by Add is wrapped in a fresh Editor; a null return gives
                // null rather than a wrapper around null.
                object retObj = value.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
                if (retObj != null)
                    return new Editor(retObj);
                else
                    return null;
            }
            catch (System.Reflection.TargetInvocationException exc)
            {
                throw exc.InnerException;
            }

        }

        public Application Application
        {
            get
            {
                try
                {
                    object retObj = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (retObj != null)
                        return new Application(retObj);
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }

        public Int32 Creator
        {
            get
            {
                try
                {
                    return (Int32)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    object retObj = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (retObj != null)
                        return retObj;
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }

        public int Count
        {
            get
            {
                try
                {
                    // Count must come back as a boxed int; a null or differently typed result
                    // makes the unboxing throw.
                    return (Int32)value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }
        #endregion
    }
}
