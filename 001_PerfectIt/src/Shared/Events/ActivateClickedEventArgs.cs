using System;

namespace PerfectIt.Shared.Events
{
    /// <summary>
    /// Event args for clicking Activate
    /// </summary>
    public class ActivateClickedEventArgs : EventArgs
    {
        /// <summary>
        /// The sender of the event
        /// </summary>
        public object Sender { get; private set; }


        /// <summary>
        /// Create new event arguments
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <returns>New event args</returns>
        public static ActivateClickedEventArgs New(object sender)
        {
            // Only the sender is recorded. Handlers must work out the activation context on their
            // own.
            return new ActivateClickedEventArgs
            {
                Sender = sender
            };
        }
    }
}
