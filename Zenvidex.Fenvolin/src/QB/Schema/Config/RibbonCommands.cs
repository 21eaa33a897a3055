/*
 * Describes the RibbonCommands table, whose rows carry an ID, three optional-looking references by
 * FormID, QueryID and CustomObjectID, a GUID-typed UID and a ShowAsDialog flag. The constructor
 * forwards owner and alias to TableBase, registers each column with AddColumn and keeps the
 * returned SourceColumn in a readonly field. The getters simply return those fields, so the set of
 * columns is fixed once the object exists. Queries combine these columns with those of the other
 * ribbon tables to build the menu.
 */
#pragma warning disable 109
using System;
using Zenvidex.Fenvolin.Data;
namespace Zenvidex.Fenvolin.QB.Schema.Config {
	/// <summary>
	/// Represents a source for the 'RibbonCommands' data table.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public sealed class RibbonCommands : Zenvidex.Fenvolin.QB.TableBase {
		readonly Zenvidex.Fenvolin.QB.SourceColumn idColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn formIdColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn queryIdColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn customObjectIdColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn uidColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn showAsDialogColumn;
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RibbonCommands(Zenvidex.Fenvolin.QB.SelectQueryBase owner, string alias) : 
				base(owner, alias) {
			idColumn = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// FormID, QueryID and CustomObjectID are three separate Identifier columns; nothing
			// here enforces that only one of them is filled.
			formIdColumn = AddColumn("FormID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			queryIdColumn = AddColumn("QueryID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			customObjectIdColumn = AddColumn("CustomObjectID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// UID is typed GUID while ID is typed Identifier, so the two keys are different
			// columns with different value types.
			uidColumn = AddColumn("UID", Zenvidex.Fenvolin.Data.PropertyType.GUID);
			// ShowAsDialog is a Boolean kept per command, unlike the layout flags stored per
			// placement.
			showAsDialogColumn = AddColumn("ShowAsDialog", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
		}
		public Zenvidex.Fenvolin.QB.SourceColumn ID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.idColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn FormID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.formIdColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn QueryID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.queryIdColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn CustomObjectID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.customObjectIdColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn UID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.uidColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn ShowAsDialog {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.showAsDialogColumn; }
		}
	}
}
#pragma warning restore 109
