/*
 * Describes an ID property that points at another system object: its object type, the property
 * shown in place of the raw ID, a list of field mappings and an optional name prefix. All four are
 * filled from custom attributes in two phases: PreprocessAttributes resets them and creates a
 * fresh mapping list, then ProcessAttribute applies each attribute in turn. DisplayProperty
 * combines the prefix with the display name and consults the mapping list to decide whether the
 * prefix belongs in the result, so the mappings must be loaded before it is read.
 */
using System.ComponentModel;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Класс содержит мета-информацию о свойстве БО типа IDFieldProperty.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class IdFieldPropertyDef : FieldPropertyDef, IIdPropertyDef
    {
        #region IIdPropertyDef Members

        /// <summary>
        /// Создает экземпляр класса IDFieldPropertyDef.
        /// </summary>
        /// <param name="owner">Список IDFieldPropertyDef, владеющий данным IDFieldPropertyDef.</param>
        /// <param name="isDynamic">Если значение равно True, то IDFieldPropertyDef создается для динамического БО.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IdFieldPropertyDef(PropertyDefList owner, bool isDynamic) : base(owner, isDynamic)
        {
        }

        /// <summary>
        /// Set from the ObjectType attribute or through the setter.
        /// </summary>
        private SystemObjectTypes _objectType;
        /// <summary>
        /// Тип объекта системы с которым связано свойство.
        /// </summary>
        /// <value>
        /// Тип объекта системы с которым свзано свойство.
        /// </value>
        public SystemObjectTypes ObjectType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _objectType;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // The dynamic checks run before the assignment, so a rejected change leaves the
                // old type in place.
                CheckDynamic();
                Owner.CheckDynamicPropertyOperationsAllowed();
                if (_objectType != value)
                {
                    _objectType = value;
                }
            }
        }

        private string _displayProp;
        /// <summary>
        /// Имя значения свойства отображаемого вместо ID.
        /// </summary>
        /// <value>
        /// Свойство отображаемое вместо ID.
        /// </value>
        public string DisplayProperty
        {
            // Builds the name from the prefix and the display property. For example, with prefix
            // "Type" and display property "Name", the mapping stored under "TypeName" is read: if
            // its UsePrefix is true the result is "TypeName", otherwise the prefix is dropped and
            // the result is "Name". Without a prefix the display name is returned as set, because
            // concatenating a null string adds nothing.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string propName = _mappingPrefix;
                //Если используется префикс, то проверяем, чтобы Prefix была доступна, тогда не нужно добавлять префикс к имени поля из маппинга.
                if (!string.IsNullOrEmpty(_mappingPrefix))
                {
                    // The lookup key is the prefixed name, not the bare display name.
                    if (!_mapping[propName + _displayProp].UsePrefix) 
                        propName = null;
                }
                return propName + _displayProp;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Uses the same guard order as the other setters: the checks come first, and the
                // assignment happens only when the value changes.
                CheckDynamic();
                Owner.CheckDynamicPropertyOperationsAllowed();
                if (_displayProp != value)
                {
                    _displayProp = value;
                }
            }
        }

        /// <summary>
        /// Created in PreprocessAttributes and filled by FieldMapping attributes. The Mapping
        /// getter also creates it lazily if it is still null.
        /// </summary>
        private FieldMappingList _mapping;
        /// <summary>
        /// Свойства БО значения которых копируются в значение данного свойства.
        /// </summary>
        /// <value>
        /// Коллекция свойств БО значения которых копируются в значение данного свойства.
        /// </value>
        public FieldMappingList Mapping
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Lazy creation covers reads that happen before attribute processing, so callers
                // never receive null.
                if (_mapping == null)
                    _mapping = new FieldMappingList(this);
                return _mapping;
            }
        }

        /// <summary>
        /// Set only from the Prefix attribute; this class has no setter for it.
        /// </summary>
        private string _mappingPrefix;
        /// <summary>
        /// Префикс свойств, указывающих на объект иерархии, имена которых не указаны в Mapping и DisplayProperty.
        /// </summary>
        /// <value>
        /// Префикс свойств, указывающих на объект иерархии, имена которых не указаны в Mapping и DisplayProperty.
        /// </value>
        /// <remarks>
        /// <para>Данное свойства может быть удобно для объектов, которые реализуют общие атрибуты объектов в иерархии. Например: Srore и StoreType</para>
        /// <para>См. например: описание свойства StoreTypeID в метаданных Stores.</para>
        /// </remarks>
        internal string MappingPrefix
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _mappingPrefix;
        }
        #endregion

        #region Attributes

        /// <summary>
        /// Each call replaces the mapping list with a new empty one, so mappings from any earlier
        /// processing are discarded and rebuilt from the attributes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void PreprocessAttributes()
        {
            base.PreprocessAttributes();
            _objectType = ObjectTypeAttribute.DefaultValue;
            _displayProp = DisplayPropertyAttribute.DefaultValue;
            _mapping = new FieldMappingList(this);
            _mappingPrefix = PrefixAttribute.DefaultValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void ProcessAttribute(CustomAttribute attr, bool classAttribute)
        {
            // Each recognised attribute overwrites its field, so the last ObjectType,
            // DisplayProperty or Prefix attribute wins. FieldMapping attributes accumulate
            // instead.
            switch (attr.ID)
            {
                case CustomAttributeID.ObjectType:
                    _objectType = ((ObjectTypeAttribute)attr).ObjectType;
                    break;

                case CustomAttributeID.DisplayProperty:
                    _displayProp = ((DisplayPropertyAttribute)attr).PropertyName;
                    break;

                case CustomAttributeID.FieldMapping:
                {
                    // Each FieldMapping attribute adds one entry. This uses _mapping directly
                    // instead of the lazy getter, so it relies on PreprocessAttributes having
                    // created the list.
                    FieldMappingAttribute fma = (FieldMappingAttribute)attr;
                    _mapping.Add(new FieldMapping(_mapping, fma.PropertyName, fma.MappingPropertyName, fma.UsePrefix));
                    break;
                }
                case CustomAttributeID.Prefix:
                    _mappingPrefix = ((PrefixAttribute)attr).Prefix;
                    break;

                default:
                    base.ProcessAttribute(attr, classAttribute);
                    break;
            }
        }
        #endregion
    }
}
