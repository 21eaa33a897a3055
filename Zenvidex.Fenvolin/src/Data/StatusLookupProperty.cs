/*
 * A lookup field that links a business object to a Status row. It shows the Notation, maps ID,
 * Name and Notation, and reloads a row by ID from the Statuses view.
 */
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	[DisplayProperty("Notation")]
	[FieldMapping("ID", "ID")]
	[FieldMapping("Name", "Name")]
	[FieldMapping("Notation", "Notation")]
	[RefreshSQL("SELECT * FROM Views.Statuses WHERE ID = @ID")]
	[ObjectType(SystemObjectTypes.Statuses)]
	[Prefix("Status")]
	[BizObjectListType(typeof(Statuses))]
	public sealed class StatusLookupProperty : LookupFieldProperty
	{
		#region Constructors and destructor

		public StatusLookupProperty(BizObject item)
			: base(item)
		{
		}

		#endregion
	}
}
