/*
 * Exposes the EmployeeConfigurations table's ID, EmployeeID and ConfigurationID columns as
 * SourceColumn objects that a SelectQueryBase owner can reference under the given alias. The
 * constructor hands owner and alias to TableBase, then registers each column through AddColumn and
 * keeps the returned SourceColumn in a readonly field. Each property returns that stored object,
 * so a column is reachable only after construction and stays the same instance for the life of the
 * table object.
 */
#pragma warning disable 109
using Zenvidex.Fenvolin.Data;
namespace Zenvidex.Fenvolin.QB.Schema.Config {
	/// <summary>
	/// Represents a source for the 'EmployeeConfigurations' data table.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public sealed class EmployeeConfigurations : Zenvidex.Fenvolin.QB.TableBase {
		readonly Zenvidex.Fenvolin.QB.SourceColumn idColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn employeeIdColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn configurationIdColumn;
		/// <summary>
		/// NoInlining keeps the JIT from inlining this constructor, and the same attribute on each
		/// getter below does the same for that getter.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EmployeeConfigurations(Zenvidex.Fenvolin.QB.SelectQueryBase owner, string alias) : 
				base(owner, alias) {
			// All three columns are typed Identifier, and the quoted strings are the column names,
			// so renaming a field or property leaves the referenced column unchanged.
			idColumn = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			employeeIdColumn = AddColumn("EmployeeID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			configurationIdColumn = AddColumn("ConfigurationID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
		}
		public Zenvidex.Fenvolin.QB.SourceColumn ID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.idColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn EmployeeID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.employeeIdColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn ConfigurationID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.configurationIdColumn; }
		}
	}
}
#pragma warning restore 109
