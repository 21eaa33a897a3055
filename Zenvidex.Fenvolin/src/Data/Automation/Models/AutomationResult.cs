/*
 * Records how a run ended: final state, success flag, exit code, transition and user-action logs,
 * elapsed time and any error message.
 */
using System;
using System.Collections.Generic;

namespace Zenvidex.Fenvolin.Data.Automation.Models
{
    internal sealed class AutomationResult
    {
        /// <summary>
        /// Defaults to an empty string, like the logs' empty arrays, so an unfilled result reads
        /// without null checks.
        /// </summary>
        public string FinalState { get; set; } = string.Empty;

        public bool Success { get; internal set; }

        public int ExitCode { get; internal set; }

        public IReadOnlyList<TransitionLog> Log { get; set; } = new TransitionLog[0];

        public IReadOnlyList<UserActionLog> UserActions { get; set; } = new UserActionLog[0];

        public TimeSpan Duration { get; set; }

        public string ErrorMessage { get; set; }
    }
}
