/*
 * Supplies a single-row business object, never new, whose name and notation are filled from a
 * database lookup whenever its id changes, and a list type that holds that one row.
 * InitializeInternal subscribes to the id property's events. A change of current value runs
 * RefreshNameNotation, which either clears both strings or queries the objects view for the
 * matching row and copies its name and notation. Both paths end with Save, so the refreshed values
 * are committed on the object. The list allocates one item when opened and clears it when closed.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using System;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Represents a redundent BizObject for VirtualTreeList.
    /// </summary>
    internal class LookupVirtualObject : BizObject
    {
        readonly IdProperty _id;
        readonly StringProperty _name;
        readonly StringProperty _notation;

        /// <summary>
        /// The three property objects are created here with this instance as owner and never
        /// reassigned, so the attribute-decorated getters always return the same instances.
        /// </summary>
        public LookupVirtualObject()
        {
            _id = new IdProperty(this);
            _name = new StringProperty(this);
            _notation = new StringProperty(this);
        }

        [IsRequired]
        [PropertyRole(PropertyRole.HierarchyLevel)]
        [Caption("Fenvolin_IDSTRING")]
        [Description("Fenvolin_IDSTRING")]
        [PropertyAccess(PropertyAccess.Edit)]
        [IsKeyProperty]
        public IdProperty ID
        {
            get { return _id; }
        }

        [PropertyRole(PropertyRole.Caption)]
        [Caption("Fenvolin_Name")]
        [Description("Fenvolin_MultiClassifiedObjects_NameDescription")]
        [PropertyAccess(PropertyAccess.Edit)]
        public StringProperty Name
        {
            get { return _name; }
        }

        [PropertyRole(PropertyRole.Notation)]
        [Description("Fenvolin_MultiClassifiedObjects_ObjectNotationDescription")]
        [Caption("Fenvolin_Notation")]
        [PropertyAccess(PropertyAccess.Edit)]
        public StringProperty Notation
        {
            get { return _notation; }
        }

        public override bool IsNewItem
        {
            get { return false; }
        }

        protected override void InitializeInternal()
        {
            base.InitializeInternal();
            // From here on, setting ID triggers the lookup that refreshes Name and Notation.
            ID.EventHandler += ID_EventHandler;
        }

        void ID_EventHandler(object sender, PropertyEventArgs e)
        {
            // Only current-value changes start a lookup; all other property events are ignored.
            if (e.EventType == PropertyEventType.Changed)
            {
                RefreshNameNotation();
            }
        }

        private void RefreshNameNotation()
        {
            // A null id clears both strings and saves without querying the database.
            if (ID.IsNull)
            {
                Name.SetNull();
                Notation.SetNull();
                Save();
            }
            else
            {
                // Selects every column of the objects view, filtered to rows whose object id
                // equals this object's id.
                var qy = SqlQuery.CreateSelectQuery();
                var v = qy.From.AddView<QB.Schema.Views.Objects>(EncryptedStrings.Get(11206));
                qy.Columns.AddAllColumns(v);
                qy.Where.EqualTo(ID.AsLongInt, v.ID);
                var rows = this.Application.ExecuteQuery(qy);
                // Only an exact single match copies the fields; zero or several rows clear name
                // and notation.
                if (rows.Count == 1)
                {
                    var row = rows[0];
                    var prop = row[v.Name.Name];
                    // A column absent from the result leaves the matching string unchanged instead
                    // of clearing it.
                    if (prop != null)
                    {
                        Name.AsString = prop.AsString;
                    }
                    prop = row[v.Notation.Name];
                    if (prop != null)
                    {
                        Notation.AsString = prop.AsString;
                    }
                    Save();
                }
                else
                {
                    Name.SetNull();
                    Notation.SetNull();
                    Save();
                }
            }
        }
    }

    internal class LookupVirtualObjectList : BizObjectList<LookupVirtualObject>
    {
        internal LookupVirtualObjectList(Application app)
        {
            // Registers the owning application with no further create parameters.
            this.SetCreateParams(app, null);
        }

        protected override void OpenInternal()
        {
            // Opening always allocates exactly one row, the single lookup object.
            base.AllocateList(1);
        }

        protected override void CloseInternal()
        {
            base.ClearItems();
        }
    }
}
