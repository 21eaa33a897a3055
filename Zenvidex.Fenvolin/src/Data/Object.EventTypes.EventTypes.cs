/*
 * Lists event types from the EventTypes view, exposes their column definitions and sets the SQL
 * used to insert and update a type. The column names here must match the FieldName attributes on
 * EventType.
 */
using Zenvidex.Fenvolin.QB;
namespace Zenvidex.Fenvolin.Data
{
    [ObjectType(SystemObjectTypes.EventTypes), DataSource(Zenvidex.Fenvolin.QB.Views.EventTypes), Caption("Fenvolin_EventTypes_EventTypes")]
    public sealed class EventTypes : NamedMultiArrangedObjects<EventType>, IEventTypes
    {
        #region Prop

        public PropertyDef IsSystem
        {
            get
            {
                // The literal "IsSystem" must stay equal to the FieldName on EventType.IsSystem.
                return PropertyDefs["IsSystem"];
            }
        }

        public PropertyDef IconID
        {
            get
            {
                return PropertyDefs[SysFieldNames.IconID];
            }
        }

        public PropertyDef IconNumber
        {
            get
            {
                return PropertyDefs[SysFieldNames.IconNumber];
            }
        }

        public PropertyDef UID
        {
            get
            {
                return PropertyDefs[SysFieldNames.UID];
            }
        }
        #endregion

        #region Override Methods
        protected override void Created()
        {
            base.Created();
            // Inserting writes ID, Notation, Description, IsSystem, IconID and UID; the parameter
            // names must match the property field names.
            this.InsertSQL = "INSERT INTO [Events.EventTypes] (ID, Notation, Description, IsSystem, IconID, UID) " +
                "VALUES (:ID, :Notation, :Description, :IsSystem, :IconID, :UID)";
            // Updates write Notation, Description, IsSystem, IconID and UID. The row is found by
            // :OLD_ID, the ID it had before editing.
            this.UpdateSQL = "UPDATE [Events.EventTypes] SET " +
                          "Notation = :Notation, " +
                          "Description = :Description, " +
                          "IsSystem = :IsSystem, " +
                          "IconID = :IconID, " +
                          "UID = :UID " +
                          "WHERE (ID = :OLD_ID)";
        }
        #endregion
    }
}
