/*
 * Text option bound to Application.Settings.UserName under the UserName setting name, using the
 * StringOptionProperty load and save sequence.
 */
namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Свойство задает имя пользователя
    /// </summary>
    public sealed class UserNameProperty : StringOptionProperty
    {
        #region .ctor

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="bizObject"></param>
        public UserNameProperty(BizObject bizObject)
            : base(bizObject)
        {
        }

        #endregion .ctor

        #region Overrides

        protected override string SettingsValue
        {
            get { return Application.Settings.UserName; }
            set { Application.Settings.UserName = value; }
        }

        protected override string DefaultValue
        {
            // With a null default, an empty stored user name is set to null on initialization
            // instead of being given a value.
            get { return null; }
        }

        protected override string VariableName
        {
            get { return ApplicationSettingsConst.UserName; }
        }

        #endregion Overrides
    }
}
