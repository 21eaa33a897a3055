/*
 * Exposes three columns of one aliased table, all registered as Identifier. Each is added through
 * AddColumn after TableBase has received the owning query and alias, and each is returned by a
 * read-only property.
 */
using System;
using System.Security;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB.Schema;

namespace Zenvidex.Fenvolin.QB.Schema.Security
{
	[ComVisible(false)]
	public sealed class Membership: TableBase
	{
		readonly SourceColumn idColumn;
		readonly SourceColumn employeeIdColumn;
		readonly SourceColumn workerIdColumn;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Membership(SelectQueryBase owner, String alias): base(owner, alias)
		{
			idColumn = AddColumn("ID", PropertyType.Identifier);
			// EmployeeID shares the Identifier type of ID in Employees. WorkerID is also
			// Identifier.
			employeeIdColumn = AddColumn("EmployeeID", PropertyType.Identifier);
			workerIdColumn = AddColumn("WorkerID", PropertyType.Identifier);
		}
		
		/// <summary>
		/// Each getter returns the field assigned in the constructor.
		/// </summary>
		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return idColumn; }
		}

		public SourceColumn EmployeeID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return employeeIdColumn; }
		}

		public SourceColumn WorkerID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return workerIdColumn; }
		}
	}

}
