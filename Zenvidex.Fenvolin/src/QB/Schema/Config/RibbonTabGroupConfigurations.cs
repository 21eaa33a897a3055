/*
 * Describes the RibbonTabGroupConfigurations table, which places a tab group, by RibbonTabGroupID,
 * under a tab configuration, by RibbonTabConfigurationID, with a SortOrder. The constructor
 * forwards owner and alias to TableBase, registers the four columns with AddColumn and keeps each
 * returned SourceColumn in a readonly field. Each getter returns its field, so the column objects
 * are created once and shared by every use of this instance.
 */
#pragma warning disable 109
using Zenvidex.Fenvolin.Data;
namespace Zenvidex.Fenvolin.QB.Schema.Config {
	/// <summary>
	/// Represents a source for the 'RibbonTabGroupConfigurations' data table.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public sealed class RibbonTabGroupConfigurations : Zenvidex.Fenvolin.QB.TableBase {
		readonly Zenvidex.Fenvolin.QB.SourceColumn idColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn ribbonTabConfigurationIdColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn sortOrderColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn ribbonTabGroupIdColumn;
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RibbonTabGroupConfigurations(Zenvidex.Fenvolin.QB.SelectQueryBase owner, string alias) : 
				base(owner, alias) {
			idColumn = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// RibbonTabConfigurationID is an Identifier column, matching the Identifier type of
			// the ID column in RibbonTabConfigurations.
			ribbonTabConfigurationIdColumn = AddColumn("RibbonTabConfigurationID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// SortOrder orders groups within one tab configuration and must be applied by the
			// query that reads it.
			sortOrderColumn = AddColumn("SortOrder", Zenvidex.Fenvolin.Data.PropertyType.Integer);
			ribbonTabGroupIdColumn = AddColumn("RibbonTabGroupID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
		}
		public Zenvidex.Fenvolin.QB.SourceColumn ID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.idColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn RibbonTabConfigurationID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.ribbonTabConfigurationIdColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn SortOrder {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.sortOrderColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn RibbonTabGroupID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.ribbonTabGroupIdColumn; }
		}
	}
}
#pragma warning restore 109
