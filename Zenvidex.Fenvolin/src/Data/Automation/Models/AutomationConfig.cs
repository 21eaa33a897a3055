/*
 * Holds the settings of one automation run: the processes to watch, the polling interval, an
 * optional timeout, the window patterns and the state machine's initial, transition and final
 * lists, plus the scenario and observer.
 */
using System;
using System.Collections.Generic;

namespace Zenvidex.Fenvolin.Data.Automation.Models
{
    internal sealed class AutomationConfig
    {
        public int[] TargetProcessIds { get; set; }

        public int PollingIntervalMs { get; set; } = 50;

        public TimeSpan? Timeout { get; set; }

        public AutomationMode Mode { get; set; }

        /// <summary>
        /// The collections start as empty arrays, so readers can enumerate them without null
        /// checks.
        /// </summary>
        public IReadOnlyList<WindowPattern> Patterns { get; internal set; } = new WindowPattern[0];

        public IReadOnlyList<string> InitialStates { get; internal set; } = new string[0];

        internal IReadOnlyList<StateTransition> Transitions { get; set; } = new StateTransition[0];

        public IReadOnlyList<string> FinalStates { get; internal set; } = new string[0];

        public AutomationScenario Scenario { get; set; }

        public IAutomationObserver Observer { get; set; }
    }
}
