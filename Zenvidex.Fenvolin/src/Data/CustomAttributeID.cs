/*
 * Identifies the kinds of metadata that a property or list definition can carry, from captions and
 * defaults to field mappings and source links. Values run in sequence from Caption = 0 to
 * Name = 43.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	public enum CustomAttributeID
	{
		Caption,
		Description,
		FieldName,
		PropertyRole,
		Generator,
		IsRequired,
		DefaultValue,
		PropertyAccess,
		PropertyDataType,
		BizObjectListType,
		BooleanTrueValue,
		BooleanFalseValue,
		BindParam,
		PropertyDefType,
		IsKeyProperty,
		DisplayProperty,
		Mask,
		FieldMapping,
		ParamMapping,
		RefreshSQL,
		IntFieldName,
		FloatFieldName,
		DateTimeFieldName,
		StringFieldName,
		BoolFieldName,
		ObjectType,
		ModifiedField,
		ImageIndexProperty,
		IsNullField,
		Calculated,
		MaxLength,
		CustomFormat,
		QuickMode,
		DependsOnCurrentRecord,
		Items,
		KeyValueItems,
		Prefix,
		SingleBizObjectListType,
		Filtering,
		SourceObjectType,
		SourceParameterUID,
		SourcePropertyName,
		ParamTypeFieldName,
		/// <summary>
		/// Name takes the value after ParamTypeFieldName, so a reader keyed by the ID tells it
		/// apart from SingleBizObjectListType.
		/// </summary>
		Name
	}
}
