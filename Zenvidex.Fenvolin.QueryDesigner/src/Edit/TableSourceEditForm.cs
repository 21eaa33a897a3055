/*
 * Provides an edit panel with four text boxes bound to the Declare, Field, Parameter and Condition
 * entries of the edited item's data source. The boxes are stacked top to bottom in a DevExpress
 * layout. The constructor that takes an application also subscribes to the first box's events, so
 * it can replace that box's caption with "Table Schema:".
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraLayout.Utils;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
namespace Zenvidex.Fenvolin.QueryDesigner.Edit
{
	[FixHiDpiLayout]
	public class TableSourceEditForm : BaseQEditForm
	{
		private global::System.ComponentModel.IContainer components;

		private global::Zenvidex.Fenvolin.Forms.TextEditCtrl textEditCtrl1;

		private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

		private global::Zenvidex.Fenvolin.Forms.TextEditCtrl textEditCtrl4;

		private global::Zenvidex.Fenvolin.Forms.TextEditCtrl textEditCtrl3;

		private global::Zenvidex.Fenvolin.Forms.TextEditCtrl textEditCtrl2;

		private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

		private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

		private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

		private global::DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

		public TableSourceEditForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Only this constructor hooks the caption handler, so a form built with the parameterless
		/// one never shows the "Table Schema:" caption.
		/// </summary>
		public TableSourceEditForm(global::Zenvidex.Fenvolin.Base.IExtensibleApplication app)
			: base(app)
		{
			InitializeComponent();
			// Must follow InitializeComponent, because textEditCtrl1 is null until that call
			// creates it.
			textEditCtrl1.EventHandler += new EventHandler<global::Zenvidex.Fenvolin.Forms.EditCtrlEventArgs>(textEditCtrl1_EventHandler);
		}

		protected override void BindControls()
		{
			base.BindControls();
			// Each key must match an entry name in the base DataSource. Base binding runs first.
			textEditCtrl1.Bind(base.DataSource["Declare"]);
			textEditCtrl2.Bind(base.DataSource["Field"]);
			textEditCtrl3.Bind(base.DataSource["Parameter"]);
			textEditCtrl4.Bind(base.DataSource["Condition"]);
		}

		/// <summary>
		/// Receives every event of the first box but acts only on Caption requests, overwriting
		/// e.Caption. Other event types are left unchanged.
		/// </summary>
		private static void textEditCtrl1_EventHandler(object sender, global::Zenvidex.Fenvolin.Forms.EditCtrlEventArgs e)
		{
			if (e.EventType == EditCtrlEventType.Caption)
			{
				e.Caption = "Table Schema:";
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Items stack at y = 0, 53, 106 and 159, each 53 high, and the empty space fills 212 to
		/// 243.
		/// </summary>
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Zenvidex.Fenvolin.QueryDesigner.Edit.TableSourceEditForm));
			this.textEditCtrl1 = new global::Zenvidex.Fenvolin.Forms.TextEditCtrl();
			this.layoutControlItem1 = new global::DevExpress.XtraLayout.LayoutControlItem();
			this.textEditCtrl2 = new global::Zenvidex.Fenvolin.Forms.TextEditCtrl();
			this.layoutControlItem2 = new global::DevExpress.XtraLayout.LayoutControlItem();
			this.textEditCtrl3 = new global::Zenvidex.Fenvolin.Forms.TextEditCtrl();
			this.layoutControlItem3 = new global::DevExpress.XtraLayout.LayoutControlItem();
			this.textEditCtrl4 = new global::Zenvidex.Fenvolin.Forms.TextEditCtrl();
			this.layoutControlItem4 = new global::DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new global::DevExpress.XtraLayout.EmptySpaceItem();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControl).BeginInit();
			this.layoutControl.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.Root).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem1).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem2).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem3).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem4).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).BeginInit();
			base.SuspendLayout();
			this.layoutControl.Controls.Add(this.textEditCtrl4);
			this.layoutControl.Controls.Add(this.textEditCtrl3);
			this.layoutControl.Controls.Add(this.textEditCtrl2);
			this.layoutControl.Controls.Add(this.textEditCtrl1);
			this.Root.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItem1,
				this.layoutControlItem2,
				this.layoutControlItem3,
				this.layoutControlItem4,
				this.emptySpaceItem1
			});
			this.Root.OptionsItemText.TextToControlDistance = 0;
			base.designSaveLayout.Stream = (global::System.IO.Stream)componentResourceManager.GetObject("designSaveLayout.Stream");
			this.textEditCtrl1.BackColor = global::System.Drawing.Color.Transparent;
			this.textEditCtrl1.Location = new global::System.Drawing.Point(6, 26);
			this.textEditCtrl1.MinimumSize = new global::System.Drawing.Size(0, 22);
			this.textEditCtrl1.Name = "textEditCtrl1";
			this.textEditCtrl1.ReadOnly = false;
			this.textEditCtrl1.Size = new global::System.Drawing.Size(418, 22);
			this.textEditCtrl1.TabIndex = 4;
			this.textEditCtrl1.Value = null;
			this.layoutControlItem1.Control = this.textEditCtrl1;
			this.layoutControlItem1.CustomizationFormText = "Declare:";
			this.layoutControlItem1.Location = new global::System.Drawing.Point(0, 0);
			this.layoutControlItem1.MaxSize = new global::System.Drawing.Size(0, 53);
			this.layoutControlItem1.MinSize = new global::System.Drawing.Size(104, 53);
			this.layoutControlItem1.Name = "Declare:";
			this.layoutControlItem1.Size = new global::System.Drawing.Size(429, 53);
			this.layoutControlItem1.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.Text = "Declare:";
			this.layoutControlItem1.TextLocation = global::DevExpress.Utils.Locations.Top;
			this.layoutControlItem1.TextSize = new global::System.Drawing.Size(93, 20);
			this.layoutControlItem1.TextToControlDistance = 0;
			this.textEditCtrl2.BackColor = global::System.Drawing.Color.Transparent;
			this.textEditCtrl2.Location = new global::System.Drawing.Point(6, 79);
			this.textEditCtrl2.MinimumSize = new global::System.Drawing.Size(0, 22);
			this.textEditCtrl2.Name = "textEditCtrl2";
			this.textEditCtrl2.ReadOnly = false;
			this.textEditCtrl2.Size = new global::System.Drawing.Size(418, 22);
			this.textEditCtrl2.TabIndex = 5;
			this.textEditCtrl2.Value = null;
			this.layoutControlItem2.Control = this.textEditCtrl2;
			this.layoutControlItem2.CustomizationFormText = "Field:";
			this.layoutControlItem2.Location = new global::System.Drawing.Point(0, 53);
			this.layoutControlItem2.MaxSize = new global::System.Drawing.Size(0, 53);
			this.layoutControlItem2.MinSize = new global::System.Drawing.Size(104, 53);
			this.layoutControlItem2.Name = "Field:";
			this.layoutControlItem2.Size = new global::System.Drawing.Size(429, 53);
			this.layoutControlItem2.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.Text = "Field:";
			this.layoutControlItem2.TextLocation = global::DevExpress.Utils.Locations.Top;
			this.layoutControlItem2.TextSize = new global::System.Drawing.Size(93, 20);
			this.layoutControlItem2.TextToControlDistance = 0;
			this.textEditCtrl3.BackColor = global::System.Drawing.Color.Transparent;
			this.textEditCtrl3.Location = new global::System.Drawing.Point(6, 132);
			this.textEditCtrl3.MinimumSize = new global::System.Drawing.Size(0, 22);
			this.textEditCtrl3.Name = "textEditCtrl3";
			this.textEditCtrl3.ReadOnly = false;
			this.textEditCtrl3.Size = new global::System.Drawing.Size(418, 22);
			this.textEditCtrl3.TabIndex = 6;
			this.textEditCtrl3.Value = null;
			this.layoutControlItem3.Control = this.textEditCtrl3;
			this.layoutControlItem3.CustomizationFormText = "Parameter:";
			this.layoutControlItem3.Location = new global::System.Drawing.Point(0, 106);
			this.layoutControlItem3.MaxSize = new global::System.Drawing.Size(0, 53);
			this.layoutControlItem3.MinSize = new global::System.Drawing.Size(104, 53);
			this.layoutControlItem3.Name = "Parameter:";
			this.layoutControlItem3.Size = new global::System.Drawing.Size(429, 53);
			this.layoutControlItem3.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem3.Text = "Parameter:";
			this.layoutControlItem3.TextLocation = global::DevExpress.Utils.Locations.Top;
			this.layoutControlItem3.TextSize = new global::System.Drawing.Size(93, 20);
			this.layoutControlItem3.TextToControlDistance = 0;
			this.textEditCtrl4.BackColor = global::System.Drawing.Color.Transparent;
			this.textEditCtrl4.Location = new global::System.Drawing.Point(6, 185);
			this.textEditCtrl4.MinimumSize = new global::System.Drawing.Size(0, 22);
			this.textEditCtrl4.Name = "textEditCtrl4";
			this.textEditCtrl4.ReadOnly = false;
			this.textEditCtrl4.Size = new global::System.Drawing.Size(418, 22);
			this.textEditCtrl4.TabIndex = 7;
			this.textEditCtrl4.Value = null;
			this.layoutControlItem4.Control = this.textEditCtrl4;
			this.layoutControlItem4.CustomizationFormText = "Condition:";
			this.layoutControlItem4.Location = new global::System.Drawing.Point(0, 159);
			this.layoutControlItem4.MaxSize = new global::System.Drawing.Size(0, 53);
			this.layoutControlItem4.MinSize = new global::System.Drawing.Size(104, 53);
			this.layoutControlItem4.Name = "Condition:";
			this.layoutControlItem4.Size = new global::System.Drawing.Size(429, 53);
			this.layoutControlItem4.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem4.Text = "Condition:";
			this.layoutControlItem4.TextLocation = global::DevExpress.Utils.Locations.Top;
			this.layoutControlItem4.TextSize = new global::System.Drawing.Size(93, 20);
			this.layoutControlItem4.TextToControlDistance = 0;
			this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			this.emptySpaceItem1.Location = new global::System.Drawing.Point(0, 212);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new global::System.Drawing.Size(429, 31);
			this.emptySpaceItem1.Text = "emptySpaceItem1";
			this.emptySpaceItem1.TextSize = new global::System.Drawing.Size(0, 0);
			this.Appearance.BackColor = global::System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.Name = "TableSourceEditForm";
			((global::System.ComponentModel.ISupportInitialize)this.layoutControl).EndInit();
			this.layoutControl.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.Root).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem1).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem2).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem3).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.layoutControlItem4).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).EndInit();
			base.ResumeLayout(false);
		}
	}
}
