/*
 * Wraps a late-bound chart data object and forwards three parameterless actions and two read-only
 * properties to it by name through InvokeMember. The actions discard whatever the target returns.
 * Workbook comes back as a raw object and IsLinked is unboxed to bool. Exceptions raised inside
 * the target reach callers as their inner exception.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class ChartData
    {
        internal object value;

        public ChartData(object value) => this.value = value;

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => value;

        /// <summary>
        /// Returns void, so any value the target's Activate produces is dropped and only exceptions
        /// reach the caller.
        /// </summary>
        public void Activate()
        {
            try
            {
                value.GetType().InvokeMember("Activate", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (global::System.Reflection.TargetInvocationException ex)
            {
                // Rethrowing the inner exception exposes the target's own exception rather than
                // the TargetInvocationException reflection wraps around it.
                throw ex.InnerException;
            }
        }

        public void BreakLink()
        {
            try
            {
                value.GetType().InvokeMember("BreakLink", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (global::System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void ActivateChartDataWindow()
        {
            try
            {
                value.GetType().InvokeMember("ActivateChartDataWindow", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (global::System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Returned as a raw object with no wrapper, so callers must late-bind to it themselves.
        /// </summary>
        public object Workbook
        {
            get
            {
                try
                {
                    var result = value.GetType().InvokeMember("Workbook", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result == null ? result : result;
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxed to bool; a null or non-bool result throws outside the TargetInvocationException
        /// handler.
        /// </summary>
        public bool IsLinked
        {
            get
            {
                try
                {
                    return (bool)value.GetType().InvokeMember("IsLinked", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
