/*
 * Describes saved form filters as a query view with eight typed columns. The constructor registers
 * each column through ViewBase.AddColumn and stores the returned SourceColumn in a readonly field.
 * Read-only properties then hand those same objects to query code. The ViewId attribute ties the
 * class to its entry in Views, and the owning query and alias passed to the constructor go
 * straight to the base class.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using Zenvidex.Fenvolin.Data;

	/// <summary>
	/// ComVisible(false) hides this type from COM clients even when the assembly exposes its other
	/// types to COM.
	/// </summary>
	[ViewId(Zenvidex.Fenvolin.QB.Views.FormFilters)]
	[ComVisible(false)]
	public sealed class FormFilters : ViewBase
	{
		private readonly SourceColumn id;
		private readonly SourceColumn formId;
		private readonly SourceColumn notation;
		private readonly SourceColumn comment;
		private readonly SourceColumn userId;
		private readonly SourceColumn formNotation;
		private readonly SourceColumn xmlData;
		private readonly SourceColumn applyOnOpen;

		/// <summary>
		/// Don't use it directly, replace with *.From.AddView<T>(alias)
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public FormFilters(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			// Each string is the column name given to the base class, and it is separate from the
			// property name that exposes it, so renaming a property leaves the registered name
			// unchanged. ID, FormID and UserID are Identifier columns, while XmlData is registered
			// as plain Text.
			this.id = this.AddColumn("ID", PropertyType.Identifier);
			this.formId = this.AddColumn("FormID", PropertyType.Identifier);
			this.notation = this.AddColumn("Notation", PropertyType.Text);
			this.comment = this.AddColumn("Comment", PropertyType.Text);
			this.userId = this.AddColumn("UserID", PropertyType.Identifier);
			this.formNotation = this.AddColumn("FormNotation", PropertyType.Text);
			this.xmlData = this.AddColumn("XmlData", PropertyType.Text);
			// ApplyOnOpen is the only Boolean column in this view.
			this.applyOnOpen = this.AddColumn("ApplyOnOpen", PropertyType.Boolean);
		}

		public SourceColumn ID
		{
			// NoInlining stops the JIT from inlining this getter, as it does for every property
			// here; each getter returns the one SourceColumn made in the constructor.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.id; }
		}

		public SourceColumn FormID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.formId; }
		}

		public SourceColumn Notation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.notation; }
		}

		public SourceColumn Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.comment; }
		}

		public SourceColumn UserID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.userId; }
		}

		public SourceColumn FormNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.formNotation; }
		}

		public SourceColumn XmlData
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.xmlData; }
		}

		public SourceColumn ApplyOnOpen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.applyOnOpen; }
		}
	}
}
