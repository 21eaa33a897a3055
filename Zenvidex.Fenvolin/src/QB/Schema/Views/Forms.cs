/*
 * Describes forms as a three-column view. ID is an Identifier, Notation and Name are Text, and all
 * three are registered in the constructor and returned unchanged by the getters.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using Zenvidex.Fenvolin.Data;

	[ViewId(Zenvidex.Fenvolin.QB.Views.Forms)]
	[ComVisible(false)]
	public sealed class Forms : ViewBase
	{
		private readonly SourceColumn id;
		private readonly SourceColumn notation;
		private readonly SourceColumn name;

		/// <summary>
		/// Don't use it directly, replace with *.From.AddView<T>(alias)
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public Forms(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			// The registration order here matches the field order above.
			this.id = this.AddColumn("ID", PropertyType.Identifier);
			this.notation = this.AddColumn("Notation", PropertyType.Text);
			this.name = this.AddColumn("Name", PropertyType.Text);
		}

		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.id; }
		}

		public SourceColumn Notation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.notation; }
		}

		public SourceColumn Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.name; }
		}
	}
}
