/*
 * Declares a lookup property for icons: attributes give the Views.Icons refresh query, show
 * Number, map ID and Number one to one and name Icons as the list type.
 */
using System.Runtime.InteropServices;
using System.Drawing;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Data
{
    [RefreshSQL("SELECT ID, Number FROM Views.Icons WHERE ID = @ID")]
    [DisplayProperty("Number")]
    [ObjectType(SystemObjectTypes.NotObjects)]
    [ComVisible(false)]
    [Prefix("Icon")]
    [BizObjectListType(typeof(Icons))]
    [FieldMapping("ID", "ID")]
    [FieldMapping("Number", "Number")]
    public sealed class ImageLookupProperty : LookupFieldProperty
    {
        public ImageLookupProperty(BizObject item) : base(item)
        {
        }
    }
}
