/*
 * Hosts one plug-in viewer at a time for a file and the record it belongs to. OpenFile closes any
 * open viewer, then walks the viewers registered for the file's extension in order. It hosts the
 * first one that can be created and accepts the file, and otherwise it hosts the default viewer
 * form. SetViewer docks the chosen form and hands it the file, record and owner id stored on the
 * control, so those fields must be set first. CloseFile closes, detaches and disposes the hosted
 * form and clears the stored file, so the next OpenFile is not skipped.
 */
namespace Zenvidex.Fenvolin.Forms
{
	#region Using Directives

	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using DevExpress.XtraEditors;
	using Zenvidex.Fenvolin.Base;
	using System.IO;
	using Zenvidex.Fenvolin.Data;
	#endregion // Using Directives

	public partial class ViewerForm : XtraUserControl
	{
		private IPlugInViewer _viewer;
		private IPlugInViewerForm _viewerForm;
		private IPlugInViewerForm2 _viewerForm2;
		private string _filename;
		private Extensions _extensions;
		private BizObject _currentItem;
		private long _ownerId;
		private System.ComponentModel.IContainer components;

		#region Constructors

		public ViewerForm()
		{
			_ownerId = -1;
			InitializeComponent();
		}
		internal bool Opened
		{
			get { return _viewerForm != null; }
		}
		internal bool OpenFile(IExtensibleViewers viewers, string filename, BizObject currentItem)
		{
			return OpenFile(viewers, filename, currentItem, -1);
		}
		internal bool OpenFile(IExtensibleViewers viewers, string filename, BizObject currentItem, long ownerId)
		{
			// The comparison ignores case, so asking for "A.pdf" after "a.PDF" keeps the current
			// viewer and reports success.
			if (String.Compare(_filename, filename, true) == 0)
				return true;

			CloseFile();

			IExtensibleApplication app = viewers as IExtensibleApplication;

			if (!String.IsNullOrEmpty(filename))
			{
				_currentItem = currentItem;
				_ownerId = ownerId;

				// FileInfo.Extension keeps the dot, so "report.PDF" gives ".PDF" for the lookup.
				FileInfo f = new System.IO.FileInfo(filename);
				_filename = filename;

				// Extensions are loaded once per control and reused for later files.
				if (_extensions == null)
				{
                    _extensions = app.Application.UI.Extensions();
                    _extensions.Refresh();
                }
				long extId = FindId(f.Extension);

				Data.ExtViewers extViewers = app.Application.UI.ExtViewers(extId);
				extViewers.Refresh();
				for (int i = 0; i < extViewers.Count; i++)
				{
                    Data.ExtViewer extViewer = extViewers[i];
					IPlugInViewer pi = viewers[extViewer.ViewerId.AsGuid];
					if (pi != null)
					{
						IPlugInViewerForm viewerForm;
						try
						{
							// A viewer whose instance cannot be created is skipped rather than
							// ending the search.
							viewerForm = pi.CreateNewInstance();
						}
						catch
						{
							continue;
						}
						if (!viewerForm.CanViewFile(filename))
						{
							if (viewerForm is System.IDisposable)
								(viewerForm as System.IDisposable).Dispose();
							viewerForm = null;
						}
						else
						{
							SetViewer(pi, viewerForm);
							return true;
						}
					}
				}
			}

			// Also reached for an empty file name; false tells the caller that no registered
			// viewer took the file and the default viewer is shown instead.
			IPlugInForm f1 = (app as IExtensibleForms).GetNewForm(typeof(NullViewerForm).FullName);
			SetViewer(null, f1 as IPlugInViewerForm);
			return false;
		}

		/// <summary>
		/// Id of the registered extension with this name (compared without the dot and case), or -1.
		/// </summary>
		private long FindId(string extension)
		{
			for (int i = 0; i < _extensions.Count; i++)
				if (string.Equals(_extensions[i].Name.AsString.TrimStart('.'), extension.TrimStart('.'), StringComparison.OrdinalIgnoreCase))
					return _extensions[i].ID.AsLongInt;
			return -1;
		}

		private void SetViewer(IPlugInViewer viewer, IPlugInViewerForm viewerForm)
		{
			Controls.Clear();

			if (_viewer != null)
				_viewer = null;
			if (_viewerForm != null)
				_viewerForm = null;
			_viewerForm = viewerForm;
			// Viewers implementing IPlugInViewerForm2 also receive the current record; others get
			// only the file name and owner id.
			_viewerForm2 = _viewerForm as IPlugInViewerForm2;
			_viewer = viewer;

			Control c = _viewerForm as Control;
			if (c != null)
			{
				c.Dock = DockStyle.Fill;
				Controls.Add(c);
			}
			if (_viewerForm2 != null)
				_viewerForm2.OpenFile(_filename, _currentItem, _ownerId);
			else
				viewerForm.OpenFile(_filename, _ownerId);
		}

		public void CloseFile()
		{
			if (_viewerForm != null)
			{
				try
				{
					_viewerForm.CloseFile();
				}
				catch
				{ // compatibilidade pode ocorrer erro no acesso a métodos desconhecidos
				}

				(_viewerForm as Control).Parent = null;
				Controls.Clear();
				if (_viewerForm is System.IDisposable)
					(_viewerForm as System.IDisposable).Dispose();
				_viewerForm = null;
				_filename = null;
				_currentItem = null;
                _viewerForm2 = null;
            }
		}
		/// <summary>
		/// Reads the hosted form, so use it only while Opened is true.
		/// </summary>
		public Size DefaultViewerSize
		{
			get { return _viewerForm.DefaultSize; }
		}

		#endregion // Constructors

		#region Methods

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
		}
		#endregion

		#endregion // Methods

	}
}
