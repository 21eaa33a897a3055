/*
 * Docking panel whose caption and tab text are copied from the plug-in form it shows. The
 * constructor builds an ActionList parented to the panel and holding one action. Each ActionUpdate
 * of that action refreshes the captions, so they follow later changes to the form.
 */
using System;
using System.ComponentModel;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors.Repository;

using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
	[ToolboxItem(false)]
	internal sealed class DetailFormDockPanel : DockPanel
	{
		#region Variables

		/// <summary>
		/// Owns the action list, so Dispose releases it together with the panel.
		/// </summary>
		private readonly IContainer _components;
		private ActionList _actionList;
		private IPlugInForm _plugInForm;

		#endregion

		#region Constructors

		internal DetailFormDockPanel(bool createControlContainer,
			DevExpress.XtraBars.Docking.DockingStyle dock,
			DevExpress.XtraBars.Docking.DockManager dockManager)
			: base(createControlContainer, dock, dockManager)
		{
			_components = new Container();
			InitializeComponent();
		}

		#endregion

		#region Properties

		public IPlugInForm PlugInForm
		{
			get { return _plugInForm; }
			set { _plugInForm = value; }
		}

		#endregion

		#region Methods

		private void InitializeComponent()
		{
			#region Actions

			_actionList = new ActionList() { Parent = this };
			_components.Add(_actionList);
			new Action(_actionList, Guid.NewGuid(), true).ActionUpdate += ActionUpdate_ActionUpdate;

			#endregion
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _components != null)
			{
				_components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void ActionUpdate_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			UpdateView();
		}

		private void UpdateView()
		{
			// With no form assigned, the panel keeps its current captions.
			if (PlugInForm == null) return;
			Text = PlugInForm.Caption;
			TabText = PlugInForm.TabText;
		}

		#endregion
	}
}
