/*
 * Text option for the database name, bound to Application.Settings.DatabaseName under the
 * DatabaseName setting name; loading, defaulting and saving follow StringOptionProperty.
 */
namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Позволяет задать имя базы данных
    /// </summary>
    [PropertyDataType(PropertyType.Text)]
    public sealed class DatabaseNameProperty : StringOptionProperty
    {
        #region .ctor

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="bizObject"></param>
        public DatabaseNameProperty(BizObject bizObject)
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
            get { return Application.Settings.DatabaseName; }
            // Written by the base on every post, changed or not.
            set { Application.Settings.DatabaseName = value; }
        }

        /// <summary>
        /// Значение по умолчанию
        /// </summary>
        protected override string DefaultValue
        {
            // Substituted when the stored database name is null or empty at initialization, and
            // the substitution is not marked as modified.
            get { return "FenvolinDB"; }
        }

        /// <summary>
        /// Наименования переменной хранящей значения свойства
        /// </summary>
        protected override string VariableName
        {
            get { return ApplicationSettingsConst.DatabaseName; }
        }

        #endregion Overrides
    }
}
