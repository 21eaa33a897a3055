/*
 * Adds a Name field and a required Notation field to folder-linked objects. Name fills the caption
 * role and Notation fills the notation role, and both can be set on insert and edit.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    public abstract class NamedMultiArrangedObject : MultiArrangedObject
    {
        private readonly StringFieldProperty _name;
        [Description("Fenvolin_MultiClassifiedObjects_NameDescription")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [FieldName("Name")]
        [Caption("Fenvolin_Name")]
        [PropertyRole(PropertyRole.Caption)]
        public virtual StringFieldProperty Name
        {
            get
            {
                return this._name;
            }
        }

        private readonly StringFieldProperty _notation;
        [Caption("Fenvolin_Notation")]
        [PropertyRole(PropertyRole.Notation)]
        [FieldName("Notation")]
        [IsRequired]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Description("Fenvolin_MultiClassifiedObjects_ObjectNotationDescription")]
        public virtual StringFieldProperty Notation
        {
            get
            {
                return this._notation;
            }
        }
        /// <summary>
        /// Both field properties are created bound to this object. They are readonly, so subclasses
        /// that override Name or Notation still rely on these instances unless they return others.
        /// </summary>
        protected NamedMultiArrangedObject()
        {
            _name = new StringFieldProperty(this);
            _notation = new StringFieldProperty(this);
        }
    }
}
