using PerfectIt.Shared.ExceptionHandling;
using System;

namespace PerfectIt.Shared.Events
{
    /// <summary>
    /// Arguments to contain specifics about an unhandled exception. This permits the main exception form
    /// to be displayed correctly.
    /// </summary>
    public class RxUnhandledExceptionEventArgs : EventArgs
    {
        /// <summary>
        /// The exception that was thrown
        /// </summary>
        public Exception Exception { get; private set; }


        /// <summary>
        /// The object that threw the exception
        /// </summary>
        public object Sender { get; private set; }


        /// <summary>
        /// What to do about it
        /// </summary>
        public ExceptionFormResult ExceptionAction { get; private set; }


        /// <summary>
        /// New up args
        /// </summary>
        /// <param name="sender">The sender of the exception</param>
        /// <param name="exception">The exception itself</param>
        /// <param name="exceptionAction">What to do about the throw</param>
        /// <returns>New args instance</returns>
        public static RxUnhandledExceptionEventArgs New(object sender, Exception exception,
            ExceptionFormResult exceptionAction = ExceptionFormResult.Continue)
        {
            // The action defaults to Continue, so callers that only report a throw do not ask for
            // the add-in to stop or reset. Pass a different result to change how the exception
            // form responds.
            return new RxUnhandledExceptionEventArgs
            {
                Sender = sender,
                Exception = exception,
                ExceptionAction = exceptionAction
            };
        }
    }
}
