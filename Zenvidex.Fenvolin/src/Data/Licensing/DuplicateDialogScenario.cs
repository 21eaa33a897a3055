/*
 * Starts a background automation run that watches for the duplicate-instance dialog of either of
 * two simulator titles and clicks its Exit button. Once that click succeeds, it calls the host's
 * callback. Start builds the window patterns and scenario config, launches the service without
 * awaiting it, and returns a handle whose Dispose releases the service. The nested observer is the
 * only link back to the host and ignores every event except a successful Exit click.
 */
using System;
using System.Threading;
using Zenvidex.Fenvolin.Data.Automation;
using Zenvidex.Fenvolin.Data.Automation.Models;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data.Licensing
{
    /// <summary>
    /// Automation scenario for the "multiple instances" dialog.
    /// Clicks Exit on the dialog and notifies the host via callback.
    /// </summary>
    internal sealed class DuplicateDialogScenario : IDisposable
    {
        private readonly AutomationService _service;
        private bool _disposed;

        private DuplicateDialogScenario(AutomationService service)
        {
            _service = service;
        }

        public static DuplicateDialogScenario Start(Action onExecute)
        {
            var config = BuildConfig(onExecute);
            var service = new AutomationService(config);
            // The task is not awaited and the default token is never cancelled, so Start returns
            // at once and this token gives no way to stop the run.
            service.RunScenarioAsync(default(CancellationToken));

            return new DuplicateDialogScenario(service);
        }

        public void Dispose()
        {
            // Repeated Dispose calls return early, so the service is disposed at most once.
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            _service.Dispose();
        }

        private static AutomationConfig BuildConfig(Action onExecute)
        {
            // Matches a standard Windows dialog (class #32770) by its title and by a RichEdit
            // control whose text contains the Korean message. The button patterns supply the keys
            // that the click action refers to.
            var mainDialog = new WindowPattern
            {
                Key = "DuplicateInstanceMain",
                Title = "X공정 Simulator",
                ClassName = "#32770",
                Controls = new ControlPattern[]
                {
                    new RichText
                    {
                        Contains = "이미 X공정 Simulator 가 실행중입니다",
                        ClassName = "RichEdit20W"
                    },
                    new Button
                    {
                        Key = "ExitButton",
                        Text = "ExitButton",
                        ClassName = "Button20W"
                    },
                    new Button
                    {
                        Key = "ContinueButton",
                        Text = "계속 실행",
                        ClassName = "Button20W"
                    }
                }
            };

            // Same layout as mainDialog for the second simulator title; here the Exit button is
            // matched by its Korean caption.
            var secondaryDialog = new WindowPattern
            {
                Key = "DuplicateInstanceMain",
                Title = "HYCD Simulator",
                ClassName = "#32770",
                Controls = new ControlPattern[]
                {
                    new RichText
                    {
                        Contains = "이미 HYCD Simulator 가 실행중입니다",
                        ClassName = "RichEdit20W"
                    },
                    new Button
                    {
                        Key = "ExitButton",
                        Text = "종료",
                        ClassName = "Button20W"
                    },
                    new Button
                    {
                        Key = "ContinueButton",
                        Text = "계속 실행",
                        ClassName = "Button20W"
                    }
                }
            };

            var scenario = new AutomationScenario
            {
                Name = "DuplicateInstance",
                Steps = new[]
                {
                    new ScenarioStep
                    {
                        // Each step targets one dialog pattern and clicks the control keyed
                        // ExitButton. It completes under WaitForDialogClose, that is, once the
                        // dialog has closed.
                        Dialog = mainDialog,
                        CompletionCondition = CompletionCondition.WaitForDialogClose,
                        Actions = new ScenarioAction[]
                        {
                            new ClickButtonAction
                            {
                                Key = "ExitButton",
                                Text = "ExitButton"
                            }
                        }
                    },
                    new ScenarioStep
                    {
                        Dialog = secondaryDialog,
                        CompletionCondition = CompletionCondition.WaitForDialogClose,
                        Actions = new ScenarioAction[]
                        {
                            new ClickButtonAction
                            {
                                Key = "ExitButton",
                                Text = "종료"
                            }
                        }
                    }
                }
            };

            // AutoClick mode polls every 50 ms, and the observer receives the action results that
            // drive the host callback.
            return new AutomationConfig
            {
                Mode = AutomationMode.AutoClick,
                Scenario = scenario,
                PollingIntervalMs = 50,
                TargetProcessIds = new int[0],
                Observer = new ExitClickObserver(onExecute)
            };
        }

        /// <summary>
        /// Bridges automation events to the host callback; detection, close and action-start events
        /// are ignored.
        /// </summary>
        private sealed class ExitClickObserver : IAutomationObserver
        {
            private readonly Action _onExecute;

            public ExitClickObserver(Action onExecute)
            {
                _onExecute = onExecute;
            }

            public void OnDialogDetected(string patternKey, string windowTitle) { }

            public void OnDialogClosed(string patternKey) { }

            public void OnActionStarting(string patternKey, string controlKey, string controlText) { }

            public void OnActionCompleted(string patternKey, string controlKey, bool success)
            {
                // A failed click, or any control other than ExitButton (compared
                // case-insensitively), does not notify the host.
                if (!success || !string.Equals(controlKey, "ExitButton", StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                FileLogger.Instance.Info($"[DuplicateDialogScenario] Exit button '{controlKey}' executed successfully. Notifying host.");
                // Exceptions from the host callback are logged and swallowed so they never reach
                // the automation service; a null callback is skipped.
                try
                {
                    _onExecute?.Invoke();
                }
                catch (Exception ex)
                {
                    FileLogger.Instance.Error("[DuplicateDialogScenario] Failed to invoke onExecute callback.", ex);
                }
            }
        }
    }
}
