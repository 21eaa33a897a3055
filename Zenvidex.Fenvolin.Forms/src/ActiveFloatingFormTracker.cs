/*
 * Once Start runs, polls every 100 ms for the focused top plug-in form and remembers it while it
 * is Active. A null result overwrites the stored form only after 5 seconds without an update. The
 * PlugInForm getter returns null once the stored form is older than 5 seconds, so focus that
 * briefly moves elsewhere keeps the last form.
 */
using System;
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    sealed class ActiveFloatingFormTracker : ComponentBase
    {
        readonly IWindowManager _windowManager;
        readonly System.Windows.Forms.Timer _activeFormTimer;
		readonly object _lockObject;
        IPlugInForm _plugInForm;
        DateTime _lastUpdate;

        public ActiveFloatingFormTracker(IWindowManager windowManager)
        {
            _activeFormTimer = new System.Windows.Forms.Timer();
            _lockObject = new object();
            _lastUpdate = DateTime.Now;
            _windowManager = windowManager;
            _activeFormTimer.Interval = 100;
            _activeFormTimer.Enabled = false;
            _activeFormTimer.Tick += TimerTick;
        }

		DateTime GetMovingFocusInterval() =>
			DateTime.Now.AddMilliseconds(-5000d);

		void SetPlugInForm(IPlugInForm plugInForm)
		{
            lock (_lockObject)
            {
                // Example: a form set at t=0 s and a null polled at t=2 s is ignored, since 0 ≥
                // −3. A null polled at t=6 s replaces it and restamps the time.
                if (plugInForm is null && _lastUpdate >= GetMovingFocusInterval())
                {
                    return;
                }

                _plugInForm = plugInForm;
                _lastUpdate = DateTime.Now;
            }
		}

		public IPlugInForm PlugInForm
		{
			get
			{
                lock (_lockObject)
                {
                    return _lastUpdate >= GetMovingFocusInterval() ? _plugInForm : null;
                }
            }
        }

        void TimerTick(object sender, EventArgs e)
        {
			try
			{
                var plugInForm = _windowManager?.GetFocusedTopPlugInForm();
                SetPlugInForm(plugInForm is not null && plugInForm.FormState == PlugInFormState.Active 
                    ? plugInForm 
                    : null);
            }
			catch (Exception exception)
			{
                // Errors are logged and swallowed, so a failing window query leaves the stored
                // form unchanged and the timer keeps ticking.
                Logger.WriteError(exception);
			}
        }

        public void Start() => _activeFormTimer.Start();
    }
}
