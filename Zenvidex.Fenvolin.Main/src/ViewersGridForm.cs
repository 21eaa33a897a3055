/*
 * Lists viewers and creates new ones either from an ActiveX control picked in
 * ChooseActiveXGridForm or by hand. The info and manual fields carry the chosen path from the
 * command handlers into CreateNewItemInstance, so they must be set before NewItemClick. Deleting a
 * viewer first looks up extensions by its ClassId. ActiveX registrations are redone when the list
 * is deactivated or a saved viewer is deleted.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Zenvidex.Fenvolin.Main
{
	using Base;
	using Data;
	using Forms;

	#region Attributes

	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	[Caption("Fenvolin_Main_Plugin_Viewers")]

	#endregion Attributes

	/// <summary>
	/// Форма списка внешних просмоторщиков.
	/// </summary>
	public class ViewersGridForm : DataViewForm
	{
		#region Constructors

		public ViewersGridForm()
		{
		}

		public ViewersGridForm(IExtensibleApplication app)
			: base(app)
		{
			EditFormType = typeof(ViewerEditForm);
			// Only this constructor sets the edit form and registers the ActiveX controls; the
			// parameterless one leaves both untouched.
			ActiveX.RegisterActiveXs(this.ExtensibleApplication);
		}

		#endregion Constructors

		#region Overrides

		/// <summary>
		/// Создать колонки таблицы.
		/// </summary>
		/// <param name="bizObjectList">Главный список.</param>
		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			base.InitializeColumns(bizObjectList);
			Viewers viewers = (Viewers)bizObjectList;

			DataControl.Columns.Add(viewers.Name);
			DataControl.Columns.Add(viewers.ProgId);
			DataControl.Columns.Add(viewers.ClassId);
			DataControl.Columns.Add(viewers.OpenCall);
			DataControl.Columns.Add(viewers.CloseCall);
			DataControl.Columns.Add(viewers.CheckCall);
		}

		protected override void DeleteCommand_Execute(object sender, Base.ActionExecuteEventArgs e)
		{
			Viewer viewer = (Viewer)CurrentItem;
			// Any matching extension aborts with the exception before the base delete runs, so
			// nothing is removed.
			ExtensionByViewerIds list = this.DataApplication.UI.ExtensionByViewerIds((string)viewer.ClassId);
			if (list.Count > 0)
				throw new ViewerIsUsedException(list);

			base.DeleteCommand_Execute(sender, e);
		}

		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();
			// New becomes a drop-down: the ActiveX pick (New's own handlers) and the viewer made by hand.
			IButtonBarCommand newBtn = NewDropDown(NewButton);
			AddDataCommand(NewManual, LangId.CreateNewManual, NewManual_ActionExecute, CreateNewCommand_Update, newBtn);
			AddDataCommand(UpdateInteropButton, LangId.UpdateActiveXInterops, UpdateInterop_ActionExecute, null, null).IconGlyph = Properties.Resources.UpdateInterops;
		}

		#endregion Overrides

		#region Command evens

		private void UpdateInterop_ActionExecute(object sender, Base.ActionExecuteEventArgs e)
		{
			ExtensibleApplication.SetWaitCursor(true);
			try
			{
				Interop.Update((Viewers)DataSource);
			}
			finally
			{
				ExtensibleApplication.SetWaitCursor(false);
			}
		}

		private void NewManual_ActionExecute(object sender, Base.ActionExecuteEventArgs e)
		{
			// With manual set, CreateNewItemInstance leaves the new viewer blank and ignores any
			// info left from an earlier pick.
			manual = true;
			NewItemClick();
		}

		# region CreateNew

		protected override void CreateNewCommand_Execute(object sender, Base.ActionExecuteEventArgs e)
		{
			ChooseActiveXGridForm chooseForm = (ChooseActiveXGridForm)ExtensibleForms.
				GetNewForm(typeof(ChooseActiveXGridForm).FullName);
			try
			{
				((Base.IPlugInForm)chooseForm).OpenForm(new PlugInFormParams());
				if (chooseForm.ShowDialog() == PlugInFormShowResult.Ok)
				{
					info = chooseForm.GetActiveXInfo();
					manual = false;
					NewItemClick();
				}
			}
			finally
			{
				ExtensibleForms.RemoveForm(chooseForm);
			}
		}

		protected override BizObject CreateNewItemInstance()
		{
			BizObject result = base.CreateNewItemInstance();
			// On the chooser path the picked control's ClassId, ProgId and Name prefill the new
			// record; otherwise the base instance is returned unchanged.
			if (manual == false)
			{
				Viewer viewer = (Viewer)result;
				viewer.ClassId.AsString = info.ClassId;
				viewer.ProgId.AsString = info.ProgId;
				viewer.Name.AsString = info.Name;
			}
			return result;
		}

		#endregion CreateNew

		#endregion Command evens

		#region DataSource event handlers

		/// <summary>
		/// Обработчик событий списка бизнес-объектов главной таблицы.
		/// </summary>
		/// <param name="sender">Объект, ожидавший событие.</param>
		/// <param name="e">Параметры события.</param>
		protected override void DataSource_EventHandler(object sender, BizObjectListEventArgs e)
		{
			// && binds tighter than ||, so this reads Saved, or Deleted for an item
			// that is not new; deleting an unsaved row skips re-registration.
			if (e.EventType == BizObjectListEventType.Saved ||
				e.EventType == BizObjectListEventType.Deleted && !e.CurrentItem.IsNewItem)
			{
				ActiveX.UnregisterActiveXs(this.ExtensibleApplication);
				ActiveX.RegisterActiveXs(this.ExtensibleApplication);
			}
			base.DataSource_EventHandler(sender, e);
		}

		#endregion DataSource event handlers

		#region Fields

		/// <summary>
		/// GUIDs are parsed from resource strings at type initialisation, and a malformed string
		/// makes the type fail to initialise.
		/// </summary>
		public static readonly System.Guid NewButton = new Guid(
			ResourceAccess.GetResString(R.Fenvolin_Main_Plugin_Viewers_Button_NewButton));
		public static readonly System.Guid NewManual = new Guid(
			ResourceAccess.GetResString(R.Fenvolin_Main_Plugin_Viewers_Button_NewManual));
		public static readonly System.Guid UpdateInteropButton = new Guid(
			ResourceAccess.GetResString(R.Fenvolin_Main_Plugin_Viewers_Button_UpdateInterop));
		private ActiveXInfo info;
		private bool manual;

		#endregion Fields
	}

	/// <summary>
	/// Исключение, что необходимо удалить расширения, которые используют просмоторщик.
	/// </summary>
	[Serializable]
	[ComVisible(false)]
	public class ViewerIsUsedException :ApplicationException
	{
		#region Constructors

		internal ViewerIsUsedException(ExtensionByViewerIds list)
		{
			StringBuilder builder = new StringBuilder();
			builder.Append((string)(Translate)"Exceptions_Viewers_IsUsed");
			foreach (ExtensionByViewerId item in list)
			{
				// A line break goes before every item except the first; for example, pdf and .doc
				// give "*.pdf", a newline, then "*.doc".
				if (item.Index < list.Count && item.Index>0)
				{
					builder.Append("\r\n");
				}
				builder.Append('*');
				// IndexOf returns -1 when there is no dot, so only names that already start with a
				// dot skip the added one.
				if (item.Name.AsString.IndexOf('.') != 0)
				{
					builder.Append('.');
				}
				builder.Append((string)item.Name);
			}
			this._message = builder.ToString();
		}

		#endregion Constructors

		#region Properties

		public override string Message
		{
			get { return this._message; }
		}

		#endregion Properties

		#region Fields

		readonly string _message;

		#endregion Fields
	}
}
