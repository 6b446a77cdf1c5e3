/*
 * Lets callers fire and inspect eight kinds of event-handler objects through late binding. Each
 * class holds one object in its value field, and each member other than VSTOObject forwards to a
 * member of the same name on that object with Type.InvokeMember, looked up on the object's runtime
 * type at call time. Arguments that are themselves wrappers (Presentation, DocumentWindow,
 * SlideShowWindow, SlideRange) are unwrapped to their own value field before forwarding. A
 * TargetInvocationException from reflection is caught and its inner exception rethrown, so a
 * caller sees the exception the target member raised. The classes share no state, and the only
 * order needed is that a wrapper is built around its object before any member is called.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System;

    /// <summary>
    /// Wraps a handler object whose Invoke takes a presentation and a document window. Every member
    /// reaches that object only through reflection on its runtime type, so nothing here checks at
    /// compile time that the member exists.
    /// </summary>
    public class EApplication_WindowActivateEventHandler
    {
        /// <summary>
        /// The wrapped object. It is internal, so code elsewhere in the assembly can read it the
        /// way Invoke below reads Pres.value and Wn.value. Each forwarding member calls GetType on
        /// it, so if it is null each of them throws NullReferenceException.
        /// </summary>
        internal System.Object value;

        /// <summary>
        /// Stores the object as given, with no null or type check. An object that lacks the
        /// expected members is only found out when a forwarded call fails to bind.
        /// </summary>
        public EApplication_WindowActivateEventHandler(System.Object value)
        {
            this.value = value;
        }

        /// <summary>
        /// The attribute makes every use of VSTOObject raise a compiler warning. The getter returns
        /// the same reference held in value and involves no reflection.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        {
            get
            {
                return value;
            }
        }

        /// <summary>
        /// Fires the wrapped handler with the unwrapped presentation and window. InvokeMember
        /// matches arguments by position, so slot 0 must hold the presentation object and slot 1
        /// the window object.
        /// </summary>
        public void Invoke([In, MarshalAs(UnmanagedType.Struct)] Presentation Pres, [In, MarshalAs(UnmanagedType.Struct)] DocumentWindow Wn)
        {
            System.Object[] paramArrayOfObjects = new System.Object[2];
            // Pres and Wn are dereferenced before the try, so a null wrapper throws
            // NullReferenceException here and the handler never runs.
            paramArrayOfObjects[0] = Pres.value;
            paramArrayOfObjects[1] = Wn.value;
            try
            {
                // The member is looked up by name on the runtime type on every call. If no Invoke
                // accepts these arguments, InvokeMember throws MissingMethodException, which the
                // catch below does not intercept.
                value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
            }
            catch (TargetInvocationException exc)
            {
                // Rethrows the exception the handler itself raised instead of the reflection
                // wrapper, so callers can catch the same exception types as with a direct call.
                throw exc.InnerException;
            }
        }

        /// <summary>
        /// Forwards to the wrapped object's GetObjectData. Unlike Invoke, it unwraps neither
        /// argument, because SerializationInfo and StreamingContext are framework types rather than
        /// wrappers.
        /// </summary>
        public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] StreamingContext context)
        {
            System.Object[] paramArrayOfObjects = new System.Object[2];
            paramArrayOfObjects[0] = info;
            // StreamingContext is a struct, so storing it in the object array boxes a copy.
            paramArrayOfObjects[1] = context;
            try
            {
                value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        /// <summary>
        /// Returns the handler's invocation list folded back into a single delegate rather than as
        /// an array.
        /// </summary>
        public System.Delegate GetInvocationList()
        {
            try
            {
                // A null argument array selects the parameterless GetInvocationList.
                System.Object result = value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (result != null)
                {
                    // Delegate.Combine chains the entries in order: for a list of handlers A, B
                    // and C, the result is one delegate that calls A, then B, then C. A single
                    // entry comes back as itself, and an empty array gives null. If the result is
                    // not a Delegate[], the cast throws InvalidCastException, which is not caught.
                    return System.Delegate.Combine((System.Delegate[])result);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        /// <summary>
        /// Calls the target's DynamicInvoke with args as the only element of the array handed to
        /// InvokeMember. args is not unwrapped, so any wrapper objects inside it reach the handler
        /// as wrappers.
        /// </summary>
        public System.Object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] System.Object args)
        {
            System.Object[] paramArrayOfObjects = new System.Object[1];
            paramArrayOfObjects[0] = args;
            try
            {
                // The result comes back as an object; a handler with no return value yields null.
                System.Object result = value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        /// <summary>
        /// Asks the wrapped object for a copy of itself. The copy is returned raw, not wrapped in a
        /// new instance of this class.
        /// </summary>
        public System.Object Clone()
        {
            try
            {
                System.Object result = value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        /// <summary>
        /// Reads the target's Method property. GetProperty binding is used because Method is a
        /// property; InvokeMethod would look for a method of that name and fail to bind.
        /// </summary>
        public System.Reflection.MethodInfo Method
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        // A non-null value that is not a MethodInfo makes this cast throw
                        // InvalidCastException, outside the reach of the catch.
                        return (System.Reflection.MethodInfo)result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }

        /// <summary>
        /// Reports the object the handler's method is bound to. For a static method the target
        /// gives null, which passes straight through.
        /// </summary>
        public System.Object Target
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException exc)
                {
                    // As in the other members, only the reflection layer is removed before the
                    // exception leaves the getter.
                    throw exc.InnerException;
                }
            }
        }
    }

    /// <summary>
    /// Uses the same forwarding pattern as the window-activate wrapper, for a handler whose Invoke
    /// also takes a presentation and a document window. Because the two are distinct classes, one
    /// cannot stand in for the other.
    /// </summary>
    public class EApplication_WindowDeactivateEventHandler
    {
        /// <summary>
        /// Every member below reads this field; nothing in this class reassigns it after
        /// construction.
        /// </summary>
        internal System.Object value;

        public EApplication_WindowDeactivateEventHandler(System.Object value)
        {
            // The constructor is the only assignment in this class, so a wrapper stays bound to
            // one handler object unless other code in the assembly writes the internal field.
            this.value = value;
        }

        /// <summary>
        /// Unlike the forwarding members, this getter performs no reflection, so it returns null
        /// rather than throwing when value is null.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        {
            get
            {
                return value;
            }
        }

        /// <summary>
        /// The target's parameter order fixes the slot order: presentation first, window second.
        /// </summary>
        public void Invoke([In, MarshalAs(UnmanagedType.Struct)] Presentation Pres, [In, MarshalAs(UnmanagedType.Struct)] DocumentWindow Wn)
        {
            System.Object[] paramArrayOfObjects = new System.Object[2];
            paramArrayOfObjects[0] = Pres.value;
            paramArrayOfObjects[1] = Wn.value;
            try
            {
                // Any return value from the target is discarded, since this Invoke is void.
                value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
            }
            catch (TargetInvocationException exc)
            {
                // Only the TargetInvocationException layer is stripped. An exception raised by
                // InvokeMember itself, such as a binding failure, reaches the caller unchanged.
                throw exc.InnerException;
            }
        }

        /// <summary>
        /// info and context pass through as they are. A null info is handed on, and any check is
        /// left to the target.
        /// </summary>
        public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] StreamingContext context)
        {
            System.Object[] paramArrayOfObjects = new System.Object[2];
            paramArrayOfObjects[0] = info;
            paramArrayOfObjects[1] = context;
            try
            {
                value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Delegate GetInvocationList()
        {
            try
            {
                // Runs inside the try, so an exception thrown by the target's GetInvocationList is
                // unwrapped like the others.
                System.Object result = value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (result != null)
                {
                    // The combined value is a plain System.Delegate, not an instance of this
                    // wrapper. Passing it to the constructor gives it the forwarding members
                    // again.
                    return System.Delegate.Combine((System.Delegate[])result);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        /// <summary>
        /// Lets a caller fire the handler without building Presentation or DocumentWindow wrappers,
        /// since args is forwarded with no unwrapping.
        /// </summary>
        public System.Object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] System.Object args)
        {
            System.Object[] paramArrayOfObjects = new System.Object[1];
            paramArrayOfObjects[0] = args;
            try
            {
                System.Object result = value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Object Clone()
        {
            try
            {
                // A null from the target's Clone returns null. Any other result is handed back as
                // the same reference the target produced.
                System.Object result = value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Reflection.MethodInfo Method
        {
            get
            {
                try
                {
                    // Method is read through reflection on every access. Nothing is cached, so
                    // each read reflects the wrapped object's current state.
                    System.Object result = value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return (System.Reflection.MethodInfo)result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }

        public System.Object Target
        {
            get
            {
                try
                {
                    // Returns the raw receiver object, not a wrapper, so callers need to know its
                    // type to use it.
                    System.Object result = value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }
    }

    /// <summary>
    /// Wraps a handler whose Invoke takes one slide show window, so its argument array has a single
    /// slot instead of two.
    /// </summary>
    public class EApplication_SlideShowBeginEventHandler
    {
        /// <summary>
        /// Every member resolves its target member on value.GetType() at call time, so wrappers
        /// around objects of different types may bind to different overloads.
        /// </summary>
        internal System.Object value;

        public EApplication_SlideShowBeginEventHandler(System.Object value)
        {
            // Only the reference is stored; the wrapper and its creator share the same object.
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        {
            get
            {
                return value;
            }
        }

        /// <summary>
        /// Only Wn is forwarded, unwrapped to Wn.value. A null Wn throws NullReferenceException
        /// before the handler is reached.
        /// </summary>
        public void Invoke([In, MarshalAs(UnmanagedType.Struct)] SlideShowWindow Wn)
        {
            System.Object[] paramArrayOfObjects = new System.Object[1];
            paramArrayOfObjects[0] = Wn.value;
            try
            {
                // Passes the one-element array; an Invoke on the target that expects two
                // parameters would not match this call.
                value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        /// <summary>
        /// Works the same as GetObjectData in the other wrappers; only the object it forwards to
        /// differs.
        /// </summary>
        public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] StreamingContext context)
        {
            System.Object[] paramArrayOfObjects = new System.Object[2];
            paramArrayOfObjects[0] = info;
            paramArrayOfObjects[1] = context;
            try
            {
                value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Delegate GetInvocationList()
        {
            try
            {
                System.Object result = value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (result != null)
                {
                    // For an invocation list holding one delegate, Combine returns that delegate
                    // itself, so the result is the wrapped handler's sole entry.
                    return System.Delegate.Combine((System.Delegate[])result);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        /// <summary>
        /// args goes to the target untouched, so unlike Invoke it may carry raw objects rather than
        /// SlideShowWindow wrappers.
        /// </summary>
        public System.Object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] System.Object args)
        {
            System.Object[] paramArrayOfObjects = new System.Object[1];
            paramArrayOfObjects[0] = args;
            try
            {
                System.Object result = value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Object Clone()
        {
            try
            {
                // Clone runs on the target's own type; the wrapper does not decide whether the
                // copy is shallow or deep.
                System.Object result = value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Reflection.MethodInfo Method
        {
            get
            {
                try
                {
                    // The reflection lookup is repeated on every access, so a caller that needs
                    // the value often can keep the returned MethodInfo.
                    System.Object result = value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return (System.Reflection.MethodInfo)result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }

        public System.Object Target
        {
            get
            {
                try
                {
                    // For a delegate bound to an instance method, this is that instance, returned
                    // exactly as the target reports it.
                    System.Object result = value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }
    }

    /// <summary>
    /// Has the same one-window Invoke shape as the slide-show-begin wrapper. The two differ only in
    /// type, so a handler wrapped by one has to be rewrapped to be passed where the other is
    /// expected.
    /// </summary>
    public class EApplication_SlideShowNextBuildEventHandler
    {
        /// <summary>
        /// The field is internal, so other wrappers and code in the assembly can reach the handler
        /// object without the obsolete VSTOObject.
        /// </summary>
        internal System.Object value;

        public EApplication_SlideShowNextBuildEventHandler(System.Object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Marked obsolete; the getter still works and returns value unchanged.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        {
            get
            {
                return value;
            }
        }

        /// <summary>
        /// Unwraps the window before the call, so the handler receives the inner object, never this
        /// assembly's SlideShowWindow wrapper.
        /// </summary>
        public void Invoke([In, MarshalAs(UnmanagedType.Struct)] SlideShowWindow Wn)
        {
            System.Object[] paramArrayOfObjects = new System.Object[1];
            paramArrayOfObjects[0] = Wn.value;
            try
            {
                // If the handler throws, the exception arrives here wrapped in a
                // TargetInvocationException and is unwrapped by the catch below.
                value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] StreamingContext context)
        {
            System.Object[] paramArrayOfObjects = new System.Object[2];
            paramArrayOfObjects[0] = info;
            paramArrayOfObjects[1] = context;
            try
            {
                // The wrapped object must expose an accessible GetObjectData taking these two
                // argument types, or the call fails to bind.
                value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Delegate GetInvocationList()
        {
            try
            {
                // A null argument array calls the target's GetInvocationList with no parameters.
                System.Object result = value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (result != null)
                {
                    return System.Delegate.Combine((System.Delegate[])result);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] System.Object args)
        {
            System.Object[] paramArrayOfObjects = new System.Object[1];
            paramArrayOfObjects[0] = args;
            try
            {
                // InvokeMember returns the target's DynamicInvoke result as an object, so a
                // value-type return arrives boxed.
                System.Object result = value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Object Clone()
        {
            try
            {
                // The copy comes from the target's own Clone; this wrapper adds no copying of its
                // own.
                System.Object result = value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Reflection.MethodInfo Method
        {
            get
            {
                try
                {
                    // Method is fetched as a property value, not invoked.
                    System.Object result = value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return (System.Reflection.MethodInfo)result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }

        public System.Object Target
        {
            get
            {
                try
                {
                    // A null Target result, as for a static method, is returned unchanged.
                    System.Object result = value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }
    }

    /// <summary>
    /// Wraps a handler with the one-window Invoke shape used by the slide-show-begin and next-build
    /// wrappers. Its forwarding and exception handling match theirs.
    /// </summary>
    public class EApplication_SlideShowNextSlideEventHandler
    {
        /// <summary>
        /// Each forwarded call starts from this object's runtime type.
        /// </summary>
        internal System.Object value;

        public EApplication_SlideShowNextSlideEventHandler(System.Object value)
        {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        {
            get
            {
                return value;
            }
        }

        /// <summary>
        /// As in the other one-window Invoke methods, the window wrapper is unwrapped and the
        /// result discarded.
        /// </summary>
        public void Invoke([In, MarshalAs(UnmanagedType.Struct)] SlideShowWindow Wn)
        {
            System.Object[] paramArrayOfObjects = new System.Object[1];
            paramArrayOfObjects[0] = Wn.value;
            try
            {
                value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
            }
            catch (TargetInvocationException exc)
            {
                // Rethrowing the inner exception keeps the caller's catch blocks the same as for a
                // direct call on the handler.
                throw exc.InnerException;
            }
        }

        public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] StreamingContext context)
        {
            System.Object[] paramArrayOfObjects = new System.Object[2];
            paramArrayOfObjects[0] = info;
            paramArrayOfObjects[1] = context;
            try
            {
                value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        /// <summary>
        /// Returns one combined delegate. To get the separate entries, call GetInvocationList on
        /// the returned delegate itself when it is not null.
        /// </summary>
        public System.Delegate GetInvocationList()
        {
            try
            {
                System.Object result = value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (result != null)
                {
                    return System.Delegate.Combine((System.Delegate[])result);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        /// <summary>
        /// Forwards args with no unwrapping; whatever the handler returns comes back as an object.
        /// </summary>
        public System.Object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] System.Object args)
        {
            System.Object[] paramArrayOfObjects = new System.Object[1];
            paramArrayOfObjects[0] = args;
            try
            {
                System.Object result = value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Object Clone()
        {
            try
            {
                // Reflection looks up Clone on the runtime type, so the call binds only if the
                // wrapped object exposes one.
                System.Object result = value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Reflection.MethodInfo Method
        {
            get
            {
                try
                {
                    // GetProperty binding fetches the value of the Method property.
                    System.Object result = value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return (System.Reflection.MethodInfo)result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }

        public System.Object Target
        {
            get
            {
                try
                {
                    // Target comes back exactly as the wrapped object reports it.
                    System.Object result = value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }
    }

    /// <summary>
    /// Wraps a handler whose Invoke takes only a presentation, with no window argument.
    /// </summary>
    public class EApplication_SlideShowEndEventHandler
    {
        /// <summary>
        /// Holds the handler object; every forwarding member dereferences it through GetType.
        /// </summary>
        internal System.Object value;

        public EApplication_SlideShowEndEventHandler(System.Object value)
        {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        {
            get
            {
                return value;
            }
        }

        /// <summary>
        /// Forwards Pres.value as the single argument. A null Pres throws NullReferenceException
        /// before reflection is attempted.
        /// </summary>
        public void Invoke([In, MarshalAs(UnmanagedType.Struct)] Presentation Pres)
        {
            System.Object[] paramArrayOfObjects = new System.Object[1];
            paramArrayOfObjects[0] = Pres.value;
            try
            {
                value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
            }
            catch (TargetInvocationException exc)
            {
                // Unwraps the reflection exception so callers see what the handler threw.
                throw exc.InnerException;
            }
        }

        /// <summary>
        /// Forwards serialization data as-is, the same way the other wrappers do.
        /// </summary>
        public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] StreamingContext context)
        {
            System.Object[] paramArrayOfObjects = new System.Object[2];
            paramArrayOfObjects[0] = info;
            paramArrayOfObjects[1] = context;
            try
            {
                value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Delegate GetInvocationList()
        {
            try
            {
                System.Object result = value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (result != null)
                {
                    // The cast to Delegate[] sits inside the try, but the catch handles only
                    // TargetInvocationException, so a failed cast still propagates as
                    // InvalidCastException.
                    return System.Delegate.Combine((System.Delegate[])result);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] System.Object args)
        {
            System.Object[] paramArrayOfObjects = new System.Object[1];
            paramArrayOfObjects[0] = args;
            try
            {
                // The array has one slot: args is the only value handed to the target's
                // DynamicInvoke.
                System.Object result = value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Object Clone()
        {
            try
            {
                // The null argument array selects a Clone taking no arguments.
                System.Object result = value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Reflection.MethodInfo Method
        {
            get
            {
                try
                {
                    // Reads the property the same way as the other wrappers' Method getters.
                    System.Object result = value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return (System.Reflection.MethodInfo)result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }

        public System.Object Target
        {
            get
            {
                try
                {
                    // Target, like Method, is read through GetProperty binding on each access.
                    System.Object result = value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }
    }

    /// <summary>
    /// Wraps a handler whose Invoke, like the slide-show-end wrapper's, takes only a presentation.
    /// </summary>
    public class EApplication_PresentationPrintEventHandler
    {
        /// <summary>
        /// The only state in this class; no member caches anything derived from it.
        /// </summary>
        internal System.Object value;

        public EApplication_PresentationPrintEventHandler(System.Object value)
        {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        {
            get
            {
                return value;
            }
        }

        /// <summary>
        /// Unwraps Pres to its inner object before forwarding, so the handler never sees this
        /// assembly's Presentation wrapper.
        /// </summary>
        public void Invoke([In, MarshalAs(UnmanagedType.Struct)] Presentation Pres)
        {
            System.Object[] paramArrayOfObjects = new System.Object[1];
            paramArrayOfObjects[0] = Pres.value;
            try
            {
                // Any return value of the target's Invoke is ignored.
                value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        /// <summary>
        /// Forwards both serialization arguments unchanged; the target decides what to write into
        /// info.
        /// </summary>
        public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] StreamingContext context)
        {
            System.Object[] paramArrayOfObjects = new System.Object[2];
            paramArrayOfObjects[0] = info;
            paramArrayOfObjects[1] = context;
            try
            {
                value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Delegate GetInvocationList()
        {
            try
            {
                // Called inside the try, so an exception from the target's GetInvocationList is
                // unwrapped like the rest.
                System.Object result = value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (result != null)
                {
                    // Combine turns the array back into one delegate. An empty array yields null,
                    // the same value the null branch below returns.
                    return System.Delegate.Combine((System.Delegate[])result);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] System.Object args)
        {
            System.Object[] paramArrayOfObjects = new System.Object[1];
            paramArrayOfObjects[0] = args;
            try
            {
                // Holds the handler's return value, or null when the handler returns nothing.
                System.Object result = value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Object Clone()
        {
            try
            {
                // The copy returned is the target's own object, not wrapped in this class.
                System.Object result = value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Reflection.MethodInfo Method
        {
            get
            {
                try
                {
                    // Reads the Method property by name through reflection.
                    System.Object result = value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return (System.Reflection.MethodInfo)result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }

        public System.Object Target
        {
            get
            {
                try
                {
                    // Reads Target through reflection; a static handler method gives null.
                    System.Object result = value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }
    }

    /// <summary>
    /// Wraps a handler whose Invoke takes a slide range, the only wrapper here whose argument is
    /// not a presentation or a window.
    /// </summary>
    public class EApplication_SlideSelectionChangedEventHandler
    {
        /// <summary>
        /// The handler object that all members below forward to; it must not be null for them to
        /// work.
        /// </summary>
        internal System.Object value;

        public EApplication_SlideSelectionChangedEventHandler(System.Object value)
        {
            // Keeps the reference as given; no copy is made.
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        {
            get
            {
                return value;
            }
        }

        /// <summary>
        /// Forwards SldRange.value as the one argument. A null SldRange throws
        /// NullReferenceException before the call.
        /// </summary>
        public void Invoke([In, MarshalAs(UnmanagedType.Struct)] SlideRange SldRange)
        {
            System.Object[] paramArrayOfObjects = new System.Object[1];
            paramArrayOfObjects[0] = SldRange.value;
            try
            {
                // InvokeMember resolves Invoke on the runtime type each time this runs.
                value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
            }
            catch (TargetInvocationException exc)
            {
                // The handler's own exception leaves this method in place of the reflection
                // wrapper.
                throw exc.InnerException;
            }
        }

        /// <summary>
        /// Serialization arguments go through unchanged.
        /// </summary>
        public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] StreamingContext context)
        {
            System.Object[] paramArrayOfObjects = new System.Object[2];
            paramArrayOfObjects[0] = info;
            paramArrayOfObjects[1] = context;
            try
            {
                value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Delegate GetInvocationList()
        {
            try
            {
                System.Object result = value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (result != null)
                {
                    // The combined delegate keeps invocation order; a one-entry list returns that
                    // entry.
                    return System.Delegate.Combine((System.Delegate[])result);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        /// <summary>
        /// args is forwarded without unwrapping, unlike the SldRange argument of Invoke.
        /// </summary>
        public System.Object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] System.Object args)
        {
            System.Object[] paramArrayOfObjects = new System.Object[1];
            paramArrayOfObjects[0] = args;
            try
            {
                System.Object result = value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArrayOfObjects);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Object Clone()
        {
            try
            {
                // Clone is resolved and run on the target, and the result is not rewrapped.
                System.Object result = value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }

        public System.Reflection.MethodInfo Method
        {
            get
            {
                try
                {
                    // Fetches Method as a property value through reflection.
                    System.Object result = value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return (System.Reflection.MethodInfo)result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }

        public System.Object Target
        {
            get
            {
                try
                {
                    // Target is fetched the same way. A null result, as for a static method, is
                    // returned as null.
                    System.Object result = value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException exc)
                {
                    // As elsewhere, only the reflection wrapper is removed from the exception.
                    throw exc.InnerException;
                }
            }
        }
    }
}
