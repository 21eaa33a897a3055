/*
 * Text option for the SQL Server name, bound to Application.Settings.ServerName under the
 * ServerName setting name; loading, defaulting and saving follow StringOptionProperty.
 */
namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Позволяет задать имя SQL сервера
    /// </summary>
    [PropertyDataType(PropertyType.Text)]
    public sealed class ServerNameProperty : StringOptionProperty
    {
        #region .ctor

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="bizObject"></param>
        public ServerNameProperty(BizObject bizObject)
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
            // The setter runs on every post, so the stored name always matches the last posted
            // text.
            get { return Application.Settings.ServerName; }
            set { Application.Settings.ServerName = value; }
        }

        /// <summary>
        /// Значение по умолчанию
        /// </summary>
        protected override string DefaultValue
        {
            // Used when the stored server name is null or empty at initialization, so a fresh
            // settings store points at the local machine.
            get { return "localhost"; }
        }

        /// <summary>
        /// Наименования переменной хранящей значения свойства
        /// </summary>
        protected override string VariableName
        {
            get { return ApplicationSettingsConst.ServerName; }
        }

        #endregion Overrides
    }
}
