using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{

	[global::Zenvidex.Fenvolin.Base.IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Macros")]
	[global::Zenvidex.Fenvolin.Base.LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Macros32")]
	[global::Zenvidex.Fenvolin.Data.Caption("Fenvolin_Main_ScriptEditForm_MacrosProperties")]
	[FixHiDpiLayout]
	public class MacroItemEditForm : BaseEditForm
	{
		private global::System.ComponentModel.IContainer components;

		private Zenvidex.Fenvolin.Forms.MemoEditCtrl memoComment;

		private Zenvidex.Fenvolin.Forms.TextEditCtrl textName;

		private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

		private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

		private global::Zenvidex.Fenvolin.Main.IconLookupCtrl iconLookup;

		private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

		private global::Zenvidex.Fenvolin.Forms.HotKeyEditCtrl hotKeyEditCtrl;

		private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

		private global::Zenvidex.Fenvolin.Forms.GuidEditCtrl UidEditCtrl;

		private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

		private global::DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

		private global::Zenvidex.Fenvolin.Main.MacroProceduresLookupCtrl macroProceduresLookupCtrl1;

		private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

		public MacroItemEditForm()
		{
			InitializeComponent();
		}

		public MacroItemEditForm(global::Zenvidex.Fenvolin.Base.IExtensibleApplication app)
			: base(app)
		{
			InitializeComponent();
			macroProceduresLookupCtrl1.EventHandler += macroProceduresLookupCtrl1_EventHandler;
		}

		private void macroProceduresLookupCtrl1_EventHandler(object sender, Forms.EditCtrlEventArgs e)
		{
			if (e.EventType == Forms.EditCtrlEventType.Changed)
			{
				global::Zenvidex.Fenvolin.Data.Macro macro = (global::Zenvidex.Fenvolin.Data.Macro)base.DataSource;
				global::Zenvidex.Fenvolin.Data.IMacroProcedureInfo iMacroProcedureInfo = base.DataApplication.MacroSystem.MacrosManager.FindMacroProcedure((string)macro.MethodName);

				if (iMacroProcedureInfo != null)
					InfoSelectedChanged(iMacroProcedureInfo);
			}
		}

		private void InfoSelectedChanged(global::Zenvidex.Fenvolin.Data.IMacroProcedureInfo info)
		{
			if (info != null)
			{
				global::Zenvidex.Fenvolin.Data.Macro dataSource = (global::Zenvidex.Fenvolin.Data.Macro)this.DataSource;

				if (!string.IsNullOrEmpty(info.Description))
				{
					dataSource.Comment.AsString = info.Description;
					this.memoComment.ReadValue();
				}

				if (!string.IsNullOrEmpty(info.Caption))
				{
					dataSource.Name.AsString = info.Caption;
					this.textName.ReadValue();
				}
			}
		}

		protected override void BindControls()
		{
			global::Zenvidex.Fenvolin.Data.Macro dataSource = (global::Zenvidex.Fenvolin.Data.Macro)this.DataSource;

			this.textName.Bind((global::Zenvidex.Fenvolin.Data.Property)dataSource.Name);
			this.memoComment.Bind((global::Zenvidex.Fenvolin.Data.Property)dataSource.Comment);
			this.iconLookup.Bind((global::Zenvidex.Fenvolin.Data.Property)dataSource.ImageID);
			this.macroProceduresLookupCtrl1.Bind((global::Zenvidex.Fenvolin.Data.Property)dataSource.MethodName);
			this.hotKeyEditCtrl.Bind((global::Zenvidex.Fenvolin.Data.Property)dataSource.Shortcut);
			this.UidEditCtrl.Bind((global::Zenvidex.Fenvolin.Data.Property)dataSource.UID);
		}

		public override bool Apply()
		{
			global::Zenvidex.Fenvolin.Data.Macro dataSource = (global::Zenvidex.Fenvolin.Data.Macro)this.DataSource;

			string macroParameterTypeName = this.ExtensibleApplication.Application.MacroSystem.MacrosManager.GetMacroParameterTypeName((string)dataSource.MethodName);
			((Data.Property)dataSource.Parameter).AsString = macroParameterTypeName;

			return base.Apply();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager((global::System.Type)typeof(global::Zenvidex.Fenvolin.Main.MacroItemEditForm));
			this.textName = new global::Zenvidex.Fenvolin.Forms.TextEditCtrl();
			this.layoutControlItem1 = new global::DevExpress.XtraLayout.LayoutControlItem();
			this.memoComment = new global::Zenvidex.Fenvolin.Forms.MemoEditCtrl();
			this.layoutControlItem2 = new global::DevExpress.XtraLayout.LayoutControlItem();
			this.iconLookup = new global::Zenvidex.Fenvolin.Main.IconLookupCtrl();
			this.layoutControlItem4 = new global::DevExpress.XtraLayout.LayoutControlItem();
			this.hotKeyEditCtrl = new global::Zenvidex.Fenvolin.Forms.HotKeyEditCtrl();
			this.layoutControlItem3 = new global::DevExpress.XtraLayout.LayoutControlItem();
			this.UidEditCtrl = new global::Zenvidex.Fenvolin.Forms.GuidEditCtrl();
			this.layoutControlItem6 = new global::DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new global::DevExpress.XtraLayout.EmptySpaceItem();
			this.macroProceduresLookupCtrl1 = new global::Zenvidex.Fenvolin.Main.MacroProceduresLookupCtrl();
			this.layoutControlItem5 = new global::DevExpress.XtraLayout.LayoutControlItem();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControl).BeginInit();
			this.layoutControl.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.Root).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem1).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem2).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem4).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem3).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem6).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.emptySpaceItem2).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem5).BeginInit();
			this.SuspendLayout();
			this.layoutControl.Controls.Add((global::System.Windows.Forms.Control)this.macroProceduresLookupCtrl1);
			this.layoutControl.Controls.Add((global::System.Windows.Forms.Control)this.UidEditCtrl);
			this.layoutControl.Controls.Add((global::System.Windows.Forms.Control)this.hotKeyEditCtrl);
			this.layoutControl.Controls.Add((global::System.Windows.Forms.Control)this.memoComment);
			this.layoutControl.Controls.Add((global::System.Windows.Forms.Control)this.textName);
			this.layoutControl.Controls.Add((global::System.Windows.Forms.Control)this.iconLookup);
			resources.ApplyResources(this.layoutControl, "layoutControl");
			this.Root.Items.AddRange((global::DevExpress.XtraLayout.BaseLayoutItem[])new global::DevExpress.XtraLayout.BaseLayoutItem[7]
			{
				this.layoutControlItem1,
				this.layoutControlItem2,
				this.layoutControlItem4,
				this.layoutControlItem3,
				this.layoutControlItem6,
				this.emptySpaceItem2,
				this.layoutControlItem5
			});
			this.Root.OptionsItemText.TextToControlDistance = 0;
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.Root).Size = new global::System.Drawing.Size(448, 285);
			resources.ApplyResources(this.designSaveLayout, "designSaveLayout");
			this.textName.BackColor = global::System.Drawing.Color.Transparent;
			resources.ApplyResources(this.textName, "textName");
			this.textName.MinimumSize = new global::System.Drawing.Size(0, 22);
			this.textName.Name = "textName";
			this.textName.ReadOnly = false;
			this.layoutControlItem1.Control = (global::System.Windows.Forms.Control)this.textName;
			resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem1).Location = new global::System.Drawing.Point(0, 0);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem1).MaxSize = new global::System.Drawing.Size(0, 47);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem1).MinSize = new global::System.Drawing.Size(25, 47);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem1).Name = "layoutControlItem1";
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem1).Padding = new global::DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem1).Size = new global::System.Drawing.Size(334, 47);
			this.layoutControlItem1.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem1).Spacing = new global::DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem1).TextLocation = global::DevExpress.Utils.Locations.Left;
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem1).TextSize = new global::System.Drawing.Size(93, 20);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem1).TextToControlDistance = 0;
			this.memoComment.BackColor = global::System.Drawing.Color.Transparent;
			resources.ApplyResources(this.memoComment, "memoComment");
			this.memoComment.MinimumSize = new global::System.Drawing.Size(0, 22);
			this.memoComment.Name = "memoComment";
			this.memoComment.ReadOnly = false;
			this.layoutControlItem2.Control = (global::System.Windows.Forms.Control)this.memoComment;
			resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem2).Location = new global::System.Drawing.Point(0, 188);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem2).MinSize = new global::System.Drawing.Size(25, 47);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem2).Name = "layoutControlItem2";
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem2).Padding = new global::DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem2).Size = new global::System.Drawing.Size(448, 97);
			this.layoutControlItem2.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem2).Spacing = new global::DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem2).TextLocation = global::DevExpress.Utils.Locations.Left;
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem2).TextSize = new global::System.Drawing.Size(93, 20);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem2).TextToControlDistance = 0;
			this.iconLookup.BackColor = global::System.Drawing.Color.Transparent;
			resources.ApplyResources(this.iconLookup, "iconLookup");
			this.iconLookup.MinimumSize = new global::System.Drawing.Size(103, 116);
			this.iconLookup.Name = "iconLookup";
			this.iconLookup.ReadOnly = false;
			this.layoutControlItem4.Control = (global::System.Windows.Forms.Control)this.iconLookup;
			resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem4).Location = new global::System.Drawing.Point(334, 0);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem4).MaxSize = new global::System.Drawing.Size(114, 154);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem4).MinSize = new global::System.Drawing.Size(114, 154);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem4).Name = "layoutControlItem4";
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem4).Padding = new global::DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem4).Size = new global::System.Drawing.Size(114, 154);
			this.layoutControlItem4.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem4).Spacing = new global::DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem4).TextLocation = global::DevExpress.Utils.Locations.Left;
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem4).TextSize = new global::System.Drawing.Size(93, 20);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem4).TextToControlDistance = 0;
			this.hotKeyEditCtrl.BackColor = global::System.Drawing.Color.Transparent;
			resources.ApplyResources(this.hotKeyEditCtrl, "hotKeyEditCtrl");
			this.hotKeyEditCtrl.MinimumSize = new global::System.Drawing.Size(0, 22);
			this.hotKeyEditCtrl.Name = "hotKeyEditCtrl";
			this.hotKeyEditCtrl.ReadOnly = false;
			this.layoutControlItem3.Control = (global::System.Windows.Forms.Control)this.hotKeyEditCtrl;
			resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3).Location = new global::System.Drawing.Point(0, 47);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3).MaxSize = new global::System.Drawing.Size(0, 47);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3).MinSize = new global::System.Drawing.Size(25, 47);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3).Name = "layoutControlItem3";
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3).Padding = new global::DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3).Size = new global::System.Drawing.Size(334, 47);
			this.layoutControlItem3.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3).Spacing = new global::DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3).TextLocation = global::DevExpress.Utils.Locations.Left;
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3).TextSize = new global::System.Drawing.Size(93, 20);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3).TextToControlDistance = 0;
			this.UidEditCtrl.BackColor = global::System.Drawing.Color.Transparent;
			resources.ApplyResources(this.UidEditCtrl, "UidEditCtrl");
			this.UidEditCtrl.MinimumSize = new global::System.Drawing.Size(0, 22);
			this.UidEditCtrl.Name = "UidEditCtrl";
			this.UidEditCtrl.ReadOnly = false;
			this.layoutControlItem6.Control = (global::System.Windows.Forms.Control)this.UidEditCtrl;
			resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem6).Location = new global::System.Drawing.Point(0, 94);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem6).MaxSize = new global::System.Drawing.Size(0, 47);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem6).MinSize = new global::System.Drawing.Size(25, 47);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem6).Name = "layoutControlItem6";
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem6).Padding = new global::DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem6).Size = new global::System.Drawing.Size(334, 47);
			this.layoutControlItem6.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem6).Spacing = new global::DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem6).TextLocation = global::DevExpress.Utils.Locations.Left;
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem6).TextSize = new global::System.Drawing.Size(93, 20);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem6).TextToControlDistance = 0;
			resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem2).Location = new global::System.Drawing.Point(334, 154);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem2).Name = "emptySpaceItem2";
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem2).Padding = new global::DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem2).Size = new global::System.Drawing.Size(114, 34);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem2).Spacing = new global::DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem2).TextSize = new global::System.Drawing.Size(0, 0);
			this.macroProceduresLookupCtrl1.BackColor = global::System.Drawing.Color.Transparent;
			resources.ApplyResources(this.macroProceduresLookupCtrl1, "macroProceduresLookupCtrl1");
			this.macroProceduresLookupCtrl1.MinimumSize = new global::System.Drawing.Size(0, 22);
			this.macroProceduresLookupCtrl1.Name = "macroProceduresLookupCtrl1";
			this.macroProceduresLookupCtrl1.ReadOnly = false;
			this.layoutControlItem5.Control = (global::System.Windows.Forms.Control)this.macroProceduresLookupCtrl1;
			resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem5).Location = new global::System.Drawing.Point(0, 141);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem5).MaxSize = new global::System.Drawing.Size(0, 47);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem5).MinSize = new global::System.Drawing.Size(25, 47);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem5).Name = "layoutControlItem5";
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem5).Padding = new global::DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem5).Size = new global::System.Drawing.Size(334, 47);
			this.layoutControlItem5.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem5).Spacing = new global::DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem5).TextLocation = global::DevExpress.Utils.Locations.Left;
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem5).TextSize = new global::System.Drawing.Size(93, 20);
			((global::DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem5).TextToControlDistance = 0;
			this.Appearance.BackColor = global::System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.Name = "MacroItemEditForm";
			((global::System.ComponentModel.ISupportInitialize)this.layoutControl).EndInit();
			this.layoutControl.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.Root).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem1).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem2).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem4).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem3).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem6).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.emptySpaceItem2).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem5).EndInit();
			this.ResumeLayout(false);
		}
	}
}
