/*
 * Wraps a late-bound object and exposes eight separate bool flags on it, plus the Application,
 * Creator, Parent and E members that these wrappers share. Every getter and setter is its own
 * InvokeMember call on the wrapped object's runtime type, so setting a flag changes nothing stored
 * in the wrapper. No flag depends on another here. An exception thrown inside the target member
 * reaches the caller unwrapped from its TargetInvocationException. Any other exception from
 * InvokeMember passes through untouched.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word;

public class OMathBorderBox
{
    /// <summary>
    /// This is the only state. The constructor assigns it without checks, and nothing else in this
    /// class writes it.
    /// </summary>
    internal object value;

    public OMathBorderBox(object value)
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
                // Application comes back wrapped, or as null when the target returns null.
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
                // No setter is offered, so Creator is read-only through this wrapper.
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
                // The result is handed back as a raw object, so callers cast it themselves.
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
                // A null result gives null. Any other result gets its own new OMath wrapper on
                // each read.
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

    public bool HideTop
    {
        get
        {
            try
            {
                // The result must unbox as bool. A null result throws NullReferenceException and
                // another type throws InvalidCastException, and neither is caught here.
                return (bool)value.GetType().InvokeMember("HideTop", BindingFlags.GetProperty, null, value, null);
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
                // Here this.value is the wrapped object and value is the incoming bool. The
                // argument array carries that bool as the single property value.
                this.value.GetType().InvokeMember("HideTop", BindingFlags.SetProperty, null, this.value, new object[] { value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public bool HideBot
    {
        get
        {
            try
            {
                // The flag is read fresh on each access. The wrapper keeps no copy, so a change
                // made elsewhere on the wrapped object shows up on the next read.
                return (bool)value.GetType().InvokeMember("HideBot", BindingFlags.GetProperty, null, value, null);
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
                // Setting HideBot calls only that member, and this wrapper sends nothing to the
                // other Hide flags.
                this.value.GetType().InvokeMember("HideBot", BindingFlags.SetProperty, null, this.value, new object[] { value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public bool HideLeft
    {
        get
        {
            try
            {
                // The string names the member looked up on the target. If none is found,
                // InvokeMember throws its own exception, which the catch does not handle.
                return (bool)value.GetType().InvokeMember("HideLeft", BindingFlags.GetProperty, null, value, null);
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
                this.value.GetType().InvokeMember("HideLeft", BindingFlags.SetProperty, null, this.value, new object[] { value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public bool HideRight
    {
        get
        {
            try
            {
                // Because only InnerException is rethrown, the caller never sees a
                // TargetInvocationException from this getter.
                return (bool)value.GetType().InvokeMember("HideRight", BindingFlags.GetProperty, null, value, null);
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
                this.value.GetType().InvokeMember("HideRight", BindingFlags.SetProperty, null, this.value, new object[] { value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public bool StrikeH
    {
        get
        {
            try
            {
                // Like the Hide flags, StrikeH is a bool that is read and written on its own.
                return (bool)value.GetType().InvokeMember("StrikeH", BindingFlags.GetProperty, null, value, null);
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
                this.value.GetType().InvokeMember("StrikeH", BindingFlags.SetProperty, null, this.value, new object[] { value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public bool StrikeV
    {
        get
        {
            try
            {
                return (bool)value.GetType().InvokeMember("StrikeV", BindingFlags.GetProperty, null, value, null);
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
                this.value.GetType().InvokeMember("StrikeV", BindingFlags.SetProperty, null, this.value, new object[] { value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public bool StrikeBLTR
    {
        get
        {
            try
            {
                return (bool)value.GetType().InvokeMember("StrikeBLTR", BindingFlags.GetProperty, null, value, null);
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
                // Each call boxes the bool into a new array. Nothing validates the value before
                // the call.
                this.value.GetType().InvokeMember("StrikeBLTR", BindingFlags.SetProperty, null, this.value, new object[] { value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public bool StrikeTLBR
    {
        get
        {
            try
            {
                return (bool)value.GetType().InvokeMember("StrikeTLBR", BindingFlags.GetProperty, null, value, null);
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
                // Any flag added here needs both the getter's bool unbox and the setter's
                // this.value target to follow the same pattern.
                this.value.GetType().InvokeMember("StrikeTLBR", BindingFlags.SetProperty, null, this.value, new object[] { value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }
}
