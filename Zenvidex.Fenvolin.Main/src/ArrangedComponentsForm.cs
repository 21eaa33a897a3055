/*
 * The main, persistent plug-in form for the component object type, which per its attributes uses
 * the arranged components grid form as its master view. It keeps every other toolbar action but
 * makes new and delete do nothing. Both buttons also stay disabled, so users can browse and edit
 * components but never create or remove them here.
 */
using System;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Helpers;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Menu;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>
	/// ArrangedComponentsForm 
	/// 组件主窗体，不允许新建和删除。
	/// </summary>
	[MasterForm(typeof(Main.ArrangedComponentsGridForm))]
	[Caption("Vogbit_Main_Components"), LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Component32"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Component")]
	[ObjectType(SystemObjectTypes.Components), MainForm]
	[ObjectPlugInForm(ObjectPlugInFormStyle.Arranged)]
	public class ArrangedComponentsForm : ObjectPlugInForm
	{
		/// <summary>
		/// ArrangedComponentsForm 默认的构造函数。
		/// </summary>
		public ArrangedComponentsForm(IExtensibleApplication app) : base(app)
		{
		}
		/// <summary>
		/// An empty body, so clicking new never reaches the base creation logic.
		/// </summary>
		protected override void BarBtnNew_ItemClick(object sender, ActionExecuteEventArgs e)
		{
		}

		protected override void BarBtnNew_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			// The base update runs first so any other state it sets on the action is kept; only
			// Enabled is overridden afterwards.
			base.BarBtnNew_ItemUpdate (sender, e);
			// Forced off on every update, whatever the base computed.
			e.Action.Enabled = false;
		}

		protected override void BarBtnDelete_ItemClick(object sender, ActionExecuteEventArgs e)
		{
		}

		protected override void BarBtnDelete_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			base.BarBtnDelete_ItemUpdate (sender, e);
			// As with new, delete is always disabled after the base update.
			e.Action.Enabled = false;
		}

	}
}
