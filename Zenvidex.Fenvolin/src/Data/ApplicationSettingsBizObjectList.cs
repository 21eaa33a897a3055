/*
 * Provides a list holding exactly one business object, which carries the application setting
 * options. Options are added to it dynamically by property type and name. The names in
 * ApplicationSettingsConst are the keys each option uses for its setting. Opening allocates a
 * single slot, and that slot is always filled by the same cached object.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    internal class ApplicationSettingsBizObject : BizObject
    {
        #region .ctor

        /// <summary>
        /// Конструктор
        /// </summary>
        public ApplicationSettingsBizObject()
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="owner"></param>
        public ApplicationSettingsBizObject(BizObjectList owner) : this()
        {
            // Links the object to the list that creates it.
            SetOwner(owner);
        }

        #endregion .ctor
    }

    internal class ApplicationSettingsBizObjectList : BizObjectList<ApplicationSettingsBizObject>
    {
        #region Fields

        private ApplicationSettingsBizObject _bizObject;

        #endregion Fields

        #region .ctor

        internal ApplicationSettingsBizObjectList(Application app)
        {
            SetCreateParams(app, null);
        }

        #endregion .ctor

        #region Internal Methods

        internal void AddProperty(Type propertyType, string name)
        {
            // Example: passing typeof(ServerNameProperty) and ApplicationSettingsConst.ServerName
            // adds the server name option as a dynamic property.
            PropertyDefs.CreateDynamicProperty(propertyType, name);
        }

        #endregion Internal Methods

        #region Overrides

        protected override void OpenInternal()
        {
            AllocateList(1);
        }

        protected override void CloseInternal()
        {
            ClearItems();
        }

        protected override BizObject CreateBizObject(int index)
        {
            if (_bizObject == null)
            {
                // Created once and returned for every index. Closing clears the list items but
                // keeps this instance, so reopening hands back the same object.
                _bizObject = new ApplicationSettingsBizObject(this);
            }
            return _bizObject;
        }

        #endregion Overrides
    }

    /// <summary>
    /// Наименования настроек приложения
    /// </summary>
    [ComVisible(true)]
    public class ApplicationSettingsConst
    {
        public const string TempPath = "TempPath";
        public const string FilePath = "FilePath";
        public const string Culture = "Culture";
        public const string UserName = "UserName";
        public const string IntegratedSecurity = "IntegratedSecurity";
        public const string ServerName = "ServerName";
        public const string DatabaseName = "DatabaseName";
    }
}
