/*
 * List counterpart of NamedObject. It adds Name and Notation property definitions, looked up by
 * key in PropertyDefs, to the inherited ID and Parameters lookups; all loading and query behaviour
 * comes from BaseObjectList.
 */
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    public abstract class NamedObjectList<T> : BaseObjectList<T> where T : NamedObject, new()
    {
        public PropertyDef Name
        {
            get
            {
                return this.PropertyDefs["Name"];
            }
        }
        public PropertyDef Notation
        {
            get
            {
                return this.PropertyDefs["Notation"];
            }
        }
        protected NamedObjectList()
        {
        }
    }
}
