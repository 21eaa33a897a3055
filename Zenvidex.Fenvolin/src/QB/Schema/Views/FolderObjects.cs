/*
 * Describes a two-column view that pairs a folder identifier with an object identifier. Both are
 * added as Identifier columns in the constructor, after ViewBase takes the owning query and alias.
 * The two properties return the SourceColumn objects stored then.
 */
using static Zenvidex.Fenvolin.QB.ViewColumnNames;
namespace Zenvidex.Fenvolin.QB.Schema.Views {

	using Zenvidex.Fenvolin.QB;

	/// <summary>
	/// Represents the database view FolderObjects.
	/// </summary>
	[ViewId(QB.Views.FolderObjects)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class FolderObjects: Zenvidex.Fenvolin.QB.ViewBase {
	
		private readonly SourceColumn folderId;
		private readonly SourceColumn objectId;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public FolderObjects(Zenvidex.Fenvolin.QB.SelectQueryBase owner, string alias) : base(owner, alias) {
			// FolderID_640C6E7E is the same name argument, with the same Identifier type, that
			// FolderOwnership uses for its FolderID.
			folderId = AddColumn(FolderID_640C6E7E, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			objectId = AddColumn(ObjectID_4F693DC8, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
		}

		public SourceColumn FolderID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return folderId;
			}
		}

		public SourceColumn ObjectID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return objectId;
			}
		}
	}

}
