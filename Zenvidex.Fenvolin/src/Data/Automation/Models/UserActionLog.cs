/*
 * Records one user click: its time, the state, the window title, the button text and class, the
 * process id, and whether the click was expected.
 */
using System;
using Newtonsoft.Json;

namespace Zenvidex.Fenvolin.Data.Automation.Models
{
    internal sealed class UserActionLog
    {
        public DateTimeOffset Timestamp { get; set; }

        /// <summary>
        /// Unlike the other properties, State can be assigned only from inside this assembly.
        /// </summary>
        public string State { get; internal set; }

        public string WindowTitle { get; set; }

        public string ButtonText { get; set; }

        public string ButtonClassName { get; set; }

        /// <summary>
        /// ProcessId and IsExpected are not set by the constructor and start at 0 and false.
        /// </summary>
        public int ProcessId { get; set; }

        public bool IsExpected { get; set; }

        public UserActionLog()
        {
            State = string.Empty;
            WindowTitle = string.Empty;
            ButtonText = string.Empty;
            ButtonClassName = string.Empty;
        }
    }
}
