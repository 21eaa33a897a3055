/*
 * A text property kept in a binary field. The string itself lives in _value, and AsByteArray
 * converts it to and from UTF-16 bytes with UnicodeEncoding. When the definition uses a separate
 * single query, every assignment also sets the modified-flag column of the owner's data row, and
 * PrepareSingleValue turns the query result into a string. An implicit conversion lets the
 * property be used wherever a string is expected.
 */
namespace Zenvidex.Fenvolin.Data
{
    using System;
    using System.Data;
    using System.ComponentModel;
    using Zenvidex.Fenvolin.Tools;
    using Zenvidex.Fenvolin.QB;

    /// <summary>
    /// Мета-данные установленные в виде строки. <br></br>
    /// <i><img src="FileProp.bmp" alt="Data field property iconic representation"/></i>
    /// </summary>
    /// <see cref="Property.Value">
    /// Возвращает строку как двоичные данные.
    /// </see>
    [PropertyDefType(typeof(BlobFieldPropertyDef))]
    [PropertyDataType(PropertyType.Text)]
    [AllowFiltering(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class StringBlobFieldProperty : BaseBlobFieldProperty
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StringBlobFieldProperty"/> class.
        /// </summary>
        /// <param name="item">Владелец данного объекта.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StringBlobFieldProperty(BizObject item) : base(item)
        {
        }

        /// <summary>
        /// Holds the current text; null means no value.
        /// </summary>
        private string _value;

        /// <summary>
        /// Возвращает текущий тип свойства.
        /// </summary>
        public override PropertyType PropType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => PropertyType.Text;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override object InternalGetValue()
        {
            return _value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void InternalSetValue(object value)
        {
            // Both null and DBNull.Value store null. Any other value is kept as its ToString()
            // text.
            if (value == null || value == DBNull.Value)
                _value = null;
            else
                _value = value.ToString();
            // With a single query, the owner's data row records the change in the column named by
            // ModifiedFieldName. This happens only when the owner is a DataObject with a row, and
            // the flag is set even when the new text equals the old one.
            if (UseSingleQuery
                && (Owner is DataObject)
                && (((DataObject)Owner).DataRow != null))
                ((DataObject)Owner).DataRow[BlobFieldPropertyDef.ModifiedFieldName] = true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override object PrepareSingleValue(object value)
        {
            // Applies the same null and DBNull rule as InternalSetValue to the value returned by
            // the single query.
            if (value == null || value == DBNull.Value)
                return null;
            return value.ToString();
        }

        /// <summary>
        /// Значение свойства.
        /// </summary>
        /// <value>Значение свойства. </value>
        /// <remarks>Значение свойства хранится в формате строки, при установке этого значения, она переводится в двоичный формат.</remarks>
        /// <see cref="BaseBlobFieldProperty.AsString">
        /// Возвращает или сохраняет Значение свойства в формате строки.
        /// </see>
        /// <see cref="BaseBlobFieldProperty.AsByteArray">
        /// Возвращает или сохраняет Значение свойства в формате байтового массива.
        /// </see>
        public override byte[] AsByteArray
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (IsNull)
                    return null;
                // Encodes as UTF-16 little-endian without a byte-order mark. For example, "AB"
                // becomes the four bytes 41 00 42 00.
                return new System.Text.UnicodeEncoding().GetBytes(AsString);
            }
            // Decodes with the same encoding, so bytes from the getter turn back into the same
            // string. A null array is passed straight to GetString, which throws
            // ArgumentNullException.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => AsString = new System.Text.UnicodeEncoding().GetString(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static implicit operator string(StringBlobFieldProperty obj)
        {
            // A null reference converts by throwing InvalidCastException rather than yielding
            // null.
            if (obj == null)
                throw new InvalidCastException();
            return obj.AsString;
        }
    }
}
