/*
 * Wraps one effect object and forwards its methods and properties by name through
 * Type.InvokeMember. It links the other wrappers together. Reads of Timing, EffectParameters,
 * EffectInformation, Behaviors and Shape each return a new wrapper around what the wrapped object
 * returns. MoveBefore, MoveAfter and the Shape setter go the other way, unwrapping a given
 * wrapper's internal object before sending it. Every call unwraps TargetInvocationException so the
 * wrapped member's own exception reaches callers. Nothing is cached, so values such as Index are
 * read fresh on each access, and a MoveTo, MoveBefore, MoveAfter or Delete can change what later
 * reads return.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class Effect
    {
        /// <summary>
        /// The wrapped effect. It is internal because MoveBefore and MoveAfter read this field from
        /// the other Effect they are given.
        /// </summary>
        internal object value;
        /// <summary>
        /// Stores the reference unchecked. Wrappers built by Effect-returning code elsewhere rely
        /// on being passed a non-null object, since a null one fails at the first GetType() call.
        /// </summary>
        public Effect (object value)
        {
            this.value = value;
        }
        
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
        public object VSTOObject
        {
            get
            {
                return value;
            }
        }
        
        public void MoveTo([In, MarshalAs (UnmanagedType.Struct)] int toPos)
        {
            // The argument array is built before the try block, and the int is boxed into it. No
            // range check is done, so an out-of-range position fails with whatever the wrapped
            // MoveTo throws.
            object[] parameters = {toPos};
            try
            {
               value.GetType().InvokeMember("MoveTo", BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (TargetInvocationException tie)
            {
               throw tie.InnerException;
            }
        }
        public void MoveBefore([In, MarshalAs (UnmanagedType.Struct)] Effect Effect)
        {
            // The other effect is passed as its wrapped object, not the wrapper. A null argument
            // throws NullReferenceException here, outside the try, before any call is made.
            object[] parameters = {Effect.value};
            try
            {
               value.GetType().InvokeMember("MoveBefore", BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (TargetInvocationException tie)
            {
               throw tie.InnerException;
            }
        }
        public void MoveAfter([In, MarshalAs (UnmanagedType.Struct)] Effect Effect)
        {
            // Mirrors MoveBefore: the target effect is unwrapped to its internal object, and a
            // null argument fails on this line.
            object[] parameters = {Effect.value};
            try
            {
               value.GetType().InvokeMember("MoveAfter", BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (TargetInvocationException tie)
            {
               throw tie.InnerException;
            }
        }
        public void Delete()
        {
            try
            {
               // A null argument array means the method is invoked with no arguments. After this
               // call, the wrapper still holds the same reference and keeps forwarding to it.
               value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);
            }
            catch (TargetInvocationException tie)
            {
               throw tie.InnerException;
            }
        }
        public Application Application
        {
            get
            {
                try
                {
                    object property = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    if (property != null)
                    {
                        // A new Application wrapper is made on every read, or null if the wrapped
                        // object returns null.
                        return new Application(property);
                    }
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }


        public object Parent
        {
            get
            {
                try
                {
                    object property = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                    if (property != null)
                    {
                        // Returned raw because no wrapper type is applied to the parent.
                        return property;
                    }
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Shape Shape
        {
            get
            {
                try
                {
                    object property = value.GetType().InvokeMember("Shape", BindingFlags.GetProperty, null, value, null);
                    if (property != null)
                    {
                        // Each read yields a new Shape wrapper around the returned object, so
                        // comparing two reads by reference gives false.
                        return new Shape(property);
                    }
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // In this setter, value is the incoming Shape wrapper and value.value is its
                    // wrapped object. A null Shape causes a NullReferenceException while the
                    // argument array is built, which the catch does not handle.
                    this.value.GetType().InvokeMember("Shape", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Int32 Index
        {
            get
            {
                try
                {
                    // Read-only. The boxed result must be exactly an Int32. Because each read is a
                    // fresh call, the value can differ after a move or deletion.
                    return (Int32) value.GetType().InvokeMember("Index", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Timing Timing
        {
            get
            {
                try
                {
                    object property = value.GetType().InvokeMember("Timing", BindingFlags.GetProperty, null, value, null);
                    if (property != null)
                    {
                        // The Timing wrapper keeps the returned object itself, so its setters act
                        // directly on that object. A new wrapper is still created on each read.
                        return new Timing(property);
                    }
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public MsoAnimEffect EffectType
        {
            get
            {
                try
                {
                    // The result is unboxed as Int32 and then converted to MsoAnimEffect, with no
                    // check that the number is a named member.
                    return (MsoAnimEffect) (Int32) value.GetType().InvokeMember("EffectType", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sent as Int32 so the wrapped object receives a plain integer, for example
                    // (MsoAnimEffect)5 goes out as 5.
                    this.value.GetType().InvokeMember("EffectType", BindingFlags.SetProperty, null, this.value, new object[] {(Int32) value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public EffectParameters EffectParameters
        {
            get
            {
                try
                {
                    object property = value.GetType().InvokeMember("EffectParameters", BindingFlags.GetProperty, null, value, null);
                    if (property != null)
                    {
                        // Wraps the returned object in EffectParameters, whose setters then write
                        // straight to it.
                        return new EffectParameters(property);
                    }
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Int32 TextRangeStart
        {
            get
            {
                try
                {
                    // Read-only. Each read, like TextRangeLength below, is its own call to the
                    // wrapped object.
                    return (Int32) value.GetType().InvokeMember("TextRangeStart", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Int32 TextRangeLength
        {
            get
            {
                try
                {
                    return (Int32) value.GetType().InvokeMember("TextRangeLength", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Int32 Paragraph
        {
            get
            {
                try
                {
                    // The boxed result must be an Int32.
                    return (Int32) value.GetType().InvokeMember("Paragraph", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // The paragraph number is boxed and sent without a range check here.
                    this.value.GetType().InvokeMember("Paragraph", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public string DisplayName
        {
            get
            {
                try
                {
                    object property = value.GetType().InvokeMember("DisplayName", BindingFlags.GetProperty, null, value, null);
                    if (property != null)
                    {
                        // A non-string, non-null result throws InvalidCastException. A null result
                        // is returned as null.
                        return (string) property;
                    }
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState Exit
        {
            get
            {
                try
                {
                    // Unboxed directly to MsoTriState, while the setter below sends the enum boxed
                    // as itself.
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("Exit", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Exit", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public AnimationBehaviors Behaviors
        {
            get
            {
                try
                {
                    object property = value.GetType().InvokeMember("Behaviors", BindingFlags.GetProperty, null, value, null);
                    if (property != null)
                    {
                        // Wraps the result in AnimationBehaviors, or returns null if the wrapped
                        // object gives none.
                        return new AnimationBehaviors(property);
                    }
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public EffectInformation EffectInformation
        {
            get
            {
                try
                {
                    object property = value.GetType().InvokeMember("EffectInformation", BindingFlags.GetProperty, null, value, null);
                    if (property != null)
                    {
                        // Read-only access to an EffectInformation wrapper. Its members are all
                        // getters, so that wrapper only reads from the returned object.
                        return new EffectInformation(property);
                    }
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
    }
}
