/*
 * A lookup edit field for accounting documents whose chooser is AccountingDocumentForm.
 */
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Main
{
	[Data.ObjectType(Data.SystemObjectTypes.AccountingDocuments)]
	public class AccountingDocumentLookupCtrl : Forms.LookupEditCtrl
	{
		private System.ComponentModel.IContainer components;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AccountingDocumentLookupCtrl()
		{
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitializeLookup()
		{
			base.InitializeLookup();

			// Set after the base setup, so it replaces any form type set there. The type is stored
			// as its full name string.
			LookupFormType = typeof(AccountingDocumentForm).ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
