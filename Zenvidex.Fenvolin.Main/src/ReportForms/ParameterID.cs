/*
 * Provides a report filter in which the user picks any number of parameters from a lookup. Each
 * pick is shown as its code and name. The constructor that takes an application connects the
 * QueryParameterList lookup form and the text handler after the layout is built. RegisterControls
 * exposes the picker under the key ParameterID.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout;

namespace Zenvidex.Fenvolin.Main.ReportForms
{
	public class ParameterID : BaseReportParametersForm
	{
		private IContainer components;

		private MultiLookUpEditCtrl multiLookup;

		private LayoutControlItem layoutControlItem1;

		public ParameterID()
		{
			InitializeComponent();
		}

		public ParameterID(IExtensibleApplication app)
			: base(app)
		{
			InitializeComponent();
			base.Caption = Translate.TranslateText("Параметр");
			multiLookup.LookupFormTypeName = typeof(ParametersForm).ToString();
			multiLookup.VirtualModeCaption = Translate.TranslateText("<Все параметры>");
			multiLookup.LookUpEventHandler += multiLookup_LookUpEventHandler;
		}

		/// <summary>
		/// Acts only on CreateDisplayText with a non-null object and ignores every other event. It
		/// joins code and name with one space, so a Notation of "P-01" and a Name of "Pressure"
		/// give "P-01 Pressure".
		/// </summary>
		private void multiLookup_LookUpEventHandler(object sender, MultiLookUpEventArgs e)
		{
			if (e.EventType == MultiLookUpEventType.DisplayText && e.BizObject != null)
			{
				e.DisplayText = string.Format("{0} {1}", ((Parameter)e.BizObject).Notation.AsString, ((Parameter)e.BizObject).Name.AsString);
			}
		}

		protected override void RegisterControls()
		{
			base.RegisterControls();
			RegisterControl("ParameterID", multiLookup);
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
			ComponentResourceManager resources
					= new ComponentResourceManager(typeof(ParameterID));
			multiLookup = new MultiLookUpEditCtrl();
			layoutControlItem1 = new LayoutControlItem();
			((ISupportInitialize)layoutControl).BeginInit();
			((Control)layoutControl).SuspendLayout();
			((ISupportInitialize)layoutControlGroup1).BeginInit();
			((ISupportInitialize)layoutControlItem1).BeginInit();
			((Control)this).SuspendLayout();
			((Control)layoutControl).Controls.Add((Control)multiLookup);
			resources.ApplyResources(layoutControl, "layoutControl");
			layoutControlGroup1.Items.AddRange(new BaseLayoutItem[1] { layoutControlItem1 });
			layoutControlGroup1.Size = new Size(369, 63);
			((Control)multiLookup).BackColor = Color.Transparent;
			multiLookup.ConstObjectType = SystemObjectTypes.Parameters;
			resources.ApplyResources(multiLookup, "multiLookup");
			((Control)multiLookup).MinimumSize = new Size(0, 23);
			((Control)multiLookup).Name = "multiLookup";
			((BaseEditCtrl)multiLookup).ReadOnly = true;
			((BaseEditCtrl)multiLookup).Value = 0L;
			((BaseLookupEditCtrl)multiLookup).VirtualMappingName = "Guid";
			((BaseLookupEditCtrl)multiLookup).VirtualMode = true;
			((BaseLookupEditCtrl)multiLookup).VirtualModeCaption = "";
			layoutControlItem1.Control = multiLookup;
			resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
			layoutControlItem1.Location = new Point(0, 0);
			layoutControlItem1.MaxSize = new Size(0, 61);
			layoutControlItem1.MinSize = new Size(104, 61);
			layoutControlItem1.Name = "layoutControlItem1";
			layoutControlItem1.Size = new Size(367, 61);
			layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
			layoutControlItem1.TextLocation = Locations.Left;
			layoutControlItem1.TextSize = new Size(93, 20);
			resources.ApplyResources(this, "$this");
			((Control)this).Name = "ParameterID";
			((ISupportInitialize)layoutControl).EndInit();
			((Control)layoutControl).ResumeLayout(false);
			((ISupportInitialize)layoutControlGroup1).EndInit();
			((ISupportInitialize)layoutControlItem1).EndInit();
			((Control)this).ResumeLayout(false);
		}
	}
}
