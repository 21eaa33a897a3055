/*
 * Describes the RibbonTabs table, with an Identifier ID, a Text Name and a GUID-typed UID. The
 * constructor forwards owner and alias to TableBase, registers the three columns with AddColumn
 * and keeps each returned SourceColumn in a readonly field. The getters return those fields, so
 * references stay the same for the instance's life.
 */
#pragma warning disable 109
using Zenvidex.Fenvolin.Data;
namespace Zenvidex.Fenvolin.QB.Schema.Config {
	/// <summary>
	/// Represents a source for the 'RibbonTabs' data table.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public sealed class RibbonTabs : Zenvidex.Fenvolin.QB.TableBase {
		readonly Zenvidex.Fenvolin.QB.SourceColumn idColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn nameColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn uidColumn;
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RibbonTabs(Zenvidex.Fenvolin.QB.SelectQueryBase owner, string alias) : 
				base(owner, alias) {
			idColumn = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			nameColumn = AddColumn("Name", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// UID and ID are separate columns with different value types.
			uidColumn = AddColumn("UID", Zenvidex.Fenvolin.Data.PropertyType.GUID);
		}
		public Zenvidex.Fenvolin.QB.SourceColumn ID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.idColumn; }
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
