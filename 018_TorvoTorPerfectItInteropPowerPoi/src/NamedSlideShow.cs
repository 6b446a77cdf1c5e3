/*
 * Wraps a late-bound object for one named slide show and forwards a delete call and five read-only
 * properties to it by member name through Type.InvokeMember. Every forwarding member uses the
 * object the constructor stored in value. Every forwarding member catches
 * TargetInvocationException and rethrows its inner exception, so callers see the error the target
 * raised. Application results get a new wrapper on each read, while Parent and SlideIDs come back
 * as raw objects.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class NamedSlideShow
    {
        /// <summary>
        /// The target of every call in this class. It is internal, so other code in the assembly
        /// can read it to unwrap this wrapper, as SlideShowView.InstallTracker does with
        /// MouseTracker. A null here makes each member throw NullReferenceException at the GetType
        /// call.
        /// </summary>
        internal object value;
        public NamedSlideShow(object value)
        {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return this.value; } }

        public void Delete()
        {
            try
            {
                // Uses the eight-argument overload with null modifiers, culture and named
                // parameters. Passing null for the arguments calls the member with none. A missing
                // member raises MissingMethodException, which this catch does not handle.
                value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null, null, null, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Callers get the target's own exception type rather than the reflection wrapper.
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
                    // A null result stays null. Any other result gets a fresh Application, so two
                    // reads give different wrapper instances around the same target.
                    if (returnItem != null)
                        return new Application(returnItem);
                    else
                        return null;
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
                        return returnItem;
                    else
                        return null;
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
                    // A non-string result throws InvalidCastException. That is not a
                    // TargetInvocationException, so it passes through uncaught.
                    if (returnItem != null)
                        return (string)returnItem;
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public object SlideIDs
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("SlideIDs", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (returnItem != null)
                        return returnItem;
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public int Count
        {
            get
            {
                try
                {
                    // Unboxing needs a boxed Int32 exactly: a boxed long 3 would throw
                    // InvalidCastException instead of returning 3.
                    return (int)value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
