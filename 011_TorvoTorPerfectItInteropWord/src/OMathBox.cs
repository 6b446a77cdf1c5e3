/*
 * Wraps a late-bound object and exposes three bool flags, OpEmu, NoBreak and Diff, alongside the
 * Application, Creator, Parent and E members that these wrappers share. Each member is one
 * reflection call by name on the wrapped object. TargetInvocationException is unwrapped, so the
 * target's own exception reaches the caller.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word;

public class OMathBox
{
    /// <summary>
    /// Holds the wrapped object. The constructor does not reject null, and a null here turns every
    /// member into a NullReferenceException.
    /// </summary>
    internal object value;

    public OMathBox(object value)
    {
        this.value = value;
    }

    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject => value;

    public Application Application
    {
        get
        {
            try
            {
                // Null stays null. Otherwise a new Application wrapper is built on every read.
                object obj = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new Application(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public int Creator
    {
        get
        {
            try
            {
                // The unbox to int throws if the target returns null or another type, and that
                // exception is not caught.
                return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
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
                object obj = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return obj;
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMath E
    {
        get
        {
            try
            {
                // E comes back as a new OMath wrapper on each read, or as null.
                object obj = value.GetType().InvokeMember("E", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMath(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public bool OpEmu
    {
        get
        {
            try
            {
                // The result is unboxed to bool, and a non-bool result throws outside the one
                // exception type that is handled.
                return (bool)value.GetType().InvokeMember("OpEmu", BindingFlags.GetProperty, null, value, null);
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
                // value is the setter's bool and this.value is the wrapped object. Swapping them
                // would aim the call at the bool instead of the target.
                this.value.GetType().InvokeMember("OpEmu", BindingFlags.SetProperty, null, this.value, new object[] { value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public bool NoBreak
    {
        get
        {
            try
            {
                return (bool)value.GetType().InvokeMember("NoBreak", BindingFlags.GetProperty, null, value, null);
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
                // The new value is boxed into a one-element array, which is the argument list
                // SetProperty passes to the target.
                this.value.GetType().InvokeMember("NoBreak", BindingFlags.SetProperty, null, this.value, new object[] { value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public bool Diff
    {
        get
        {
            try
            {
                // Each read is a fresh call, because the wrapper caches nothing.
                return (bool)value.GetType().InvokeMember("Diff", BindingFlags.GetProperty, null, value, null);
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
                // Nothing checks the value before it is sent. Any rejection comes from the target
                // and is rethrown unwrapped.
                this.value.GetType().InvokeMember("Diff", BindingFlags.SetProperty, null, this.value, new object[] { value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }
}
