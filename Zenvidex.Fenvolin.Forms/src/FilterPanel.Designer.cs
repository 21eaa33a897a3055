using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;

namespace Zenvidex.Fenvolin.Forms
{
    partial class FilterPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._buttonClose = new DevExpress.XtraEditors.SimpleButton();
            this._checkFilterEnabled = new DevExpress.XtraEditors.CheckEdit();
            this._labelFilterExpression = new DevExpress.XtraEditors.LabelControl();
            this._buttonEditFilter = new DevExpress.XtraEditors.SimpleButton();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.picWarning = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._checkFilterEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // _buttonClose
            // 
            this._buttonClose.Location = new System.Drawing.Point(Display.Scale(1), Display.Scale(1));
            this._buttonClose.Name = "_buttonClose";
            this._buttonClose.Size = new System.Drawing.Size(Display.Scale(18), Display.Scale(19));
            this._buttonClose.TabIndex = 0;
            this._buttonClose.Text = "x";
            this._buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // _checkFilterEnabled
            // 
            this._checkFilterEnabled.Location = new System.Drawing.Point(Display.Scale(25), Display.Scale(1));
            this._checkFilterEnabled.Name = "_checkFilterEnabled";
            this._checkFilterEnabled.Properties.Caption = "";
            this._checkFilterEnabled.Size = new System.Drawing.Size(Display.Scale(23), Display.Scale(19));
            this._checkFilterEnabled.TabIndex = 1;
            this._checkFilterEnabled.CheckedChanged += new System.EventHandler(this.checkFilterEnabled_CheckedChanged);
            // 
            // _labelFilterExpression
            // 
            this._labelFilterExpression.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._labelFilterExpression.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._labelFilterExpression.Location = new System.Drawing.Point(Display.Scale(47), Display.Scale(1));
            this._labelFilterExpression.Name = "_labelFilterExpression";
            this._labelFilterExpression.ShowToolTips = false;
            this._labelFilterExpression.Size = new System.Drawing.Size(Display.Scale(348), Display.Scale(13));
            this._labelFilterExpression.TabIndex = 2;
            this._labelFilterExpression.Text = "Filter";
            // 
            // _buttonEditFilter
            // 
            this._buttonEditFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._buttonEditFilter.Location = new System.Drawing.Point(Display.Scale(362), Display.Scale(1));
            this._buttonEditFilter.Name = "_buttonEditFilter";
            this._buttonEditFilter.Size = new System.Drawing.Size(Display.Scale(140), Display.Scale(20));
            this._buttonEditFilter.TabIndex = 3;
            this._buttonEditFilter.Text = (string)(Translate)"Edit filter...";
            this._buttonEditFilter.Click += new System.EventHandler(this.buttonEditFilter_Click);
            // 
            // toolTipController1
            // 
            this.toolTipController1.AutoPopDelay = 6000;
            this.toolTipController1.InitialDelay = 200;
            this.toolTipController1.ShowBeak = true;
            this.toolTipController1.ToolTipLocation = DevExpress.Utils.ToolTipLocation.TopRight;
            // 
            // picWarning
            // 
            this.picWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)); 
            this.picWarning.Image = global::Zenvidex.Fenvolin.Forms.Properties.Resources.Warning;
            this.picWarning.Location = new System.Drawing.Point(Display.Scale(336), Display.Scale(1));
            this.picWarning.Name = "picWarning";
            this.picWarning.Size = new System.Drawing.Size(Display.Scale(20), Display.Scale(20));
            this.toolTipController1.SetSuperTip(this.picWarning, null);
            this.picWarning.TabIndex = 4;
            this.picWarning.TabStop = false;
            this.toolTipController1.SetTitle(this.picWarning, (string)(Translate)"Filter is not effective");
            this.toolTipController1.SetToolTip(this.picWarning, (string)(Translate)("This filter is not currently effective because other filters on the form are also a" +
        "ctive, possibly with conflicting conditions"));
            this.toolTipController1.SetToolTipIconType(this.picWarning, DevExpress.Utils.ToolTipIconType.Warning);
            // 
            // FilterPanel
            // 
            this.Controls.Add(this.picWarning);
            this.Controls.Add(this._buttonEditFilter);
            this.Controls.Add(this._labelFilterExpression);
            this.Controls.Add(this._checkFilterEnabled);
            this.Controls.Add(this._buttonClose);
            this.Name = "FilterPanel";
            int size = Display.Scale(22);
            this.Size = new System.Drawing.Size(Display.Scale(505), size);
            this.MinimumSize = new System.Drawing.Size(Display.Scale(200), size);
            this.toolTipController1.SetSuperTip(this, null);
            ((System.ComponentModel.ISupportInitialize)(this._checkFilterEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
            this.ResumeLayout(false);
        }


        #endregion

        private DevExpress.XtraEditors.SimpleButton _buttonClose;
        private DevExpress.XtraEditors.CheckEdit _checkFilterEnabled;
        private DevExpress.XtraEditors.LabelControl _labelFilterExpression;
        private DevExpress.XtraEditors.SimpleButton _buttonEditFilter;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.PictureBox picWarning;

    }
}
