using PerfectIt.PowerPoint.Enums;
using System;

namespace PerfectIt.Shared.Events
{
    /// <summary>
    /// Event args for the reset app event
    /// </summary>
    public class ResetAppEventArgs : EventArgs
    {
        /// <summary>
        /// The sender of the event
        /// </summary>
        public object Sender { get; private set; }


        /// <summary>
        /// The name, but not the object, of the presentation being reset
        /// </summary>
        public string PresentationName { get; private set; }


        /// <summary>
        /// Which default screen of the taskpane to display
        /// </summary>
        public ResetAppDefaultScreen DefaultScreen { get; private set; }


        /// <summary>
        /// Should the taskpane close as part of the reset?
        /// </summary>
        public bool CloseTaskpaneReset { get; private set; }


        /// <summary>
        /// Create new arguments
        /// </summary>
        /// <param name="sender">The object that is the sender</param>
        /// <param name="presentationName">The presentation being reset, if it is not the active presentation. Use am empty string for active.</param>
        /// <param name="defaultScreen">Which screen should be displayed</param>
        /// <param name="closeTaskpane">Should the taskpane be closed as a part of this. Normally false, since it will be displayed</param>
        /// <returns>New event arguments</returns>
        public static ResetAppEventArgs New(object sender, string presentationName, 
            ResetAppDefaultScreen defaultScreen = ResetAppDefaultScreen.StartPerfectIt, bool closeTaskpane = false)
        {
            // An empty presentation name means the active presentation is reset. The screen
            // defaults to StartPerfectIt, and the taskpane stays open unless closeTaskpane is
            // true, because it is normally shown again after the reset.
            return new ResetAppEventArgs
            {
                Sender = sender,
                PresentationName = presentationName,
                DefaultScreen = defaultScreen,
                CloseTaskpaneReset = closeTaskpane,
            };
        }
    }
}
