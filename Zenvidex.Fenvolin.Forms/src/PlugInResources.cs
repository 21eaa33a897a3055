/*
 * Wraps a ResourceManager so an add-on's embedded resources can be read by name through
 * IPlugInResources.
 */
using System;
using System.Reflection;
using System.Resources;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Представляет ресурсы плагина.
    /// </summary>
    /// <remarks>Класс <see cref="PlugInResources"/> предоставляет доступ к внедренным ресурсам
    /// плагина через объект <see cref="ResourceManager"/>.</remarks>
    internal class PlugInResources : IPlugInResources
    {
        #region Поля

        /// <summary>
        /// Менеджер ресурсов.
        /// </summary>
        private readonly ResourceManager _resourceManager;

        #endregion

        #region Конструктор

        /// <summary>
        /// Создает новый экземпляр класса <see cref="PlugInResources"/>.
        /// </summary>
        /// <param name="name">Имя файла ресурсов.</param>
        protected PlugInResources(String name)
        {
            // регистрируем объект ResourceManager, управляющий ресурсом.
            _resourceManager = new ResourceManager(name, Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// The manager looks for a resource set named after the type's full name in that type's own
        /// assembly; PlugInBase uses this constructor.
        /// </summary>
        internal PlugInResources(Type type)
        {
            _resourceManager = new ResourceManager(type);
        }

        #endregion

        #region Реализация интерфейса IPlugInResources

        // Возвращает ресурс по его имени.
        Object IPlugInResources.this[String resourceName]
        {
            // GetObject reads the value for the current UI culture, falling back to the neutral
            // resources.
            get { return _resourceManager.GetObject(resourceName); }
        }

        #endregion
    }
}
