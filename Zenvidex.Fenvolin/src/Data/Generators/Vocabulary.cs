/*
 * Texts the generators use: the columns of the table types they send, the parts of the EXEC
 * statement, the id generator's name and their error messages. Each value is written from its
 * name; Cfg's texts are format strings, ToNsiString hands them to string.Format as they are.
 */
namespace Zenvidex.Fenvolin.Data.Generators
{
    internal static class Vocabulary
    {
        public const string Update_fastcode_set = "Update_fastcode_set";
        public const string fastcode = "fastcode";
        public const string exec_label = "EXEC ";
        public const string _param_label = " ";
        public const string Code_label = "Code";
        public const string OwnerId_label = "OwnerId";
        public const string ObjectCode_label = "ObjectCode";
        public const string ParentCode_label = "ParentCode";
        public const string SortOrder_label = "SortOrder";
        public const string TreeLevel_label = "TreeLevel";
        public const string SortKey_label = "SortKey";
        public const string LinkType_label = "LinkType";
        public const string Explanation_label = "Explanation";
        public const string Number_label = "Number";
        public const string LinkedObjectsGenerator_CheckLinkedTypeId_Error = "Unknown link type.";
    }

    internal static class Cfg
    {
        public const string NoCfgParameter = "Parameter {0} is not in the parameter catalog.";
        public const string NotSupportTypeIn = "Type {0} is not supported; supported types: {1}.";
        public const string NotSupportLessThan = "Value {0} is less than the minimum {1}.";
        public const string NotSupportGreaterThan = "Value {0} is greater than the maximum {1}.";
        public const string YearMustBe1900 = "The date of a time value must be 1900-01-01.";

        public static string ToNsiString(this string text) => text;
    }
}
