/*
 * Describes the locks table: an object identifier, an employee identifier and the lock time as
 * DateTime, registered once in the constructor and returned through getters.
 */
namespace Zenvidex.Fenvolin.QB.Schema.General
{
    using System;

    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class Locks : TableBase
    {
        public Locks(SelectQueryBase owner, string alias) : base(owner, alias)
        {
            this.objectId = this.AddColumn("ObjectID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.employeeId = this.AddColumn("EmployeeID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.lockDate = this.AddColumn("LockDate", Zenvidex.Fenvolin.Data.PropertyType.DateTime);
        }

        /// <summary>
        /// Readonly, so each property returns the same column object for the life of the table
        /// instance; the constructor assigns these fields even though they are declared after it.
        /// </summary>
        private readonly SourceColumn objectId;
        private readonly SourceColumn employeeId;
        private readonly SourceColumn lockDate;

        public SourceColumn ObjectID
        {
            get { return this.objectId; }
        }

        public SourceColumn EmployeeID
        {
            get { return this.employeeId; }
        }

        public SourceColumn LockDate
        {
            get { return this.lockDate; }
        }
    }
}
