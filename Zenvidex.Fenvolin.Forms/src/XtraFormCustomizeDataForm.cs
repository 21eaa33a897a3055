/*
 * Lists the commands of the form passed in as "DataFormType" so their keyboard shortcuts can be
 * edited in a grid, and lets the user restore the default shortcuts for all of them. GetDataSource
 * wraps each command in an ItemShortCut, which writes straight into the live command, and keeps a
 * snapshot of the original shortcuts in _cancelData. DataSource_Saving refuses a shortcut already
 * used by another row. Apply saves every row and clears the snapshot, while Cancel either discards
 * unsaved edits or writes the snapshot back. MakeEdited flips a flag on the host BizObject so the
 * host registers a change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Properties;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	[DisableCustomizeMacro]
	[DisableCustomizeShortcuts]
	public class XtraFormCustomizeDataForm : DataViewForm, IPlugInEditForm
    {
        private Type _dlgFormType;

        private readonly Guid _resetAllGuid = new Guid(Resources.ResetAll);

		/// <summary>
		/// Maps each command's ItemId to its shortcut as it was when the list was loaded; it is
		/// emptied after Apply.
		/// </summary>
		private Dictionary<Guid, System.Windows.Forms.Shortcut> _cancelData;

		private BizObject m_DataSource;

		private System.ComponentModel.IContainer components;

        #region Конструкторы
		public XtraFormCustomizeDataForm()
		{
			InitializeComponent();
		}

		public XtraFormCustomizeDataForm(IExtensibleApplication app)
			: base(app)
		{
			InitializeComponent();
			// Single rows are edited in XtraFormCustomizeEditForm.
			EditFormType = typeof(XtraFormCustomizeEditForm);
		}
        #endregion

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
			base.InitializeColumns(bizObjectList);
			DataControl.Columns.Add(DataSource.PropertyDefs["Caption"]);
			DataControl.Columns.Add(DataSource.PropertyDefs["ToolTip"]);
			DataControl.Columns.Add(DataSource.PropertyDefs["Id"]);
			DataControl.Columns.Add(DataSource.PropertyDefs["shortcut"]);
		}

		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();
			IBarCategory settingsCategory = BarCategories[CategoryConst.Data];
			IButtonBarCommand cmdResetAll = BarCommands.AddButtonCommand(_resetAllGuid, settingsCategory, Resources.ResetAllAccelerators, false);
			cmdResetAll.ToolTip = Resources.hintHotKey_ResetAll;
			cmdResetAll.IconGlyph = (System.Drawing.Image)CommonResources.Resources["hotKeyResetAll.bmp"];
			cmdResetAll.ActionExecute += ResetAll_ActionExecute;
			cmdResetAll.ActionUpdate += ResetAll_ActionUpdate;
			MainToolBar.AddCommand(cmdResetAll.ItemId, Guid.Empty, true);
		}

		/// <summary>
		/// The list always holds exactly the target form's commands, so creating and deleting rows
		/// are hidden and disabled.
		/// </summary>
		protected override void CreateNewCommand_Update(object sender, ActionUpdateEventArgs e)
		{
            e.Action.Visible = false;
            e.Action.Enabled = false;
        }

		protected override void DeleteCommand_Update(object sender, ActionUpdateEventArgs e)
		{
            e.Action.Visible = false;
            e.Action.Enabled = false;
        }

		private void ResetAll_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
		    e.Action.Enabled = true;
            e.Action.Visible = true;
		}

		private void ResetAll_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			ResetAll();
		}

		/// <summary>
		/// Assigns each row its default shortcut by command id. The values reach the commands only
		/// when the rows are saved, and MakeEdited marks the host as changed.
		/// </summary>
		private void ResetAll()
		{
			foreach (BizObject command in DataSource)
			{
				System.Windows.Forms.Shortcut shortcut = XtraFormHotKeysSettings.GetDefaultShortCut(command[PropertyRole.ID].AsGuid);
				command["shortcut"].Value = shortcut;
			}
			MakeEdited();
		}

		protected override Zenvidex.Fenvolin.Data.BizObjectList GetDataSource()
		{
			var form = (XtraForm)FormParams["DataFormType"].Value;
			var data = new List<ItemShortCut>(form.BarCommands.Count);
			_cancelData = new Dictionary<Guid, System.Windows.Forms.Shortcut>();
			// Folder, macro-customization and detail-form commands are skipped, so they never
			// appear in the grid or in the snapshot.
			for (int i = 0; i < form.BarCommands.Count; i++)
			{
				IBarCommand command = form.BarCommands[i];
				if (command.CategoryId == CategoryConst.Folders
					|| command.CategoryId == CategoryConst.MacroCustomize
					|| command.CategoryId == CategoryConst.DetailFormsCatID)
					continue;

				data.Add(new ItemShortCut(command));
				// Dictionary.Add throws if two listed commands share an ItemId, so the ids must be
				// unique.
				_cancelData.Add(command.ItemId, command.Shortcut);
			}
			return new CommonCollectionBizObjectList(DataApplication, data);
		}

		protected override void DataSource_Saving(BizObject item)
		{
			// Zero means no shortcut, so any number of rows may have none. Any other value is
			// compared with every other row. For example, if item and "Save" share the same value,
			// saving item throws an error that names "Save".
			if (item["shortcut"].AsInteger != 0)
			{
				for(int i=0; i < DataSource.Count; i++)
				{
					BizObject command = DataSource[i];
					if (item != command && command["shortcut"].AsInteger == item["shortcut"].AsInteger)
						throw new ApplicationException(String.Format((string)(Translate)"Shortcut_Only_Once", command["Caption"].AsString));
				}
			}
			base.DataSource_Saving(item);
		}

		protected override void DataSource_Saved(BizObject item)
		{
			base.DataSource_Saved(item);
			MakeEdited();
		}
        #region IPlugInEditForm Members
		private void MakeEdited()
		{
			if (m_DataSource != null)
			{
				// The host only needs to see a change, so the flag is inverted rather than set.
				m_DataSource["useEditor"].AsBoolean = !m_DataSource["useEditor"].AsBoolean;//добавляет форму в измененные в случае кэширования форм
			}
		}

		BizObject IPlugInEditForm.DataSource
		{
			get { return m_DataSource; }
			set
			{
				m_DataSource = value;
				// A new host item opens the form unlocked. Any other host item, or none,
				// leaves it locked.
				UpdateEditMode(m_DataSource != null && m_DataSource.IsNewItem ? EditMode.UnLocked : GetDefaultEditMode());
			}
		}

		private EditMode _editMode;
		public EditMode EditMode
		{
			get { return _editMode; }
			private set { _editMode = value; }
		}


		private EditMode GetDefaultEditMode()
		{
			return EditMode.Locked;
		}

		private void UpdateEditMode(EditMode editMode)
		{
			EditMode = editMode;
			// ReadOnly is true only when locked.
			ReadOnly = editMode == EditMode.Locked;
		}

		bool IPlugInEditForm.Apply()
		{
            DataSource.SaveAll();
			// After Apply, the saved shortcuts become the state to return to, so a later Cancel
			// with no pending edits writes nothing.
			_cancelData.Clear();
			if (m_DataSource != null)
				m_DataSource.Save();
			return true;
		}

		void IPlugInEditForm.Cancel()
		{
			// Unsaved edits are simply discarded. Edits that were already saved have reached the
			// commands through ItemShortCut, so each row is set back to its snapshot value and
			// saved again.
			if (DataSource.Modified)
				DataSource.CancelAll();
			else if (_cancelData.Count > 0)
			{
				BizObjectList data = DataSource;
				foreach (BizObject item in data)
				{
					Guid currentCommand = item[PropertyRole.ID].AsGuid;
					item["shortcut"].Value = _cancelData[currentCommand];
				}
				data.SaveAll();
			}
		}
        #endregion

        public Type DialogFormType
		{
			get { return _dlgFormType; }
			set
			{
				if (value == null)
				{
					throw new NotSupportedException();
				}
				// Only EditDialog or a type derived from it is accepted. Null or any other type
				// throws NotSupportedException.
				if (value != typeof(EditDialog) && !value.IsSubclassOf(typeof(EditDialog)))
				{
					throw new NotSupportedException();
				}
				_dlgFormType = value;
			}
		}

		private IPlugInDataForm _dataForm;
		public IPlugInDataForm DataForm
		{
			get { return _dataForm; }
			set { _dataForm = value; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}

    #region Обертка
	/// <summary>
	/// Exposes one IBarCommand as a grid row. Only Shortcut can be written, and the new value goes
	/// directly to the command.
	/// </summary>
	internal class ItemShortCut
	{
		private readonly IBarCommand _command;

		internal ItemShortCut(IBarCommand command)
		{
			this._command = command;
		}
		#region Свойства
		[CustomFormat("shortcut", "Zenvidex.Fenvolin.Forms.ShortCutProvider")]
		[Caption("Fenvolin_Macros_Shortcut")]
		[PropertyDataType(PropertyType.Integer)]
		[Description("Fenvolin_Macros_ShortcutDescription")]
		[PropertyRole(PropertyRole.Default)]
		[DefaultValue(0)]
		public int Shortcut
		{
			// The enum is stored as an int, with 0 meaning no shortcut, as DataSource_Saving
			// assumes.
			get { return (int)_command.Shortcut; }
			set { _command.Shortcut = (System.Windows.Forms.Shortcut)value; }
		}

		[Caption("Fenvolin_Name")]
		public String Caption
		{
			get { return _command.Caption; }
		}

		[Caption("Fenvolin_Forms_XtraFormCustomizeDataForm_ToolTip")]
		public string ToolTip
		{
			get { return _command.ToolTip; }
		}

		[PropertyRole(PropertyRole.ID)]
		[Caption("Fenvolin_IDSTRING")]
		public Guid Id
		{
			get { return _command.ItemId; }
		}

		[Description("Fenvolin_ObjectTypes_ImageIndexDescription")]
		[Caption("Fenvolin_Icons_Icon")]
		public System.Drawing.Image Image
		{
			get
			{
				// A command without a glyph shows the Empty resource image, so the image column
				// never gets null.
				if (this._command.IconGlyph != null)
				{
					return this._command.IconGlyph;
				}
				else
				{
					return Zenvidex.Fenvolin.Forms.Properties.Resources.Empty;
				}
			}
		}
		#endregion
	}
    #endregion
}
