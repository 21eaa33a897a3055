/*
 * Describes a small query view of four columns: two Identifier columns and two Text columns. The
 * constructor gives the owner and alias to the base view, registers each column with AddColumn and
 * its PropertyType, and keeps the results in readonly fields. Getter-only properties return those
 * SourceColumn objects.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	/// <summary>
	/// Partial data types:
	/// ID - Identifier
	/// ObjectID - Identifier
	/// Code - Text
	/// Comment - Text
	/// </summary>
	[ViewId(Zenvidex.Fenvolin.QB.Views.BarCodes)]
	[ComVisible(false)]
	public sealed class BarCodes : ViewBase
	{
		readonly SourceColumn id;
		
		readonly SourceColumn objectId;
		
		readonly SourceColumn code;
		
		readonly SourceColumn comment;
		
		/// <summary>
		/// Direct calls produce a compiler warning that points to From.AddView&lt;T&gt;(alias).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public BarCodes(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			// The types registered here match the summary list, with ID and ObjectID as Identifier
			// and Code and Comment as Text.
			id = AddColumn(QSSchemaQB.BarCodes.ID, PropertyType.Identifier);
			
			objectId = AddColumn(QSSchemaQB.BarCodes.ObjectID, PropertyType.Identifier);
			
			code = AddColumn(QSSchemaQB.BarCodes.Code, PropertyType.Text);
			
			comment = AddColumn(QSSchemaQB.BarCodes.Comment, PropertyType.Text);
		}
		
		/// <summary>
		/// Returns the same SourceColumn instance each time, as set once in the constructor.
		/// </summary>
		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return id;
			}
		}
		
		public SourceColumn ObjectID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return objectId;
			}
		}
		
		public SourceColumn Code
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return code;
			}
		}
		
		public SourceColumn Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return comment;
			}
		}
		
	}
}
