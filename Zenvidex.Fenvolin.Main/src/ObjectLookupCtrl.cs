/*
 * A lookup control that lets the user pick one system object, choosing the selection dialog to
 * open from the object type and optionally limiting the choice to one folder. InitializeLookup
 * registers each built-in type with its chooser dialog, then calls SetOptions with no values so a
 * default type is active. SetOptions picks the dialog type and stores the type and folder.
 * GetChooseForm and PrepareFormParams then read that state when the dialog opens, passing the
 * folder and any custom type id to it.
 */
using System;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
	public class ObjectLookupCtrl : LookupEditCtrl
	{
		private const long DefaultObjectTypeId = 8;
		private const long UserObjectTypeStart = 100000;

		private readonly KeyValueList _forms;
		private readonly KeyValueList _types;
		private long _folderId;
		private long _objectTypeId;
		private System.ComponentModel.IContainer components;
		
		public ObjectLookupCtrl()
		{
			_forms = new KeyValueList();
			_types = new KeyValueList();
			_folderId = -1;
			InitializeComponent();
		}
		
		/// <summary>
		/// Records the pair in both directions: the type id as a string maps to the form type name,
		/// and the form type name maps back to the id.
		/// </summary>
		private void RegisterObjectTypeForm(SystemObjectTypes objectType, Type formType)
		{
			_forms.Add(new KeyValuePair(((long)objectType).ToString(), formType.ToString()));
			_types.Add(new KeyValuePair(formType.ToString(), ((long)objectType).ToString()));
		}
		
		protected override void InitializeLookup()
		{
			base.InitializeLookup();
			RegisterObjectTypeForm(SystemObjectTypes.ObjectTypes, typeof(ObjectTypesGridForm));
			RegisterObjectTypeForm(SystemObjectTypes.Forms, typeof(ShowFormListForm));
			RegisterObjectTypeForm(SystemObjectTypes.Queries, typeof(QueriesDialogGridForm));
			RegisterObjectTypeForm(SystemObjectTypes.Folders, typeof(ObjectFoldersTreeForm));
			RegisterObjectTypeForm(SystemObjectTypes.Employees, typeof(EmployeesGridForm));
			RegisterObjectTypeForm(SystemObjectTypes.Roles, typeof(RolesGridForm));
			RegisterObjectTypeForm(SystemObjectTypes.LinkTypes, typeof(LinkTypesGridForm));
			RegisterObjectTypeForm(SystemObjectTypes.AccountingDocuments, typeof(AccountingDocumentsGridForm));
			RegisterObjectTypeForm(SystemObjectTypes.Tasks, typeof(TasksGridForm));
			SetOptions(-1, -1);
		}
		
		/// <summary>
		/// A type id of zero or less falls back to DefaultObjectTypeId, and a folder id of zero or
		/// less becomes -1, which means no folder limit. Ids from UserObjectTypeStart up use the
		/// generic CustomObjectsGridForm. For example, (100005, 3) selects that form with folder 3.
		/// Other ids take the CatalogForm of their ObjectTypeParams; if there is none, formType
		/// stays null and GetChooseForm throws.
		/// </summary>
		public void SetOptions(long objectTypeId, long folderId)
		{
			if (objectTypeId <= 0)
				objectTypeId = DefaultObjectTypeId;
			if (folderId <= 0)
				folderId = -1;
			string formType = null;
			if (objectTypeId >= UserObjectTypeStart)
				formType = typeof(CustomObjectsGridForm).ToString();
			else
			{
				ObjectTypeParams param = ObjectTypeParamList.GetObjectTypeParams((SystemObjectTypes)objectTypeId);
				if (param != null && param.CatalogForm != null)
					formType = param.CatalogForm.ToString();
			}
			_objectTypeId = objectTypeId;
			if (formType != LookupFormType || _folderId != folderId)
			{
				// Assigning an empty string first means the next assignment is always a change,
				// even when only the folder differs.
				LookupFormType = string.Empty;
				LookupFormType = formType;
				_folderId = folderId;
			}
		}
		
		protected override IPlugInForm GetChooseForm()
		{
			if (LookupFormType == null)
				throw new NotImplementedException((string)(Translate)"Назначте тип объекта в контроле.");
			return base.GetChooseForm();
		}
		
		protected override long ObjectType
		{
			get { return _objectTypeId; }
		}
		
		protected override void PrepareFormParams(IPlugInFormParams formParams)
		{
			base.PrepareFormParams(formParams);
			// -1 means no folder limit, so the parameter is left unset.
			if (_folderId != -1)
				formParams[ChooseObjectFormParams.FolderId].AsLongInt = _folderId;
			// Ids from UserObjectTypeStart up reach CustomObjectsGridForm only through this parameter.
			if (_objectTypeId >= UserObjectTypeStart)
				formParams[ChooseObjectFormParams.ObjectType].AsLongInt = _objectTypeId;
		}
		
		public override string DisplayText
		{
			get {
				return base.AdvancedDisplayText;
			}
		}
		
		protected override string DynamicCaption
		{
			get {
				string result = null;
				// Ids from UserObjectTypeStart up have no SystemObjectTypes name, so they always
				// get the translated fallback text.
				if (_objectTypeId < UserObjectTypeStart)
					result = Converter.ToString((SystemObjectTypes)_objectTypeId);
				return result ?? (string)(Translate)"Неизвестный";
			}
		}

		#region Cleanup

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code                              

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion
	}
}
