/*
 * Exposes a fixed set of methods and properties of a wrapped object by calling each one by name
 * through reflection at run time. Every member looks up the member of the same name on the runtime
 * type of the stored value and invokes it. Strings are cast, Range and Application results get new
 * wrapper objects, and Parent is returned raw. Exceptions thrown inside the target are unwrapped
 * before being rethrown. The stored value is set once by the constructor and shared by every
 * member.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class Editor
    {
        /// <summary>
        /// The wrapped object that every member calls into; it is read on each call and no result
        /// is cached.
        /// </summary>
        internal object value;

        /// <summary>
        /// Accepts any object without checking it; a null value is stored and fails only later,
        /// when a member calls GetType on it.
        /// </summary>
        public Editor(object value)
        {
            this.value = value;
        }

        #region IEditor Members

        /// <summary>
        /// Returns the same wrapped reference the other members use; the Obsolete attribute makes
        /// the compiler warn wherever it is read.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }

        public void Delete()
        {
            try
            {
                // BindingFlags.InvokeMethod calls the parameterless Delete on the runtime type;
                // the null argument array means no arguments are passed.
                value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException exc)
            {
                // Reflection wraps any exception thrown inside the called member in
                // TargetInvocationException; rethrowing its inner exception lets callers catch the
                // original exception type. Errors raised by the lookup itself are of other types
                // and are not caught here.
                throw exc.InnerException;
            }

        }

        public void DeleteAll()
        {
            try
            {
                value.GetType().InvokeMember("DeleteAll", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException exc)
            {
                throw exc.InnerException;
            }

        }

        public void SelectAll()
        {
            try
            {
                value.GetType().InvokeMember("SelectAll", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException exc)
            {
                throw exc.InnerException;
            }

        }

        public string ID
        {
            get
            {
                try
                {
                    // GetProperty reads the property named ID; a null result stays null, and a
                    // result that is not a string makes the cast throw InvalidCastException.
                    object retObj = value.GetType().InvokeMember("ID", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (retObj != null)
                        return (string)retObj;
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }

        public string Name
        {
            get
            {
                try
                {
                    object retObj = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (retObj != null)
                        return (string)retObj;
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }

        public Range Range
        {
            get
            {
                try
                {
                    // A non-null result is wrapped in a new Range on every read, so two reads give
                    // distinct wrapper instances even when they wrap the same object; null stays
                    // null rather than becoming a wrapper around nothing.
                    object retObj = value.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (retObj != null)
                        return new Range(retObj);
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }

        public Range NextRange
        {
            get
            {
                try
                {
                    object retObj = value.GetType().InvokeMember("NextRange", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (retObj != null)
                        return new Range(retObj);
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }

        public Application Application
        {
            get
            {
                try
                {
                    // Each read builds a fresh Application wrapper around whatever object the
                    // property returns.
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
                    // Unboxing to Int32 requires the property to return a boxed int: a null result
                    // throws NullReferenceException and any other boxed type throws
                    // InvalidCastException.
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
                    // Unlike Range and Application, the parent comes back as the raw object with
                    // no wrapper, so callers must cast or wrap it themselves.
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

        #endregion
    }
}
