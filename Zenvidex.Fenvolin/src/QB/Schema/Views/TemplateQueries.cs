/*
 * Describes the template query view to the query builder as eight typed columns. In each row a
 * TemplateID and a QueryID sit under the row's own ID, alongside a UseParams flag and several text
 * columns. The constructor registers the columns through AddColumn and keeps each SourceColumn in
 * a readonly field that its property returns.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

// ReSharper disable RedundantNameQualifier
// ReSharper disable once CheckNamespace
namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	using global::System;
	using global::System.CodeDom.Compiler;
	using global::System.Collections.Generic;
	using global::System.Runtime.Serialization;
	using global::System.Runtime.InteropServices;
	using global::System.Data;
	using global::Zenvidex.Fenvolin;
	using global::Zenvidex.Fenvolin.Data;

	/// <summary>
	/// The CA2000 suppression covers the stored columns, and ViewId ties the class to
	/// QB.Views.TemplateQueries.
	/// </summary>
	[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Columns can't be disposed, because they are part of scheme")]
	[ComVisible(false)]
	[ViewId(global::Zenvidex.Fenvolin.QB.Views.TemplateQueries)]
	public sealed class TemplateQueries : ViewBase
	{
		/// <summary>
		/// Three Identifier fields come first: the row key, the template key and the query key. The
		/// flag and text columns follow.
		/// </summary>
		private readonly SourceColumn idColumn;
		private readonly SourceColumn templateIdColumn;
		private readonly SourceColumn queryIdColumn;
		private readonly SourceColumn useParamsColumn;
		private readonly SourceColumn notationColumn;
		private readonly SourceColumn nameColumn;
		private readonly SourceColumn commentColumn;
		private readonly SourceColumn parameterFormTypeColumn;

		/// <summary>
		/// The owner and alias are passed to ViewBase before AddColumn runs. Obsolete warns on any
		/// direct call and points to From.AddView&lt;T&gt;(alias).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public TemplateQueries(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			idColumn = AddColumn("ID", PropertyType.Identifier);
			templateIdColumn = AddColumn("TemplateID", PropertyType.Identifier);
			queryIdColumn = AddColumn("QueryID", PropertyType.Identifier);
			// UseParams is the only Boolean column here. ParameterFormType below is registered as
			// Text.
			useParamsColumn = AddColumn("UseParams", PropertyType.Boolean);
			notationColumn = AddColumn("Notation", PropertyType.Text);
			nameColumn = AddColumn("Name", PropertyType.Text);
			commentColumn = AddColumn("Comment", PropertyType.Text);
			parameterFormTypeColumn = AddColumn("ParameterFormType", PropertyType.Text);
		}

		#region Schema view model
	
		/// <summary>
		/// ID
		/// </summary>
		public SourceColumn ID
		{
			// Every getter returns the field set once in the constructor, so repeated reads give
			// the same column object.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.idColumn; }
		}
	
		/// <summary>
		/// TemplateID
		/// </summary>
		public SourceColumn TemplateID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.templateIdColumn; }
		}
	
		/// <summary>
		/// QueryID
		/// </summary>
		public SourceColumn QueryID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.queryIdColumn; }
		}
	
		/// <summary>
		/// Использовать параметры
		/// </summary>
		public SourceColumn UseParams
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.useParamsColumn; }
		}
	
		/// <summary>
		/// Notation
		/// </summary>
		public SourceColumn Notation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.notationColumn; }
		}
	
		/// <summary>
		/// Name
		/// </summary>
		public SourceColumn Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.nameColumn; }
		}
	
		/// <summary>
		/// Comment
		/// </summary>
		public SourceColumn Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.commentColumn; }
		}
	
		/// <summary>
		/// Тип окна ввода
		/// </summary>
		public SourceColumn ParameterFormType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.parameterFormTypeColumn; }
		}
		#endregion	
	}
}

// ReSharper restore RedundantNameQualifier
