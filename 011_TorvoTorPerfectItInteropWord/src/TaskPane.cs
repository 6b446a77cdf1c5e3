/*
 * Wraps a task-pane object and forwards Application, Creator, Parent and Visible to members of the
 * same name through late-bound InvokeMember calls. Beyond the wrapped reference no state is kept,
 * so each read reflects the object's current value.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class TaskPane
    {
        internal object value;

        public TaskPane(object value)
        {
            // The stored reference is not checked; if it is null, every property fails with
            // NullReferenceException at value.GetType().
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
                    var returnValue = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    // A fresh Application wrapper is made per read, so comparing two reads by
                    // reference gives false; null is passed through unwrapped.
                    return returnValue != null ? new Application(returnValue) : null;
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
                    // Unboxed straight to int; a null or differently typed result throws outside
                    // what the catch below handles.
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
                    var returnValue = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                    return returnValue != null ? returnValue : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool Visible
        {
            set
            {
                try
                {
                    // Setting Visible goes straight to the wrapped object with no local copy, so a
                    // later get reads back whatever the object reports, not the value last set
                    // here.
                    this.value.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            get
            {
                try
                {
                    return (bool)value.GetType().InvokeMember("Visible", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    // Rethrowing the inner exception hides the reflection layer, so callers handle
                    // the same exception they would get from calling the member directly.
                    throw ex.InnerException;
                }
            }
        }
    }
}
