/*
 * The type names the parameter catalog gives in ParamType, each the text of its own name.
 */
namespace Zenvidex.Fenvolin.Data.Generators.General.ObjectParams
{
    internal static class Enum
    {
        internal static class ParameterType
        {
            public const string Date = "Date";
            public const string Double = "Double";
            public const string Extended = "Extended";
            public const string Integer = "Integer";
            public const string String = "String";
            public const string Time = "Time";
            public const string WInteger = "WInteger";
            public const string Object = "Object";
            public const string DateTime = "DateTime";
            public const string Boolean = "Boolean";
            public const string Union = "Union";
        }
    }
}
