/*
 * Exposes a late-bound effect sequence, stored in value, as an IEnumerable of Effect. Clone,
 * FindFirstAnimationFor, FindFirstAnimationForClick and the four Convert methods build an argument
 * array, call the same-named target member, and wrap a non-null result in a new Effect. Wrapper
 * arguments such as Effect and Shape are unwrapped to their inner value before the call, so the
 * target receives its own objects. Enum arguments are cast to int, except the two MsoTriState
 * values, which are passed as enum values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;
using Microsoft.Office.Core;


namespace TorvoTor.PerfectIt.Interop.PowerPoint
    {
        public class Sequence : System.Collections.Generic.IEnumerable<Effect>
        {
            /// <summary>
            /// The target object for every call. It is written only by the constructor, and a null
            /// value fails at value.GetType() in each member.
            /// </summary>
            internal object value;

            public System.Collections.Generic.IEnumerator<Effect> GetEnumerator()
            {
                // Casts the target's enumerator to IEnumerator and wraps it in EffectEnumerator.
                // There is no catch, so errors stay inside TargetInvocationException.
                return new EffectEnumerator((IEnumerator)(value.GetType()
                                                               .InvokeMember("GetEnumerator", BindingFlags.InvokeMethod,
                                                                             null, value, null)));
            }

            IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                // The non-generic path reuses the typed enumerator.
                return GetEnumerator();
            }

            public Sequence(object value)
            {
                // Stored as given, with no check.
                this.value = value;
            }

            [Obsolete(
                "Unstable API - this may be removed when the API layer is sufficiently complete")]
            public object VSTOObject
            {
                // Lets callers reach the raw object directly. The Obsolete attribute warns at each
                // use.
                get => value;
            }

            public object _Index([In] [MarshalAs(UnmanagedType.Struct)] int Index)
            {
                // Boxes the index as the only argument and returns the result unwrapped.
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
                    // Rethrows what the target raised, so callers are not handed
                    // TargetInvocationException.
                    throw ex.InnerException;
                }
            }

            public Effect Clone([In] [MarshalAs(UnmanagedType.Struct)] Effect Effect,
                                [In] [MarshalAs(UnmanagedType.Struct)] int Index = -1)
            {
                // Inside these methods, the name Effect refers to the parameter, not the type, so
                // Effect.value reads the argument's inner object. A null argument throws
                // NullReferenceException here, outside the catch.
                object[] paramsArray1 = new[] {Effect.value, Index};
                try
                {
                    object result = value.GetType().InvokeMember("Clone", BindingFlags.InvokeMethod, null, value,
                        paramsArray1);
                    // A non-null clone is wrapped as an Effect, and null is returned as is.
                    if (result != null) return new Effect(result);
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }

            public Effect FindFirstAnimationFor([In] [MarshalAs(UnmanagedType.Struct)] Shape Shape)
            {
                // Passes the shape's inner object. A null Shape throws NullReferenceException
                // before the target is called.
                object[] paramsArray1 = new[] {Shape.value};

                try
                {
                    object result = value.GetType().InvokeMember("FindFirstAnimationFor", BindingFlags.InvokeMethod,
                        null, value, paramsArray1);
                    // The target's result is wrapped only if it is non-null; otherwise the method
                    // returns null, so callers must check.
                    if (result != null) return new Effect(result);
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }

            public Effect FindFirstAnimationForClick([In] [MarshalAs(UnmanagedType.Struct)] int click)
            {
                // The click number is boxed and forwarded unchanged; any range rules belong to the
                // target.
                object[] paramsArray1 = new object[] {click};

                try
                {
                    object result = value.GetType().InvokeMember("FindFirstAnimationForClick", BindingFlags.InvokeMethod,
                        null, value, paramsArray1);
                    if (result != null) return new Effect(result);
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }

            public Effect ConvertToBuildLevel([In] [MarshalAs(UnmanagedType.Struct)] Effect Effect,
                                              [In] [MarshalAs(UnmanagedType.Struct)] MsoAnimateByLevel Level)
            {
                // The inner effect object goes first, and Level, cast to int, goes second,
                // matching the target's parameters by position.
                object[] paramsArray1 = new object[] {Effect.value, (int)Level};
                try
                {
                    object result = value.GetType().InvokeMember("ConvertToBuildLevel", BindingFlags.InvokeMethod,
                        null, value, paramsArray1);
                    if (result != null) return new Effect(result);
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }

            public Effect ConvertToAnimateBackground([In] [MarshalAs(UnmanagedType.Struct)] Effect Effect,
                                                     [In] [MarshalAs(UnmanagedType.Struct)]
                                                     MsoTriState AnimateBackground)
            {
                // AnimateBackground is boxed as an MsoTriState value, not cast to int as Level and
                // unitEffect are, so the target receives the enum type itself.
                object[] paramsArray1 = new object[] {Effect.value, AnimateBackground};
                try
                {
                    object result = value.GetType().InvokeMember("ConvertToAnimateBackground", BindingFlags.InvokeMethod,
                        null, value, paramsArray1);
                    // Each Convert method returns a new Effect wrapper around whatever object the
                    // target returns, and null when it returns null.
                    if (result != null) return new Effect(result);
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }

            public Effect ConvertToAnimateInReverse([In] [MarshalAs(UnmanagedType.Struct)] Effect Effect,
                                                    [In] [MarshalAs(UnmanagedType.Struct)]
                                                    MsoTriState animateInReverse)
            {
                // Same as ConvertToAnimateBackground: the effect's inner object followed by the
                // MsoTriState value, without an int cast.
                object[] paramsArray1 = new object[] {Effect.value, animateInReverse};
                try
                {
                    object result = value.GetType().InvokeMember("ConvertToAnimateInReverse", BindingFlags.InvokeMethod,
                        null, value, paramsArray1);
                    if (result != null) return new Effect(result);
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }

            public Effect ConvertToTextUnitEffect([In] [MarshalAs(UnmanagedType.Struct)] Effect Effect,
                                                  [In] [MarshalAs(UnmanagedType.Struct)]
                                                  MsoAnimTextUnitEffect unitEffect)
            {
                // unitEffect is cast to int before boxing, in the same way as Level above.
                object[] paramsArray1 = new object[] {Effect.value, (int)unitEffect};
                try
                {
                    object result = value.GetType().InvokeMember("ConvertToTextUnitEffect", BindingFlags.InvokeMethod,
                        null, value, paramsArray1);
                    if (result != null) return new Effect(result);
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
                        // The Count property is unboxed to int. A non-int value throws
                        // InvalidCastException, which is not caught.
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
                        // The result is wrapped as Application, whereas Parent stays a raw object.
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
                        // Returned as a plain object, because its type is not fixed here.
                        if (result != null) return result;
                        return null;
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw ex.InnerException;
                    }
                }
            }

            public Effect this[int i]
            {
                get
                {
                    try
                    {
                        // Calls Item as a method and wraps the result without a null check, so a
                        // null item still produces an Effect wrapper.
                        return new Effect(value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null,
                            value, new object[] {i}));
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw ex.InnerException;
                    }
                }
            }
        }
    }
