/*
 * Wraps a late-bound object and exposes its Application, Creator, Parent, E and BarTop members by
 * name through reflection's InvokeMember. Each access is a fresh call on the wrapped object and
 * nothing is cached, so values reflect the object's state at the moment of the call. A failure
 * inside the target member reaches the caller as the inner exception.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word;

public class OMathBar
{
    /// <summary>
    /// The field is internal, so the rest of the assembly can reach the wrapped object. The
    /// constructor stores whatever it is given, null included.
    /// </summary>
    internal object value;

    public OMathBar(object value)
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
                // Unboxing needs the result to be a boxed int. Anything else throws
                // InvalidCastException, which the catch below does not handle.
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
                // Each non-null result is placed in a new OMath, so two reads give two different
                // wrapper instances.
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

    public bool BarTop
    {
        get
        {
            try
            {
                return (bool)value.GetType().InvokeMember("BarTop", BindingFlags.GetProperty, null, value, null);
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
                // The bool is boxed into a one-element argument array, which SetProperty passes as
                // the new value. this.value is needed because value here is the setter's
                // parameter.
                this.value.GetType().InvokeMember("BarTop", BindingFlags.SetProperty, null, this.value, new object[] { value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }
}
