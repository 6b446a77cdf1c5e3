/*
 * Wraps a host window pane as an untyped object and forwards calls to it by member name through
 * reflection. Activate is invoked with no arguments. Active is read as a three-state MsoTriState
 * rather than a bool, and ViewType passes through int to reach PpViewType. Application is wrapped,
 * Parent is returned raw, and host failures are rethrown unwrapped from TargetInvocationException.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Reflection;
    using Microsoft.Office.Core;

    public class Pane
    {
        /// <summary>
        /// Raw host pane that all members target. It is set once in the constructor.
        /// </summary>
        internal object value;

        /// <summary>
        /// There is no null check. A null value makes every member throw NullReferenceException at
        /// GetType.
        /// </summary>
        public Pane(object value)
        {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }

        public void Activate()
        {
            try
            {
                // Activate is invoked with no arguments.
                this.value.GetType().InvokeMember("Activate", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    object obj2 = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (obj2 != null)
                    {
                        // The raw host object is passed back unwrapped. Both branches return the
                        // same result, so null stays null.
                        return obj2;
                    }
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public MsoTriState Active
        {
            get
            {
                try
                {
                    // The result is unboxed straight to MsoTriState, so callers compare it against
                    // that enum's members, not against true or false.
                    return (MsoTriState)this.value.GetType().InvokeMember("Active", BindingFlags.GetProperty, null, this.value, null);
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
                    object obj2 = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (obj2 != null)
                    {
                        // Each read creates a new Application wrapper over the host's object.
                        return new Application(obj2);
                    }
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public PpViewType ViewType
        {
            get
            {
                try
                {
                    // The host's int is unboxed and then converted to PpViewType. A value with no
                    // named member still converts.
                    return (PpViewType)((int)this.value.GetType().InvokeMember("ViewType", BindingFlags.GetProperty, null, this.value, null));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
