/*
 * Collects setting definitions from a derived class and turns them into one options business
 * object stored through the data layer. The object has two phases, marked by
 * _notCreatedProperties: while the list exists, AddProperty may append definitions; Initialize
 * hands the list to OptionsBizObjectList, sets it to null and takes the list's single object.
 * After that, lookups, Save and Cancel work and AddProperty throws. The constructor that takes an
 * application runs BeforeInitialize, Initialize and AfterInitialize in that order, and the
 * object's PostEvent is passed on as Saved.
 */
using System;
using System.Collections.ObjectModel;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Настройки плагина.
    /// </summary>
    public abstract class PlugInSettings : IPlugInSettings, IPlugInSettingsDataSource
    {
        #region Поля

        // Key under which the main form's layout state is stored in the common settings.
        internal const string PlugInLayoutState = "PlugInLayoutState";

        // свойства настроек, которые еще не создавались
        private Collection<PropSaver> _notCreatedProperties = new Collection<PropSaver>();

        // Объект, хранящий параметры
        private OptionsBizObject _optionsBizObject;

        // Объект, хранящий метакласс объекта OptionsBizObject для хранения параметров
        private OptionsBizObjectList _optionsBizObjectList;

        #endregion

        #region Свойства

        /// <summary>
        /// Приложение, в котором запущен плагин.
        /// </summary>
        private readonly Data.Application _application;
        /// <summary>
        /// Identity, name and the settings editor form come from each derived class.
        /// </summary>
        public abstract System.Guid Id { get; }
        public abstract string Name { get; }
        public abstract IPlugInEditForm CreateNewSettingsForm { get; }

        #endregion

        #region Конструктор

        /// <summary>
        /// Создает новый экземпляр класса <see cref="PlugInSettings"/>.
        /// </summary>
        protected PlugInSettings(Data.Application application)
        {
            _application = application;
            // Инициализация

            BeforeInitialize();
            // Initialize runs inside the base constructor, before any derived constructor body, so
            // properties must be added in a BeforeInitialize override; AddProperty called later
            // throws NotSupportedException.
            Initialize();
            AfterInitialize();
        }

        /// <summary>
        /// This constructor leaves _application null and never calls Initialize, so the object
        /// stays in the collecting phase and Count, the indexers, Save and Cancel throw
        /// NotSupportedException.
        /// </summary>
        protected PlugInSettings()
        {
        }

        #endregion

        public Data.Application Application
        {
            get { return _application; }
        }

        #region Методы и свойства класса PlugInSettings

        // Количество свойств
        public int Count
        {
            get
            {
                CheckInitialized();
                return _optionsBizObject.Count;
            }
        }

        /// <summary>
        /// With the default argument it requires the initialized phase (list null); with false it
        /// requires the collecting phase (list non-null); a mismatch throws NotSupportedException.
        /// </summary>
        private void CheckInitialized(bool initialized = true)
        {
            if (initialized)
            {
                if (_notCreatedProperties != null)
                    throw new NotSupportedException();
            }
            else
            {
                if (_notCreatedProperties == null)
                    throw new NotSupportedException();
            }
        }

        // Возвращает параметр по его индексу
        public Property this[int index]
        {
            get
            {
                CheckInitialized();
                return _optionsBizObject[index];
            }
        }

        // Возвращает параметр по его имени
        public Property this[string paramName]
        {
            get
            {
                CheckInitialized();
                return _optionsBizObject[paramName];
            }
        }

        // Проверка наличия свойства
        public bool Contains(string paramName)
        {
            CheckInitialized();
            // True when the name lookup returns a non-null Property.
            return this[paramName] != null;
        }

        // Признак наличия интерфейса для редактирования настроек
        public virtual bool HasGui
        {
            get { return true; }
        }

        BizObject IPlugInSettingsDataSource.BizObject
        {
            get
            {
                CheckInitialized();
                return _optionsBizObject;
            }
        }

        #endregion

        #region Свойства для наследников

        // Добавляет параметр конфигурации
        protected void AddProperty(string name, string caption, PropertyType pType, object defaultValue, Type propertyClass)
        {
            CheckInitialized(false);

            // The caption is translated once, when the definition is added, and a null property
            // class, or a value type such as an enumeration, becomes OptionsProperty, which takes
            // its name, type and default from this saver.
            var prop = new PropSaver
                       {
                           Caption = TranslateHelper.GetValue(caption),
                           Name = name,
                           PropType = pType,
                           DefaultValue = defaultValue,
                           PropertyClass = propertyClass != null && propertyClass.IsSubclassOf(typeof(Property)) ? propertyClass : typeof(OptionsProperty)
                       };

            _notCreatedProperties.Add(prop);
        }

        protected void AddProperty(string name, string caption, PropertyType pType, object defaultValue)
        {
            AddProperty(name, caption, pType, defaultValue, null);
        }

        // Выполняет необходимые действия перед инициализацией.
        protected virtual void BeforeInitialize()
        {
        }

        // Выполняет необходимые действиия после инициализации
        protected virtual void AfterInitialize()
        {
        }

        #endregion

        #region Описание методов и свойств, доступных наследникам

        // Инициализация
        private void Initialize()
        {
            CheckInitialized(false);

            if (_optionsBizObjectList != null)
                return;

            // The pending definitions are handed over, and setting the list to null is what
            // CheckInitialized treats as the initialized state.
            _optionsBizObjectList = new OptionsBizObjectList(Application, _notCreatedProperties);
            _notCreatedProperties = null;

            // инфраструктура объектов поддерживает только объект с одним экземпляром!!!
            _optionsBizObject = _optionsBizObjectList[0];
            // This subscription is the only link between the business object's PostEvent and this
            // class's Saved event.
            _optionsBizObject.PostEvent += optionsBizObject_PostEvent;
        }

        #endregion

        #region Внутренние классы

        internal sealed class PropSaver
        {
            internal string Caption;
            internal object DefaultValue;
            internal string Name;
            internal PropertyType PropType;
            internal Type PropertyClass;
        }

        #endregion

        /// <summary>
        /// Событие, возникающее при сохранении настроек.
        /// </summary>
        public event EventHandler Saved;

        private void optionsBizObject_PostEvent(object sender, EventArgs e)
        {
            // Raised with this settings object as sender and the business object's event
            // arguments, and only when handlers are attached.
            Saved?.Invoke(this, e);
        }

        /// <summary>
        /// Сохраняет новые настройки.
        /// </summary>
        public void Save()
        {
            CheckInitialized();
            // Saving goes through the business object; Saved comes from its PostEvent, not
            // directly from this method.
            _optionsBizObject.Save();
        }

        /// <summary>
        ///  Отменяет сохранение настроек.
        /// </summary>
        public void Cancel()
        {
            CheckInitialized();
            _optionsBizObject.Cancel();
        }
    }
}
