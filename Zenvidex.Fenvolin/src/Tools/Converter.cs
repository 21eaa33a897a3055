/*
 * Every value conversion here is a stateless static call, apart from two caches that fill on first
 * use: one for object-type captions, read by reflection, and one for type names resolved across
 * loaded assemblies. The object overloads of the numeric, date and flag converters share one path.
 * They reject null, map DBNull to -1 where the integer methods allow it, and return directly when
 * IConvertible reports the exact target type code. Any other value goes through ToString() to the
 * matching string overload. Most string overloads try the current culture first and fall back to
 * the invariant culture. ToSQL and ToPseudoSQL first reduce a value to a small set of types
 * through GetCompatibleType and then pick a literal form for each.
 */
#region

using System;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Zenvidex.Fenvolin.Data;
using Icon = System.Drawing.Icon;

#endregion

namespace Zenvidex.Fenvolin.Tools
{
    /// <summary>
    /// Static class for converting one data type to another.
    /// </summary>
    [ComVisible(false)]
    public static class Converter
    {
        public const string NULL = "NULL";

        /// <summary>
        /// Maps CLR types to property kinds for ToPropertyType. Both byte and byte[] map to Binary,
        /// and Single maps to Decimal, not Float. Any type missing from this map makes
        /// ToPropertyType return Variant.
        /// </summary>
        private static readonly Dictionary<Type, PropertyType> _systemTypeDictionary =
            new Dictionary<Type, PropertyType> {
            {typeof (byte ), PropertyType.Binary},
            {typeof (Boolean ), PropertyType.Boolean},
            {typeof (DateTime ), PropertyType.DateTime},
            {typeof (Single ), PropertyType.Decimal},
            {typeof (Decimal ), PropertyType.Decimal},
            {typeof (Double ), PropertyType.Float},
            {typeof (Guid ), PropertyType.GUID},
            {typeof (Int16 ), PropertyType.SmallInt},
            {typeof (Int32 ), PropertyType.Integer},
            {typeof (Int64 ), PropertyType.LongInt},
            {typeof (String ), PropertyType.Text},
            {typeof (byte[] ), PropertyType.Binary},
            {typeof(Icon), PropertyType.Image}
            };

        /// <summary>
        /// Only these six types get a specific ParamType. Short, float, decimal and any other type
        /// fall back to ParamType.Object in ToParamType.
        /// </summary>
        private static readonly Dictionary<Type, ParamType> _paramTypes = new Dictionary<Type, ParamType> {
            {typeof (int ), ParamType.Integer},
            {typeof (long ), ParamType.LongInt},
            {typeof (double ), ParamType.Float},
            {typeof (bool ), ParamType.Boolean},
            {typeof (DateTime ), ParamType.DateTime},
            {typeof (string ), ParamType.String}
            };

        /// <summary>
        /// Gives SQL Server column type names for property kinds. Date, Time and DateTime all give
        /// datetime, and Identifier and LongInt both give bigint. Kinds absent here, such as List
        /// and ObjectList, make ToSqlType throw ArgumentException. No length or precision is ever
        /// added to the name.
        /// </summary>
        private static readonly Dictionary<PropertyType, string> _propertyTypeDictionary =
            new Dictionary<PropertyType, string>
            {
                { PropertyType.Boolean, "bit" }, 
                { PropertyType.Currency, "money" }, 
                { PropertyType.Date, "datetime" }, 
                { PropertyType.Time, "datetime" }, 
                { PropertyType.DateTime, "datetime" },
                { PropertyType.Decimal, "decimal" }, 
                { PropertyType.Float, "float" }, 
                { PropertyType.GUID, "uniqueidentifier" },
                { PropertyType.SmallInt, "smallint" }, 
                { PropertyType.Integer, "int" }, 
                { PropertyType.LongInt, "bigint" },
                { PropertyType.Identifier, "bigint" },
                { PropertyType.Text, "nvarchar" }, 
                { PropertyType.Binary, "varbinary" }, 
                { PropertyType.Variant, "sql_variant" }
            };

        /// <summary>
        /// Maps CLR types straight to SQL Server type names, with float and double both giving
        /// "float" and object giving "sql_variant". Code outside this class reads it only through
        /// the Type2SqlTypeDictionary property.
        /// </summary>
        private static readonly Dictionary<Type, string> _type2SqlTypeDictionary =
            new Dictionary<Type, string>
            {
                {typeof(Boolean), "bit"},
                {typeof(DateTime), "datetime"},
                {typeof(decimal), "decimal"},
                {typeof(float), "float"},
                {typeof(double), "float"},
                {typeof(byte), "tinyint"},
                {typeof(short), "smallint"},
                {typeof(int), "int"},
                {typeof(long), "bigint"},
                {typeof(string), "nvarchar"},
                {typeof(byte[]), "varbinary"},
                {typeof(object), "sql_variant"}
            };

        /// <summary>
        /// Maps each ADO.NET SqlDbType member to the SQL type name text used for it; read by other
        /// classes in the assembly, not by any method here.
        /// </summary>
        internal static readonly Dictionary<SqlDbType, string> SqlTypes = new Dictionary<SqlDbType, string> {
                {SqlDbType.Binary, "binary"},
                {SqlDbType.Bit, "bit"},
                {SqlDbType.Char, "char"},
                {SqlDbType.BigInt, "bigint"},
                {SqlDbType.Date, "date"},
                {SqlDbType.DateTime, "datetime"},
                {SqlDbType.DateTime2, "datetime2"},
                {SqlDbType.DateTimeOffset, "datetimeoffset"},
                {SqlDbType.Decimal, "decimal"},
                {SqlDbType.Float, "float"},
                {SqlDbType.Image, "image"},
                {SqlDbType.Int, "int"},
                {SqlDbType.Money, "money"},
                {SqlDbType.NChar, "nchar"},
                {SqlDbType.NText, "ntext"},
                {SqlDbType.NVarChar, "nvarchar"},
                {SqlDbType.Real, "real"},
                {SqlDbType.SmallDateTime, "smalldatetime"},
                {SqlDbType.SmallInt, "smallint"},
                {SqlDbType.SmallMoney, "smallmoney"},
                {SqlDbType.Structured, "structured"},
                {SqlDbType.Text, "text"},
                {SqlDbType.Time, "time"},
                {SqlDbType.Timestamp, "timestamp"},
                {SqlDbType.TinyInt, "tinyint"},
                {SqlDbType.UniqueIdentifier, "uniqueidentifier"},
                {SqlDbType.VarBinary, "varbinary"},
                {SqlDbType.VarChar, "varchar"},
                {SqlDbType.Variant, "sql_variant"},
                {SqlDbType.Xml, "xml"}
            };

        /// <summary>
        /// Lazily built cache of captions for SystemObjectTypes members. It stays null until the
        /// first call to ToString(SystemObjectTypes) fills it.
        /// </summary>
        private static Dictionary<SystemObjectTypes, string> _objectTypeCaptions;

        /// <summary>
        /// Compared against lower-cased input in ToBoolean(string), so these entries must stay
        /// lower case.
        /// </summary>
        private static readonly List<string> _trueBooleanValues = new List<string> {
                "true", "1", "yes", "on"
            };

        /// <summary>
        /// "off" is not listed here, so ToBoolean(string) hands it to Boolean.Parse, which throws
        /// FormatException.
        /// </summary>
        private static readonly List<string> _falseBooleanValues = new List<string> {"false", "0", "no"};

        /// <summary>
        /// Cache of type names already resolved by ToType(string). Only successful lookups are
        /// stored, so a name that is not found is searched again on every call.
        /// </summary>
        private static readonly Dictionary<string, Type> _typeMap = new Dictionary<string, Type>();

        /// <summary>
        /// Upper-case hex digits indexed by nibble value 0 to 15, used by the byte and byte-array
        /// overloads of ToHexString.
        /// </summary>
        private static readonly char[] HexDigits =
            { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };

        /// <summary>
        /// Native call that frees an icon handle; ToIcon(Bitmap) needs it because the handle from
        /// Bitmap.GetHicon is not released by the Icon wrapper created with Icon.FromHandle.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool DestroyIcon(IntPtr handle);

        /// <summary>
        /// Base date for the TimeSpan/DateTime pair ToTimeSpan and ToDateTime(TimeSpan), which
        /// measure offsets from this fixed point.
        /// </summary>
        private static DateTime ZeroDateTime = new DateTime(1900, 1, 1);

        /// <summary>
        /// Shared null guard for the object overloads. The parameter name it reports, "obj",
        /// matches the name those public methods use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CheckObjNotNull(object obj) {
            if (obj == null)
                throw new ArgumentNullException("obj");
        }

        /// <summary>
        /// Converts specified value to 16-bit signed integer.
        /// </summary>
        /// <param name="obj">Value to convert.</param>
        /// <returns>The result of conversion. If <paramref name="obj"/> can represent a null value, 
        /// returns <c>-1</c>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">Converting <see langword="null"/> value.</exception>
        /// <exception cref="System.FormatException">Cannot convert string to <see cref="Int16"/>.</exception>
        /// <exception cref="System.OverflowException">Result of conversion is less than <see cref="Int16.MinValue" />
        /// or greater than <see cref="Int16.MaxValue" />.</exception>
        /// <exception cref="System.ArgumentException"><paramref name="obj"/> cannot be converted.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static short ToInt16(object obj) {
            // Null throws here, while DBNull is a separate, non-throwing case handled next.
            CheckObjNotNull(obj);

            // DBNull yields -1, so a caller cannot tell it apart from a real -1 value.
            if (obj == DBNull.Value)
                return -1;

            // Only a value whose type code is exactly Int16 returns here, which includes enums
            // whose underlying type is short. Every other type, even other integers, goes through
            // text: an Int32 of 5 becomes "5" and parses to 5, while a double 5.5 becomes "5.5"
            // and throws FormatException.
            IConvertible convertible = obj as IConvertible;
            if (convertible != null && convertible.GetTypeCode() == TypeCode.Int16)
                return convertible.ToInt16(null);

            return ToInt16(obj.ToString());
        }

        /// <summary>
        /// Converts specified string value to 16-bit signed integer.
        /// </summary>
        /// <param name="value">String representation of 16-bit signed integer. For example, "-1", "+1", "17".
        /// See <see cref="Int16"/> for more details about valid integer formats.</param>
        /// <returns>The result of conversion.</returns>
        /// <exception cref="System.ArgumentNullException">Converting <see langword="null"/> value.</exception>
        /// <exception cref="System.FormatException">Cannot convert string to <see cref="Int16"/>.</exception>
        /// <exception cref="System.OverflowException">Result of conversion is less than <see cref="Int16.MinValue" />
        /// or greater than <see cref="Int16.MaxValue" />.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Int16 ToInt16(string value) {
            // Parses with the current culture's number format, so sign and group symbols follow
            // the thread culture. Null throws ArgumentNullException and out-of-range text such as
            // "40000" throws OverflowException.
            return Int16.Parse(value, CultureInfo.CurrentCulture.NumberFormat);
        }

        /// <summary>
        /// Converts specified <see cref="Type"/> to <see cref="PropertyType"/> enumeration value.
        /// </summary>
        /// <param name="dataType">Value to convert.</param>
        /// <returns>The result of conversion. For unknown types returns <c>PropertyType.Variant</c>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PropertyType ToPropertyType(Type dataType) {
            // Uses an exact type match only, so derived types and nullable forms such as int? are
            // not found and fall through to Variant.
            if (_systemTypeDictionary.ContainsKey(dataType))
                return _systemTypeDictionary[dataType];

            // For unknown types returns "Variant"
            return PropertyType.Variant;
        }

        /// <summary>
        /// Converts specified <see cref="Type"/> to <see cref="ParamType"/> enumeration value.
        /// </summary>
        /// <param name="dataType">Value to convert.</param>
        /// <returns>The result of conversion. For unknown types returns <c>ParamType.Object</c>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ParamType ToParamType(Type dataType) {
            // Uses an exact type match as in ToPropertyType; for example typeof(short) is not in
            // the table and yields ParamType.Object.
            if (_paramTypes.ContainsKey(dataType))
                return _paramTypes[dataType];

            // For unknown types returns "Object"
            return ParamType.Object;
        }

        /// <summary>
        /// Returns the shared dictionary instance itself, so any change a caller makes to it is
        /// seen by every later lookup.
        /// </summary>
        internal static Dictionary<Type, string> Type2SqlTypeDictionary {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _type2SqlTypeDictionary; }
        }

        /// <summary>
        /// Converts specified <see cref="PropertyType"/> enumeration value to SQL type.
        /// </summary>
        /// <param name="propertyType">PropertyType to convert.</param>
        /// <param name="databaseCollation">Optional name of database collation. For non-Unicode data.</param>
        /// <returns>The result of conversion.</returns>
        /// <exception cref="System.ArgumentException">Unknown <paramref name="propertyType"/> value.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToSqlType(PropertyType propertyType, string databaseCollation = null) {
            // Forwards with notNull set to false, so the result never contains " not null".
            return ToSqlType(propertyType, false, databaseCollation);
        }

        /// <summary>
        /// Converts specified <see cref="PropertyType"/> enumeration value to SQL type string.
        /// </summary>
        /// <param name="propertyType">PropertyType to convert.</param>
        /// <param name="notNull">Specifies whether data should be not null.</param>
        /// <param name="databaseCollation">Optional name of database collation. For non-Unicode data.</param>
        /// <returns>The result of conversion.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToSqlType(PropertyType propertyType, bool notNull, string databaseCollation = null) {
            // Looks the name up, then adds the not-null suffix and, for Text only, the collation.
            // For example, Integer with notNull gives "int not null", and Text with notNull and
            // collation C gives "nvarchar not null collate C".
            string result;
            if (_propertyTypeDictionary.TryGetValue(propertyType, out result)) {
                string s = notNull ? " not null" : String.Empty;
                // A collation is applied only to Text; a collation passed with any other kind is
                // ignored. Null or empty collation text adds nothing.
                if (propertyType == PropertyType.Text && !String.IsNullOrEmpty(databaseCollation))
                    return result + s + " collate " + databaseCollation;
                return result + s;
            }

            // Reached for kinds missing from the name table, such as List, ObjectList or any
            // undefined enum value.
            throw new ArgumentException(String.Format(Translate.Text.Unknown_PropertyType_value_0,
                propertyType), "propertyType");
        }

        /// <summary>
        /// Converts specified value to MS SQL literal. Notice: this method supports using only in SQL 
        /// build or modify queries and scripts!
        /// </summary>
        /// <param name="value">Value to convert.</param>
        /// <returns>The result of conversion.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToSqlNVARCHAR(string value) {
            // Null becomes the bare keyword NULL without quotes. Other text is wrapped as a
            // Unicode literal with each single quote doubled, so "it's" becomes N'it''s'.
            if (value == null)
                return "NULL";
            else
                return "N'" + value.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Converts specified value to 32-bit signed integer.
        /// </summary>
        /// <param name="obj">Value to convert.</param>
        /// <returns>The result of conversion. If <paramref name="obj"/> can represent a null value, 
        /// returns <c>-1</c>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">Converting <see langword="null"/> value.</exception>
        /// <exception cref="System.FormatException">Cannot convert string to <see cref="Int32"/>.</exception>
        /// <exception cref="System.OverflowException">Result of conversion is less than <see cref="Int32.MinValue" />
        /// or greater than <see cref="Int32.MaxValue" />.</exception>
        /// <exception cref="System.ArgumentException"><paramref name="obj"/> cannot be converted.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Int32 ToInt32(object obj) {
            // Same contract as ToInt16(object): null throws and DBNull yields -1.
            CheckObjNotNull(obj);

            if (obj == DBNull.Value)
                return -1;

            // Catches Int32 values and enums with an int underlying type, whose IConvertible type
            // code is Int32.
            IConvertible convertible = obj as IConvertible;
            if (convertible != null && convertible.GetTypeCode() == TypeCode.Int32)
                return convertible.ToInt32(null);

            // Other integer types are cast directly instead of going through text. The Int32 check
            // further down is never reached, because such values already returned above.
            Type t = obj.GetType();
            if (t == typeof(Int64))
                return (int)(Int64)obj;

            if (t == typeof(UInt64))
                return (int)(UInt64)obj;

            if (t == typeof(Int32))
                return (int)obj;

            if (t == typeof(UInt32))
                return (int)(UInt32)obj;
            
            if (t == typeof(Int16))
                return (Int16) obj;

            if (t == typeof(UInt16))
                return (UInt16)obj;

            if (t == typeof(Byte))
                return (Byte)obj;

            if (t == typeof(SByte))
                return (SByte)obj;

            // Any non-integer value, such as a decimal or a string, is parsed from its text;
            // "12.0" therefore throws FormatException.
            return ToInt32(obj.ToString());
        }

        /// <summary>
        /// Tests whether specified value is empty or null.
        /// </summary>
        /// <param name="obj">Value to test.</param>
        /// <returns><see langword="true"/> if specified value is empty; otherwise <see langword="false"/>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsEmpty(Object obj) {
            // Besides null and DBNull, any object whose ToString() gives an empty string counts as
            // empty, for example an empty StringBuilder.
            return (obj == null || obj == DBNull.Value || String.IsNullOrEmpty(obj.ToString()));
        }

        /// <summary>
        /// Converts specified string value to 32-bit signed integer.
        /// </summary>
        /// <param name="value">String representation of 32-bit signed integer. For example, "-1", "+1", "17".
        /// See <see cref="Int32"/> for more details about valid integer formats.</param>
        /// <returns>The result of conversion.</returns>
        /// <exception cref="System.ArgumentNullException">Converting <see langword="null"/> value.</exception>
        /// <exception cref="System.FormatException">Cannot convert string to <see cref="Int32"/>.</exception>
        /// <exception cref="System.OverflowException">Result of conversion is less than <see cref="Int32.MinValue" />
        /// or greater than <see cref="Int32.MaxValue" />.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Int32 ToInt32(string value) {
            // Uses Int32.Parse with default style and the current culture, so whitespace and a
            // leading sign are accepted but a decimal point is not.
            return Int32.Parse(value);
        }

        /// <summary>
        /// Converts specified string value to 64-bit signed integer.
        /// </summary>
        /// <param name="value">String representation of 64-bit signed integer. For example, "-1", "+1", "17".
        /// See <see cref="Int64"/> for more details about valid integer formats.</param>
        /// <returns>The result of conversion.</returns>
        /// <exception cref="System.ArgumentNullException">Converting <see langword="null"/> value.</exception>
        /// <exception cref="System.FormatException">Cannot convert string to <see cref="Int64"/>.</exception>
        /// <exception cref="System.OverflowException">Result of conversion is less than <see cref="Int64.MinValue" />
        /// or greater than <see cref="Int64.MaxValue" />.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Int64 ToLongInt(string value) {
            // Same parsing rules as ToInt32(string), with the Int64 range.
            return Int64.Parse(value);
        }

        /// <summary>
        /// Converts specified value to 64-bit signed integer.
        /// </summary>
        /// <param name="obj">Value to convert.</param>
        /// <returns>The result of conversion. If <paramref name="obj"/> can represent a null value, 
        /// returns <c>-1</c>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">Converting <see langword="null"/> value.</exception>
        /// <exception cref="System.FormatException">Cannot convert string to <see cref="Int64"/>.</exception>
        /// <exception cref="System.OverflowException">Result of conversion is less than <see cref="Int64.MinValue" />
        /// or greater than <see cref="Int64.MaxValue" />.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Int64 ToLongInt(this object obj) {
            // Same contract as ToInt32(object): null throws and DBNull yields -1.
            CheckObjNotNull(obj);

            if (obj == DBNull.Value)
                return -1;

            // Enums with a long underlying type also return here. Narrower integer types are
            // widened by the type checks below without loss.
            IConvertible convertible = obj as IConvertible;
            if (convertible != null && convertible.GetTypeCode() == TypeCode.Int64)
                return convertible.ToInt64(null);

            Type t = obj.GetType();
            if (t == typeof(Int64))
                return (Int64) obj;

            // A UInt64 above Int64.MaxValue does not fit and cannot keep its value in the long
            // result.
            if (t == typeof(UInt64))
                return (Int64) (UInt64) obj;

            if (t == typeof(Int32))
                return (Int32) obj;

            if (t == typeof(UInt32))
                return (UInt32)obj;

            if (t == typeof(Int16))
                return (Int16)obj;

            if (t == typeof(UInt16))
                return (UInt16)obj;

            if (t == typeof(Byte))
                return (Byte)obj;

            if (t == typeof(SByte))
                return (SByte)obj;

            // Other values, for example decimal 3m, become text ("3") and are parsed by
            // ToLongInt(string).
            return ToLongInt(obj.ToString());
        }

        /// <summary>
        /// Converts specified value to 32-bit signed floating point.
        /// </summary>
        /// <param name="obj">Value to convert.</param>
        /// <returns>The result of conversion.</returns>
        /// <exception cref="System.ArgumentNullException">Converting <see langword="null"/> value.</exception>
        /// <exception cref="System.FormatException">Cannot convert string to <see cref="Single"/>.</exception>
        /// <exception cref="System.OverflowException">Result of conversion is less than <see cref="Single.MinValue" />
        /// or greater than <see cref="Single.MaxValue" />.</exception>
        /// <exception cref="System.ArgumentException"><paramref name="obj"/> cannot be converted.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float ToFloat(object obj) {
            // Unlike the integer converters, DBNull is not handled specially: its text is empty,
            // which fails both parses in ToFloat(string) and throws FormatException.
            CheckObjNotNull(obj);

            IConvertible convertible = obj as IConvertible;
            // A double is narrowed to float, so values beyond Single range become infinity and
            // extra precision is rounded away.
            if (convertible != null && convertible.GetTypeCode() == TypeCode.Double) {
                return (float)convertible.ToDouble(null);
            }

            if (obj is double) {
                return (float)(double)obj;
            }

            // Every other type, including float itself, is converted through its current-culture
            // text and parsed again.
            return ToFloat(obj.ToString());
        }

        /// <summary>
        /// Converts specified string value to 32-bit signed floating point.
        /// </summary>
        /// <param name="value">String representation of 32-bit signed floating point. 
        /// For example, "-1", "+1", "1.23".
        /// See <see cref="Single"/> for more details about valid floating point formats.</param>
        /// <returns>The result of conversion.</returns>
        /// <exception cref="System.ArgumentNullException">Converting <see langword="null"/> value.</exception>
        /// <exception cref="System.FormatException">Cannot convert string to <see cref="Single"/>.</exception>
        /// <exception cref="System.OverflowException">Result of conversion is less than <see cref="Single.MinValue" />
        /// or greater than <see cref="Single.MaxValue" />.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float ToFloat(string value) {
            // First tries the current culture. Only if that fails does it parse with the invariant
            // culture, whose exception reaches the caller.
            float res;
            if (Single.TryParse(value, out res))
                return res;
            return Single.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts specified value to <see cref="Decimal"/>.
        /// </summary>
        /// <param name="obj">Value to convert.</param>
        /// <returns>The result of conversion.</returns>
        /// <exception cref="System.ArgumentNullException">Converting <see langword="null"/> value.</exception>
        /// <exception cref="System.FormatException">Cannot convert string to <see cref="Decimal"/>.</exception>
        /// <exception cref="System.OverflowException">Result of conversion is less than <see cref="Decimal.MinValue" />
        /// or greater than <see cref="Decimal.MaxValue" />.</exception>
        /// <exception cref="System.ArgumentException"><paramref name="obj"/> cannot be converted.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal ToDecimal(object obj) {
            // Only an exact Decimal returns without text. Doubles, ints and DBNull go through
            // ToString() and ToDecimal(string), and DBNull then throws FormatException.
            CheckObjNotNull(obj);

            IConvertible convertible = obj as IConvertible;
            if (convertible != null && convertible.GetTypeCode() == TypeCode.Decimal)
                return convertible.ToDecimal(null);

            return ToDecimal(obj.ToString());
        }

        /// <summary>
        /// Converts specified value to 64-bit floating point number.
        /// </summary>
        /// <param name="obj">Value to convert.</param>
        /// <returns>The result of conversion.</returns>
        /// <exception cref="System.ArgumentNullException">Converting <see langword="null"/> value.</exception>
        /// <exception cref="System.FormatException">Cannot convert string to <see cref="Double"/>.</exception>
        /// <exception cref="System.OverflowException">Result of conversion is less than <see cref="Double.MinValue" />
        /// or greater than <see cref="Double.MaxValue" />.</exception>
        // ReSharper disable once InconsistentNaming
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Double ToDouble(object obj) {
            // Only an exact Double skips the text round trip; a float, for instance, is printed
            // and parsed back.
            CheckObjNotNull(obj);

            IConvertible convertible = obj as IConvertible;
            if (convertible != null && convertible.GetTypeCode() == TypeCode.Double)
                return convertible.ToDouble(null);

            return ToDouble(obj.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Double ToDouble(string value) {
            Double res;
            // The first attempt uses the current culture with default float style, which allows
            // sign, exponent and group separators.
            if (Double.TryParse(value, out res))
                return res;
            // The invariant fallback accepts a sign, a '.' decimal point and an exponent; on
            // failure FormatException is thrown.
            return Double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Text parse with a culture fallback, used by ToDecimal(object).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal ToDecimal(string value) {
            Decimal res;
            // The first attempt uses current-culture number rules.
            if (Decimal.TryParse(value, out res))
                return res;
            // The fallback uses invariant-culture number rules, allowing a sign and a '.' decimal
            // point; anything else throws.
            return Decimal.Parse(value, NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts specified value to <see cref="DateTime"/>.
        /// </summary>
        /// <param name="obj">Value to convert.</param>
        /// <returns>The result of conversion.</returns>
        /// <exception cref="System.ArgumentNullException">Converting <see langword="null"/> value.</exception>
        /// <exception cref="System.FormatException">Cannot convert string to <see cref="DateTime"/>.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">Result of conversion is less than <see cref="DateTime.MinValue" />
        /// or greater than <see cref="DateTime.MaxValue" />.</exception>
        /// <exception cref="System.ArgumentException"><paramref name="obj"/> cannot be converted.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime ToDateTime(object obj) {
            // Null throws ArgumentNullException; DBNull is not special-cased and fails later as
            // empty text.
            CheckObjNotNull(obj);

            IConvertible convertible = obj as IConvertible;
            // A DateTime value returns unchanged; the format provider has no effect on a value
            // that is already a date.
            if (convertible != null && convertible.GetTypeCode() == TypeCode.DateTime)
                return convertible.ToDateTime(CultureInfo.InvariantCulture.DateTimeFormat);

            // Other values are formatted with the current culture and parsed back by
            // ToDateTime(string).
            return ToDateTime(obj.ToString());
        }

        /// <summary>
        /// Parses date text with a culture fallback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime ToDateTime(string value) {
            // The current culture is tried first, so day and month order follow the thread's
            // settings.
            var info = CultureInfo.CurrentCulture;
            DateTime dt;
            if (DateTime.TryParse(value, info.DateTimeFormat, DateTimeStyles.None, out dt))
                return dt;
            // Reached only when current-culture parsing fails; the invariant parse then either
            // succeeds or throws FormatException.
            return DateTime.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts specified value to <see langword="string"/>.
        /// </summary>
        /// <param name="obj">Value to convert.</param>
        /// <returns>The result of conversion. If <paramref name="obj"/> can represent a null value,
        /// returns <see langword="null"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ToString(object obj) {
            // Unlike the other object converters, null returns null instead of throwing; DBNull
            // gives its own ToString() text.
            if (obj == null)
                return null;
            return obj.ToString();
        }

        /// <summary>
        /// Formats with an optional mask through the given provider.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToString(object obj, IFormatProvider formatProvider, string mask) {
            if (obj == null)
                return null;

            // The mask is placed inside a composite format item, so mask "N2" builds "{0:N2}" and
            // formats with the given provider. Without a mask, plain ToString() is used and the
            // provider is ignored.
            if (!String.IsNullOrEmpty(mask))
                return String.Format(formatProvider, "{0:" + mask + "}", obj);
            else
                return obj.ToString();
        }

        /// <summary>
        /// Formats a double through decimal text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToString(double value) {
            // Going through decimal gives plain digits instead of the double's exponent form. The
            // cast throws OverflowException for NaN, infinity or magnitudes beyond the decimal
            // range.
            decimal d = (decimal)value;
            return d.ToString();
        }

        /// <summary>
        /// Returns the caption for a SystemObjectTypes member, or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToString(SystemObjectTypes objectType) {
            // Builds the caption cache once on first use. Later calls only read the cache.
            Dictionary<SystemObjectTypes, string> captions = _objectTypeCaptions;
            if (captions == null) {
                captions = new Dictionary<SystemObjectTypes, string>();
                // Reflection over the enum's fields gives one field per member.
                FieldInfo[] infos = typeof(SystemObjectTypes).GetFields();
                foreach (FieldInfo fi in infos) {
                    Object[] attrs = fi.GetCustomAttributes(typeof(CaptionAttribute), true);
                    // Fields without a CaptionAttribute are skipped before GetValue is called, so
                    // only captioned members enter the cache. Two members with the same value
                    // would make Add throw ArgumentException.
                    if (attrs.Length > 0)
                        captions.Add((SystemObjectTypes)fi.GetValue(null), ((CaptionAttribute)attrs[0]).Caption);
                }
                _objectTypeCaptions = captions;
            }

            // Members without a caption and undefined values both return null.
            if (captions.ContainsKey(objectType))
                return captions[objectType];
            return null;
        }

        /// <summary>
        /// Converts specified value to <see langword="bool"/>.
        /// </summary>
        /// <param name="obj">Value to convert.</param>
        /// <returns>The result of conversion.</returns>
        /// <exception cref="System.ArgumentNullException">Converting <see langword="null"/> value.</exception>
        /// <exception cref="System.FormatException">Cannot convert string to <see cref="Boolean"/>.</exception>
        /// <exception cref="System.ArgumentException"><paramref name="obj"/> cannot be converted.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ToBoolean(this object obj) {
            // Null throws; DBNull gives empty text, which the string overload turns into false.
            CheckObjNotNull(obj);

            IConvertible convertible = obj as IConvertible;
            // Only a real bool returns directly. Numbers such as 1 become "1" and match the true
            // list in ToBoolean(string).
            if (convertible != null && convertible.GetTypeCode() == TypeCode.Boolean)
                return convertible.ToBoolean(null);

            return ToBoolean(obj.ToString());
        }

        /// <summary>
        /// Converts specified <see langword="string"/> to <see langword="bool"/>.
        /// </summary>
        /// <param name="value">Value to convert. Valid "true" values are: "true", "yes", "1", "on".
        /// Valid "false" values are: "false", "no", "0".</param>
        /// <returns>The result of conversion.</returns>
        /// <exception cref="System.FormatException">Cannot convert string to <see cref="Boolean"/>.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ToBoolean(string value) {
            // Null or empty text gives false instead of an exception, unlike ToBoolean(object)
            // with null.
            if (String.IsNullOrEmpty(value))
                return false;
            // Lower-cases with the current culture so "YES", "On" and "True" match the lower-case
            // lists.
            String s = value.ToLower();
            if (_falseBooleanValues.Contains(s))
                return false;
            if (_trueBooleanValues.Contains(s))
                return true;
            // Only text outside both lists reaches here; Boolean.Parse accepts "true"/"false" with
            // surrounding spaces and throws FormatException for anything else, such as "off".
            return Boolean.Parse(value);
        }

        /// <summary>
        /// Groups values into the few types that ToSQL and ToPseudoSQL format.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Type GetCompatibleType(Object obj) {
            // Unsigned 16- and 32-bit values are grouped with Int32 for formatting only; nothing
            // is converted here, and the callers format the original value.
            if (obj is Int16 || obj is Int32 || obj is UInt16 || obj is UInt32)
                return typeof(Int32);
            if (obj is Int64 || obj is UInt64)
                return typeof(Int64);
            if (obj is String)
                return typeof(String);
            if (obj is DateTime)
                return typeof(DateTime);
            if (obj is Boolean)
                return typeof(Boolean);
            if (obj is Double || obj is Single)
                return typeof(Double);
            if (obj is Decimal)
                return typeof(Decimal);

            // Null, byte, sbyte, char, Guid, byte[] and any other unlisted type give Object, which
            // both literal builders treat as text.
            return typeof(Object);
        }

        /// <summary>
        /// Builds a SQL Server literal for a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ToSQL(object obj) {
            // Both null and DBNull become the keyword NULL.
            if (obj == null || obj == DBNull.Value)
                return "NULL";
            Type t = GetCompatibleType(obj);

            // Integer values use their default text, which never contains group separators.
            if (t == typeof(Int32) || t == typeof(Int64))
                return obj.ToString();

            // Float and double are first widened to double, then printed with the invariant
            // culture, so the decimal separator is always '.'.
            if (t == typeof(Double))
                return ((Double)Convert.ChangeType(obj, typeof(Double))).ToString(CultureInfo.InvariantCulture);

            if (t == typeof(Decimal))
                return ((Decimal)Convert.ChangeType(obj, typeof(Decimal))).ToString(CultureInfo.InvariantCulture);

            // Strings and Object-typed values, for example a Guid, become N'...' literals of their
            // ToString() text with single quotes doubled.
            if (t == typeof(String) || t == typeof(Object)) {
                StringBuilder sb = new StringBuilder(obj.ToString());
                sb.Replace("'", "''");
                return String.Format(CultureInfo.CurrentCulture, "N'{0}'", sb);
            }

            // Dates are written as month/day/year with time and milliseconds and wrapped in
            // convert(datetime, ..., 101). The format text uses the month-first order that style
            // 101 reads, so the result does not depend on culture.
            if (t == typeof(DateTime)) {
                return String.Format("convert(datetime,'{0:d2}/{1:d2}/{2:d4} {3:d2}:{4:d2}:{5:d2}.{6:d3}',101)",
                    ((DateTime)obj).Month,
                    ((DateTime)obj).Day,
                    ((DateTime)obj).Year,
                    ((DateTime)obj).Hour,
                    ((DateTime)obj).Minute,
                    ((DateTime)obj).Second,
                    ((DateTime)obj).Millisecond);
            }

            // Booleans become the binary literals 0x01 and 0x00 rather than 1 and 0.
            if (t == typeof(Boolean)) {
                if ((Boolean) obj)
                    return "0x01";
                else
                    return "0x00";
            }

            // Reached only for the Decimal-free remainder of types that GetCompatibleType can
            // return; callers must handle a null result.
            return null;
        }

        /// <summary>
        /// Builds a SQL-like literal whose form depends on the target property kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ToPseudoSQL(object obj, PropertyType propertyType) {
            if (obj == null || obj == DBNull.Value)
                return "NULL";
            Type t = GetCompatibleType(obj);

            // Integers are quoted only when the target kind is Text or Variant: 5 becomes '5'
            // there and 5 otherwise.
            if (t == typeof(Int32) || t == typeof(Int64)) {
                if (propertyType == PropertyType.Text || propertyType == PropertyType.Variant)
                    return String.Format("'{0}'", obj);
                else
                    return obj.ToString();
            }

            // Double text uses the invariant culture, so the decimal separator is '.'.
            if (t == typeof(Double))
                return Convert.ToString(Convert.ToDouble(obj), CultureInfo.InvariantCulture);

            // Text is quoted with doubled single quotes but, unlike ToSQL, without the N prefix.
            if (t == typeof(String) || t == typeof(Object)) {
                StringBuilder sb = new StringBuilder(obj.ToString());
                sb.Replace("'", "''");
                return String.Format(CultureInfo.CurrentCulture, "'{0}'", sb);
            }

            // Dates use the invariant pattern yyyyMMdd HH:mm:ss, which drops milliseconds.
            if (t == typeof(DateTime))
            return String.Format(CultureInfo.InvariantCulture.DateTimeFormat, "'{0:yyyyMMdd HH:mm:ss}'", (DateTime)obj);

            // Booleans become 1 or 0, quoted as '1' or '0' when the target kind is Text or
            // Variant.
            if (t == typeof(Boolean)) {
                if (propertyType == PropertyType.Text || propertyType == PropertyType.Variant)
                    return String.Format("'{0}'", (bool)obj ? "1" : "0");

                if ((Boolean)obj)
                    return "1";
                else
                    return "0";
            }

            if (t == typeof(Decimal))
                return Convert.ToString((decimal)obj, CultureInfo.InvariantCulture);

            // Types not matched above produce null.
            return null;
        }

        /// <summary>
        /// Converts specified <see cref="Icon"/> to <see cref="Bitmap"/>.
        /// </summary>
        /// <param name="icon">Base <see cref="Icon"/> to convert.</param>
        /// <returns>The result of conversion. If <paramref name="icon"/> is null,
        /// returns <see langword="null"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Bitmap ToBitmap(Icon icon) {
            // Null passes through as null; otherwise Icon.ToBitmap returns a bitmap image of the
            // icon.
            if (icon == null)
                return null;
            else
                return icon.ToBitmap();
        }

        /// <summary>
        /// Converts specified <see cref="Bitmap"/> to <see cref="Icon"/>.
        /// </summary>
        /// <param name="bmp">Base <see cref="Bitmap"/> to convert.</param>
        /// <returns>The result of conversion. If <paramref name="bmp"/> is null,
        /// returns <see langword="null"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Icon ToIcon(Bitmap bmp) {
            // Null gives null; no native handle is created in that case.
            if (bmp == null)
                return null;

            // Declared outside the try so the finally block can release the handle even if the
            // copy fails.
            Icon icon = null;
            try {
                // GetHicon creates an unmanaged icon handle that the wrapper from FromHandle does
                // not own. The return value is a new Icon copied from it at the same size, so it
                // stays valid after the handle is destroyed.
                icon = Icon.FromHandle(bmp.GetHicon());
                return new Icon(icon, icon.Size);
            }
            finally {
                // The return expression has already built the copy before this block runs, so
                // destroying the temporary handle here leaves the result intact.
                if (icon != null)
                    DestroyIcon(icon.Handle);
            }
        }

        /// <summary>
        /// Converts specified <see cref="Image"/> to <see cref="Icon"/>.
        /// </summary>
        /// <param name="image">Base <see cref="Image"/> to convert.</param>
        /// <returns>The result of conversion. If <paramref name="image"/> is null,
        /// returns <see langword="null"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Icon ToIcon(Image image) {
            // Null images give null.
            if (image == null)
                return null;

            // A Bitmap is converted directly and not disposed, since the caller still owns it.
            Bitmap src = image as Bitmap;
            if (src != null)
                return ToIcon(src);

            // Other images, such as metafiles, are drawn into a temporary Bitmap, which is
            // disposed once the icon copy exists.
            using (Bitmap bmp = new Bitmap(image))
                return ToIcon(bmp);
        }

        /// <summary>
        /// Receives a size already scaled into lowerUnit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ToFileSizeInternal(double fileSize, string lowerUnit, string upperUnit) {
            // Moves up one unit when the scaled value reaches 1024. For example, 2^50 bytes arrive
            // as 1024 TB and print as "1.0 PB".
            if (fileSize >= 1024)
                return String.Format("{0:0.0} {1}", fileSize / 1024, upperUnit);
            // Whole bytes print without decimals, for example 500 gives "500 B". Larger units keep
            // one decimal, for example 1536 bytes gives "1.5 KB".
            if (lowerUnit == "B")
                return String.Format("{0:0} {1}", fileSize, lowerUnit);
            return String.Format("{0:0.0} {1}", fileSize, lowerUnit);
        }

        /// <summary>
        /// Turns a byte count into a readable size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToFileSize(long fileSize) {
            // Negative sizes are rejected; zero prints as "0 B".
            if (fileSize < 0)
                throw new ArgumentException("fileSize could not be less than zero");
            if (fileSize < 1024) // > 0
                return ToFileSizeInternal(fileSize, "B", "KB");
            // Each branch scales the count by a power of 1024 for its unit. A value just under the
            // next limit can round up when printed, for example 1048575 bytes prints as "1024.0
            // KB".
            if (fileSize < 1024.0 * 1024) // < 1048576
                return ToFileSizeInternal(fileSize / 1024.0, "KB", "MB");
            if (fileSize < 1024.0 * 1024 * 1024) // < 1073741824
                return ToFileSizeInternal(fileSize / (1024.0 * 1024), "MB", "GB");
            if (fileSize < 1024.0 * 1024 * 1024 * 1024) // < 1099511627776
                return ToFileSizeInternal(fileSize / (1024.0 * 1024 * 1024), "GB", "TB");
            return ToFileSizeInternal(fileSize / (1024.0 * 1024 * 1024 * 1024), "TB", "PB");
        }

        /// <summary>
        /// Maps a property kind back to the CLR type used to hold its values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Type ToType(PropertyType propType) {
            switch (propType)
            {
                case PropertyType.Binary:
                    return typeof(byte[]);
                case PropertyType.Boolean:
                    return typeof(bool);
                // Currency, Decimal and Float all map to double, so this is not the inverse of
                // ToPropertyType, which maps Decimal to Decimal.
                case PropertyType.Currency:
                case PropertyType.Decimal:
                case PropertyType.Float:
                    return typeof(double);
                case PropertyType.Date:
                case PropertyType.Time:
                case PropertyType.DateTime:
                    return typeof(DateTime);
                // GUID values are held as strings here, while ToPropertyType maps Guid to GUID.
                case PropertyType.Text:
                case PropertyType.GUID:
                    return typeof(String);
                case PropertyType.Identifier:
                case PropertyType.LongInt:
                    return typeof(Int64);
                case PropertyType.Integer:
                    return typeof(Int32);
                case PropertyType.SmallInt:
                    return typeof(Int16);
                case PropertyType.List:
                case PropertyType.ObjectList:
                case PropertyType.Variant:
                    return typeof(object);
                // Undefined enum values also give object, the same as the Variant group.
                default:
                    return typeof(object);
            }
        }

        /// <summary>
        /// Finds a loaded type by its full name and caches it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Type ToType(string typeName) {
            // Null or empty names return null without searching.
            if (String.IsNullOrEmpty(typeName))
                return null;

            Type t;
            // A hit from an earlier search skips the assembly scan.
            if (_typeMap.TryGetValue(typeName, out t))
                return t;

            // This algorithm is slow, but it`s not a problem because results are cached
            // Search chain stops on first found type
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies()) {
                // Assembly.GetType needs the namespace-qualified name; an assembly-qualified name
                // or a short name is not found here. The first assembly in AppDomain load order
                // that defines the name wins.
                t = asm.GetType(typeName, false);
                if (t != null) {
                    _typeMap.Add(typeName, t);
                    return t;
                }
            }

            // Types not found in any loaded assembly give null and are not cached, so a later call
            // searches again, which can find an assembly loaded meanwhile.
            return null;
        }

        /// <summary>
        /// Converts byte to hexadecimal string.
        /// </summary>
        /// <param name="b">The specified byte.</param>
        /// <returns>A new <see cref="String"/> object that consists of the equivalent hexadecimal digits for specified byte.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToHexString(byte b)
        {
            // High nibble first, then low nibble, with no prefix: 0xAB (171) gives 171 >> 4 = 10 →
            // 'A' and 171 & 15 = 11 → 'B', so "AB".
            return new string(new char[] { HexDigits[(b >> 4) & 0xf], HexDigits[(b) & 0xf] });
        }

        /// <summary>
        /// Converts integer to hexadecimal string.
        /// </summary>
        /// <param name="number">The specified integer.</param>
        /// <returns>A new <see cref="String"/> object that consists of the equivalent hexadecimal digits for specified integer.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToHexString(int number) {
            // Reinterprets the bits as unsigned, so negative numbers print as two's complement: -1
            // gives "0xFFFFFFFF".
            return ToHexString((uint)number);
        }

        /// <summary>
        /// Converts integer to hexadecimal string.
        /// </summary>
        /// <param name="number">The specified integer.</param>
        /// <returns>A new <see cref="String"/> object that consists of the equivalent hexadecimal digits for specified integer.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToHexString(uint number) {
            // Adds a "0x" prefix and no leading zeros: 255 gives "0xFF", which differs from the
            // bare, padded form of the byte overloads.
            return String.Format("0x{0:X}", number);
        }

        /// <summary>
        /// Converts integer to hexadecimal string.
        /// </summary>
        /// <param name="number">The specified integer.</param>
        /// <returns>A new <see cref="String"/> object that consists of the equivalent hexadecimal digits for specified integer.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToHexString(long number) {
            // Same rule with 64 bits: -1 gives "0xFFFFFFFFFFFFFFFF".
            return String.Format("0x{0:X}", (ulong)number);
        }

        /// <summary>
        /// Converts a specified array of 8-bit unsigned integers to hexadecimal string.
        /// </summary>
        /// <param name="bytes">The specified array of 8-bit unsigned integers</param>
        /// <returns>A new <see cref="String"/> object that consists of the equivalent hexadecimal digits for specified
        /// array.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToHexString(byte[] bytes) {
            // Null gives null, and an empty array gives an empty string.
            if (bytes == null)
                return null;

            // Two characters per byte, upper case, no separators or prefix; { 0x0A, 0x1F } gives
            // "0A1F". FromHexString reverses this.
            char[] chars = new char[bytes.Length * 2];
            for (int i = 0; i < bytes.Length; i++) {
                int b = bytes[i];
                chars[i*2] = HexDigits[b >> 4];
                chars[i*2+1] = HexDigits[b & 0xF];
            }
            return new string(chars);
        }

        /// <summary>
        /// Converts hexadecimal char to its corrensponding numeric value.
        /// </summary>
        /// <param name="ch">Hexadecimal char to convert.</param>
        /// <returns>The result of conversion.</returns>
        /// <exception cref="ArgumentException">The conversion could not succeed.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte FromHexChar(char ch) {
            // Accepts digits and upper-case A to F only; FromHexString upper-cases its input
            // before calling this.
            if (ch >= '0' && ch <= '9')
                return (byte) (ch - '0');
            if (ch >= 'A' && ch <= 'F')
                return (byte) (10 + (byte) (ch - 'A'));
            // Any other character, including lower case when called directly, throws
            // ArgumentException.
            throw new ArgumentException();
        }

        /// <summary>
        /// Converts a specified <see cref="String"/> consisting of hexadecimal digits into 
        /// array of bytes.
        /// </summary>
        /// <param name="hexString">The specified <see cref="String"/> that consists of the hexadecimal digits.</param>
        /// <returns>An array of 8-bit unsigned integers</returns>
        /// <exception cref="ArgumentException">The conversion could not succeed.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] FromHexString(string hexString) {
            // Null gives null; an empty string gives an empty array.
            if (hexString == null)
                return null;

            // Each byte needs two characters, so odd-length text throws before any parsing.
            if (hexString.Length % 2 != 0)
                throw new ArgumentException();

            // Upper-casing with the invariant culture lets "0a1f" and "0A1F" both parse, to {
            // 0x0A, 0x1F }.
            string hex = hexString.ToUpperInvariant();
            byte[] bytes = new byte[hexString.Length / 2];
            // Reads pairs: the first character becomes the high nibble. A "0x" prefix is not
            // removed, so 'x' throws in FromHexChar.
            for (int i = 0; i < hex.Length; i+=2)
                bytes[i/2] = (byte) ((FromHexChar(hex[i]) << 4) + FromHexChar(hex[i+1]));
            return bytes;
        }

        /// <summary>
        /// Builds a duration text from whole days and a time-of-day part; milliseconds are dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDurationString(TimeSpan timeSpan) {
            StringBuilder sb = new StringBuilder();
            // The day part is written only for positive days; zero or negative days leave just the
            // time part.
            if (timeSpan.Days > 0) {
                if (timeSpan.Days == 1)
                    sb.Append(Translate.Text._1_day_);
                else {
                    // For counts above one, the last digit picks one of three localized forms: 21
                    // takes the first, 23 the second and 25 (and 11 to 14) the third.
                    switch (timeSpan.Days % 100 >= 11 && timeSpan.Days % 100 <= 14 ? 0 : timeSpan.Days % 10)
                    {
                        case 1:
                            sb.Append(String.Format(Translate.Text._0_day_utc_day__utc_day_utc_1u, timeSpan.Days));
                            break;
                        case 2:
                        case 3:
                        case 4:
                            sb.Append(String.Format(Translate.Text._0_day_utc_day_utc_day_utc_day_utc_2u, timeSpan.Days));
                            break;
                        default:
                            sb.Append(String.Format(Translate.Text._0_day_utc_day_utc_day_utc_day_utc_3u, timeSpan.Days));
                            break;
                    }
                }
                // The separator follows any day text, before the hours/minutes/seconds part.
                sb.Append(", ");
            }

            // Hours, minutes and seconds are the components of the span, not totals, so 26 hours
            // shows as 1 day plus 2 hours.
            sb.Append(String.Format(Translate.Text.__h_0__02d__m_1__02d__s_2__, timeSpan.Hours, timeSpan.Minutes,
                timeSpan.Seconds));
            return sb.ToString();
        }

        /// <summary>
        /// Measures a date as an offset from ZeroDateTime, so dates before it give negative spans.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TimeSpan ToTimeSpan(DateTime dateTime) {
            return dateTime.Subtract(ZeroDateTime);
        }

        /// <summary>
        /// Inverse of ToTimeSpan: ToDateTime(ToTimeSpan(d)) returns d. Spans that land outside the
        /// DateTime range make Add throw ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime ToDateTime(TimeSpan timeSpan) {
            return ZeroDateTime.Add(timeSpan);
        }

        /// <summary>
        /// Only null and DBNull count here; an empty string returns false, unlike IsEmpty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNullOrEmpty(object value) {
            return value == null || value == DBNull.Value;
        }

        /// <summary>
        /// Converts a DateTime to SqlDateTime and rethrows range errors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SqlDateTime ToSqlDateTime(DateTime dateTime) {
            try
            {
                // The implicit conversion to SqlDateTime throws SqlTypeException for dates outside
                // the SqlDateTime range.
                return dateTime;
            }
            catch (SqlTypeException ex)
            {
                // The range error is rethrown as InvalidTypecastException with a translated
                // message that includes the date, keeping the original exception as the inner one.
                throw new InvalidTypecastException(null, String.Format(Translate.Text.Argument__0__value_could_not_be_converted_to_SqlDateTime, dateTime), ex);
            }
        }
    }
}
