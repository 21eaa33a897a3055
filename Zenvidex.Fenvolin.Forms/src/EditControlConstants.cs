/*
 * Names the edit controls bind and hand on by class names: the bound member names of the check
 * edit, the display field of an id property, and the parameters a lookup control gives its choose
 * form, and the name of an entity's id property. Each value is the text of its own name.
 */
namespace Zenvidex.Fenvolin.Forms
{
	internal static class FieldID
	{
		public const string CHECKED = nameof(CHECKED);
		public const string Value = nameof(Value);
		public const string ZB_AIDC_LABEL = nameof(ZB_AIDC_LABEL);
	}

	internal static class PlugInFormParamNames
	{
		public const string MappingName = nameof(MappingName);
		public const string ID = nameof(ID);
	}

	internal static class EntityManager
	{
		public const string PropertyName_ID = "ID";
	}
}
