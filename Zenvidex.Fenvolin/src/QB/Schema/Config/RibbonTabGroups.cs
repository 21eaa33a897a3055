/*
 * Describes the RibbonTabGroups table, whose rows hold an ID, the owning tab by RibbonTabID, a
 * Text name and a GUID-typed UID. The constructor forwards owner and alias to TableBase, registers
 * the four columns with AddColumn and keeps each returned SourceColumn in a readonly field. The
 * getters return those fields, so the columns cannot be replaced after construction.
 */
#pragma warning disable 109
using Zenvidex.Fenvolin.Data;
namespace Zenvidex.Fenvolin.QB.Schema.Config {
	/// <summary>
	/// Represents a source for the 'RibbonTabGroups' data table.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public sealed class RibbonTabGroups : Zenvidex.Fenvolin.QB.TableBase {
		readonly Zenvidex.Fenvolin.QB.SourceColumn idColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn ribbonTabIdColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn nameColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn uidColumn;
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RibbonTabGroups(Zenvidex.Fenvolin.QB.SelectQueryBase owner, string alias) : 
				base(owner, alias) {
			idColumn = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// RibbonTabID is stored on the group itself, separately from the group's placement in
			// RibbonTabGroupConfigurations.
			ribbonTabIdColumn = AddColumn("RibbonTabID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			nameColumn = AddColumn("Name", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// UID is typed GUID, distinct from the Identifier-typed ID.
			uidColumn = AddColumn("UID", Zenvidex.Fenvolin.Data.PropertyType.GUID);
		}
		public Zenvidex.Fenvolin.QB.SourceColumn ID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.idColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn RibbonTabID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.ribbonTabIdColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn Name {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.nameColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn UID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.uidColumn; }
		}
	}
}
#pragma warning restore 109
