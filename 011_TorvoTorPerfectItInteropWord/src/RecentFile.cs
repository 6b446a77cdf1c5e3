/*
 * Wraps an arbitrary object so callers get typed members without a compile-time reference to its
 * type. Each member looks up the member of the same name on the wrapped object's runtime type
 * through reflection, invokes it and converts the result: object results become new Document or
 * Application wrappers, strings, ints and bools are cast, and Parent is passed through unchanged.
 * A TargetInvocationException raised by the call is unwrapped so callers see the exception the
 * wrapped member itself threw. The only state is the single reference stored at construction, and
 * every member reads it.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class RecentFile
    {
        /// <summary>
        /// The reference is stored unchecked; if it is null, every later member fails at
        /// value.GetType() with a NullReferenceException rather than a TargetInvocationException.
        /// </summary>
        public RecentFile(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Exposes the same reference the other members use, so calls made through it act on the
        /// same underlying object.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => value;

        public Document Open()
        {
            try
            {
                // A null argument array invokes the parameterless form; a non-null result is
                // wrapped in a fresh Document on every call, so two calls return distinct wrapper
                // instances.
                object returnItem = value.GetType().InvokeMember("Open", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (returnItem != null)
                {
                    return new Document(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Rethrowing the inner exception lets callers catch the wrapped member's own error
                // type instead of the reflection wrapper; every member below repeats this pattern.
                throw e.InnerException;
            }
        }

        public void Delete()
        {
            try
            {
                value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public Application Application
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (returnItem != null)
                    {
                        // Each read builds a new Application wrapper around whatever object the
                        // property returned.
                        return new Application(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public int Creator
        {
            get
            {
                try
                {
                    // This is an unboxing cast, so a result that is not a boxed int throws
                    // InvalidCastException, which the catch does not handle and which therefore
                    // reaches the caller as-is.
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (returnItem != null)
                    {
                        // Parent is returned without a wrapper, so the caller must deal with its
                        // runtime type itself.
                        return returnItem;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string Name
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (returnItem != null)
                    {
                        // A non-null result that is not a string throws InvalidCastException here,
                        // outside what the catch handles.
                        return (string)returnItem;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public int Index
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Index", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public bool ReadOnly
        {
            get
            {
                try
                {
                    // As with Creator and Index, only a boxed bool is accepted by this cast.
                    return (bool)value.GetType().InvokeMember("ReadOnly", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // The field is written as this.value because inside a setter the bare name
                    // value means the incoming bool; that bool is boxed into a one-element
                    // argument array for the call.
                    this.value.GetType().InvokeMember("ReadOnly", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string Path
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("Path", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (returnItem != null)
                    {
                        return (string)returnItem;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Internal, so code elsewhere in this assembly can read or replace the wrapped reference
        /// directly.
        /// </summary>
        internal object value;
    }
}
