/*
 * Hosts a plug-in window in panelContainer inside a dialog; the Apply button is hidden at runtime.
 * OK is enabled only when the hosted data form has a current record; for a MultiForm, the master
 * form is checked first and then the browser form. ClickOk saves a modified edit form's list
 * before the base handling runs. The caption follows the plug-in's caption on every UpdateView,
 * and on first show focus goes to the first control in the panel.
 */
using Zenvidex.Fenvolin.Base;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
    public class BaseFormDialog : BaseDialog
    {
        #region Components

        /// <summary>
        /// Null when the parameterless constructor is used; the dialog then falls back to the base
        /// behaviour for OK, Apply and the caption.
        /// </summary>
        private readonly IPlugInForm _form;
        private System.ComponentModel.IContainer components = null;
        public PanelControl panelContainer;

        #endregion Components

        #region Constructors

        public BaseFormDialog()
        {
            InitializeComponent();
            // The Apply button is hidden only outside the designer.
            if (!DesignMode)
                ShowApplyButton = false;
        }

        public BaseFormDialog(IPlugInForm form)
            : this()
        {
            _form = form;
            // The focus handler is attached only when a plug-in form is given.
            this.Shown += new EventHandler(BaseFormDlg_Shown);
        }

        #endregion Constructors

        #region Design Properties

        public Size ClientFormSize
        {
            get { return panelContainer.Size; }
            // Resizes the window by the size difference, so the margin around the panel stays the
            // same. Example: window 500x400, panel 460x300, requested 600x300 gives a window of
            // 640x400.
            set
            {
                int w = this.Size.Width + (value.Width - ClientFormSize.Width);
                int h = this.Size.Height + (value.Height - ClientFormSize.Height);
                this.Size = new Size(w, h);
            }
        }

        public Size ClientMinSize
        {
            get { return panelContainer.MinimumSize; }
            set
            {
                panelContainer.MinimumSize = value;
                // The window minimum is the current margin plus the requested panel minimum.
                // Example: window 500x400, panel 460x300, minimum 200x100 gives 240x200.
                int w = this.Size.Width - ClientFormSize.Width + value.Width;
                int h = this.Size.Height - ClientFormSize.Height + value.Height;
                this.MinimumSize = new Size(w, h);
            }
        }

        #endregion Design Properties

        protected override bool CanOk
        {
            get
            {
                //为了避免子级窗口继续被扩展，返回值没有使用IsForm，而直接使用else式的处理。

                IPlugInDataForm df = _form as IPlugInDataForm;

                // The browser form is used only when the master form is not a data form.
                if (df == null)
                {
                    MultiForm mf = _form as MultiForm;
                    if (mf != null)
                    {
                        df = (mf.MasterForm as IPlugInDataForm) ?? (mf.BrowserForm as IPlugInDataForm);
                    }
                }

                if (df != null)
                {
                    // With a data form, OK also needs a current record.
                    return df.CurrentItem != null && base.CanOk;
                }
                else
                {
                    return base.CanOk;
                }
            }
        }

        protected override bool CanApply
        {
            get
            {
                //为了避免子级窗口继续被扩展，返回值没有使用IsForm，而直接使用else式的处理。

                IPlugInEditForm ef = _form as IPlugInEditForm;
                if (ef != null)
                {
                    // For edit forms, Apply depends only on there being an unsaved list; the base
                    // rule is not consulted.
                    return ef.DataSource != null && ef.DataSource.Modified;
                }
                else
                {
                    return base.CanApply;
                }
            }
        }

        public override void ClickOk()
        {
            //为了避免子级窗口继续被扩展，返回值没有使用IsForm，而直接使用else式的处理。

            IPlugInEditForm ef = _form as IPlugInEditForm;
            if (ef != null)
            {
                // An unmodified list is not saved. The save comes before the base OK handling.
                if (ef.DataSource != null && ef.DataSource.Modified)
                {
                    ef.DataSource.Save();
                }
            }
            base.ClickOk();
        }

        private void BaseFormDlg_Shown( object sender, EventArgs e )
        {
            // Only the first control in the panel is considered, and only if it can take focus.
            if (panelContainer.Controls.Count > 0)
            {
                Control c = panelContainer.Controls[0];
                if (c.CanFocus)
                    c.Focus();
            }
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            string caption;
            if (TryGetCaption(out caption))
            {
                // Text is assigned only when it differs, so refreshes do not set the title again.
                if (Text != caption)
                    Text = caption;
            }
        }

        /// <summary>
        /// Derived dialogs can override this to supply a caption; returning false leaves Text
        /// unchanged.
        /// </summary>
        protected virtual bool TryGetCaption( out string caption )
        {
            if (_form != null)
            {
                caption = _form.Caption;
                return true;
            }
            caption = null;
            return false;
        }

        internal IPlugInForm PlugInForm
        {
            get { return _form; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseFormDialog));
            this.panelContainer = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelContainer)).BeginInit();
            this.SuspendLayout();
            // 
            // BaseFormDialog
            // 
            this.Controls.Add(this.panelContainer);
            this.Controls.SetChildIndex(this.panelContainer, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnHelp, 0);
            resources.ApplyResources(this.btnHelp, "btnHelp");
            resources.ApplyResources(this.btnCancel, "btnCancel");
            resources.ApplyResources(this.btnApply, "btnApply");
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // panelContainer
            // 
            resources.ApplyResources(this.panelContainer, "panelContainer");
            this.panelContainer.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelContainer.Appearance.Options.UseBackColor = true;
            this.panelContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelContainer.Name = "panelContainer";
            // 
            // BaseFormDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "BaseFormDlg";
            ((System.ComponentModel.ISupportInitialize)(this.panelContainer)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Designer
    }
}
