/*
 * Sets the edit rules and the starting values of a single accounting document. A new document
 * starts unaccepted and dated today with no time part.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Zenvidex.Fenvolin;

namespace Zenvidex.Fenvolin.Data
{
	[Caption("Vogbit_AccountingDocuments_AccountingDocument")]
	[ComVisible(false)]
	public sealed class AccountingDocument : AccountingDocumentBase, IAccountingDocument
	{
		/// <summary>The list parameter an accounting document's ID is passed under.</summary>
		internal new const string Name = "AccDocID";

		protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
		{
			// && binds tighter than ||, so the supplier ID is locked only while the supplier type
			// is null, and the consumer ID likewise. Other properties fall through to the base
			// rule.
			if (prop == this.SupplierID && this.SupplierType.IsNull || prop == this.ConsumerID && this.ConsumerType.IsNull)
				return false;
			return base.InternalPropAllowEdit(prop, allow);
		}

		protected internal override void InitializeInternal()
		{
			base.InitializeInternal();
			if (!IsNewItem)
				return;

			IsAccepted.DirectValue = false;
			Date.DirectValue = DateTime.Now.Date;
		}
	}
}
