/*
 * Describes the RibbonTabConfigurations table: each row places a tab, by RibbonTabID, in a
 * configuration, by ConfigurationID, at a given SortOrder. The constructor gives owner and alias
 * to TableBase, then registers the four columns with AddColumn and stores each result in a
 * readonly field. The properties return those fields, so one instance supplies stable column
 * references to the owning query.
 */
#pragma warning disable 109
using Zenvidex.Fenvolin.Data;
namespace Zenvidex.Fenvolin.QB.Schema.Config {
	/// <summary>
	/// Represents a source for the 'RibbonTabConfigurations' data table.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public sealed class RibbonTabConfigurations : Zenvidex.Fenvolin.QB.TableBase {
		readonly Zenvidex.Fenvolin.QB.SourceColumn idColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn configurationIdColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn sortOrderColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn ribbonTabIdColumn;
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RibbonTabConfigurations(Zenvidex.Fenvolin.QB.SelectQueryBase owner, string alias) : 
				base(owner, alias) {
			// Three of the four columns are Identifier-typed keys; only SortOrder is an Integer.
			idColumn = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			configurationIdColumn = AddColumn("ConfigurationID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// Tab order within a configuration comes only from this integer; equal values leave
			// the order to the query.
			sortOrderColumn = AddColumn("SortOrder", Zenvidex.Fenvolin.Data.PropertyType.Integer);
			ribbonTabIdColumn = AddColumn("RibbonTabID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
		}
		public Zenvidex.Fenvolin.QB.SourceColumn ID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.idColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn ConfigurationID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.configurationIdColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn SortOrder {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.sortOrderColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn RibbonTabID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.ribbonTabIdColumn; }
		}
	}
}
#pragma warning restore 109
