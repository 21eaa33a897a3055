/*
 * Describes parameter mappings as a query view with six typed columns. Each row pairs a master
 * parameter name with a detail parameter name for one detail form. Like the other views, the
 * constructor registers each column with AddColumn into a readonly field, and getters return that
 * field unchanged.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using Zenvidex.Fenvolin.Data;

	[ViewId(Zenvidex.Fenvolin.QB.Views.FormMappings)]
	[ComVisible(false)]
	public sealed class FormMappings : ViewBase
	{
		private readonly SourceColumn id;
		private readonly SourceColumn detailFormId;
		private readonly SourceColumn masterParamName;
		private readonly SourceColumn detailParamName;
		private readonly SourceColumn paramType;
		private readonly SourceColumn propertyRole;

		/// <summary>
		/// Don't use it directly, replace with *.From.AddView<T>(alias)
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public FormMappings(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			// Only the detail form is referenced by identifier; the master side is represented
			// solely by MasterParamName, a Text column.
			this.id = this.AddColumn("ID", PropertyType.Identifier);
			this.detailFormId = this.AddColumn("DetailFormID", PropertyType.Identifier);
			this.masterParamName = this.AddColumn("MasterParamName", PropertyType.Text);
			this.detailParamName = this.AddColumn("DetailParamName", PropertyType.Text);
			// ParamType and PropertyRole are registered as Integer rather than Identifier, so
			// filters on them compare numeric values.
			this.paramType = this.AddColumn("ParamType", PropertyType.Integer);
			this.propertyRole = this.AddColumn("PropertyRole", PropertyType.Integer);
		}

		public SourceColumn ID
		{
			// Returns the SourceColumn created in the constructor; the readonly field guarantees
			// the same instance on every read.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.id; }
		}

		public SourceColumn DetailFormID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.detailFormId; }
		}

		public SourceColumn MasterParamName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.masterParamName; }
		}

		public SourceColumn DetailParamName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.detailParamName; }
		}

		public SourceColumn ParamType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.paramType; }
		}

		public SourceColumn PropertyRole
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.propertyRole; }
		}
	}
}
