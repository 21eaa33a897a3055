/*
 * Generic list of labour resources for one owner. It declares an ObjectID parameter and exposes
 * each column's property definition by key, so callers can refer to the list's fields without
 * holding an item.
 */
namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// ObjectID defaults to -1 and carries the OwnerID role, so the parameter holds -1 until an
    /// owner is supplied.
    /// </summary>
    [Param("ObjectID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
    public abstract class BaseLabourResources<T> : BaseObjectList<T>, IBaseLabourResources where T : BaseLabourResource, new()
    {
        protected override void Created()
        {
            base.Created();
            // The delete statement is assigned after base.Created, so it takes effect after any
            // setup done in the base class.
            DeleteSQL = j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(78576);
        }

        /// <summary>
        /// Each accessor looks up its definition in PropertyDefs by key and casts it directly, and
        /// the cast throws if the entry is not a FieldPropertyDef.
        /// </summary>
        public FieldPropertyDef ObjectID => (FieldPropertyDef)PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33236)];

        public FieldPropertyDef SortOrder => (FieldPropertyDef)PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32996)];

        public FieldPropertyDef LinkTypeID => (FieldPropertyDef)PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31896)];

        public FieldPropertyDef LinkTypeNotation => (FieldPropertyDef)PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31920)];

        public FieldPropertyDef LinkTypeComment => (FieldPropertyDef)PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33676)];

        public FieldPropertyDef LinkTypeUID => (FieldPropertyDef)PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31956)];

        public FieldPropertyDef EmployeeID => (FieldPropertyDef)PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33710)];

        public FieldPropertyDef EmployeeName => (FieldPropertyDef)PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33734)];

        public FieldPropertyDef StandardHours => (FieldPropertyDef)PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33762)];

        public FieldPropertyDef Comment => (FieldPropertyDef)PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31842)];

        public FieldPropertyDef StartDate => (FieldPropertyDef)PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33792)];

        public FieldPropertyDef FinishDate => (FieldPropertyDef)PropertyDefs[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33814)];

        protected BaseLabourResources()
        {
        }
    }
}
