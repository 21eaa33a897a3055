/*
 * Holds a nullable GUID with separate old and new values. Assigning a value fills only the new
 * one. Reading returns the new value while the property is modified and the old one otherwise,
 * unless the property is calculated. Committing copies the new value into the old one, while Post
 * does nothing.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Свойство, хранящее значение типа GUID
    /// </summary>
    [AllowFiltering(true)]
    [PropertyDataType(PropertyType.GUID)]
    [ComVisible(false)]
    public class GUIDProperty : CustomProperty
    {
        #region Fields

        /// <summary>
        /// Старое значение
        /// </summary>
        private Guid? _oldValue;

        /// <summary>
        /// Новое значение
        /// </summary>
        private Guid? _newValue;

        #endregion Fields

        #region .ctor

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="item"></param>
        public GUIDProperty(BizObject item) : base(item)
        {
        }

        #endregion .ctor

        #region Overrides

        /// <summary>
        /// Извлечение значения
        /// </summary>
        protected override object InternalGetValue()
        {
            if (Calculated)
            {
                return base.InternalGetValue();
            }
            // Example: after a GUID is assigned on a clean property, reads return it. If the
            // modified flag is cleared without a commit, reads return the old value again.
            return Modified ? _newValue : _oldValue;
        }

        /// <summary>
        /// Встроенное установка значения
        /// </summary>
        protected override void InternalSetValue(object value)
        {
            base.InternalSetValue(value);
            if (value == null || value == DBNull.Value)
            {
                _newValue = null;
            }
            else
            {
                // Goes through ToString, so either a Guid or a GUID string works; other text
                // throws FormatException.
                _newValue = new Guid(value.ToString());
            }
        }

        public override Guid AsGuid
        {
            // A null value gives Guid.Empty instead of failing the cast.
            get { return IsNull ? Guid.Empty : (Guid)Value; }
            set { Value = value; }
        }
        
        public override PropertyType PropType
        {
            get { return PropertyType.GUID; }
        }

        protected override void ResetInternal()
        {
            // Only the new value is cleared; the old one stays and is what reads return once the
            // property is no longer modified.
            _newValue = null;
        }

        protected internal override void Post()
        {
        }

        /// <summary>
        /// Встроенные действия при подтверждении изменений
        /// </summary>
        protected override void CommitInternal()
        {
            base.CommitInternal();
            _oldValue = _newValue;
        }

        public override object OldValue
        {
            get { return _oldValue; }
        }


        #endregion Overrides
    }
}
