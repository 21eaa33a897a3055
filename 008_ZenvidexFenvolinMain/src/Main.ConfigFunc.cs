/*
 * Turns parameter data types into localized display names and back. Both methods use the same
 * translation key for each type, so a name from ParamTypeToString converts back to the same type
 * while the language is unchanged. Types or names they do not list throw NotSupportedException.
 */
using Zenvidex.Fenvolin.Data;
using System;

namespace Zenvidex.Fenvolin.Main
{
    static class ConfigFunc
    {
        /// <summary>
        /// Returns the translated text for the type's key. For example, PropertyType.Int32 returns
        /// whatever the current language holds for Fenvolin_PropertyTypeInt32. Only the twenty
        /// types listed have names.
        /// </summary>
        internal static string ParamTypeToString(PropertyType paramType)
        {
            switch (paramType)
            {
                // This key uses the PropType prefix rather than PropertyType; ParamTypeFromString
                // uses the same key, so changing it here means changing it there as well.
                case PropertyType.AnsiString:
                    return Translate.Key("Fenvolin_PropTypeAnsiString");
                case PropertyType.Binary:
                    return Translate.Key("Fenvolin_PropertyTypeBinary");
                case PropertyType.Boolean:
                    return Translate.Key("Fenvolin_PropertyTypeBoolean");
                case PropertyType.DateTime:
                    return Translate.Key("Fenvolin_PropertyTypeDateTime");
                case PropertyType.SmallDateTime:
                    return Translate.Key("Fenvolin_PropertyTypeSmallDateTime");
                case PropertyType.Double:
                    return Translate.Key("Fenvolin_PropertyTypeDouble");
                case PropertyType.Guid:
                    return Translate.Key("Fenvolin_PropertyTypeGuid");
                case PropertyType.Int32:
                    return Translate.Key("Fenvolin_PropertyTypeInt32");
                case PropertyType.Int64:
                    return Translate.Key("Fenvolin_PropertyTypeInt64");
                case PropertyType.Money:
                    return Translate.Key("Fenvolin_PropertyTypeMoney");
                case PropertyType.Currency:
                    return Translate.Key("Fenvolin_PropertyTypeCurrency");
                case PropertyType.String:
                    return Translate.Key("Fenvolin_PropertyTypeString");
                case PropertyType.MemoString:
                    return Translate.Key("Fenvolin_PropertyTypeMemoString");
                case PropertyType.Float:
                    return Translate.Key("Fenvolin_PropertyTypeFloat");
                case PropertyType.Time:
                    return Translate.Key("Fenvolin_PropertyTypeTime");
                case PropertyType.UaString:
                    return Translate.Key("Fenvolin_PropertyTypeUaString");
                case PropertyType.WideString:
                    return Translate.Key("Fenvolin_PropertyTypeWideString");
                case PropertyType.MemoUaString:
                    return Translate.Key("Fenvolin_PropertyTypeMemoUaString");
                case PropertyType.MemoWideString:
                    return Translate.Key("Fenvolin_PropertyTypeMemoWideString");
                case PropertyType.Date:
                    return Translate.Key("Fenvolin_PropertyTypeDate");
                // Any other type has no display name and ends in an exception rather than an empty
                // string.
                default:
                    throw new NotSupportedException(Translate.Key("Fenvolin_Main_TypeNotSuppted"));
            }
        }

        /// <summary>
        /// Compares the text with each translated name in turn and returns the matching type as an
        /// int, not as the enum. The comparison is exact and case-sensitive, and the first match
        /// wins, so if two keys ever translated to the same text the earlier type in this list
        /// would be returned. Every call translates the keys again, so the result follows the
        /// language that is current at the time of the call.
        /// </summary>
        internal static int ParamTypeFromString(string paramType)
        {
            if (paramType == Translate.Key("Fenvolin_PropTypeAnsiString"))
                return (int)PropertyType.AnsiString;
            if (paramType == Translate.Key("Fenvolin_PropertyTypeBinary"))
                return (int)PropertyType.Binary;
            if (paramType == Translate.Key("Fenvolin_PropertyTypeBoolean"))
                return (int)PropertyType.Boolean;
            if (paramType == Translate.Key("Fenvolin_PropertyTypeDateTime"))
                return (int)PropertyType.DateTime;
            if (paramType == Translate.Key("Fenvolin_PropertyTypeSmallDateTime"))
                return (int)PropertyType.SmallDateTime;
            if (paramType == Translate.Key("Fenvolin_PropertyTypeDouble"))
                return (int)PropertyType.Double;
            if (paramType == Translate.Key("Fenvolin_PropertyTypeGuid"))
                return (int)PropertyType.Guid;
            if (paramType == Translate.Key("Fenvolin_PropertyTypeInt32"))
                return (int)PropertyType.Int32;
            if (paramType == Translate.Key("Fenvolin_PropertyTypeInt64"))
                return (int)PropertyType.Int64;
            if (paramType == Translate.Key("Fenvolin_PropertyTypeMoney"))
                return (int)PropertyType.Money;
            if (paramType == Translate.Key("Fenvolin_PropertyTypeCurrency"))
                return (int)PropertyType.Currency;
            if (paramType == Translate.Key("Fenvolin_PropertyTypeString"))
                return (int)PropertyType.String;
            if (paramType == Translate.Key("Fenvolin_PropertyTypeMemoString"))
                return (int)PropertyType.MemoString;
            if (paramType == Translate.Key("Fenvolin_PropertyTypeFloat"))
                return (int)PropertyType.Float;
            if (paramType == Translate.Key("Fenvolin_PropertyTypeTime"))
                return (int)PropertyType.Time;
            if (paramType == Translate.Key("Fenvolin_PropertyTypeUaString"))
                return (int)PropertyType.UaString;
            if (paramType == Translate.Key("Fenvolin_PropertyTypeWideString"))
                return (int)PropertyType.WideString;
            if (paramType == Translate.Key("Fenvolin_PropertyTypeMemoUaString"))
                return (int)PropertyType.MemoUaString;
            if (paramType == Translate.Key("Fenvolin_PropertyTypeMemoWideString"))
                return (int)PropertyType.MemoWideString;
            // For example, text equal to the translation of Fenvolin_PropertyTypeDate returns
            // (int)PropertyType.Date. Text produced under another language will not match.
            if (paramType == Translate.Key("Fenvolin_PropertyTypeDate"))
                return (int)PropertyType.Date;
            // Reached when no translated name matches, including text that differs only in letter
            // case or surrounding spaces.
            throw new NotSupportedException(Translate.Key("Fenvolin_Main_TypeNotSuppted"));
        }
    }
}
