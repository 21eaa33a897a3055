/*
 * Keeps the Windows authentication flag as text in a StringOptionProperty, while the setting
 * itself is a Boolean. Reading turns the flag into "True" or "False", and writing converts the
 * text back with Converter.ToBoolean.
 */
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Позволяет задать использование проверки подлинности Windows
    /// </summary>
    [PropertyDataType(PropertyType.Boolean)]
    public sealed class IntegratedSecurityProperty : StringOptionProperty
    {
        #region .ctor

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="bizObject"></param>
        public IntegratedSecurityProperty(BizObject bizObject)
            : base(bizObject)
        {
        }

        #endregion .ctor

        #region Overrides

        /// <summary>
        /// Текущее значение
        /// </summary>
        protected override string SettingsValue
        {
            // Boolean.ToString never gives an empty string, so the base never falls back to the
            // default for this option.
            get { return Application.Settings.IntegratedSecurity.ToString(); }
            set { Application.Settings.IntegratedSecurity = Converter.ToBoolean(value); }
        }

        /// <summary>
        /// Значение по умолчанию
        /// </summary>
        protected override string DefaultValue
        {
            // Gives "True", the same text form that the getter produces.
            get { return true.ToString(); }
        }

        /// <summary>
        /// Наименования переменной хранящей значения свойства
        /// </summary>
        protected override string VariableName
        {
            get { return ApplicationSettingsConst.IntegratedSecurity; }
        }

        #endregion Overrides
    }
}
