/*
 * Column names of the object-parameter table type and the text format of a date-time value.
 */
namespace Zenvidex.Fenvolin.Data.Schema.Types;

internal static class Fields
{
    public const string Parameter_Id = "ID";
    public const string Parameter_OwnerId = "OwnerID";
    public const string Parameter_ParameterId = "ParameterID";
    public const string Parameter_ParentId = "ParentID";
    public const string Parameter_SortOrder = "SortOrder";
    public const string Parameter_TreeLevel = "TreeLevel";
    public const string Parameter_FullPath = "FullPath";
    public const string Parameter_RefValue = "RefValue";
    public const string Parameter_IntValue = "IntValue";
    public const string Parameter_FloatValue = "FloatValue";
    public const string Parameter_DateValue = "DateValue";
    public const string Parameter_StringValue = "StringValue";
    public const string Parameter_BoolValue = "BoolValue";
    public const string Parameter_MinStringValue = "MinStringValue";
    public const string Parameter_MinIntValue = "MinIntValue";
    public const string Parameter_MinFloatValue = "MinFloatValue";
    public const string Parameter_MinDateValue = "MinDateValue";
    public const string Parameter_MaxStringValue = "MaxStringValue";
    public const string Parameter_MaxIntValue = "MaxIntValue";
    public const string Parameter_MaxFloatValue = "MaxFloatValue";
    public const string Parameter_MaxDateValue = "MaxDateValue";
    public const string Parameter_Comment = "Comment";
}

internal static class SqlFormat
{
    public const string GetDateTime = "{0:yyyy-MM-dd HH:mm:ss}";
}
