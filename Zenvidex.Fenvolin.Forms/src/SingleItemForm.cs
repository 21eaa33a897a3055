/*
 * Shows, inside the MultiForm client panel, the detail form that fits whatever object the master
 * form has selected. On open and on every scroll notification, mapped master fields are copied
 * into this form's parameters. The "Id" parameter is then resolved to an object type with a query.
 * Only when that type differs from _objectType is the embedded form closed and a new instance of
 * the type's SingleItemForm class opened. A different Id of the same type therefore returns early
 * and does not rebuild the embedded form here.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Forms
{
	[DetailForm]
	[DetailFormParameter("ID", PropertyType.Integer)]
	[Caption("Vogbit_Main_MessageAttachmentsForm_Object")]
	[IconResource(@"{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Object")]
	[LargeIconResource(@"{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Object32")]
	public class SingleItemForm : PlugInForm
	{
		/// <summary>
		/// Mappings from the last notification that carried "MasterDetailMappings"; later
		/// notifications without that key reuse them.
		/// </summary>
		private IMasterDetailMappings _mappings;
		/// <summary>
		/// Type of the object whose form is embedded now, compared with each newly resolved type to
		/// decide whether to replace the form.
		/// </summary>
		private SystemObjectTypes _objectType;
		
		#region Constructors

		public SingleItemForm(IExtensibleApplication app)
			: base(app)
		{ }
		
		#endregion

		#region Methods

		public override void OpenForm(IPlugInFormParams formParams)
		{
			// Base first, so FormParams is filled before SetCurrentSingleForm reads "Id".
			base.OpenForm(formParams);
			SetCurrentSingleForm();
		}
		
		protected override void ProcessNotifyScroll(PlugInFormEventArgs e)
		{
			if (e.FormParams.Contains("MasterDetailMappings"))
				_mappings = e.FormParams["MasterDetailMappings"].Value as IMasterDetailMappings;

			if (_mappings != null)
				for (Int32 i = 0; i < _mappings.Count; i++)
				{
					IMasterDetailMapping mapping = _mappings[i];
					// The master field "ID" is read through the key-field role rather than by
					// name; with no selection every mapped detail field is set to null.
					if (e.SelectedItem != null)
						FormParams[mapping.DetailFieldName].Value = mapping.MasterFieldName == "ID" ? e.SelectedItem[PropertyRole.ID].Value : e.SelectedItem[mapping.MasterFieldName].Value;
					else
						FormParams[mapping.DetailFieldName].Value = null;
				}

			// Switching the embedded form happens before the base handles the scroll.
			SetCurrentSingleForm();
			base.ProcessNotifyScroll(e);
		}

		private void CloseSinleItemForm()
		{
			if (MasterForm != null)
				MultiForm.PutFormInClientPanel(null);
		}
		
		private void SetCurrentSingleForm()
		{
			if (FormParams.NotAssigned("Id"))
				return;

			SystemObjectTypes oldObjectType = _objectType;
			Int64 objectId = FormParams["Id"].AsLongInt;
			_objectType = objectId > 0 ? (SystemObjectTypes)GetObjectTypeById(objectId) : SystemObjectTypes.Unknown;

			if (_objectType == oldObjectType)
				return;
			
			// The old form is removed before the Invalid check, so an id of 0 or an unknown object
			// leaves the panel empty.
			CloseSinleItemForm();

			if (_objectType == SystemObjectTypes.Unknown)
				return;

			Type t = ObjectTypeParamList.GetObjectTypeParams(_objectType).SingleItemForm;
			// Types numbered 100000 or above with no form of their own fall back to the
			// custom-list object form.
			if (t == null && (Int64)_objectType >= 100000)
				t = ObjectTypeParamList.GetObjectTypeParams(SystemObjectTypes.CustomObjects).SingleItemForm;

			if (t != null)
			{
				IPlugInForm item = ExtensibleForms.GetNewForm(t.ToString());
				if (item != null)
				{
					// The new form receives only Id and ObjectTypeID, not the master-detail
					// mappings.
					PlugInFormParams newParams = new PlugInFormParams();
					newParams["Id"].AsLongInt = objectId;
					newParams["ObjectTypeID"].AsLongInt = (Int64)_objectType;
					item.OpenForm(newParams);
					MultiForm.PutFormInClientPanel(item);
					item.Visible = true;
				}
			}
			else
			{
				// Reset so that the next selection of the same type is retried and shows the
				// message again instead of returning early.
				_objectType = SystemObjectTypes.Unknown;
				MessageBox.Show((string)(Translate)"Vogbit_Main_MessageAttachmentsForm_NotDocumentInCmpl");
			}
		}

		/// <summary>
		/// Reads ObjectTypeID from the Objects view for the given ID and returns the first row's
		/// value, or Invalid when no row matches.
		/// </summary>
		private SystemObjectTypes GetObjectTypeById(Int64 objectId)
		{
			SelectQuery query = SqlQuery.CreateSelectQuery();
			QB.Schema.Views.Objects view = query.From.AddView<QB.Schema.Views.Objects>("AttachmentsView");
			query.Columns.Add(view.ObjectTypeID);
			query.Where.EqualTo(view.ID, objectId);
      			BizObjectList list = FenvolinApplication.ExecuteQuery(query);
			if (list.Count > 0)
				return (SystemObjectTypes)list[0][0].AsLongInt;
			return SystemObjectTypes.Unknown;
		}
		
		#endregion
	}
}
