/*
 * Declares a lookup field that links to any object, reloaded from Views.Objects by @ID and shown
 * by Name. It names no list type, and every mapping except ID carries an extra false flag.
 */
using System;

namespace Zenvidex.Fenvolin.Data
{
	// Объекты. Ссылка.
	[Prefix("Object")]
	[ObjectTypeAttribute(SystemObjectTypes.Objects)]
	[RefreshSQL("SELECT * FROM Views.Objects WHERE ID = @ID")]
	[DisplayProperty("Name")]
	[FieldMappingAttribute("ID", "ID")]
	[FieldMappingAttribute("Notation", "Notation", false)]
	[FieldMappingAttribute("Name", "Name", false)]
	[FieldMappingAttribute("ObjectTypeID", "ObjectTypeID", false)]
	[FieldMappingAttribute("ObjectTypeName", "ObjectTypeName", false)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class ObjectLookupProperty : LookupFieldProperty
	{
		public ObjectLookupProperty(BizObject item) : base(item)
		{
		}
	}
}
