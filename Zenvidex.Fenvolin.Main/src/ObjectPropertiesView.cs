/*
 * The property views ObjectPropertiesGridForm joins for one object: each field names a view (by
 * its field name) and, through its list type's DataSource, the view it reads.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    internal sealed class ObjectPropertiesView
    {
        [BizObjectListType(typeof(Measures))]
        public static readonly string Measures = nameof(Measures);

        [BizObjectListType(typeof(Divisions))]
        public static readonly string Divisions = nameof(Divisions);

        [BizObjectListType(typeof(SerialNumbers))]
        public static readonly string SerialNumbers = nameof(SerialNumbers);

        [BizObjectListType(typeof(Tasks))]
        public static readonly string Tasks = nameof(Tasks);
    }
}
