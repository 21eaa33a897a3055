/*
 * Provides a report filter in which the user picks any number of link types from a multi-select
 * lookup that runs in virtual mode. InitializeComponent builds the lookup. The constructor that
 * takes an application then attaches the lookup form and the display-text handler.
 * RegisterControls exposes the picker under the key LinkTypeID.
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
	/// <summary>
	/// Builds a single-row link-type filter. InitializeComponent places one read-only, virtual-mode
	/// multi-lookup in the inherited layout. The application constructor then binds the lookup to
	/// its form and label text, and the base form reads the picker back by its key.
	/// </summary>
	public class LinkTypeID : BaseReportParametersForm
	{
		private IContainer components;

		private MultiLookUpEditCtrl multiLookup;

		private LayoutControlItem layoutControlItem1;

		/// <summary>
		/// Builds only the layout: no lookup form or display handler is attached, and the
		/// virtual-mode caption stays empty.
		/// </summary>
		public LinkTypeID()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Calls InitializeComponent before setting VirtualModeCaption because InitializeComponent
		/// sets that caption to empty, so swapping the order would wipe the caption set here.
		/// </summary>
		public LinkTypeID(IExtensibleApplication app)
			: base(app)
		{
			InitializeComponent();
			base.Caption = Translate.TranslateText("Параметр");
			multiLookup.LookupFormTypeName = typeof(LinkTypeForm).ToString();
			multiLookup.VirtualModeCaption = Translate.TranslateText("<Все>");
			multiLookup.LookUpEventHandler += multiLookup_LookUpEventHandler;
		}

		/// <summary>
		/// Handles only DisplayText events with a non-null object and labels it by Notation alone.
		/// The cast assumes every object is a LinkType.
		/// </summary>
		private static void multiLookup_LookUpEventHandler(object sender, MultiLookUpEventArgs e)
		{
			if (e.EventType == MultiLookUpEventType.DisplayText && e.BizObject != null)
			{
				e.DisplayText = ((LinkType)e.BizObject).Notation.AsString;
			}
		}

		protected override void RegisterControls()
		{
			base.RegisterControls();
			RegisterControl("LinkTypeID", multiLookup);
		}

		protected override void Dispose(bool disposing)
		{
			// The null check matters because InitializeComponent never assigns components.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both MinSize and MaxSize have a height of 61, so the row stays 61 px high while its
		/// width can grow.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources
					= new ComponentResourceManager(typeof(LinkTypeID));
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
			multiLookup.ConstObjectType = SystemObjectTypes.LinkTypes;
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
			((Control)this).Name = "LinkTypeID";
			((ISupportInitialize)layoutControl).EndInit();
			((Control)layoutControl).ResumeLayout(false);
			((ISupportInitialize)layoutControlGroup1).EndInit();
			((ISupportInitialize)layoutControlItem1).EndInit();
			((Control)this).ResumeLayout(false);
		}
	}
}
