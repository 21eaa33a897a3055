/*
 * Records one transition: its time, the from and to states, the window title, the control text,
 * the action type and whether it succeeded.
 */
using System;

namespace Zenvidex.Fenvolin.Data.Automation.Models
{
    internal sealed class TransitionLog
    {
        /// <summary>
        /// The constructor does not set Timestamp, so it keeps the default DateTimeOffset value
        /// until assigned.
        /// </summary>
        public DateTimeOffset Timestamp { get; set; }

        public string FromState { get; set; }

        public string ToState { get; set; }
        public string WindowTitle { get; set; }

        public string ControlText { get; set; }

        public AutomationActionType ActionType { get; set; }

        public bool ActionSuccess { get; set; }

        public TransitionLog()
        {
            FromState = string.Empty;
            ToState = string.Empty;
            WindowTitle = string.Empty;
            ControlText = string.Empty;
        }
    }
}
