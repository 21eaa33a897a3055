/*
 * Stores a binary field value as a byte array, with null standing for both null and DBNull.
 * Reading uses the edited value while the property is modified and otherwise falls back to the
 * stored old value. Setting a value also marks the definition's modified-field column in the
 * owner's data row when single queries are used.
 */
namespace Zenvidex.Fenvolin.Data
{
    using Zenvidex.Fenvolin.Tools;
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    [AllowFiltering(false), ComVisible(false)]
    public class BlobFieldProperty : BaseBlobFieldProperty
    {
        private byte[] _value;

        public BlobFieldProperty(BizObject item) : base(item)
        {
        }

        public static implicit operator byte[](BlobFieldProperty obj)
        {
            if (obj == null)
            {
                throw new InvalidCastException();
            }
            return obj.AsByteArray;
        }

        protected override object InternalGetValue()
        {
            return this._value;
        }

        /// <summary>
        /// Null and DBNull both clear the value. With a single query and a data object that has a
        /// row, the definition's modified-field column is set to true, so the row shows this binary
        /// field changed.
        /// </summary>
        protected override void InternalSetValue(object value)
        {
            if ((value == null) || (value == DBNull.Value))
            {
                this._value = null;
            }
            else
            {
                this._value = (byte[]) value;
            }
            DataObject owner = base.Owner as DataObject;
            if (base.UseSingleQuery && ((owner != null) && (owner.DataRow != null)))
            {
                owner.DataRow[this.BlobFieldPropertyDef.ModifiedFieldName] = true;
            }
        }

        /// <summary>
        /// Returns a fresh copy of the array, so later changes to the caller's buffer do not alter
        /// the prepared value.
        /// </summary>
        protected override object PrepareSingleValue(object value)
        {
            if ((value == null) || (value == DBNull.Value))
            {
                return null;
            }
            byte[] buffer = (byte[]) value;
            byte[] destinationArray = new byte[buffer.Length];
            buffer.CopyTo(destinationArray, 0);
            return destinationArray;
        }

        protected override void ResetInternal()
        {
            this._value = null;
            base.ResetInternal();
        }

        /// <summary>
        /// An unmodified property reads OldValue, with DBNull mapped to null.
        /// </summary>
        public override byte[] AsByteArray
        {
            get
            {
                if (base.Modified)
                {
                    return this._value;
                }
                object oldValue = base.OldValue;
                if (oldValue is DBNull)
                {
                    return null;
                }
                return (byte[]) oldValue;
            }
            set
            {
                base.Value = value;
            }
        }

        /// <summary>
        /// Bytes are converted to and from UTF-16 little-endian text through UnicodeEncoding; for
        /// example, "A" becomes the two bytes 0x41, 0x00.
        /// </summary>
        public override string AsString
        {
            get
            {
                if (base.IsNull)
                {
                    return null;
                }
                return new UnicodeEncoding().GetString(this.AsByteArray);
            }
            set
            {
                this.AsByteArray = (value == null) ? null : new UnicodeEncoding().GetBytes(value);
            }
        }
    }
}
