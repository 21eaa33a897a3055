/*
 * Models one unit-of-measure type, adding nothing to NamedMultiArrangedObject except an ID
 * override that ties the key to the Measures object type and gives it its caption, description and
 * key role.
 */
namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Объект "Тип ед изм".
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [Caption("Vogbit_Measures_Measure")]
    public sealed class Measure : NamedMultiArrangedObject, IMeasure
    {
        /// <summary>
        /// Идентификатор объекта.
        /// </summary>
        [IsKeyProperty]
        [IsRequired]
        [PropertyRole(PropertyRole.ID)]
        [ObjectType(SystemObjectTypes.Measures)]
        [Description("Vogbit_BaseObjectList_IdentifierDescription")]
        [FieldName("ID")]
        [Caption("Vogbit_IDSTRING")]
        public override IdFieldProperty ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The value comes unchanged from base.ID; only the metadata on the override
                // differs.
                return base.ID;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Measure()
        {
            GQDo1JHu0SZaSVZYoH.y9QxMPcmpsyFBxX5WF.JaGEDG2zjJyIe();
        }
    }
}
