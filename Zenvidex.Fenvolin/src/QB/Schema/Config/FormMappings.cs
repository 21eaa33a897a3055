/*
 * Describes the FormMappings table for queries: a row links a detail form, by DetailFormID, to a
 * pair of parameter names, MasterParamName and DetailParamName, plus two integer codes, ParamType
 * and PropertyRole. The constructor passes owner and alias to TableBase, then registers the six
 * columns with AddColumn in declaration order and stores each returned SourceColumn in a readonly
 * field. The properties only return those stored fields, so a caller must construct the table
 * before it can reference any column. The instance is tied to one owner query and one alias for
 * its whole life.
 */
#pragma warning disable 109
using Zenvidex.Fenvolin.Data;
namespace Zenvidex.Fenvolin.QB.Schema.Config {
	/// <summary>
	/// Represents a source for the 'FormMappings' data table.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public sealed class FormMappings : Zenvidex.Fenvolin.QB.TableBase {
		readonly Zenvidex.Fenvolin.QB.SourceColumn idColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn detailFormIdColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn masterParamNameColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn detailParamNameColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn paramTypeColumn;
		readonly Zenvidex.Fenvolin.QB.SourceColumn propertyRoleColumn;
		/// <summary>
		/// The owner and alias are fixed here, so using the same table twice in one query needs two
		/// instances with different aliases.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public FormMappings(Zenvidex.Fenvolin.QB.SelectQueryBase owner, string alias) : 
				base(owner, alias) {
			idColumn = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			detailFormIdColumn = AddColumn("DetailFormID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// Both parameter names are Text columns; nothing here checks that a master name has a
			// matching detail name.
			masterParamNameColumn = AddColumn("MasterParamName", Zenvidex.Fenvolin.Data.PropertyType.Text);
			detailParamNameColumn = AddColumn("DetailParamName", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// ParamType and PropertyRole are plain Integer columns, and any meaning of their
			// values is set outside this class.
			paramTypeColumn = AddColumn("ParamType", Zenvidex.Fenvolin.Data.PropertyType.Integer);
			propertyRoleColumn = AddColumn("PropertyRole", Zenvidex.Fenvolin.Data.PropertyType.Integer);
		}
		public Zenvidex.Fenvolin.QB.SourceColumn ID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.idColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn DetailFormID {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.detailFormIdColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn MasterParamName {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.masterParamNameColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn DetailParamName {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.detailParamNameColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn ParamType {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.paramTypeColumn; }
		}
		public Zenvidex.Fenvolin.QB.SourceColumn PropertyRole {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this.propertyRoleColumn; }
		}
	}
}
#pragma warning restore 109
