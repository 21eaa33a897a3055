/*
 * Extends the identified record with a required Name, used as the caption, and a required
 * Notation. Both can be set on insert and edit, and they map to the Name and Notation fields.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    public abstract class NamedObject : BaseObject
    {
        /// <summary>
        /// Backing property for Name. It is created in the constructor and always returned by the
        /// getter.
        /// </summary>
        private readonly StringFieldProperty _name = null;
        /// <summary>
        /// Backing property for Notation, created and returned the same way as Name.
        /// </summary>
        private readonly StringFieldProperty _notation = null;
        protected NamedObject()
        {
            // Each field property is bound to this record, so every object holds its own values.
            this._name = new StringFieldProperty(this);
            this._notation = new StringFieldProperty(this);
        }

        /// <summary>
        /// 对象名称
        /// </summary>
        [Description("Fenvolin_BaseObjectList_NameDescription")]
        [IsRequired]
        [Caption("Fenvolin_Name")]
        [FieldName("Name")]
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [PropertyRoleAttribute(PropertyRole.Caption)]
        public StringFieldProperty Name
        {
            get
            {
                return this._name;
            }
        }
        /// <summary>
        /// 对象标记
        /// </summary>
        [Caption("Fenvolin_Notation")]
        [Description("Fenvolin_BaseObjectList_ObjectNotationDescription")]
        [PropertyRoleAttribute(PropertyRole.Notation)]
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [FieldName("Notation")]
        [IsRequired]
        public StringFieldProperty Notation
        {
            get
            {
                return this._notation;
            }
        }
    }
}
