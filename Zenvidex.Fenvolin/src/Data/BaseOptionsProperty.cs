/*
 * Base for option properties held in memory rather than in storage. It keeps two values: a stored
 * one that stands for the committed setting, and a current one that edits change. InitProperty
 * must run first to fix the property type and seed both values. After that, assigning a value
 * converts it to the type, Post copies a modified current value into the stored one, and Reset
 * restores the current value from it.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Базовый класс для свойств
    /// Не Storage
    /// </summary>
    [AllowFiltering(false)]
    [PropertyDefType(typeof(PropertyDefOpt))]
    [ComVisible(false)]
    public class BaseOptionsProperty : Property
    {
        #region Fields

        /// <summary>
        /// Тип свойства
        /// </summary>
        private PropertyType _propType;

        /// <summary>
        /// Используется для того что бы иметь возможность манипулировать свойством
        /// до момента вызова Post
        /// </summary>
        private object _storedValue;

        /// <summary>
        /// Значение
        /// </summary>
        private object _value;

        #endregion Fields

        #region .ctor

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="bizObject"></param>
        public BaseOptionsProperty(BizObject bizObject) : base(bizObject)
        {
        }

        #endregion .ctor

        #region Protected Members

        /// <summary>
        /// Инициализация свойства
        /// </summary>
        /// <param name="name">Имя свойства</param>
        /// <param name="type">Тип свойства</param>
        /// <param name="defaultValue">Значение свойства по умолчанию</param>
        protected void InitProperty(string name, PropertyType type, object defaultValue)
        {
            _propType = type;
            if (_propType == PropertyType.Float)
            {
                // The default is converted to double, so a default boxed as an int or a float is
                // accepted here.
                _storedValue = Convert.ToDouble(defaultValue);
            }
            else
            {
                _storedValue = defaultValue;
            }
            // The current value starts equal to the default as given, without the type conversion
            // that InternalSetValue applies.
            _value = GetValue();
        }

        #endregion Protected Members

        #region Overrides

        /// <summary>
        /// Извлечение данных из _value
        /// </summary>
        /// <returns></returns>
        protected override object InternalGetValue()
        {
            return _value;
        }

        /// <summary>
        /// Встроенное установка значения
        /// </summary>
        /// <param name="value"></param>
        protected override void InternalSetValue(object value)
        {
            switch (_propType)
            {
                case PropertyType.Float:
                    // Conversions use System.Convert, so a Text value of null becomes an empty
                    // string and an Integer given "42" becomes 42; text that cannot be parsed
                    // throws FormatException.
                    _value = Convert.ToDouble(value);
                    break;
                case PropertyType.Integer:
                    _value = Convert.ToInt32(value);
                    break;
                case PropertyType.LongInt:
                    _value = Convert.ToInt64(value);
                    break;
                case PropertyType.SmallInt:
                    _value = Convert.ToInt16(value);
                    break;
                case PropertyType.Boolean:
                    _value = Convert.ToBoolean(value);
                    break;
                case PropertyType.Text:
                    _value = Convert.ToString(value);
                    break;
                case PropertyType.DateTime:
                case PropertyType.Date:
                case PropertyType.Time:
                    _value = Convert.ToDateTime(value);
                    break;
                default:
                    _value = value;
                    break;
            }
        }

        /// <summary>
        /// Право на редактирование  
        /// </summary>
        protected override bool InternalAllowEdit
        {
            // Every option is editable, with no per-property rule.
            get { return true; }
        }

        public override bool AsBoolean
        {
            get { return Converter.ToBoolean(Value); }
            set { Value = value; }
        }

        public override int AsInteger
        {
            get { return Converter.ToInt32(Value); }
            set { Value = value; }
        }

        public override long AsLongInt
        {
            // The current value is converted to long, so a boxed int is also accepted.
            get { return Convert.ToInt64(Value); }
            set { Value = value; }
        }

        public override double AsDouble
        {
            get
            {
                //Нужно проверять формат!!! Т.К мы могли его присвоить как число
                if (_value is long)
                {
                    // Example: a current value of int 5 gives 5.0, while any type other than long
                    // or int is converted to double at the end.
                    return (long)Value;
                }
                if (_value is int)
                {
                    return (int)Value;
                }
                return Convert.ToDouble(_value);
            }
            set { Value = value; }
        }

        public override string AsString
        {
            // Convert.ToString turns null into an empty string, so the empty-string checks in
            // subclasses also cover a null value.
            get { return Convert.ToString(Value); }
            set { Value = value; }
        }

        public override PropertyType PropType
        {
            get { return _propType; }
        }

        #endregion Overrides

        #region Implementation

        /// <summary>
        /// Установка значения
        /// </summary>
        /// <param name="o"></param>
        private void SetValue(object o)
        {
            _storedValue = o;
        }

        /// <summary>
        /// Получение значения
        /// </summary>
        /// <returns></returns>
        private object GetValue()
        {
            return _storedValue;
        }
        #endregion

        #region IValueListProperty Members

        public override bool IsNull
        {
            // True only when the current value is null; an empty string counts as a value.
            get { return Value == null; }
        }

        public override object OldValue
        {
            // The last committed value, which stays unchanged until Post runs on a modified
            // property.
            get { return GetValue(); }
        }

        #endregion IValueListProperty Members

        /// <summary>
        /// Встроенное обнуление оп умолчанию
        /// </summary>
        protected override void ResetInternal()
        {
            // Discards edits by putting the committed value back as the current one.
            DirectValue = GetValue();
        }

        /// <summary>
        /// Вызывается при после сохранения изменений в свойство в коллекцию
        /// </summary>
        protected internal override void Post()
        {
            // An unmodified property keeps its stored value. Subclasses call this first, so the
            // stored value is current before they write their setting.
            if (Modified)
            {
                SetValue(_value);
                SetModified(false);
            }
        }
    }
}
