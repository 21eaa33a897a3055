/*
 * Base for text options backed by one application setting: subclasses name the setting, read and
 * write it, and supply a default. Initialize loads the setting, substitutes the default when it is
 * empty and clears the modified flag. Post commits through BaseOptionsProperty and then writes the
 * text back to the setting.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Базовый класс для свойства хранящие текст
    /// </summary>
    [ComVisible(false)]
    public abstract class StringOptionProperty : BaseOptionsProperty
    {
        #region .ctor

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="bizObject"></param>
        protected StringOptionProperty(BizObject bizObject)
            : base(bizObject)
        {
        }

        #endregion .ctor

        #region Overrides

        /// <summary>
        /// Вызывается при инициализации
        /// </summary>
        protected internal override void Initialize()
        {
            base.Initialize();
            InitProperty(VariableName, PropertyType.Text, SettingsValue);
            if (string.IsNullOrEmpty(AsString))
            {
                AsString = DefaultValue;
            }
            // Loading and defaulting are not user edits, so the flag is cleared here.
            SetModified(false);
        }

        /// <summary>
        /// Вызывается при после сохранения изменений в свойство в коллекцию
        /// </summary>
        protected internal override void Post()
        {
            base.Post();
            // Written on every post, whether or not the value changed.
            SettingsValue = AsString;
        }

        #endregion Overrides

        #region Implementation

        protected abstract string SettingsValue
        {
            get;
            set;
        }

        protected abstract string DefaultValue
        {
            get;
        }

        protected abstract string VariableName
        {
            get;
        }

        #endregion
    }
}
