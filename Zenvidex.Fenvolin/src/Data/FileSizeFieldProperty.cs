/*
 * A long-integer property shown as a file size. Value reads come from InternalGetValue when the
 * owner holds a non-null value in a companion property looked up by key, and from the inherited
 * Value otherwise. AsString formats AsLongInt with Converter.ToFileSize and returns an empty
 * string for null. Both Value and AsString reject writes.
 */
namespace Zenvidex.Fenvolin.Data
{
    using System;
    using Zenvidex.Fenvolin.Tools;
    using Zenvidex.Fenvolin.QB;

    /// <summary>
    /// Свойство обеспечивающее работу со свойствами, представляющими размер внешних файлов в формате xxxKB.
    /// </summary>
    [AllowFiltering(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class FileSizeFieldProperty : LongFieldProperty
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileSizeFieldProperty"/> class.
        /// </summary>
        /// <param name="item">Владелец данного объекта.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FileSizeFieldProperty(BizObject item) : base(item)
        {
        }

        /// <summary>
        /// Значение свойства.
        /// </summary>
        /// <value>
        /// Значение свойства.
        /// </value>
        /// <exception cref="NotSupportedException">
        /// При попытке установить значение.
        /// </exception>
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // When the companion property holds a value, the stored size is returned through
                // InternalGetValue, bypassing the inherited Value getter.
                if (IsExternalFile())
                    return InternalGetValue();// File Size
                else
                    return base.Value;
            }
            // Assigning Value always throws NotSupportedException.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => throw new NotSupportedException();
        }

        /// <summary>
        /// Возвращает размер внешнего файла (xxxKB).
        /// </summary>
        /// <value>
        /// Размер внешнего файла (xxxKB).
        /// </value>
        public override string AsString
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // A null size gives an empty string rather than a formatted zero.
                if (IsNull)
                    return string.Empty;
                return Converter.ToFileSize(AsLongInt);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => throw new NotSupportedException();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsExternalFile()
        {
            // The companion property is looked up by key on the owner. If the owner has no such
            // property, the check is false and the inherited Value path is used.
            Property property = Owner[EncryptedStrings.Get(38078)];
            if (property == null)
                return false;
            // A companion that exists but is null also counts as no external file.
            return property.IsNull == false;
        }
    }
}
