/*
 * Side pane that shows the document of whichever record is current in a linked form. The
 * IViewerSource comes from the #ViewerSource parameter, and a ViewerForm filling the pane is
 * created alongside it; without that parameter the pane stays empty and ignores record changes.
 * ProcessNotifyScroll copies master fields into this form's parameters according to the
 * master-detail mappings. NotifyPlugInForm turns each change of current record into a temp file
 * path that the viewer opens, and closes the viewer when no live record is selected.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

#endregion

namespace Zenvidex.Fenvolin.Forms
{
	public class ViewerDetailForm : BaseForm
	{
		private IContainer components = null;
		private IViewerSource _viewerSource;
		private ViewerForm _viewerForm;
		private IMasterDetailMappings _mappings;

	
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewerDetailForm()
		{
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewerDetailForm(IExtensibleApplication app)
			: base(app)
		{
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewerDetailForm(IExtensibleApplication app, IPlugInFormParams pparams)
			: base(app)
		{

			if (pparams.NotAssigned("#ViewerSource")) return;
			_viewerSource = (IViewerSource)pparams["#ViewerSource"].Value;
			_viewerForm = new ViewerForm();
			Controls.Add(_viewerForm);
			_viewerForm.Dock = DockStyle.Fill;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ProcessNotifyScroll(PlugInFormEventArgs e)
		{
			if (!Locked)
			{
				if (e.FormParams.Contains(FormParamsConst.Mappings))
				{
					// Mappings are replaced only when the event brings new ones; otherwise the set
					// stored earlier is reused.
					_mappings = e.FormParams[FormParamsConst.Mappings].Value as IMasterDetailMappings;
				}
				if (_mappings != null)
				{
					for (int i = 0; i < _mappings.Count; i++)
					{
						IMasterDetailMapping m = _mappings[i];
						if (e.SelectedItem != null && !e.SelectedItem.Disposed)
						{
							// The master name #ID stands for the record's primary key rather than
							// a named field. With no live selected record, every detail field is
							// set to null.
							FormParams[m.DetailFieldName].Value = m.MasterFieldName == "#ID" ? e.SelectedItem[PropertyRole.ID].Value : e.SelectedItem[m.MasterFieldName].Value;
						}
						else
						{
							FormParams[m.DetailFieldName].Value = null;
						}
					}
				}
				base.ProcessNotifyScroll(e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void NotifyPlugInForm(object sender, PlugInFormEventArgs e)
		{
			base.NotifyPlugInForm(sender, e);
			// There is nothing to show when the form was built without a viewer source.
			if (_viewerSource == null) return;
			if (e.Event == PlugInFormEventType.Scroll)
			{
				if (e.SelectedItem != null && !e.SelectedItem.Disposed)
				{
					// -1 means there is no master id, so the source uses the record's own key.
					long ownerId = -1;
					if (!FormParams.NotAssigned("#MasterDetailMasterId"))
					{
						ownerId = FormParams["#MasterDetailMasterId"].AsLongInt;
					}
					string fName = _viewerSource.GetFileName(e.SelectedItem.Index, e.SelectedItem.Owner, ownerId);
					_viewerForm.OpenFile(this.ExtensibleApplication as IExtensibleViewers, fName, e.SelectedItem, ownerId);
				}
				else
				{
					_viewerForm.CloseFile();
				}
			}
		}
	}
}
