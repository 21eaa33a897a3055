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
        /// Returns the translated text for the type's key. For example, PropertyType.Integer returns
        /// whatever the current language holds for Fenvolin_PropertyTypeInt32. Only the
        /// types listed have names.
        /// </summary>
        internal static string ParamTypeToString(PropertyType paramType)
        {
            switch (paramType)
            {
                case PropertyType.Binary:
                    return (string)(Translate)"Fenvolin_PropertyTypeBinary";
                case PropertyType.Boolean:
                    return (string)(Translate)"Fenvolin_PropertyTypeBoolean";
                case PropertyType.DateTime:
                    return (string)(Translate)"Fenvolin_PropertyTypeDateTime";
                case PropertyType.GUID:
                    return (string)(Translate)"Fenvolin_PropertyTypeGuid";
                case PropertyType.Integer:
                    return (string)(Translate)"Fenvolin_PropertyTypeInt32";
                case PropertyType.Identifier:
                case PropertyType.LongInt:
                    return (string)(Translate)"Fenvolin_PropertyTypeInt64";
                case PropertyType.Currency:
                    return (string)(Translate)"Fenvolin_PropertyTypeCurrency";
                case PropertyType.Text:
                    return (string)(Translate)"Fenvolin_PropertyTypeString";
                case PropertyType.Float:
                    return (string)(Translate)"Fenvolin_PropertyTypeFloat";
                case PropertyType.Time:
                    return (string)(Translate)"Fenvolin_PropertyTypeTime";
                case PropertyType.Date:
                    return (string)(Translate)"Fenvolin_PropertyTypeDate";
                // Any other type has no display name and ends in an exception rather than an empty
                // string.
                default:
                    throw new NotSupportedException((string)(Translate)"Fenvolin_Main_TypeNotSuppted");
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
            if (paramType == (string)(Translate)"Fenvolin_PropertyTypeBinary")
                return (int)PropertyType.Binary;
            if (paramType == (string)(Translate)"Fenvolin_PropertyTypeBoolean")
                return (int)PropertyType.Boolean;
            if (paramType == (string)(Translate)"Fenvolin_PropertyTypeDateTime")
                return (int)PropertyType.DateTime;
            if (paramType == (string)(Translate)"Fenvolin_PropertyTypeGuid")
                return (int)PropertyType.GUID;
            if (paramType == (string)(Translate)"Fenvolin_PropertyTypeInt32")
                return (int)PropertyType.Integer;
            if (paramType == (string)(Translate)"Fenvolin_PropertyTypeInt64")
                return (int)PropertyType.LongInt;
            if (paramType == (string)(Translate)"Fenvolin_PropertyTypeCurrency")
                return (int)PropertyType.Currency;
            if (paramType == (string)(Translate)"Fenvolin_PropertyTypeString")
                return (int)PropertyType.Text;
            if (paramType == (string)(Translate)"Fenvolin_PropertyTypeFloat")
                return (int)PropertyType.Float;
            if (paramType == (string)(Translate)"Fenvolin_PropertyTypeTime")
                return (int)PropertyType.Time;
            // For example, text equal to the translation of Fenvolin_PropertyTypeDate returns
            // (int)PropertyType.Date. Text produced under another language will not match.
            if (paramType == (string)(Translate)"Fenvolin_PropertyTypeDate")
                return (int)PropertyType.Date;
            // Reached when no translated name matches, including text that differs only in letter
            // case or surrounding spaces.
            throw new NotSupportedException((string)(Translate)"Fenvolin_Main_TypeNotSuppted");
        }
    }
}
