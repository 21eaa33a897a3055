/*
 * Metadata for a property whose value is derived from other properties. It adds one setting,
 * Calculated, read from the Calculated attribute. PreprocessAttributes resets the flag to the
 * attribute default, and ProcessAttribute overwrites it when the attribute is present, passing all
 * other attributes to PropertyDef. CustomProperty reads the flag to decide whether values come
 * from the Calculating handler and whether editing is allowed.
 */
using System.ComponentModel;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Мета-данные свойства основанного на значении другого свойства или свойств.
    /// </summary>
    /// <remarks>
    /// Тип данных свойства хранится в <see cref="PropertyDef.DataType"/>.
    /// </remarks>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class CustomPropertyDef : PropertyDef
    {
        /// <summary>
        ///  Инициализирует новый экземпляр класса <see cref="CustomPropertyDef"/>.
        /// </summary>
        /// <param name="owner">Коллекция <see cref="CustomPropertyDef"/>, которая будет владеть <see cref="CustomPropertyDef"/>.</param>
        /// <param name="isDynamic">Если значение true, то <see cref="CustomPropertyDef"/> создается для  <b>Создания и редактирования БО (InstanceModification)</b>.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CustomPropertyDef(PropertyDefList owner, bool isDynamic) : base(owner, isDynamic)
        {
        }

        /// <summary>
        /// Written only during attribute processing; there is no setter.
        /// </summary>
        private bool _calculated;
        /// <summary>
        /// Признак значение, которого вычисляется по с помощью обработчика.
        /// </summary>
        /// <value>
        /// Если свойство имеет значение true, то значение будет вычислятся с помощью обработчика события
        /// <em>Calculating</em>. Если свойство имеет значение false, то значение будет браться с помощью <see cref="Property.InternalGetValue()"/>.
        /// </value>
        public override bool Calculated
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _calculated;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void PreprocessAttributes()
        {
            base.PreprocessAttributes();
            // Reset before the attributes are read, so a missing Calculated attribute leaves the
            // default.
            _calculated = CalculatedAttribute.DefaultValue;
        }

        /// <summary>
        /// Обработка дополнительных атрибутов.
        /// </summary>
        /// <param name="attr">Атрибут.</param>
        /// <param name="classAttribute">Если данное свойство равно <b>true</b>, то это класс атрибут, иначе поле атрибут.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void ProcessAttribute(CustomAttribute attr, bool classAttribute)
        {
            // The last Calculated attribute seen decides the flag.
            if (attr.ID == CustomAttributeID.Calculated)
                _calculated = ((CalculatedAttribute)attr).Value;
            else
                base.ProcessAttribute(attr, classAttribute);
        }
    }
}
