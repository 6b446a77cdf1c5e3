/*
 * Holds one reported issue for display: its message in three pieces, a traffic-light level, an
 * error type, whether a button is shown and an optional click handler. The constructor sets every
 * value, and public setters let callers change them later.
 */
using TorvoTor.PerfectIt.DataTypes;
using System;

namespace PerfectIt.DataTypes
{
    public class ErrorItem
    {
        public string ShowText
        {
            get;
            set;
        }

        public TrafficLight Light
        {
            get;
            set;
        }

        public ErrorType ErrorType
        {
            get;
            set;
        }

        public string BoldText
        {
            get;
            set;
        }

        public string EndText
        {
            get;
            set;
        }

        public bool ShowButton
        {
            get;
            set;
        }

        public EventHandler OnClick
        {
            get;
            set;
        }

        /// <summary>
        /// Omitted arguments give ErrorType.Check, a visible button and no click handler.
        /// </summary>
        public ErrorItem(string showText, TrafficLight light, string boldText, string endText, ErrorType errorType = ErrorType.Check, bool showButton = true, EventHandler onClick = null)
        {
            ShowText = showText;
            BoldText = boldText;
            EndText = endText;
            Light = light;
            ErrorType = errorType;
            ShowButton = showButton;
            OnClick = onClick;
        }

        public override string ToString()
        {
            // Joins the three pieces with no separator, so any spacing must already be inside the
            // parts.
            return ShowText + BoldText + EndText;
        }
    }
}
