/*
 * Calculated document object that gives new items their default values and keeps its status
 * editable regardless of the other edit rules.
 */
using System;

namespace Zenvidex.Fenvolin.Data
{
	using QB;
	using Schema;

	/// <summary>
	/// Класс объекта "Расчетный документ".
	/// </summary>
	[Caption("Fenvolin_CalculatedDocuments_CalculatedDocument")]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class CalculatedDocument : CalculatedDocumentBase, ICalculatedDocument
	{
		/// <summary>The list parameter a calculated document's ID is passed under.</summary>
		internal new const string Name = "ClDocID";

		/// <summary>Событие при создании объекта.</summary>
		protected internal override void InitializeInternal()
		{
			base.InitializeInternal();
			
			// Defaults apply only to new items, so documents that are loaded keep their stored
			// acceptance flag and date.
			if (!IsNewItem)
				return;
			
			IsAccepted.DirectValue = false;
			// DateTime.Now.Date is local midnight of the current day, so the time part is dropped.
			this.Date.DirectValue = DateTime.Now.Date;
		}
		
		protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
		{
			// Matched by reference: the status property is always editable, whatever the incoming
			// allow flag or the base rules say.
			if (object.ReferenceEquals(prop, this.StatusID))
				return true;
			else
				return base.InternalPropAllowEdit(prop, allow);
		}
	}
}
