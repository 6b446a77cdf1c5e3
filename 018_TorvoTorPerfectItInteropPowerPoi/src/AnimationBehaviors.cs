/*
 * Exposes a late-bound collection object, held in the value field, as a typed IEnumerable of
 * AnimationBehavior. Every member except VSTOObject reaches that object by name through
 * Type.InvokeMember, so nothing is checked at compile time and a missing or misspelled member
 * fails only when it is called. Add, the indexer and enumeration wrap the items they get in
 * AnimationBehavior, and Application wraps its result in this assembly's Application type. _Index
 * and Parent hand back the raw object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.PowerPoint
    {
        public class AnimationBehaviors : System.Collections.Generic.IEnumerable<AnimationBehavior>
        {
            /// <summary>
            /// Set only by the constructor and never replaced; if it is null, every member throws
            /// NullReferenceException at value.GetType() before any call is made.
            /// </summary>
            internal object value;

            public System.Collections.Generic.IEnumerator<AnimationBehavior> GetEnumerator()
            {
                // Gets the target's own enumerator by late binding, casts it to the non-generic
                // IEnumerator and wraps it so that items come out typed. There is no try/catch
                // here, so a failure inside the target still arrives as TargetInvocationException,
                // and a result that is not an IEnumerator throws InvalidCastException.
                return new AnimationBehaviorEnumerator((IEnumerator)(value.GetType()
                                                                          .InvokeMember("GetEnumerator",
                                                                                        BindingFlags.InvokeMethod, null,
                                                                                        value, null)));
            }

            IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                // Forwards to the generic form, so foreach over either interface uses the same
                // enumerator path.
                return GetEnumerator();
            }

            public AnimationBehaviors(object value)
            {
                // The argument is stored as given, with no type or null check.
                this.value = value;
            }

            [Obsolete(
                "Unstable API - this may be removed when the API layer is sufficiently complete")]
            public object VSTOObject
            {
                // Returns the raw object so that callers can reach members this wrapper does not
                // expose. The Obsolete attribute turns each use into a compiler warning.
                get => value;
            }

            public object _Index([In] [MarshalAs(UnmanagedType.Struct)] int Index)
            {
                // The index is boxed into a one-element argument array. Whatever the target
                // returns, including null, is passed back unwrapped.
                object[] paramsArray1 = new object[] {Index};

                try
                {
                    object result = value.GetType().InvokeMember("_Index", BindingFlags.InvokeMethod, null, value,
                        paramsArray1);
                    if (result != null) return result;
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    // Rethrowing the inner exception gives callers the target's own exception
                    // instead of the reflection wrapper. Exceptions of other types are not caught
                    // here.
                    throw ex.InnerException;
                }
            }

            public AnimationBehavior Add([In] [MarshalAs(UnmanagedType.Struct)] MsoAnimType Type,
                                         [In] [MarshalAs(UnmanagedType.Struct)] int Index = -1)
            {
                // The enum is cast to int before boxing, so the late-bound call receives a plain
                // integer. When the caller omits Index, the default of -1 is forwarded unchanged.
                object[] paramsArray1 = new object[] {(int)Type, Index};
                try
                {
                    object result = value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, value,
                        paramsArray1);
                    if (result != null) return new AnimationBehavior(result);
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }

            public int Count
            {
                get
                {
                    try
                    {
                        // The result is unboxed straight to int. A value of another type throws
                        // InvalidCastException, which the catch does not intercept.
                        return (int)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value,
                            null);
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
                        object result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null,
                            value, null);
                        // The result is wrapped as Application, unlike Parent, which stays a raw
                        // object.
                        if (result != null) return new Application(result);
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
                        object result =
                            value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                        if (result != null) return result;
                        return null;
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw ex.InnerException;
                    }
                }
            }

            public AnimationBehavior this[int i]
            {
                get
                {
                    try
                    {
                        // Item is invoked as a method with the index. Its result is wrapped
                        // without a null check, so a null item yields a wrapper around null rather
                        // than null.
                        return new AnimationBehavior(value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod,
                            null, value, new object[] {i}));
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw ex.InnerException;
                    }
                }
            }
        }
    }
