/*
 * One accounting document linked to an object within BaseAccountingDocuments. A new link takes its
 * ObjectID from the owning list's ObjectID parameter.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[Caption("Vogbit_BaseAccountingDocuments_BaseAccountingDocument")]
	[ComVisible(false)]
	public sealed class BaseAccountingDocument : LinkedAccountingDocumentBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void InitializeInternal()
		{
			base.InitializeInternal();
			if (IsNewItem)
				ObjectID.DirectValue = Owner.Params["ObjectID"].AsLongInt;
		}
	}
}
