/*
 * Edits the tree of script and menu entries that belong to the form passed in FormParams under
 * MacroInternalConsts.ParentForm, and loads them through DataApplication.MacroSystem. The New
 * command becomes a drop-down of four variants. Each variant sets the _newChild and _newMenu
 * flags, and sometimes EditFormType, for the length of one base NewItemClick call, and
 * CreateNewItemInstance reads those flags to pick the parent and the IsMenu value. The move
 * commands go through ItemMoveCode, which keeps the selection and expansion across Move. The click
 * handlers and ChangeParentNode enforce the nesting rules. Apply and Cancel both ask the parent
 * form to rebuild its custom buttons.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// Tree form for MacroCustomizeFormsItem records that also serves as an IPlugInEditForm. Its
	/// edit mode, dialog type and data form are kept in the fields below, not taken from the base
	/// class.
	/// </summary>
	[DisableCustomizeMacro]
	public class MacroCustomizeTreeForm : TreeForm, IPlugInEditForm
	{
		/// <summary>
		/// Backing field for DialogFormType, which only accepts EditDialog or a subclass of it.
		/// </summary>
		System.Type _dlgFormType; // IPlugInEditForm

		#region Public Command Ids
		/// <summary>
		/// Fixed ids for the four drop-down entries that InitializeToolBar registers with
		/// BarCommands.AddButtonCommand.
		/// </summary>
		protected readonly Guid NewRootBtnID = new Guid("A569FF10-EE30-4699-AC71-271EEBE53CA0");
		protected readonly Guid NewChildBtnID = new Guid("25A69A3D-30F3-403c-B790-0919C5EE213A");
		protected readonly Guid NewChildMenuItemID = new Guid("BAEBD187-86E9-4f54-BF98-14DD6036EDBC");
		protected readonly Guid NewMenuItemID = new Guid("11F43FC4-65B2-4faa-862D-73FF1675E30E");
		#endregion

		/// <summary>
		/// True only while barNewChildBtn_ItemClick or barNewChildMenuItemBtn_ItemClick runs. It
		/// makes GetNewItemParent return the current item, and both handlers reset it in finally.
		/// </summary>
		private bool _newChild;
		/// <summary>
		/// True only while barNewMenuItemBtn_ItemClick runs. CreateNewItemInstance copies it into
		/// the new item's IsMenu.
		/// </summary>
		private bool _newMenu;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary> 
		public MacroCustomizeTreeForm() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Script items are the default editor. Menu items swap EditFormType in only for the length
		/// of a single call.
		/// </summary>
		public MacroCustomizeTreeForm(IExtensibleApplication app) : base(app)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			EditFormType = typeof(ScriptCustomizeItemForm);
			// The dialog type must be EditDialog or derive from it, or the
			// DialogFormType setter throws NotSupportedException.
			DialogFormType = typeof(EditDialog);
			this.SimpleMode = false;
		}
		#endregion
		
		/// <summary>
		/// Replaces the editor shown inside an open dialog with the one that matches the current
		/// item's IsMenu. The new editor is shown first, and then the old one is detached and
		/// hidden.
		/// </summary>
		internal void ShowAlternateProperties(EditDialog scriptCustomizeEditDlg)
		{
			// The cast assumes CurrentItem is a non-null MacroCustomizeFormsItem.
			MacroCustomizeFormsItem formsItem = (MacroCustomizeFormsItem)(BizObject)CurrentItem;
			this.EditFormType = formsItem.IsMenu ? typeof(MenuCustomizeItemForm) :
				typeof(ScriptCustomizeItemForm);
			try
			{
				IPlugInForm newForm = null;
				// The current editor is captured here because ShowEditFormOnDlg puts a new one on
				// the dialog.
				IPlugInForm tempForm = (IPlugInForm)scriptCustomizeEditDlg.EditForm;
				this.ShowEditFormOnDlg(this.CurrentItem, scriptCustomizeEditDlg, ref newForm);
				Control ctrl = tempForm as Control;
				if (ctrl != null)
				{
					// Detaching the old editor from the dialog's controls before hiding it keeps
					// only the new editor parented there.
					ctrl.Parent = null;
				}
				tempForm.HideForm();
			}
			finally
			{
				// The fixed default is restored even if showing the new editor throws.
				EditFormType = typeof(ScriptCustomizeItemForm);
			}
		}
  
		/// <summary>
		/// InitializeColumns
		/// </summary>
		/// <param name="bizObjectList"></param>
		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			// The cast means the list must be a MacroCustomizeForms. The base columns come first,
			// then MacroName and MethodName.
			base.InitializeColumns (bizObjectList);
			MacroCustomizeForms customizeForms = (MacroCustomizeForms)bizObjectList;
			AddColumn(customizeForms.MacroName);
			AddColumn(customizeForms.MethodName);
		}

		#region DataSource
		/// <summary>
		/// DataSource属性实现
		/// </summary>
		protected override BizObjectList GetDataSource()
		{
			// With no parent form parameter the tree has no data source.
			if (FormParams.NotAssigned(MacroInternalConsts.ParentForm))
				return null;
			return DataApplication.MacroSystem.MacroCustomizeForms(FormParams[MacroInternalConsts.ParentForm].Value);
		}
		#endregion

		/// <summary>
		/// Initialize Toolbar
		/// </summary>
		protected override void InitializeToolBar()
		{
			// The New command turns into a drop-down. Its first entry reuses New's caption and
			// icon along with the base CreateNewCommand handlers. The other three entries route to
			// this class's handlers.
			base.InitializeToolBar ();
			/*
			 * 1. New Script
			 * 2. New child Script
			 * 3. New Menu item
			 * 4. New child Menu item
			 */
			IButtonBarCommand newBtnCommand = (IButtonBarCommand)BarCommands[ButtonConst.CreateNew];
			IBarCategory editCategory = BarCategories[CategoryConst.Edit];
			newBtnCommand.ButtonStyle = ButtonCommandStyle.DropDown;

			IButtonBarCommand newRootBtnCmd = BarCommands.AddButtonCommand(NewRootBtnID, editCategory, newBtnCommand.Caption, false);
			newRootBtnCmd.SetCaption(newBtnCommand.Caption, false);
			newRootBtnCmd.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.CreateNewCommand_Execute);
			newRootBtnCmd.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.CreateNewCommand_Update);
			newRootBtnCmd.IconGlyph = newBtnCommand.IconGlyph;
			newBtnCommand.AddCommand(newRootBtnCmd.ItemId, Guid.Empty, true);

			//
			IButtonBarCommand newChildMenuCmd = BarCommands.AddButtonCommand(NewChildBtnID, editCategory, 
				MacroCustomizeStrings.MacroCustomizeTreeForm_NewChild, false);
			newChildMenuCmd.ActionExecute += new EventHandler<ActionExecuteEventArgs>(barNewChildBtn_ItemClick);
			newChildMenuCmd.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(barNewChildBtn_ItemUpdate);
			newBtnCommand.AddCommand(newChildMenuCmd.ItemId, Guid.Empty, false);

			//
			IButtonBarCommand newMenuCmd = BarCommands.AddButtonCommand(NewMenuItemID, editCategory, 
				MacroCustomizeStrings.MacroCustomizeTreeForm_NewMenuItem, false);
			newMenuCmd.ActionExecute += new EventHandler<ActionExecuteEventArgs>(barNewMenuItemBtn_ItemClick);
			newMenuCmd.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(barNewMenuItemBtn_ItemUpdate);
			newBtnCommand.AddCommand(newMenuCmd.ItemId, Guid.Empty, false);

			//
			IButtonBarCommand newChildMenuItemCmd = BarCommands.AddButtonCommand(NewChildMenuItemID, editCategory, 
				MacroCustomizeStrings.MacroCustomizeTreeForm_NewChildMenuItem, false);
			newChildMenuItemCmd.ActionExecute += new EventHandler<ActionExecuteEventArgs>(barNewChildMenuItemBtn_ItemClick);
			newChildMenuItemCmd.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(barNewChildMenuItemBtn_ItemUpdate);
			newBtnCommand.AddCommand(newChildMenuItemCmd.ItemId, Guid.Empty, false);

			//
			MacroCustomizeTreeForm self = this;
			IBarCategory dataCategory = self.BarCategories[CategoryConst.Data];
			IBarCommand barCommand = self.BarCommands.AddButtonCommand(ButtonConst.MoveRight, dataCategory, 
				MacroCustomizeStrings.MacroCustomizeTreeForm_MoveRight, false);
			barCommand.SetToolTip(barCommand.Caption, false);
			barCommand.IconGlyph = (Image)CommonResources.Resources["nexticon.bmp"];
			barCommand.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.btnMoveRight_ItemClick);
			barCommand.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.btnMoveRight_ItemUpdate);
			self.MainToolBar.AddCommand(barCommand.ItemId, ButtonConst.Refresh, false);
			//
			barCommand = self.BarCommands.AddButtonCommand(ButtonConst.MoveLeft, dataCategory, MacroCustomizeStrings.MacroCustomizeTreeForm_MoveLeft, false);
			barCommand.SetToolTip(barCommand.Caption, false);
			barCommand.IconGlyph = (Image)CommonResources.Resources["backicon.bmp"];
			barCommand.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.btnMoveLeft_ItemClick);
			barCommand.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.btnMoveLeft_ItemUpdate);
			self.MainToolBar.AddCommand(barCommand.ItemId, ButtonConst.MoveRight, true);
			//
			barCommand = self.BarCommands.AddButtonCommand(ButtonConst.MoveDown, dataCategory, MacroCustomizeStrings.MacroCustomizeTreeForm_MoveDown, false);
			barCommand.SetToolTip(barCommand.Caption, false);
			barCommand.IconGlyph = (Image)CommonResources.Resources["downicon.bmp"];
			barCommand.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.btnMoveDown_ItemClick);
			barCommand.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.btnMoveDown_ItemUpdate);
			self.MainToolBar.AddCommand(barCommand.ItemId, ButtonConst.MoveLeft, false);
			//
			barCommand = self.BarCommands.AddButtonCommand(ButtonConst.MoveUp, dataCategory, MacroCustomizeStrings.MacroCustomizeTreeForm_MoveUp, false);
			barCommand.SetToolTip(barCommand.Caption, false);
			barCommand.IconGlyph = (Image)CommonResources.Resources["upicon.bmp"];
			barCommand.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.btnMoveUp_ItemClick);
			barCommand.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.btnMoveUp_ItemUpdate);
			self.MainToolBar.AddCommand(barCommand.ItemId, ButtonConst.MoveDown, true);
		}
		
		/// <summary>
		/// Picks the parent for a new item. No current item gives null, which means top level. A
		/// child request gives the current item. Otherwise it gives the item looked up by the
		/// current item's ParentID property name and value, or null when that property is absent.
		/// </summary>
		private TreeObject GetNewItemParent()
		{
			TreeObject parent = CurrentItem as TreeObject;
			if (parent == null) return null;
			if (_newChild) return parent; // New child is a child of current
			Property linkProp = parent[PropertyRole.ParentID];
			if (linkProp == null) return null;
			return GetItemById(linkProp.Name, linkProp.Value) as TreeObject;
		}

		/// <summary>
		/// For example, New child menu item sets both flags, so the item is added to the current
		/// item's Children with IsMenu true. A null parent adds it to the root DataSource instead.
		/// </summary>
		protected override BizObject CreateNewItemInstance()
		{
			TreeObject parent = GetNewItemParent();
			MacroCustomizeFormsItem item = (MacroCustomizeFormsItem)(parent != null ? 
				parent.Children.AddNew() : DataSource.AddNew());
			item.IsMenu.AsBoolean = _newMenu;
			return item;
		}

		/// <summary>
		/// BarNewChildBtn Item Click event handler
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="e">EventArgs</param>
		protected virtual void barNewChildMenuItemBtn_ItemClick(object sender, ActionExecuteEventArgs e)
		{
            // Delegates to the menu handler, which also sets _newMenu. The item is therefore
            // created as a child and as a menu, and _newChild is cleared even if creation throws.
            try
            {
                _newChild = true;
                this.barNewMenuItemBtn_ItemClick(sender, e);
            }
            finally
            {
                _newChild = false;
            }
		}
		/// <summary>
		/// BarNewChildBtn Item Update event handler
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="e">EventArgs</param>
		protected virtual void barNewChildMenuItemBtn_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			MacroCustomizeFormsItem formsItem = (MacroCustomizeFormsItem)(BizObject)CurrentItem;
			// Needs only insert permission and a selected item. Unlike barNewChildBtn_ItemUpdate,
			// it does not check the current item's kind.
			e.Action.Enabled = this.CanInsert && (BizObject)CurrentItem != null;
		}

		/// <summary>
		/// BarNewMenuItemBtn Item Click event handler
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="e">EventArgs</param>
		protected virtual void barNewMenuItemBtn_ItemClick(object sender, ActionExecuteEventArgs e)
		{
            // The previous editor type is saved so that the finally block can restore it, along
            // with clearing _newMenu, whatever NewItemClick does.
            System.Type oldEditFormType = null;
			try
			{
                _newMenu = true;
                oldEditFormType = this.EditFormType;
                this.EditFormType = typeof(MenuCustomizeItemForm);
				this.NewItemClick();
			}
			finally
			{
                _newMenu = false;
                this.EditFormType = oldEditFormType;
			}
		}
		/// <summary>
		/// BarNewMenuItemBtn Item Update event handler
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="e">EventArgs</param>
		protected virtual void barNewMenuItemBtn_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = this.CanInsert;
		}

		/// <summary>
		/// Opens the properties editor that matches the item's IsMenu. The cast assumes a current
		/// item exists.
		/// </summary>
		protected override void PropertiesCommand_Execute(object sender, ActionExecuteEventArgs e)
		{
			MacroCustomizeFormsItem formsItem = (MacroCustomizeFormsItem)(BizObject)CurrentItem;
			if (formsItem.IsMenu)
			{
				this.EditFormType = typeof(MenuCustomizeItemForm);
			}
			else
			{ 
				this.EditFormType = typeof(ScriptCustomizeItemForm);
			}
			try
			{
				base.PropertiesCommand_Execute(sender, e);
			}
			finally
			{
				// Resets to the script editor rather than to the type in place before the call.
				EditFormType = typeof(ScriptCustomizeItemForm);
			}
		}

		/// <summary>
		/// BarNewChildBtn Item Click event handler
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="e">EventArgs</param>
		protected virtual void barNewChildBtn_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			try
			{
				_newChild = true;
				this.NewItemClick();
			}
			finally
			{
				_newChild = false;
			}
		}
		/// <summary>
		/// BarNewChildBtn Item Update event handler
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="e">EventArgs</param>
		protected virtual void barNewChildBtn_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			MacroCustomizeFormsItem formsItem = (BizObject)CurrentItem as MacroCustomizeFormsItem;
			// A child entry may go only under a menu item or a top-level item (ParentID null). For
			// example, a script nested under a menu leaves the command disabled.
			bool isMenu = formsItem != null && (formsItem.IsMenu.AsBoolean || formsItem.ParentID.IsNull);
			e.Action.Enabled = this.CanInsert && (BizObject)CurrentItem != null && isMenu;
		}
		/// <summary>
		/// BarNewRootBtn Item Update event handler
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="e">EventArgs</param>
		protected void barNewRootBtn_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = this.CanInsert;
		}

		/// <summary>
		/// Records the moved item's Id and the Ids of the expanded nodes in treeCtrl.Nodes, runs
		/// ItemMove, and then restores both. The wait cursor is cleared in finally even when Move
		/// throws.
		/// </summary>
		private void ItemMoveCode(BizObject obj, MoveDirection direction)
		{
			try
			{
				ExtensibleApplication.SetWaitCursor(true);
				long selectItemID = obj[PropertyRole.ID].AsLongInt;
				ArrayList expandedItem = new ArrayList();
				foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in this.treeCtrl.Nodes) 
				{
					if (node.Expanded)
					{
						BizObject srcObj = (BizObject)this.treeCtrl.GetDataRecordByNode(node);
						expandedItem.Add(srcObj[PropertyRole.ID].AsLongInt);
					}
				}
				
                this.ItemMove(obj, direction);

				// The moved item is found again by its Id, with at most one result, instead of
				// reusing obj. If it is not found, the selection is left as it is.
				BizObject[] objs = DataSource.QuickSearch(new string[]{DataSource.PropertyDefs[PropertyRole.ID].Name}, new object[]{selectItemID}, 1);
				if(objs.Length > 0)
				{
					this.CurrentItem = objs[0];
				}
				//
				foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in this.treeCtrl.Nodes) 
				{
					if (!node.Expanded)
					{
						BizObject srcObj = (BizObject)this.treeCtrl.GetDataRecordByNode(node);
						// Only collapsed nodes are touched. A node that is expanded after the move
						// stays expanded.
						node.Expanded = expandedItem.Contains(srcObj[PropertyRole.ID].AsLongInt);
					}
				}
			}
			finally
			{
				ExtensibleApplication.SetWaitCursor(false);
			}
		}

		/// <summary>
		/// Override point for the actual move; the other move logic in this form does not depend on
		/// what it does.
		/// </summary>
		protected virtual void ItemMove(BizObject obj, MoveDirection direction)
		{
			((MacroCustomizeFormsItem)obj).Move(direction);
		}

		/// <summary>
		/// btnMoveUp Item Click event handler
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="e">EventArgs</param>
		private void btnMoveUp_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			this.ItemMoveCode(this.CurrentItem, MoveDirection.Up);
		}
		/// <summary>
		/// btnMoveUp Item Update event handler
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="e">EventArgs</param>
		private void btnMoveUp_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			// All four move commands share this enable rule. The nesting checks run only at click
			// time, so a blocked move simply does nothing.
			e.Action.Enabled = (BizObject)CurrentItem != null && CurrentItem.AllowEdit;
		}
		/// <summary>
		/// btnMoveDown Item Click event handler
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="e">EventArgs</param>
		private void btnMoveDown_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			this.ItemMoveCode(this.CurrentItem, MoveDirection.Down);
		}
		/// <summary>
		/// btnMoveDown Item Update event handler
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="e">EventArgs</param>
		private void btnMoveDown_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = (BizObject)CurrentItem != null && CurrentItem.AllowEdit;
		}
		/// <summary>
		/// btnMoveLeft Item Click event handler
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="e">EventArgs</param>
		private void btnMoveLeft_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			// Moving left makes the item a child of its grandparent. The code walks up twice by
			// matching LinkID to ParentID. For example, with C under B and B under A, the move is
			// allowed when A is top-level or a menu. If either lookup finds nothing, the move is
			// allowed.
			MacroCustomizeFormsItem parentItem = (MacroCustomizeFormsItem)(BizObject)CurrentItem;
			bool canMoveLeft = true;
			if(!parentItem.ParentID.IsNull)
			{
				BizObject[] result = parentItem.Owner.QuickSearch(new string[]{"LinkID"}, new object[]{parentItem.ParentID.AsInteger}, 1);
				if(result.Length != 0)
				{
					parentItem = (MacroCustomizeFormsItem)result[0];
					if (!parentItem.ParentID.IsNull) 
					{
						result = parentItem.Owner.QuickSearch(new string[]{"LinkID"}, new object[]{parentItem.ParentID.AsInteger}, 1);
						if(result.Length != 0)
						{
							parentItem = (MacroCustomizeFormsItem)result[0];
							canMoveLeft = parentItem.ParentID.IsNull || parentItem.IsMenu;
						}
					}
				}
			}
			if (canMoveLeft)
			{
				this.ItemMoveCode(this.CurrentItem, MoveDirection.Left);
			}
		}
		/// <summary>
		/// btnMoveLeft Item Update event handler
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="e">EventArgs</param>
		private void btnMoveLeft_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = (BizObject)CurrentItem != null && CurrentItem.AllowEdit;
		}
		/// <summary>
		/// btnMoveRight Item Click event handler
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="e">EventArgs</param>
		private void btnMoveRight_ItemClick(object sender, ActionExecuteEventArgs e)
		{
			// Moving right nests the item under its preceding sibling in Owner. That sibling must
			// be top-level or a menu, and a non-menu item must also have no children. Index 0
			// skips these checks and goes straight to Move.
			MacroCustomizeFormsItem childItem = (MacroCustomizeFormsItem)(BizObject)CurrentItem;
			bool canMoveRight = true;
			if(childItem.Index > 0)
			{
				MacroCustomizeFormsItem parentItem = (MacroCustomizeFormsItem)childItem.Owner[(childItem.Index) - 1];
				canMoveRight = parentItem.ParentID.IsNull || parentItem.IsMenu.AsBoolean;
				if ((!childItem.IsMenu) && canMoveRight)
				{
					canMoveRight = !ItemHasChildren(childItem);
				}
			}
			if (canMoveRight)
			{
				this.ItemMoveCode(this.CurrentItem, MoveDirection.Right);
			}
		}

		/// <summary>
		/// Reports whether any item in Owner has a ParentID equal to this item's LinkID. The search
		/// stops at the first match.
		/// </summary>
		private static bool ItemHasChildren(MacroCustomizeFormsItem item)
		{
			// 不允许加有子菜单的节点
			BizObject[] result = item.Owner.QuickSearch(new string[]{"ParentID"}, new object[]{item.LinkID.AsLongInt}, 1);
			return result.Length > 0;
		}

		/// <summary>
		/// A non-menu item is left where it is, without calling the base method, if it has children
		/// or if the target parent is a nested non-menu item. Menu items always reach the base
		/// method.
		/// </summary>
		protected override void ChangeParentNode(BizObject item, BizObject parentItem, long nodesCount)
		{
			MacroCustomizeFormsItem childItem = (MacroCustomizeFormsItem)item;
			if (!childItem.IsMenu)
			{
				// 被移动的子菜单节点不允许是菜单节点或存在子菜单
				if (ItemHasChildren(childItem))
				{
					return;
				}
				MacroCustomizeFormsItem parentmenuItem = (MacroCustomizeFormsItem)parentItem;
				if (parentmenuItem != null && !parentmenuItem.ParentID.IsNull && !parentmenuItem.IsMenu)
				{
					return;
				}
			}
			base.ChangeParentNode (item, parentItem, nodesCount);
		}
		/// <summary>
		/// btnMoveRight Item Update event handler
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="e">EventArgs</param>
		private void btnMoveRight_ItemUpdate(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = (BizObject)CurrentItem != null && CurrentItem.AllowEdit;
		}

		#region IPlugInEditForm 成员
		/// <summary>
		/// Reading returns null. Writing ignores the assigned value and only switches the form to
		/// Locked mode, which makes it read-only.
		/// </summary>
		BizObject IPlugInEditForm.DataSource
		{
			get
			{
				return null;
			}
			set
			{
				UpdateEditMode(GetDefaultEditMode());
			}
		}
		/// <summary>
		/// Backing field for EditMode, which only UpdateEditMode sets.
		/// </summary>
		EditMode _editMode;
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
			// ReadOnly is true exactly when the mode is Locked.
			this.ReadOnly = editMode == EditMode.Locked;
		}

		/// <summary>
		/// The parent form value is cast to IBarManager. This runs on both Apply and Cancel, so the
		/// host's custom buttons are rebuilt either way.
		/// </summary>
		private void RefreshParent()
		{
			if (!FormParams.NotAssigned(MacroInternalConsts.ParentForm))
			{
				((IBarManager)FormParams[MacroInternalConsts.ParentForm].Value).RefreshCustomButtons();
			}
		}
		bool IPlugInEditForm.Apply()
		{
			RefreshParent();
			// Always reports success, since the only work here is refreshing the parent.
			return true;
		}

		void IPlugInEditForm.Cancel()
		{
			RefreshParent();
		}

		public System.Type DialogFormType
		{
			get
			{
				return _dlgFormType;
			}
			set
			{
				// Rejects null and any type that is neither EditDialog nor a subclass of it,
				// and leaves _dlgFormType unchanged.
				if (value == null)
				{
					throw new NotSupportedException();
				}
				if (value != typeof(EditDialog) &&
					!value.IsSubclassOf(typeof(EditDialog)))
				{
					throw new NotSupportedException();
				}
				_dlgFormType = value;
			}
		}
		/// <summary>
		/// Backing field for DataForm, a plain get/set with no checks.
		/// </summary>
		IPlugInDataForm _dataForm;
		public IPlugInDataForm DataForm
		{
			get { return _dataForm; }
			set { _dataForm = value; }
		}

		#endregion		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal. The base class is always
			// disposed.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MacroCustomizeTreeForm));
			((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
			this.SuspendLayout();
			// 
			// designSaveTree
			// 
			this.designSaveTree.Stream = ((System.IO.Stream)(resources.GetObject("designSaveTree.Stream")));

			this.panelTop.Size = new System.Drawing.Size(693, 67);

			this.splitterTop.Location = new System.Drawing.Point(112, 67);
			this.splitterTop.Size = new System.Drawing.Size(476, 17);
			this.panelBottom.Location = new System.Drawing.Point(112, 553);
			this.panelBottom.Size = new System.Drawing.Size(476, 88);
			this.splitterBottom.Location = new System.Drawing.Point(112, 641);
			this.splitterBottom.Size = new System.Drawing.Size(476, 17);

			this.designSaveBars.Stream = ((System.IO.Stream)(resources.GetObject("designSaveBars.Stream")));
			// 
			// MacroCustomizeTreeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 23F);
			this.Name = "MacroCustomizeTreeForm";
			((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
