/*
 * Lookup editor for calculated document items, tied to a second property that holds the calculated
 * document id. Bind stores that property and watches its events. When the id is null, or is
 * logically set to null, the chosen item is cleared and the editor turns read-only; otherwise the
 * id is passed to the items form.
 */
using System;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main.Editors
{
	[ObjectType(SystemObjectTypes.CalculatedSpecification)]
	public partial class CalculatedSpecificationItemLookupCtrl : LookupEditCtrl
	{
		public CalculatedSpecificationItemLookupCtrl()
		{
			InitializeComponent();
		}

		public void Bind(Property prop, Property clDocId)
		{
			_clDocId = clDocId;

			base.Bind(prop);

			if (_clDocId.IsNull)
				ResetProperty();
			_clDocId.EventHandler += ClDocID_EventHandler;
		}

		public override void UnBind()
		{
			// This relies on an earlier Bind, because the handler is removed from the stored
			// document property.
			_clDocId.EventHandler -= ClDocID_EventHandler;

			base.UnBind();
		}

		private void ClDocID_EventHandler(object sender, PropertyEventArgs e)
		{
			if (e.EventType == PropertyEventType.Reset)
				ResetProperty();
		}

		private void ResetProperty()
		{
			if (!Property.IsNull)
				Property.SetNull();
			// The editor becomes read-only exactly when no calculated document is chosen.
			ReadOnly = _clDocId.IsNull;
		}

		protected override void InitializeLookup()
		{
			base.InitializeLookup();

			LookupFormType = typeof(CalculatedSpecificationForm).ToString();
		}

		protected override void PrepareFormParams(Base.IPlugInFormParams formParams)
		{
			base.PrepareFormParams(formParams);
			// The items form receives the current calculated document id under the parameter its
			// grid reads.
			formParams[Consts.CalculatedProductIdFormParam].AsLongInt = _clDocId.AsLongInt;
		}

		public override string DisplayText
		{
			get
			{
				return AdvancedDisplayText;
			}
		}
		private Property _clDocId;
	}
}
