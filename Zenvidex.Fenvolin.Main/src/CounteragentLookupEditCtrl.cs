/*
 * Provides a lookup field for a document's counteragent, whose object type is held in a second
 * property of the document: Bind sets the chooser from that type, then binds the ID property.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    public class CounteragentLookupEditCtrl : ObjectLookupCtrl
    {
        public void Bind(Property prop, Property typeProp)
        {
            SetOptions(typeProp.AsLongInt, -1);
            Bind(prop);
        }
    }
}
