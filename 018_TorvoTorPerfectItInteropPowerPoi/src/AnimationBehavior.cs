/*
 * Wraps an untyped object and reaches its animation-behavior members by name through reflection,
 * so this class needs no static reference to the wrapped type. Every member takes the same path:
 * get the runtime type of the stored object, call InvokeMember with the member name, then convert
 * the result. Nested objects are wrapped in their own classes, enum values are unboxed from int,
 * and untyped values pass straight through. The stored object is the only state and is set once by
 * the constructor. A TargetInvocationException from the call is replaced by its inner exception,
 * so callers see the error raised by the wrapped member itself.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class AnimationBehavior
    {
        #pragma warning disable IDE1006
        internal System.Object value;
        #pragma warning restore IDE1006

        /// <summary>
        /// Hands out the wrapped object itself rather than a wrapper; the Obsolete attribute makes
        /// each use produce a compiler warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        { 
            get { return value; }
        }

        /// <summary>
        /// No null check is made here; with a null argument every member later fails with a
        /// NullReferenceException at value.GetType().
        /// </summary>
        public AnimationBehavior(System.Object value)
        {
            this.value = value;
        }

        public void Delete()
        {
            try
            {
                // Calls the wrapped object's Delete method with no arguments; the null binder lets
                // the default binder resolve the member by name.
                value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex) 
            {
                // Only TargetInvocationException is unwrapped; other exceptions thrown by
                // InvokeMember itself escape unchanged.
                throw ex.InnerException;
            }
        }

        public Application Application
        {
            get
            {
                try
                {
                    // Each read builds a new Application wrapper around the returned object, so
                    // two reads give two distinct wrapper instances even when they wrap the same
                    // object. A null result yields null instead of a wrapper around null.
                    System.Object result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return new Application(result);
                    else
                        return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public System.Object Parent
        {
            get
            {
                try
                {
                    // The parent is returned as the raw object, not wrapped; both branches of the
                    // null check return result, so a null parent simply comes back as null.
                    System.Object result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return result;
                    else
                        return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public MsoAnimAdditive Additive
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("Additive", BindingFlags.GetProperty, null, this.value, null);
                    // The result is unboxed as int before the enum cast, so it must be a boxed int
                    // or a boxed int-based enum. A null result throws NullReferenceException and
                    // any other type throws InvalidCastException here, and the catch does not
                    // handle either.
                    return (MsoAnimAdditive)(int)result;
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
                    // Inside a setter the bare name value means the incoming argument, so
                    // this.value is needed to reach the wrapped object. The enum is sent as its
                    // int value; for example, a member whose value is 2 is passed as the integer
                    // 2.
                    this.value.GetType().InvokeMember("Additive", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public MsoAnimAccumulate Accumulate
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("Accumulate", BindingFlags.GetProperty, null, this.value, null);
                    // Uses the same int-unbox-then-cast conversion as Additive; no range check is
                    // made, so an int with no matching named member still becomes an enum value.
                    return (MsoAnimAccumulate)(int)result;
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
                    this.value.GetType().InvokeMember("Accumulate", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public MsoAnimType Type
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, this.value, null);
                    // Unboxed from int and cast to MsoAnimType without checking that the number is
                    // a defined member.
                    return (MsoAnimType)(int)result;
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
                    // Sends the int form of the enum, the same form the getter expects to read
                    // back.
                    this.value.GetType().InvokeMember("Type", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public MotionEffect MotionEffect
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("MotionEffect", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return new MotionEffect(result);
                    else
                        return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public ColorEffect ColorEffect
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("ColorEffect", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return new ColorEffect(result);
                    else
                        return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public ScaleEffect ScaleEffect
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("ScaleEffect", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return new ScaleEffect(result);
                    else
                        return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public RotationEffect RotationEffect
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("RotationEffect", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return new RotationEffect(result);
                    else
                        return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public PropertyEffect PropertyEffect
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("PropertyEffect", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return new PropertyEffect(result);
                    else
                        return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Timing Timing
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("Timing", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return new Timing(result);
                    else
                        return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public CommandEffect CommandEffect
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("CommandEffect", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return new CommandEffect(result);
                    else
                        return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public FilterEffect FilterEffect
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("FilterEffect", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return new FilterEffect(result);
                    else
                        return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public SetEffect SetEffect
        {
            get
            {
                try
                {
                    // Follows the rule of the other nested-object getters: a fresh wrapper for a
                    // non-null result and null otherwise, with no wrapper cached between reads.
                    System.Object result = value.GetType().InvokeMember("SetEffect", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return new SetEffect(result);
                    else
                        return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
