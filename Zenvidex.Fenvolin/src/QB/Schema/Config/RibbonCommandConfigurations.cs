/*
 * Describes the RibbonCommandConfigurations table: each row places one command, by
 * RibbonCommandID, inside a tab group configuration, by RibbonTabGroupConfigurationID, with a
 * SortOrder and two flags. The constructor registers the six columns through AddColumn after
 * TableBase receives owner and alias, and each readonly field keeps the SourceColumn that call
 * returned. The getters return those fields unchanged, so every query built on one instance shares
 * the same column objects. Ordering and grouping are left to the query that reads these columns.
 */
#pragma warning disable 109
using System;
using Zenvidex.Fenvolin.Data;
namespace Zenvidex.Fenvolin.QB.Schema.Config {
	/// <summary>
	/// Represents a source for the 'RibbonCommandConfigurations' data table.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public sealed class RibbonCommandConfigurations : Zenvidex.Fenvolin.QB.TableBase {
		/// <summary>
		/// Set only in the constructor, these fields never change, so a property always returns the
		/// same SourceColumn.
		/// </summary>
		readonly Zenvidex.Fenvolin.QB.SourceColumn idColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn ribbonTabGroupConfigurationIdColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn ribbonCommandIdColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn sortOrderColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn beginGroupColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn largeIconColumn;
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RibbonCommandConfigurations(Zenvidex.Fenvolin.QB.SelectQueryBase owner, string alias) : 
				base(owner, alias) {
			idColumn = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			ribbonTabGroupConfigurationIdColumn = AddColumn("RibbonTabGroupConfigurationID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			ribbonCommandIdColumn = AddColumn("RibbonCommandID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// SortOrder is an Integer column; nothing here sorts, so a query must order by it
			// explicitly to get commands in sequence.
			sortOrderColumn = AddColumn("SortOrder", Zenvidex.Fenvolin.Data.PropertyType.Integer);
			// BeginGroup and LargeIcon are Boolean columns, read as per-placement flags rather
			// than as properties of the command itself.
			beginGroupColumn = AddColumn("BeginGroup", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
			largeIconColumn = AddColumn("LargeIcon", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
		}
		public Zenvidex.Fenvolin.QB.SourceColumn ID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.idColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn RibbonTabGroupConfigurationID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.ribbonTabGroupConfigurationIdColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn RibbonCommandID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.ribbonCommandIdColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn SortOrder {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.sortOrderColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn BeginGroup {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.beginGroupColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn LargeIcon {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.largeIconColumn; }
		}
	}
}
#pragma warning restore 109
