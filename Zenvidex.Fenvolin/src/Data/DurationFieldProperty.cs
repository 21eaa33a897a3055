/*
 * A time-field property that presents its value as a duration. The value is stored through the
 * inherited date-time representation, and AsTimeSpan converts it to and from TimeSpan with
 * Converter. AsString formats that span as a duration string, and binding consumers receive the
 * TimeSpan itself. Text input through AsString is refused.
 */
namespace Zenvidex.Fenvolin.Data
{
    using System;
    using Zenvidex.Fenvolin.QB;
    using Zenvidex.Fenvolin.Tools;

    /// <summary>
    /// Свойство в виде отредактированной строки продолжительности с возможностью ввода с клавиатуры.
    /// </summary>
    [PropertyDataType(PropertyType.TimeSpan)]
    [PropertyDefType(typeof(FieldPropertyDef))]
    [AllowFiltering(true)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DurationFieldProperty : TimeFieldProperty, IDurationProperty
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DurationFieldProperty"/> class.
        /// </summary>
        /// <param name="item">Владелец данного объекта.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DurationFieldProperty(BizObject item) : base(item)
        {
        }

        /// <summary>
        /// Значение для передачи во внешние компоненты(grid, datasource...), которые работают с интервалами времени.
        /// </summary>
        /// <value>Данное свойство возвращает значение свойства в виде интервала времени <see cref="TimeSpan"/></value>
        protected internal override object BindingValue => AsTimeSpan;

        /// <summary>
        /// Возвращает значения свойств в виде отформатированной строки.
        /// </summary>
        /// <value>
        /// Значения свойств в виде отформатированной строки.
        /// </value>
        public override string AsString
        {
            // The text is derived from AsTimeSpan, so it goes through the same DateTime
            // conversion.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => Zenvidex.Fenvolin.Tools.Converter.ToDurationString(AsTimeSpan);
            // Only reading as text is supported. A duration must be set through AsTimeSpan or the
            // inherited setters.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => throw new NotSupportedException();
        }

        /// <summary>
        /// Возвращает значения свойства в <see cref="TimeSpan"/> формате.
        /// </summary>
        /// <value>
        /// Значение свойства в <see cref="TimeSpan"></see> формате.
        /// </value>
        public TimeSpan AsTimeSpan
        {
            // Reads the inherited AsDateTime and converts it with Converter.ToTimeSpan; the setter
            // does the reverse with Converter.ToDateTime. A round trip depends on those two
            // conversions matching.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => Converter.ToTimeSpan(AsDateTime);
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => AsDateTime = Converter.ToDateTime(value);
        }
    }
}
