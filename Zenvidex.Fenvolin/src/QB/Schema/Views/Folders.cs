/*
 * Describes a folder view of twelve columns. Besides ID and ParentID there are a name, a tree
 * level and a full path, plus object type and category identifiers, a Text UID, a sort order and
 * three Integer index columns. The constructor passes the owning query and alias to ViewBase, adds
 * each column with its PropertyType and keeps the returned SourceColumn in a readonly field. The
 * properties return those fields unchanged. The name arguments ID_BD203D8A, SortOrder_B3B374B7 and
 * TreeLevel_FA849914 are also passed by other views in this namespace.
 */
using static Zenvidex.Fenvolin.QB.ViewColumnNames;
namespace Zenvidex.Fenvolin.QB.Schema.Views {

	using Zenvidex.Fenvolin.QB;

	/// <summary>
	/// Represents the database view Folders.
	/// </summary>
	[ViewId(QB.Views.Folders)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class Folders: Zenvidex.Fenvolin.QB.ViewBase {
	
		/// <summary>
		/// All twelve fields are readonly, so they are set once in the constructor and never
		/// reassigned.
		/// </summary>
		private readonly SourceColumn id;
		/// <summary>
		/// ParentID has the same Identifier type as ID, so the two can be compared in one query
		/// condition.
		/// </summary>
		private readonly SourceColumn parentId;
		private readonly SourceColumn name;
		private readonly SourceColumn treeLevel;
		private readonly SourceColumn fullPath;
		private readonly SourceColumn objectTypeId;
		private readonly SourceColumn categoryId;
		private readonly SourceColumn uid;
		private readonly SourceColumn sortOrder;
		private readonly SourceColumn imageIndex;
		private readonly SourceColumn selectedIndex;
		private readonly SourceColumn stateIndex;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public Folders(Zenvidex.Fenvolin.QB.SelectQueryBase owner, string alias) : base(owner, alias) {
			// Of the twelve columns, four are Identifier (ID, ParentID, ObjectTypeID and
			// CategoryID), three are Text and five are Integer.
			id = AddColumn(ID_BD203D8A, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			parentId = AddColumn(ParentID_D4B381AE, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			name = AddColumn(Name_34E48E88, Zenvidex.Fenvolin.Data.PropertyType.Text);
			treeLevel = AddColumn(TreeLevel_FA849914, Zenvidex.Fenvolin.Data.PropertyType.Integer);
			// FullPath is a single Text column, so matching on part of a path is a string
			// comparison.
			fullPath = AddColumn(FullPath_22329F71, Zenvidex.Fenvolin.Data.PropertyType.Text);
			objectTypeId = AddColumn(ObjectTypeID_52DDFAB9, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			categoryId = AddColumn(CategoryID_7C9BE81E, Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// UID is added as Text, not Identifier, so it is compared as a string.
			uid = AddColumn(UID_E7B7838C, Zenvidex.Fenvolin.Data.PropertyType.Text);
			sortOrder = AddColumn(SortOrder_B3B374B7, Zenvidex.Fenvolin.Data.PropertyType.Integer);
			// ImageIndex, SelectedIndex and StateIndex are all Integer columns.
			imageIndex = AddColumn(ImageIndex_EB6AEB75, Zenvidex.Fenvolin.Data.PropertyType.Integer);
			selectedIndex = AddColumn(SelectedIndex_426738FB, Zenvidex.Fenvolin.Data.PropertyType.Integer);
			stateIndex = AddColumn(StateIndex_D9097219, Zenvidex.Fenvolin.Data.PropertyType.Integer);
		}

		/// <summary>
		/// Like every property here, it returns the instance the constructor stored, never a new
		/// one.
		/// </summary>
		public SourceColumn ID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return id;
			}
		}

		public SourceColumn ParentID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return parentId;
			}
		}

		public SourceColumn Name {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return name;
			}
		}

		public SourceColumn TreeLevel {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return treeLevel;
			}
		}

		public SourceColumn FullPath {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return fullPath;
			}
		}

		public SourceColumn ObjectTypeID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return objectTypeId;
			}
		}

		public SourceColumn CategoryID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return categoryId;
			}
		}

		public SourceColumn UID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return uid;
			}
		}

		public SourceColumn SortOrder {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return sortOrder;
			}
		}

		public SourceColumn ImageIndex {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return imageIndex;
			}
		}

		public SourceColumn SelectedIndex {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return selectedIndex;
			}
		}

		public SourceColumn StateIndex {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				// This is the last property. The getters follow the same order as the AddColumn
				// calls.
				return stateIndex;
			}
		}
	}

}
