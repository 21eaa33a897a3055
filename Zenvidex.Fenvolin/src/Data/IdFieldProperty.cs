/*
 * Identifier field that keeps its value in the long storage of LongFieldProperty and adds
 * read-only views taken from its definition, which is treated as an IdFieldPropertyDef.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Defines the <see cref="IdFieldProperty" />, which represents a "property" of an object instance
	/// mapped to a relational database field, the <see cref="PropertyDef" /> of which is an <see cref="IdFieldPropertyDef" />.
	/// </summary>
	/// <seealso cref="IdFieldPropertyDef" />
	[AllowFiltering(true)]
	[PropertyDefType(typeof(IdentityFieldPropertyDef))]
	[PropertyDataType(PropertyType.Identifier)]
	[ComVisible(false)]
	public class IdFieldProperty : LongFieldProperty
	{
		public IdFieldProperty(BizObject owner) : base(owner) { }

		/// <summary>
		/// Gets the object type of the reference.
		/// </summary>
		public SystemObjectTypes ObjectType
		{
			// Passes the definition's object type to the owner's InternalPropObjectType, which
			// gives the result for this property.
			get { return Owner.InternalPropObjectType(this, (PropertyDef as IdFieldPropertyDef).ObjectType); }
		}

		/// <summary>
		/// Gets the set of fields that can be used for all kinds of purpose to describe the instance.
		/// </summary>
		public string DisplayProperty
		{
			// Read straight from the definition, cast to IdFieldPropertyDef, with no value stored
			// on the property itself.
			get { return (PropertyDef as IdFieldPropertyDef).DisplayProperty; }
		}

		/// <summary>
		/// Gets the mapping pre/suffixes.
		/// </summary>
		public FieldMappingList Mapping
		{
			get { return (PropertyDef as IdFieldPropertyDef).Mapping; }
		}

	}
}
