/*
 * Wraps a late-bound object and fans out to typed wrappers for the objects its members return,
 * such as OMathAcc, OMathBar, OMathBox and OMathBorderBox. Every property read is one InvokeMember
 * call by name on the wrapped object's runtime type. A non-null result is placed in a new instance
 * of the matching wrapper class, and a null result is returned as null. Type and Creator are
 * unboxed instead of wrapped, Parent is returned raw, and Remove is the only member invoked as a
 * method. TargetInvocationException from any call is unwrapped, so the target's own exception
 * reaches the caller.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word;

public class OMathFunction
{
    /// <summary>
    /// The field is never reassigned after construction, so after Remove this wrapper still points
    /// at the same object it held before the call.
    /// </summary>
    internal object value;

    public OMathFunction(object value)
    {
        this.value = value;
    }

    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject => value;

    public OMathFunction Remove()
    {
        try
        {
            // Remove is invoked as a method with no arguments. A non-null return is wrapped as a
            // new OMathFunction, distinct from this one, and a null return gives null.
            object obj = value.GetType().InvokeMember("Remove", BindingFlags.InvokeMethod, null, value, null);
            if (obj != null)
            {
                return new OMathFunction(obj);
            }

            return null;
        }
        catch (TargetInvocationException ex)
        {
            throw ex.InnerException;
        }
    }

    public WdOMathFunctionType Type
    {
        get
        {
            try
            {
                // The boxed result is unboxed as int and then converted to WdOMathFunctionType.
                // The conversion does not check the number, so a value with no named member still
                // comes through as that number.
                return (WdOMathFunctionType)(int)value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public Application Application
    {
        get
        {
            try
            {
                // The result is wrapped in a new Application on each read, and null stays null.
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
                // Creator is read-only here. A result that is not a boxed int throws
                // InvalidCastException, which is not caught.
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
                // The result is returned raw, not wrapped, so callers cast it themselves.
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

    public Range Range
    {
        get
        {
            try
            {
                // A new Range wrapper is built on each read, so two reads give two distinct
                // instances.
                object obj = value.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new Range(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMathArgs Args
    {
        get
        {
            try
            {
                // Args is wrapped as OMathArgs. A null result from the target gives null, not an
                // empty wrapper.
                object obj = value.GetType().InvokeMember("Args", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMathArgs(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMathAcc Acc
    {
        get
        {
            try
            {
                // Acc is wrapped as OMathAcc, and that wrapper's own members then make further
                // by-name calls on the returned object.
                object obj = value.GetType().InvokeMember("Acc", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMathAcc(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMathBar Bar
    {
        get
        {
            try
            {
                // Returns an OMathBar around the target's Bar result. Only the target decides
                // whether that result is null, and this getter simply passes null through.
                object obj = value.GetType().InvokeMember("Bar", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMathBar(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMathBox Box
    {
        get
        {
            try
            {
                // Box follows the same pattern, building a new OMathBox for each non-null result.
                object obj = value.GetType().InvokeMember("Box", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMathBox(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMathBorderBox BorderBox
    {
        get
        {
            try
            {
                // BorderBox maps to OMathBorderBox, and its flags are set through that wrapper
                // rather than here.
                object obj = value.GetType().InvokeMember("BorderBox", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMathBorderBox(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMathDelim Delim
    {
        get
        {
            try
            {
                // The Delim result is wrapped as OMathDelim on each read, and nothing is stored on
                // this instance.
                object obj = value.GetType().InvokeMember("Delim", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMathDelim(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMathEqArray EqArray
    {
        get
        {
            try
            {
                // The EqArray result becomes a new OMathEqArray, or null.
                object obj = value.GetType().InvokeMember("EqArray", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMathEqArray(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMathFrac Frac
    {
        get
        {
            try
            {
                // The Frac result becomes a new OMathFrac. Exceptions inside the target come back
                // as their inner exception.
                object obj = value.GetType().InvokeMember("Frac", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMathFrac(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMathFunc Func
    {
        get
        {
            try
            {
                // Func is a different member from this class, and its result is wrapped as
                // OMathFunc, not OMathFunction.
                object obj = value.GetType().InvokeMember("Func", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMathFunc(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMathGroupChar GroupChar
    {
        get
        {
            try
            {
                // The GroupChar result is wrapped as OMathGroupChar.
                object obj = value.GetType().InvokeMember("GroupChar", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMathGroupChar(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMathLimLow LimLow
    {
        get
        {
            try
            {
                // LimLow and the LimUpp member below are separate members, each with its own
                // wrapper class.
                object obj = value.GetType().InvokeMember("LimLow", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMathLimLow(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMathLimUpp LimUpp
    {
        get
        {
            try
            {
                object obj = value.GetType().InvokeMember("LimUpp", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMathLimUpp(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMathMat Mat
    {
        get
        {
            try
            {
                // The Mat result is wrapped as OMathMat, or null.
                object obj = value.GetType().InvokeMember("Mat", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMathMat(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMathNary Nary
    {
        get
        {
            try
            {
                // The Nary result is wrapped as OMathNary. Reading it again makes another wrapper
                // rather than reusing this one.
                object obj = value.GetType().InvokeMember("Nary", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMathNary(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMathPhantom Phantom
    {
        get
        {
            try
            {
                // The Phantom result is wrapped as OMathPhantom.
                object obj = value.GetType().InvokeMember("Phantom", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMathPhantom(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMathScrPre ScrPre
    {
        get
        {
            try
            {
                // The ScrPre result is wrapped as OMathScrPre. Each Scr member that follows uses
                // its own wrapper type.
                object obj = value.GetType().InvokeMember("ScrPre", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMathScrPre(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMathRad Rad
    {
        get
        {
            try
            {
                // The Rad result is wrapped as OMathRad.
                object obj = value.GetType().InvokeMember("Rad", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMathRad(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMathScrSub ScrSub
    {
        get
        {
            try
            {
                // The ScrSub result is wrapped as OMathScrSub.
                object obj = value.GetType().InvokeMember("ScrSub", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMathScrSub(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMathScrSubSup ScrSubSup
    {
        get
        {
            try
            {
                // ScrSubSup maps to OMathScrSubSup, a separate class from OMathScrSub and
                // OMathScrSup.
                object obj = value.GetType().InvokeMember("ScrSubSup", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMathScrSubSup(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMathScrSup ScrSup
    {
        get
        {
            try
            {
                // The ScrSup result is wrapped as OMathScrSup.
                object obj = value.GetType().InvokeMember("ScrSup", BindingFlags.GetProperty, null, value, null);
                if (obj != null)
                {
                    return new OMathScrSup(obj);
                }

                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public OMath OMath
    {
        get
        {
            try
            {
                // The property shares its name with the OMath type it returns. Inside this getter,
                // new OMath(obj) still refers to the type, and a null result gives null.
                object obj = value.GetType().InvokeMember("OMath", BindingFlags.GetProperty, null, value, null);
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
}
