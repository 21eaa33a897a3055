namespace Zenvidex.Fenvolin.Main
{
	partial class CustomObjectEditForm
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
				
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomObjectEditForm));
			this.notationTextEditCtrl = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.nameMemoEditCtrl = new Zenvidex.Fenvolin.Forms.MemoEditCtrl();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.commentMemoEditCtrl = new Zenvidex.Fenvolin.Forms.MemoEditCtrl();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.Controls.Add(this.commentMemoEditCtrl);
			this.layoutControl.Controls.Add(this.nameMemoEditCtrl);
			this.layoutControl.Controls.Add(this.notationTextEditCtrl);
			this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2321, 397, 1300, 800);
			this.layoutControl.Size = new System.Drawing.Size(1097, 670);
			// 
			// Root
			// 
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
			this.Root.OptionsItemText.TextToControlDistance = 0;
			this.Root.Size = new System.Drawing.Size(1097, 670);
			this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
			// 
			// notationTextEditCtrl
			// 
			this.notationTextEditCtrl.BackColor = System.Drawing.Color.Transparent;
			this.notationTextEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.Undefined;
			this.notationTextEditCtrl.ErrorText = "";
			this.notationTextEditCtrl.Location = new System.Drawing.Point(5, 30);
			this.notationTextEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
			this.notationTextEditCtrl.Name = "notationTextEditCtrl";
			this.notationTextEditCtrl.ReadOnly = false;
			this.notationTextEditCtrl.Size = new System.Drawing.Size(1087, 69);
			this.notationTextEditCtrl.TabIndex = 4;
			this.notationTextEditCtrl.Value = null;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.notationTextEditCtrl;
			this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(188, 57);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.layoutControlItem1.Size = new System.Drawing.Size(1097, 104);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(178, 25);
			// 
			// nameMemoEditCtrl
			// 
			this.nameMemoEditCtrl.BackColor = System.Drawing.Color.Transparent;
			this.nameMemoEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.Undefined;
			this.nameMemoEditCtrl.ErrorText = "";
			this.nameMemoEditCtrl.Location = new System.Drawing.Point(5, 134);
			this.nameMemoEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
			this.nameMemoEditCtrl.Name = "nameMemoEditCtrl";
			this.nameMemoEditCtrl.ReadOnly = false;
			this.nameMemoEditCtrl.Size = new System.Drawing.Size(1087, 248);
			this.nameMemoEditCtrl.TabIndex = 5;
			this.nameMemoEditCtrl.Value = null;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.nameMemoEditCtrl;
			this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 104);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.layoutControlItem2.Size = new System.Drawing.Size(1097, 283);
			this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(178, 25);
			// 
			// commentMemoEditCtrl
			// 
			this.commentMemoEditCtrl.BackColor = System.Drawing.Color.Transparent;
			this.commentMemoEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.Undefined;
			this.commentMemoEditCtrl.ErrorText = "";
			this.commentMemoEditCtrl.Location = new System.Drawing.Point(2, 414);
			this.commentMemoEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
			this.commentMemoEditCtrl.Name = "commentMemoEditCtrl";
			this.commentMemoEditCtrl.ReadOnly = false;
			this.commentMemoEditCtrl.Size = new System.Drawing.Size(1093, 254);
			this.commentMemoEditCtrl.TabIndex = 6;
			this.commentMemoEditCtrl.Value = null;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.commentMemoEditCtrl;
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 387);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(1097, 283);
			this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem3.TextSize = new System.Drawing.Size(178, 25);
			// 
			// CustomObjectEditForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.Name = "CustomObjectEditForm";
			this.Size = new System.Drawing.Size(1097, 670);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private Zenvidex.Fenvolin.Forms.TextEditCtrl notationTextEditCtrl;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private Zenvidex.Fenvolin.Forms.MemoEditCtrl nameMemoEditCtrl;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private Zenvidex.Fenvolin.Forms.MemoEditCtrl commentMemoEditCtrl;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
	}
}
