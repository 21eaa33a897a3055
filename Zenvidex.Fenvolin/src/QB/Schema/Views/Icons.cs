/*
 * Describes icons as a four-column view. The columns are registered through AddColumn in the
 * constructor and exposed by getters as the same SourceColumn objects for the view's lifetime.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using Zenvidex.Fenvolin.Data;

	[ViewId(Zenvidex.Fenvolin.QB.Views.Icons)]
	[ComVisible(false)]
	public sealed class Icons : ViewBase
	{
		private readonly SourceColumn id;
		private readonly SourceColumn number;
		private readonly SourceColumn data;
		private readonly SourceColumn isSystem;

		/// <summary>
		/// Don't use it directly, replace with *.From.AddView<T>(alias)
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public Icons(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			this.id = this.AddColumn("ID", PropertyType.Identifier);
			// Number is an Integer column, separate from the Identifier ID, so the two are
			// compared as different types.
			this.number = this.AddColumn("Number", PropertyType.Integer);
			// Data is the only Binary column among these views, and IsSystem is a Boolean flag.
			this.data = this.AddColumn("Data", PropertyType.Binary);
			this.isSystem = this.AddColumn("IsSystem", PropertyType.Boolean);
		}

		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.id; }
		}

		public SourceColumn Number
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.number; }
		}

		public SourceColumn Data
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.data; }
		}

		public SourceColumn IsSystem
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.isSystem; }
		}
	}
}
