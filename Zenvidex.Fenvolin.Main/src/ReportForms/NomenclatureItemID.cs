/*
 * Provides a report filter in which the user picks any number of nomenclature items through a
 * virtual-mode lookup. The items are labelled by code and name. The constructor that takes an
 * application sets the lookup form, the all-items caption and the text handler once the controls
 * exist. RegisterControls exposes the picker under the key NomenclatureItemID.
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
	public class NomenclatureItemID : BaseReportParametersForm
	{
		private IContainer components;

		private MultiLookUpEditCtrl multiLookup;

		private LayoutControlItem layoutControlItem1;

		public NomenclatureItemID()
		{
			InitializeComponent();
		}

		public NomenclatureItemID(IExtensibleApplication app)
			: base(app)
		{
			InitializeComponent();
			base.Caption = Translate.TranslateText("Параметр");
			multiLookup.LookupFormTypeName = typeof(NomenclatureForm).ToString();
			multiLookup.VirtualModeCaption = Translate.TranslateText("<Все номенклатурные позиции>");
			multiLookup.LookUpEventHandler += multiLookup_LookUpEventHandler;
		}

		private void multiLookup_LookUpEventHandler(object sender, MultiLookUpEventArgs e)
		{
			if (e.EventType == MultiLookUpEventType.DisplayText && e.BizObject != null)
			{
				e.DisplayText = string.Format("{0} {1}", ((NomenclatureItem)e.BizObject).Notation.AsString, ((NomenclatureItem)e.BizObject).Name.AsString);
			}
		}

		protected override void RegisterControls()
		{
			base.RegisterControls();
			RegisterControl("NomenclatureItemID", multiLookup);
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
		/// The layout item's MinSize and MaxSize both have a height of 61 and use Custom
		/// constraints, so the row stays 61 px high while its width grows from 104. The lookup
		/// starts read-only with a value of 0 and maps its virtual entries by Guid.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources
					= new ComponentResourceManager(typeof(NomenclatureItemID));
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
			multiLookup.ConstObjectType = SystemObjectTypes.Nomenclature;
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
			((Control)this).Name = "NomenclatureItemID";
			((ISupportInitialize)layoutControl).EndInit();
			((Control)layoutControl).ResumeLayout(false);
			((ISupportInitialize)layoutControlGroup1).EndInit();
			((ISupportInitialize)layoutControlItem1).EndInit();
			((Control)this).ResumeLayout(false);
		}
	}
}
