using System;

namespace PerfectIt.Shared.Events
{
    /// <summary>
    /// Event args for licensing page about to show
    /// </summary>
    public class ActivatePerfectItLicenseEventArgs : EventArgs
    {
        /// <summary>
        /// The sender of the event
        /// </summary>
        public object Sender { get; private set; }


        /// <summary>
        /// Create new instance of args
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <returns>New event instance</returns>
        public static ActivatePerfectItLicenseEventArgs New(object sender)
        {
            // The sender is the only payload, and it is set once here because the setter is
            // private.
            return new ActivatePerfectItLicenseEventArgs
            {
                Sender = sender
            };
        }
    }
}
