using System;

namespace PerfectIt.Shared.Events
{
    /// <summary>
    /// A run of perfectit (comparison, check and/or replace) has started
    /// </summary>
    public class PerfectItRunHasStartedEventArgs : EventArgs
    {
        /// <summary>
        /// The sender
        /// </summary>
        public object Sender { get; private set; }


        /// <summary>
        /// Create a new instance
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <returns>New event arguments</returns>
        public static PerfectItRunHasStartedEventArgs New(object sender)
        {
            // Carries only the sender. Handlers learn that a comparison, check or replace run has
            // begun, but not which kind it is.
            return new PerfectItRunHasStartedEventArgs
            {
                Sender = sender
            };
        }
    }
}
