using System;
using System.Reflection;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Базовый класс плагина.
    /// </summary>
    public abstract class PlugInBase : IPlugIn, IPlugInResources
    {
        #region Поля

        /// <summary>
        /// Уникальный идентификатор плагина.
        /// </summary>
        private readonly Guid _id;

        /// <summary>
        /// Ресурсы плагина.
        /// </summary>
        private readonly IPlugInResources _resources;

        /// <summary>
        /// Название таблицы строковых ресурсов.
        /// </summary>
        private readonly string _tableName;

        /// <summary>
        /// Приложение, к которому подключен плагин
        /// </summary>
        private IExtensibleApplication _app;

        /// <summary>
        ///  Assembly, в котором создан данный код.
        /// </summary>
        private readonly Assembly _assembly;

        /// <summary>
        /// Заголовок плагина.
        /// </summary>
        private readonly string _title;

        /// <summary>
        /// Описание плагина.
        /// </summary>
        private readonly string _description;

        /// <summary>
        /// Поставщик плагина.
        /// </summary>
        private readonly string _provider;

        /// <summary>
        /// Информация об авторских правах на плагин.
        /// </summary>
        private readonly string _copyright;

        /// <summary>
        /// Информация о торгых марках на плагин.
        /// </summary>
        private readonly string _trademark;
        #endregion

        #region Конструктор

        /// <summary>
        /// Создает новый экземпляр класса <see cref="PlugInBase"/>.
        /// </summary>
        protected PlugInBase()
        {
            // GetType() returns the concrete derived type, so the metadata comes from the add-on's
            // own assembly rather than from the assembly that defines PlugInBase.
            _assembly = GetType().Assembly;

            // Each assembly attribute is optional; when one is absent the matching field stays
            // null and the IPlugIn property returns null.
            Object[] attrs = _assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), true);
            if (attrs.Length > 0)
                _title = ((AssemblyTitleAttribute)attrs[0]).Title;

            attrs = _assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), true);
            if (attrs.Length > 0)
                _description = ((AssemblyDescriptionAttribute)attrs[0]).Description;

            attrs = _assembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), true);
            if (attrs.Length > 0)
                _provider = ((AssemblyCompanyAttribute)attrs[0]).Company;

            attrs = _assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), true);
            if (attrs.Length > 0)
                _copyright = ((AssemblyCopyrightAttribute)attrs[0]).Copyright;

            attrs = _assembly.GetCustomAttributes(typeof(AssemblyTrademarkAttribute), true);
            if (attrs.Length > 0)
                _trademark = ((AssemblyTrademarkAttribute)attrs[0]).Trademark;

            // The identifier is the only mandatory attribute: a derived class without IDAttribute
            // cannot be constructed, and the message names the concrete type through the format
            // string.
            attrs = GetType().GetCustomAttributes(typeof(IDAttribute), true);
            if (attrs.Length > 0)
                _id = ((IDAttribute)attrs[0]).ID;
            else
                throw new NotImplementedException(String.Format(Translate.DD_ERR_PluginHasNotBeenAssignedID, GetType()));

            // Without ResourcesAttribute, _resources stays null and GetResource returns null for
            // every name.
            attrs = GetType().GetCustomAttributes(typeof(ResourcesAttribute), true);
            if (attrs.Length > 0)
                _resources = new PlugInResources(((ResourcesAttribute)attrs[0]).ResourceType);

            // A null or empty table name makes Connect and Disconnect skip string table
            // registration.
            attrs = GetType().GetCustomAttributes(typeof(LangResourceAttribute), true);
            if (attrs.Length > 0)
                _tableName = ((LangResourceAttribute)attrs[0]).ResourceTable;
        }

        #endregion

        #region Свойства

        /// <summary>
        /// Приложение, к которому подключен плагин.
        /// </summary>
        protected IExtensibleApplication ExtApp
        {
            get { return _app; }
        }

        /// <summary>
        /// Возвращает <value>true</value> если приложение поддерживает интерфейс расширения форм.
        /// </summary>
        protected bool SupportsExtForms
        {
            // Also false while _app is null, that is before Connect and after Disconnect, because
            // an is test on null fails.
            get { return _app is IExtensibleForms; }
        }

        /// <summary>
        /// Интерфейс расширения форм.
        /// </summary>
        protected IExtensibleForms ExtForms
        {
            get
            {
                // Callers should check SupportsExtForms first; for example, a host that implements
                // only IExtensibleApplication makes this getter throw NotSupportedException.
                if (!SupportsExtForms)
                    throw new NotSupportedException();

                return _app as IExtensibleForms;
            }
        }

        /// <summary>
        /// Возвращает <value>true</value>, если приложение поддерживает интерфейс расширения менеджера баров.
        /// </summary>
        protected bool SupportsExtBarMgr
        {
            // Same rule as SupportsExtForms: false for a host without the ribbon interface and for
            // a null _app.
            get { return _app is IExtensibleRibbonManager; }
        }

        /// <summary>
        /// Интерфейс расширения менеджера баров.
        /// </summary>
        protected IExtensibleRibbonManager ExtBarMgr
        {
            get
            {
                // Throws rather than returning null, so a derived class never gets a null ribbon
                // manager.
                if (!SupportsExtBarMgr)
                    throw new NotSupportedException();

                return _app as IExtensibleRibbonManager;
            }
        }

        #endregion

        #region IPlugIn

        /// <summary>
        /// Вызывается при подключении плагина к приложению.
        /// </summary>
        /// <param name="extensibleApplication">Приложение, к которому подключается плагин.</param>
        void IPlugIn.Connect(IExtensibleApplication extensibleApplication)
        {
            // The application is stored before the hook runs because the base Connect reaches the
            // language service through ExtApp.
            _app = extensibleApplication;
            try
            {
                Connect();
            }
            catch (Exception ex)
            {
                // An exception from Connect goes to the Windows Forms thread exception handling
                // instead of escaping to the host, and _app stays assigned even though connecting
                // failed.
                System.Windows.Forms.Application.OnThreadException(ex);
            }
        }

        // Вызывается при отключении плагина от приложения
        void IPlugIn.Disconnect()
        {
            // The hook runs while _app is still set so the base Disconnect can unregister the
            // string table; nothing is caught here, so an exception leaves _app assigned.
            Disconnect();
            _app = null;
        }

        // Возвращает уникальные идентификатор плагина (обязательный)
        Guid IPlugIn.Id
        {
            get { return _id; }
        }

        // Вызывается после Connect и позволяет плагину настроиться на работу после того как 
        // другой плагин к ним уже подключится.
        bool IPlugIn.ConnectAfter(Guid plugInId)
        {
            // Forwards to the protected hook, whose base version returns false.
            return ConnectAfter(plugInId);
        }

        #endregion

        #region Реализация интерфейса IPlugInResources

        // Возвращает ресурс для плагина
        Object IPlugInResources.this[String resourceName]
        {
            // Goes through the overridable GetResource so a derived class can replace the lookup.
            get { return GetResource(resourceName); }
        }

        #endregion

        #region Переопределяемые методы

        /// <summary>
        /// Вызывается при подключениии плагина к приложению.
        /// </summary>
        /// <remarks>Переопределяя Connect, НЕ забывайте вызвать базовую реализацию плагина (<see>base.Connect</see>).</remarks>
        protected virtual void Connect()
        {
            // Registers the table under the assembly's file path; Disconnect unregisters the same
            // path and name pair, so an override that skips the base call breaks that pairing.
            if (!String.IsNullOrEmpty(_tableName))
                ExtApp.Application.ApplicationLang.RegisterStringTable(_assembly.Location, _tableName);
        }

        /// <summary>
        /// Вызывается при отключении плагина от приложения.
        /// </summary>
        /// <remarks>Переопределяя Disconnect, НЕ забывайте вызвать базовую реализацию плагина (<see>base.Disconnect</see>).</remarks>
        protected virtual void Disconnect()
        {
            // Uses the same path and name as Connect and needs ExtApp still set.
            if (!String.IsNullOrEmpty(_tableName))
                ExtApp.Application.ApplicationLang.UnregisterStringTable(_assembly.Location, _tableName);
        }

        /// <summary>
        /// Вызывается после Connect и позволяет плагину настроиться на работу после того как другой плагин к ним уже подключится.
        /// </summary>
        /// <param name="plugInId">Идентификатор плагина.</param>
        /// <returns>Возвращает <value>true</value> в случае успеха настройки на плагин.</returns>
        protected virtual bool ConnectAfter(Guid plugInId)
        {
            return false;
        }

        /// <summary>
        /// Получает ресурс плагина.
        /// </summary>
        /// <param name="resourceName">Имя ресурса.</param>
        /// <returns>Ресурс.</returns>
        protected virtual Object GetResource(String resourceName)
        {
            // Returns null when no resource type was declared; otherwise returns whatever the
            // resource manager gives for the name.
            if (_resources != null)
                return _resources[resourceName];

            return null;
        }

        #endregion

        #region IPlugIn

        /// <summary>
        /// Заголовок плагина.
        /// </summary>
        string IPlugIn.Title
        {
            get { return _title; }
        }

        /// <summary>
        /// Описание плагина.
        /// </summary>
        string IPlugIn.Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Версия плагина.
        /// </summary>
        string IPlugIn.Version
        {
            // Read on every call rather than cached; it yields the four-part version string, such
            // as 1.2.0.0.
            get { return GetType().Assembly.GetName().Version.ToString(); }
        }

        /// <summary>
        /// Поставщик плагина.
        /// </summary>
        string IPlugIn.Provider
        {
            get { return _provider; }
        }

        /// <summary>
        /// Информация об авторских правах на плагин.
        /// </summary>
        string IPlugIn.Copyright
        {
            get { return _copyright; }
        }

        /// <summary>
        /// Информация о торговых марках на плагин.
        /// </summary>
        string IPlugIn.Trademark
        {
            get { return _trademark; }
        }

        /// <summary>
        /// Полное имя сборки, в которой реализован плагин.
        /// </summary>
        string IPlugIn.Assembly
        {
            // The full display name, with version and culture, not the file path used for the
            // string table.
            get { return GetType().Assembly.FullName; }
        }

        #endregion
    }
}
