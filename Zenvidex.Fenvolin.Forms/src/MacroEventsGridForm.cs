/*
 * Lists the macro-event bindings of the form passed in the ParentForm parameter, and also serves
 * as the plug-in edit form that the settings entry opens. GetDataSource loads the bindings through
 * MacroSystem, and InitializeColumns shows event type, macro, method and priority. The toolbar
 * gains move up and move down commands. Their update handlers compare the current binding's
 * priority with other bindings of the same event type, and their click handlers find the moved
 * binding again by ID. Apply and Cancel both tell the parent DataForm to reset its script events.
 */
using System;
using System.ComponentModel;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

using DevExpress.XtraGrid.Columns;

namespace Zenvidex.Fenvolin.Forms
{
    [DataControlStyle(DataControlStyle.CardView, AllowedDataControlStyle.GridView | AllowedDataControlStyle.CardView)]
    [Caption("Fenvolin_Forms_ScriptEventsGridForm_ScriptEvents")]
    [DisableCustomizeMacro]
    public class MacroEventsGridForm : DataViewForm, IPlugInEditForm
    {
        public MacroEventsGridForm()
        {
            InitializeComponent();
        }

        public MacroEventsGridForm(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
            // Only this constructor makes rows open in MacroEventsEditForm; the parameterless one
            // leaves EditFormType unset.
            EditFormType = typeof(MacroEventsEditForm);
        }

		private Type _dlgFormType;
		/// <summary>
		/// 对话框窗体的类型。
		/// </summary>
		public Type DialogFormType
		{
			get { return this._dlgFormType; }
			// Accepts only EditDialog or a subclass of it. Null or any other type
			// throws NotSupportedException and keeps the previous value.
			set
			{
				if (value == null)
				{
					throw new NotSupportedException();
				}
				if (value != typeof(EditDialog) && value.IsSubclassOf(typeof(EditDialog)) == false)
				{
					throw new NotSupportedException();
				}
				this._dlgFormType = value;
			}
		}

		#region 实现接口
		/// <summary>
		/// The getter always returns null. The setter ignores the given object and only resets the
		/// form to the default View mode, which makes it read-only.
		/// </summary>
		BizObject IPlugInEditForm.DataSource
		{
			get { return null; }
			set
			{
				this.UpdateEditMode(this.GetDefaultEditMode());
			}
		}

		private EditMode _editMode;

		/// <summary>
		/// 获取窗体编辑状态。
		/// </summary>
		public EditMode EditMode
		{
			get { return this._editMode; }
			private set
			{
				this._editMode = value;
			}
		}

		EditMode GetDefaultEditMode()
		{
			return EditMode.Locked;
		}

		void UpdateEditMode(EditMode editMode)
		{
			this.EditMode = editMode;
			// ReadOnly is true exactly when the mode is Locked, so EditMode and ReadOnly always
			// change together.
			this.ReadOnly = editMode == EditMode.Locked;
		}

		/// <summary>
		/// Always reports success. Cancel below does the same parent reset, so the parent form
		/// re-reads its script events either way.
		/// </summary>
		bool IPlugInEditForm.Apply()
		{
			ResetParentForm();
			return true;
		}

		void IPlugInEditForm.Cancel()
		{
			ResetParentForm();
		}
		#endregion

		#region IPlugInEditForm 成员

		private IPlugInDataForm _dataForm;
		/// <summary>
		/// 获取或设置所在的数据窗体。
		/// </summary>
		public IPlugInDataForm DataForm
		{
			get { return this._dataForm; }
			set { this._dataForm = value; }
		}

		#endregion

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// bizObjectList must be a MacroEvents list, because its column fields are read without a
        /// null check.
        /// </summary>
        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            MacroEvents m = bizObjectList as MacroEvents;
            this.DataControl.Columns.Add(m.EventType);
            this.DataControl.Columns.Add(m.MacroName);
            this.DataControl.Columns.Add(m.MethodName);
            this.DataControl.Columns.Add(m.Priority);
        }

        protected override BizObjectList GetDataSource()
        {
            // With no parent form parameter there is nothing to list, so the data source is null.
            if (this.FormParams.NotAssigned(MacroInternalConsts.ParentForm))
            {
                return null;
            }
            else
            {
                return this.DataApplication.MacroSystem.MacroEvents(this.FormParams[MacroInternalConsts.ParentForm].Value);
            }
        }

        #region 重载方法
        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();

            IBarManager barManager = this;
            IBarCategory category = barManager.BarCategories[CategoryConst.Data];

            // The MoveDown button is placed relative to the Delete command, and MoveUp is then
            // placed relative to MoveDown.
            IBarCommand command = barManager.BarCommands.AddButtonCommand("MoveDown", category, "下移", false);
            command.SetToolTip(command.Caption, false);
            command.IconGlyph = (System.Drawing.Image)CommonResources.Resources["MoveDown"];
            command.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.btnMoveDown_ItemClick);
            command.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.btnMoveDown_ItemUpdate);
            barManager.MainToolBar.AddCommand(command.ItemId, "Fenvolin_Command_Delete", false);

            command = barManager.BarCommands.AddButtonCommand("MoveUp", category, "上移", false);
            command.SetToolTip(command.Caption, false);
            command.IconGlyph = (System.Drawing.Image)CommonResources.Resources["MoveUp"];
            command.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.btnMoveUp_ItemClick);
            command.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.btnMoveUp_ItemUpdate);
            barManager.MainToolBar.AddCommand(command.ItemId, "MoveDown", true);
        }

        /// <summary>
        /// 脚本事件上移。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoveUp_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            MacroEvent macroEvent = this.CurrentItem as MacroEvent;
            // The ID is read before the move so the same binding can be found again by ID and made
            // current. If no row matches, the current item stays unchanged.
            long eventID = macroEvent.ID;
            macroEvent.Move(MoveDirection.Up);
            BizObject[] bizObjects = this.DataSource.QuickSearch(new string[] { "ID" },
                 new object[] { eventID }, 1);
            if (bizObjects.Length > 0)
            {
                this.CurrentItem = bizObjects[0];
            }
        }

        /// <summary>
        /// The command is enabled only if the current binding is editable and another binding of
        /// the same event type has an equal or higher priority. For example, with priorities 1, 2
        /// and 3, the binding at 3 finds no other binding and is disabled, while the one at 2 finds
        /// 3 and is enabled.
        /// </summary>
        private void btnMoveUp_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            bool allowEdit = this.CurrentItem != null && this.CurrentItem.AllowEdit;
            if (allowEdit)
            {
                MacroEvent macroEvent = this.CurrentItem as MacroEvent;
                int eventType = macroEvent.EventType;
                BizObject[] bizObjects = this.DataSource.QuickSearch(new string[] { "EventType" },
                      new object[] { eventType });
                allowEdit = false;
                foreach (BizObject item in bizObjects)
                {
                    MacroEvent curItem = item as MacroEvent;
                    // The ID comparison leaves out the current binding itself, so another binding
                    // with the same priority also enables the command.
                    if (curItem.Priority.AsSmallInt >= macroEvent.Priority.AsSmallInt && curItem.ID.AsLongInt != macroEvent.ID.AsLongInt)
                    {
                        allowEdit = true;
                    }
                }
            }
            e.Action.Enabled = allowEdit;
        }

        private void btnMoveDown_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            MacroEvent macroEvent = this.CurrentItem as MacroEvent;
            long eventID = macroEvent.ID;
            macroEvent.Move(MoveDirection.Down);
            BizObject[] bizObjects = this.DataSource.QuickSearch(new string[] { "ID" },
                 new object[] { eventID }, 1);
            if (bizObjects.Length > 0)
            {
                this.CurrentItem = bizObjects[0];
            }
        }

        /// <summary>
        /// The command is enabled when the current binding is editable and a found binding of the
        /// same event type, other than itself, has an equal or lower priority.
        /// </summary>
        private void btnMoveDown_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            bool allowEdit = this.CurrentItem != null && this.CurrentItem.AllowEdit;
            if (allowEdit)
            {
                MacroEvent macroEvent = this.CurrentItem as MacroEvent;
                int eventType = macroEvent.EventType;
                BizObject[] bizObjects = this.DataSource.QuickSearch(new string[] { "EventType" },
                      new object[] { eventType });
                allowEdit = false;
                foreach (BizObject item in bizObjects)
                {
                    MacroEvent curItem = item as MacroEvent;
                    if (curItem.Priority.AsSmallInt <= macroEvent.Priority.AsSmallInt && curItem.ID.AsLongInt != macroEvent.ID.AsLongInt)
                    {
                        allowEdit = true;
                    }
                }
            }
            e.Action.Enabled = allowEdit;
        }

        /// <summary>
        /// After the base delete or new item, the list is refreshed so it shows the stored order.
        /// </summary>
        protected internal override void DeleteClick()
        {
            base.DeleteClick();
            RefreshClick();
        }

        protected internal override void NewItemClick()
        {
            base.NewItemClick();
            RefreshClick();
        }
        private void ResetParentForm()
        {
            // Runs only when a parent form was passed, and expects that value to be a DataForm.
            if (this.FormParams.NotAssigned(MacroInternalConsts.ParentForm) == false)
            {
                (this.FormParams[MacroInternalConsts.ParentForm].Value as DataForm).ResetScriptEvents();
            }
        }
        #endregion
    }
}
