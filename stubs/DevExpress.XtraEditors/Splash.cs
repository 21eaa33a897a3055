// Stands in for DevExpress (DevExpress.XtraSplashScreen): a splash form shown by SplashScreenManager on the
// calling thread and closed again by CloseForm.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraSplashScreen
{
    public enum ShowMode { Form, Image }

    public class SplashScreen : Form
    {
        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
        }
        public ShowMode ShowMode { get; set; }
        public ImageOptions SplashImageOptions { get; } = new ImageOptions();
        public bool AllowControlsInImageMode { get; set; }
        protected override void OnShown(EventArgs e)
        {
            var image = SplashImageOptions.Image;
            if (ShowMode == ShowMode.Image && image != null) { BackgroundImage = image; ClientSize = image.Size; }
            if (ShowMode == ShowMode.Image && !AllowControlsInImageMode) foreach (Control c in Controls) c.Visible = false;
            base.OnShown(e);
        }
    }

    public class SplashScreenManager : System.ComponentModel.Component
    {
        private static Form _form;
        public SplashScreenManager() { }
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut) { ParentForm = parentForm; SplashFormType = splashFormType; }
        public Form ParentForm { get; }
        public Type SplashFormType { get; }

        public static void ShowForm(Type type) => ShowForm(null, type);
        public static void ShowForm(Form parentForm, Type type)
        {
            CloseForm(false);
            _form = (Form)Activator.CreateInstance(type);
            _form.Show(parentForm);
            _form.Refresh();
        }
        public static void CloseForm() => CloseForm(false);
        public static void CloseForm(bool throwExceptionIfAlreadyClosed) => CloseForm(throwExceptionIfAlreadyClosed, 0, null, false);
        public static void CloseForm(bool throwExceptionIfAlreadyClosed, int closingDelay, Form parentForm, bool waitForSplashFormClose)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = null;
                if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("Splash screen is already closed.");
                return;
            }
            var form = _form;
            _form = null;
            form.Close();
            form.Dispose();
            parentForm?.Activate();
        }
    }
}
