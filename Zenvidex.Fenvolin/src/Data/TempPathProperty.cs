/*
 * Holds the temporary-files folder, bound to Application.Settings.Temp. It repeats the path
 * handling of PathProperty through that class's static helpers: assigned values get a trailing
 * separator, and empty ones fall back to the default from DefaultSettings. On post the setting is
 * stored only when it differs from that default, and the folder is then created.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Свойство задает путь относительно которого
    /// будут лежать временные файлы
    /// </summary>
    [ComVisible(false)]
    [Caption("Fenvolin_ApplicationProperties_TempPath")]
    public sealed class TempPathProperty : BaseOptionsProperty
    {
        #region .ctor

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="bizObject"></param>
        public TempPathProperty(BizObject bizObject)
            : base(bizObject)
        {
        }

        #endregion .ctor

        #region Overrides

        /// <summary>
        /// Значение по умолчанию
        /// </summary>
        public override object DefaultValue
        {
            get { return DefaultSettings.GetTempDefaultValue(); }
        }

        /// <summary>
        /// Обработка события Initialize
        /// </summary>
        protected internal override void Initialize()
        {
            base.Initialize();
            InitProperty(ApplicationSettingsConst.TempPath, PropertyType.Text, Application.Settings.Temp);
            if (string.IsNullOrEmpty(AsString))
            {
                AsString = DefaultValue.ToString();
            }
        }

        /// <summary>
        /// Вызывается при после сохранения изменений в свойство в коллекцию
        /// </summary>
        protected internal override void Post()
        {
            base.Post();
            string defaultValue = Converter.ToString(DefaultValue);
            // Writes the value when it differs from the
            // default. Example: with a default of X\Temp\ and an edited value of D\Tmp\, the
            // edited value is stored.
            if (AsString != defaultValue)
            {
                Application.Settings.Temp = AsString;
            }
            else if (defaultValue == AsString && !string.IsNullOrEmpty(Application.Settings.Temp))
            {
                // A value equal to the default, while a setting is stored, clears the setting to
                // null, so the default is not kept as an explicit choice.
                Application.Settings.Temp = null;
            }
            PathProperty.TryCreatePath(AsString);
        }

        /// <summary>
        /// Встроенное установка значения
        /// </summary>
        /// <param name="value"></param>
        protected override void InternalSetValue(object value)
        {
            // The cast needs a string or null; null passes through Normalize unchanged and then
            // takes the default.
            value = PathProperty.Normalize((string)value);
            if (string.IsNullOrEmpty((string)value))
            {
                value = Converter.ToString(DefaultValue);
            }
            base.InternalSetValue(value);
        }

        #endregion Overrides
    }
}
