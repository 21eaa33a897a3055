/*
 * Runs a ProgressForm on its own background thread, which stays inside ShowDialog until the form
 * closes, so the calling thread is free to do the work. Open starts that thread and blocks until
 * the form's Shown event sets _autoEvent. Close asks the form to close and blocks until FormClosed
 * sets _formClosedEvent. An instance is single-use: once closed, by Close, the cancel button or
 * the form ending, _closed stays true and Open throws.
 */
#region

using System;
using System.Threading;
using Zenvidex.Fenvolin.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Base;

#endregion

namespace Zenvidex.Fenvolin.Forms;
[ComVisible(false)]
public class ProgressInfo
{
    private readonly AutoResetEvent _autoEvent;
    private readonly AutoResetEvent _formClosedEvent;
    private readonly ProgressFormOptions _options;
    private readonly Thread _thread;
    private readonly string _windowCaption;
    private readonly IWin32Window _wndParent;
    /// <summary>
    /// Set by Close, by the FormClosed handler and after ShowDialog returns. Once true, updates are
    /// ignored.
    /// </summary>
    private bool _closed;
    private ProgressForm _prgForm;
    private string _text;
    private IApplicationTheme _theme;

    private ProgressInfo()
    {
        // The thread is created here but only started by Open. Making it a background thread means
        // an open window does not keep the process alive.
        _thread = new Thread(Run);
        _thread.IsBackground = true;
        _autoEvent = new AutoResetEvent(false);
        _formClosedEvent = new AutoResetEvent(false);
        _closed = false;
    }

    public ProgressInfo(string windowCaption, ProgressFormOptions options) : this()
    {
        _windowCaption = windowCaption;
        _options = options;
        // Cancellation is always added, so the cancel button is enabled whenever ShowCancelButton
        // is requested.
        _options = _options | ProgressFormOptions.AllowCancellation;
    }

    public ProgressInfo(IWin32Window hwndParent, string windowCaption, ProgressFormOptions options)
        : this(windowCaption, options)
    {
        _wndParent = hwndParent;
    }

    public string Text
    {
        get => _text;
        set
        {
            if (_closed)
                return;
            var form = _prgForm;
            // A first value set before the form exists is only stored. prgForm_Load displays it once
            // the form exists, while later values go straight to the form.
            if (_text == null && form == null)
            {
                _text = value;
                return;
            }

            _text = value;
            if (form != null)
                form.DisplayText(_text, LogMessageIcon.None);
        }
    }

    public bool Closed => _closed;

    public IApplicationTheme Theme
    {
        get => _theme;
        set
        {
            _theme = value;
            var form = _prgForm;
            if (form != null)
                form.Theme = _theme;
        }
    }

    public void ReportProgress(string message, int progressPercentage, LogMessageIcon icon)
    {
        var form = _prgForm;
        if (_closed || form == null)
            return;
        if (message != null)
            form.DisplayText(message, icon);
        // Checked again because the form can close while DisplayText waits on the form's thread.
        if (_closed || _prgForm == null)
            return;
        form.ReportProgress(progressPercentage);
    }

    public void Close()
    {
        lock (this)
        {
            // A window that was never opened, or whose thread has already ended, has nothing to
            // close.
            if (_thread == null || !_thread.IsAlive)
                return;

            if (_closed)
                return;
            _closed = true;
        }

        _text = null;

        try
        {
            var form = _prgForm;
            if (form != null)
                form.CloseForm();
            // Waits up to 10 seconds for FormClosed. The finally block drops the form reference
            // even on timeout.
            if (!_formClosedEvent.WaitOne(10000, false))
                throw new InvalidOperationException((string)(Translate)"Timed out waiting for the progress window to close.");
        }
        finally
        {
            _prgForm = null;
        }
    }

    public void Open()
    {
        if (_closed)
            throw new InvalidOperationException((string)(Translate)"The progress window has already been closed.");

        // Returns without starting when the thread is neither unstarted nor stopped, that is, when
        // it is already running.
        if ((_thread.ThreadState & (ThreadState.Unstarted | ThreadState.Stopped)) == 0)
            return;
        _thread.Start();
        // Blocks until Shown, so updates sent after Open returns reach a visible form.
        if (!_autoEvent.WaitOne(5000, false))
            throw new InvalidOperationException((string)(Translate)"Timed out waiting for the progress window to open.");
    }

    private void Run()
    {
        if (_prgForm == null)
            _prgForm = new ProgressForm(_options);

        _prgForm.LookAndFeel.UseDefaultLookAndFeel = true;
        // The Theme setter runs directly here, because Run itself is on the form's thread.
        _prgForm.Theme = _theme;
        _prgForm.Shown += prgBar_Shown;
        _prgForm.Load += prgForm_Load;
        _prgForm.FormClosed += prgForm_FormClosed;

        if (_windowCaption != null)
            _prgForm.Text = _windowCaption;

        // ShowDialog runs this thread's message loop until the form closes. The state reset below
        // happens only after that.
        var form = _prgForm;
        if (_wndParent == null)
            form.ShowDialog();
        else
            form.ShowDialog(_wndParent);
        lock (this)
        {
            _closed = true;
            _prgForm = null;
            _text = null;
        }
        form.Dispose();
    }

    private void prgForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        _formClosedEvent.Set();
        _closed = true;
    }

    private void prgForm_Load(object sender, EventArgs e)
    {
        if (_text != null)
            _prgForm.DisplayText(_text, LogMessageIcon.None);
    }

    private void prgBar_Shown(object sender, EventArgs e)
    {
        _autoEvent.Set();
    }
}
