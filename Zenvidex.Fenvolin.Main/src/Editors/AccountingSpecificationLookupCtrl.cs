/*
 * Lookup editor whose choices depend on a second property that holds an accounting document id.
 * Bind picks the lookup form, stores that property and subscribes to its events, and the stored id
 * is later passed to the lookup form. While the document id is null, the edited value is cleared
 * and the editor is read-only.
 */
using System;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main.Editors
{
	public partial class AccountingSpecificationLookupCtrl : LookupEditCtrl
	{
		
		public AccountingSpecificationLookupCtrl()
		{
			InitializeComponent();
		}

		public void Bind(Property prop, Property accDocId)
		{
			// Consumer and supplier specification lookups each get their own form, and any other object type
			// leaves LookupFormType unchanged.
			switch((SystemObjectTypes)((LookupFieldProperty)prop).ObjectType)
			{
				case SystemObjectTypes.ConsumerAccountingSpecification:
					LookupFormType = typeof(ConsumerAccountingSpecificationForm).ToString();
					break;
				case SystemObjectTypes.SupplierAccountingSpecification:
					LookupFormType = typeof(SupplierAccountingSpecificationForm).ToString();
					break;
			}

			_accDocId = accDocId;

			base.Bind(prop);

			if (_accDocId.IsNull)
				ResetProperty();
			_accDocId.EventHandler += AccDocID_EventHandler;
		}

		public override void UnBind()
		{
			// UnBind relies on an earlier Bind, because it removes the handler from the stored
			// document property.
			_accDocId.EventHandler -= AccDocID_EventHandler;

			base.UnBind();
		}

		private void AccDocID_EventHandler(object sender, PropertyEventArgs e)
		{
			if (e.EventType == PropertyEventType.Reset)
				ResetProperty();
		}

		private void ResetProperty()
		{
			if (!Property.IsNull)
				Property.SetNull();
			ReadOnly = _accDocId.IsNull;
		}
		protected override void PrepareFormParams(Base.IPlugInFormParams formParams)
		{
			base.PrepareFormParams(formParams);
			// The lookup form receives the current accounting document id under the document-id
			// parameter.
			formParams[Const.AccDocID].AsLongInt = _accDocId.AsLongInt;
		}


		public override string DisplayText
		{
			get
			{
				return AdvancedDisplayText;
			}
		}
		private Property _accDocId;
	}
}
