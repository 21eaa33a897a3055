/*
 * Polls the focused control every 100 ms and keeps the latest focus context: the control, its
 * nearest plug-in form and the top plug-in form. A null reading is ignored while the last update
 * is less than five seconds old. The stored context is reported only within five seconds of its
 * last update. Start must be called, because the timer begins disabled. A separate static slot
 * holds the context captured for a ribbon button action.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms;

sealed class FocusTracker : ComponentBase {
	readonly System.Windows.Forms.Timer _timer;
	readonly object _lockObject;
	FocusContext _focusContext;
	DateTime _lastUpdate;

	public FocusTracker() {
		_timer = new System.Windows.Forms.Timer();
		_lockObject = new object();
		_lastUpdate = DateTime.Now;
		_timer.Interval = 100;
		_timer.Enabled = false;
		_timer.Tick += new EventHandler(TimerTick);
	}
	DateTime GetMovingFocusInterval() {
		return DateTime.Now.AddMilliseconds(-5000);
	}
	void SetFocusContext(FocusContext focusContext) {
		lock(_lockObject) {
			// Example: if the last non-null update was at 10.0 s, nulls are ignored until a
			// reading after 15.0 s replaces the context.
			if(focusContext == null && _lastUpdate >= GetMovingFocusInterval())
				return;
			_focusContext = focusContext;
			_lastUpdate = DateTime.Now;
		}
	}
	public FocusContext FocusContext {
		get {
			lock(_lockObject) {
				return _lastUpdate >= GetMovingFocusInterval() ? _focusContext : null;
			}
		}
	}
	void TimerTick(object sender, EventArgs e) {
		try {
			FocusContext curContext = FocusContext.GetCurrentContext();
			SetFocusContext(curContext);
		} catch(Exception exc) {
			// A failed poll is only logged, and polling continues on the next tick.
			Logger.WriteError(exc);
		}
	}
	public void Start() {
		_timer.Start();
	}
}
/// <summary>
/// Information about the current focus
/// </summary>
public sealed class FocusContext {
	readonly Control _focusedControl;
	readonly IPlugInForm _activeForm;
	readonly IPlugInForm _activeRootForm;
	static FocusContext RibbonButtonContext;
	static readonly object _lockObject = new object();
	FocusContext(Control focusedControl, IPlugInForm activeForm, IPlugInForm activeRootForm) {
		_focusedControl = focusedControl;
		_activeForm = activeForm;
		_activeRootForm = activeRootForm;
	}
	public Control FocusedControl {
		get { return _focusedControl; }
	}
	public IPlugInForm ActiveForm {
		get { return _activeForm; }
	}
	public IPlugInForm ActiveRootForm {
		get { return _activeRootForm; }
	}
	public static FocusContext GetCurrentContext() {
		var focus = MainForm.GetFocusedControl();
		if(focus == null) return null;
		var activeForm = MainForm.GetFirstParentPlugInForm(focus);
		var root = MainForm.GetFocusedTopPlugInForm();
		return new FocusContext(focus, activeForm, root);
	}
	public static FocusContext GetLastContext() {
		return Application.MainForm.GetLastFocusContext();
	}

	public static FocusContext GetRibbonButtonContext() {
		lock(_lockObject) {
			return RibbonButtonContext;
		}
	}
	static void SetRibbonButtonContext(FocusContext context) {
		lock(_lockObject) {
			RibbonButtonContext = context;
		}
	}
	/// <summary>
	/// Creating a holder stores the main form's last context, and disposing it clears the slot, so
	/// the slot is set only for the holder's lifetime.
	/// </summary>
	sealed class RibbonButtonContextHolder : IDisposable {
		public RibbonButtonContextHolder() {
			SetRibbonButtonContext(GetLastContext());
		}
		public void Dispose() {
			SetRibbonButtonContext(null);
		}
	}
	internal static IDisposable EnterRibbonButtonContext() {
		return new RibbonButtonContextHolder();
	}
}
