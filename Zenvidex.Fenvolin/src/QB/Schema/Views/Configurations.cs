/*
 * Describes a query-builder view over user configurations with five typed columns: identifier,
 * notation, comment, owning employee identifier and a personal-configuration flag. The constructor
 * attaches the view to an owning SelectQueryBase under an alias. It then registers every column
 * with the base view through AddColumn and keeps each returned SourceColumn in a readonly field.
 * The public properties only hand those stored references back, so expressions built from them
 * refer to this one aliased instance.
 */
using System;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	/// <summary>
	/// View: Конфигурации
	/// <para>
	/// <para>Используемые таблицы:
	/// <code>a_configurations</code>.
	/// </para>
	/// </para>
	/// <para>
	/// <code>[Comment("Конфигурации")]</code>
	/// <para>Scheme C#:
	/// <code>Source.AddView&lt;Configurations&gt;()</code>
	/// </para>
	/// <para>Scheme SQL:
	/// <code>[qb].[Configurations]</code>
	/// </para>
	/// <para>
	/// <list type="bullet">
	/// <item>Файл C#:
	/// <code>Data/QB/SDB/Schema/Zenvidex.Fenvolin.QB.Schema.Views/Configurations.cs</code></item>
	/// </list>
	/// </para>
	/// </para>
	/// </summary>
	[ViewId(Zenvidex.Fenvolin.QB.Views.Configurations)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class Configurations : ViewBase
	{
		/// <summary>
		/// Marked Obsolete so that calling the constructor directly raises a compiler warning; the
		/// message points callers to From.AddView&lt;T&gt;(alias) as the way to attach the view to
		/// a query.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public Configurations(SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			// Runs before any AddColumn call; a newly added column should be registered after this
			// line.
			Zenvidex.Fenvolin.Data.Helper.EnsureDefine();

			// Each name string is the column name shown in the schema line of the matching
			// property comment, and the PropertyType is the type the column is registered with.
			this.idColumn = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.notationColumn = AddColumn("Notation", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.commentColumn = AddColumn("Comment", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.employeeIdColumn = AddColumn("EmployeeID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// The only Boolean column of this view; the two Identifier columns and two Text
			// columns come before it.
			this.isPersonalConfigurationColumn = AddColumn("IsPersonalConfiguration", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
		}

		/// <summary>
		/// Assigned once in the constructor and never reassigned, so ID returns the same
		/// SourceColumn for the life of this view instance.
		/// </summary>
		private readonly SourceColumn idColumn;
		/// <summary>
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[Configurations].[ID]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn ID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.idColumn;
			}
		}

		private readonly SourceColumn notationColumn;
		/// <summary>
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[Configurations].[Notation]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn Notation
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.notationColumn;
			}
		}

		private readonly SourceColumn commentColumn;
		/// <summary>
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[Configurations].[Comment]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.commentColumn;
			}
		}

		private readonly SourceColumn employeeIdColumn;
		/// <summary>
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[Configurations].[EmployeeID]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn EmployeeID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.employeeIdColumn;
			}
		}

		private readonly SourceColumn isPersonalConfigurationColumn;
		/// <summary>
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[Configurations].[IsPersonalConfiguration]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn IsPersonalConfiguration
		{
			// NoInlining, as on every getter here, keeps the accessor as a real call instead of
			// letting the JIT fold it into the caller.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.isPersonalConfigurationColumn;
			}
		}

	}
}
