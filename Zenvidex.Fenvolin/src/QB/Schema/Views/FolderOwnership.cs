/*
 * Describes a three-column view relating an owner identifier to a folder identifier, with an
 * Integer tree level. The columns are registered through AddColumn in the constructor, after
 * ViewBase takes the owning query and alias. Each property returns the SourceColumn stored for it
 * at that point.
 */
using static Zenvidex.Fenvolin.QB.ViewColumnNames;
namespace Zenvidex.Fenvolin.QB.Schema.Views {

	using Zenvidex.Fenvolin.QB;

	/// <summary>
	/// Represents the database view FolderOwnership.
	/// </summary>
	[ViewId(QB.Views.FolderOwnership)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class FolderOwnership: Zenvidex.Fenvolin.QB.ViewBase {
	
		private readonly SourceColumn ownerId;
		private readonly SourceColumn folderId;
		private readonly SourceColumn treeLevel;

		/// <summary>
		/// A direct call compiles with an Obsolete warning whose message names
		/// From.AddView&lt;T&gt;(alias) instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public FolderOwnership(Zenvidex.Fenvolin.QB.SelectQueryBase owner, string alias) : base(owner, alias) {
			ownerId = AddColumn(OwnerID_09B83B22, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			folderId = AddColumn(FolderID_640C6E7E, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// TreeLevel_FA849914 is the same name argument, with the same Integer type, that
			// Folders uses for its TreeLevel.
			treeLevel = AddColumn(TreeLevel_FA849914, Zenvidex.Fenvolin.Data.PropertyType.Integer);
		}

		public SourceColumn OwnerID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ownerId;
			}
		}

		public SourceColumn FolderID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return folderId;
			}
		}

		public SourceColumn TreeLevel {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return treeLevel;
			}
		}
	}

}
