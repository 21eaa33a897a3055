/*
 * Describes one document approval state as an entity that adds a sort order and a UID to what
 * NamedMultiArrangedObject supplies and ties its ID to the Statuses object type. The two extra
 * values live in field-property objects created once per instance, and attributes on each property
 * give its database field, caption, description, role and whether it is required.
 */
namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Объект "Состояние согласования документов".
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [Caption("Vogbit_WorkflowStates_DocflowState")]
    public sealed class Status : NamedMultiArrangedObject, IStatus
    {
        private readonly IntFieldProperty _sortOrder;
        private readonly StringFieldProperty _uid;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Status()
        {
            GQDo1JHu0SZaSVZYoH.y9QxMPcmpsyFBxX5WF.JaGEDG2zjJyIe();
            // Both field properties are created here with this entity as owner, and their getters
            // never create a new one, so every read returns the same object.
            _sortOrder = new IntFieldProperty(this);
            _uid = new StringFieldProperty(this);
        }

        /// <summary>
        /// Идентификатор объекта.
        /// </summary>
        [ObjectType(SystemObjectTypes.Statuses)]
        [PropertyRole(PropertyRole.ID)]
        [FieldName("ID")]
        [Caption("Vogbit_IDSTRING")]
        [IsKeyProperty]
        [IsRequired]
        [Description("Vogbit_BaseObjectList_IdentifierDescription")]
        public override IdFieldProperty ID
        {
            // Overridden only to attach the Statuses object type and the ID metadata; the value
            // itself comes unchanged from the base.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.ID;
            }
        }

        [PropertyRole(PropertyRole.OrderNumber)]
        [Caption("Vogbit_SortOrder")]
        [Description("Vogbit_WorkflowStates_StateSortOrderDescription")]
        [FieldName("SortOrder")]
        [DefaultValue(0)]
        public IntFieldProperty SortOrder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._sortOrder;
            }
        }

        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Description("Vogbit_GUID")]
        [FieldName("UID")]
        [Caption("Vogbit_GUID")]
        [IsRequired]
        public StringFieldProperty UID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._uid;
            }
        }
    }
}
