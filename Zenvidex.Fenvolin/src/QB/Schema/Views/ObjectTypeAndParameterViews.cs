/*
 * Five sealed classes derived from ViewBase each describe the columns of one database view for the
 * query builder. A view object is built from an owning SelectQueryBase and an alias, which are
 * passed straight to the base constructor. The constructor then registers every column once
 * through AddColumn, giving the column's name and its PropertyType, and keeps the returned
 * SourceColumn in a readonly field. Read-only properties hand back those stored objects, so on one
 * instance every read of a property such as Parameters.ID yields the same SourceColumn. The ViewId
 * attribute on each class ties it to an entry of Zenvidex.Fenvolin.QB.Views. Columns that point
 * from one view to another carry the same PropertyType on both sides.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	/// <summary>
	/// Column set of the object-types view. ComVisible(false) keeps the type out of COM. The CA1812
	/// suppression silences the code-analysis warning raised when no visible code calls new on a
	/// class.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
	[ViewId(Zenvidex.Fenvolin.QB.Views.ObjectTypes)]
	public sealed class ObjectTypes : ViewBase
	{
		/// <summary>
		/// Each field holds the SourceColumn that AddColumn returned in the constructor. Because it
		/// is readonly it is set there once and never replaced, so the matching property always
		/// returns that same object.
		/// </summary>
		private readonly SourceColumn id;
		private readonly SourceColumn name;
		private readonly SourceColumn uniqueName;
		private readonly SourceColumn notationColumn;
		private readonly SourceColumn nameColumn;
		private readonly SourceColumn isSystem;
		private readonly SourceColumn iconID;
		private readonly SourceColumn selectedIconID;
		private readonly SourceColumn stateIconID;
		private readonly SourceColumn arranged;
		private readonly SourceColumn objectNamingRuleID;
		private readonly SourceColumn canLink;
		private readonly SourceColumn notationCaseSensitive;
		private readonly SourceColumn imageIndex;
		
		/// <summary>
		/// The Obsolete attribute turns every direct call into a compiler warning whose text points
		/// to From.AddView&lt;T&gt;(alias). NoInlining stops the JIT from inlining this method.
		/// base(owner, alias) runs before any AddColumn call, so the base is set up first, and
		/// owner and alias are not checked here. Columns are registered in the order written below.
		/// </summary>
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ObjectTypes(SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			// ID is typed Identifier. PermissionTypes.ObjectTypeID has the same type, so the two
			// line up when permission types are joined to object types.
			this.id = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.name = AddColumn("Name", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.uniqueName = AddColumn("UniqueName", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.notationColumn = AddColumn("NotationColumn", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.nameColumn = AddColumn("NameColumn", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// IsSystem is the first of four Boolean columns in this view; Arranged, CanLink and
			// NotationCaseSensitive follow further down.
			this.isSystem = AddColumn("IsSystem", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
			this.iconID = AddColumn("IconID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.selectedIconID = AddColumn("SelectedIconID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.stateIconID = AddColumn("StateIconID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.arranged = AddColumn("Arranged", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
			// ObjectNamingRuleID is Integer, not Identifier like the other ID columns of this
			// view, so a value compared against it must be an integer.
			this.objectNamingRuleID = AddColumn("ObjectNamingRuleID", Zenvidex.Fenvolin.Data.PropertyType.Integer);
			this.canLink = AddColumn("CanLink", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
			this.notationCaseSensitive = AddColumn("NotationCaseSensitive", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
			this.imageIndex = AddColumn("ImageIndex", Zenvidex.Fenvolin.Data.PropertyType.Integer);
		}
		
		/// <summary>
		/// Each getter only returns the stored field. NoInlining applies to the getter method
		/// itself, not to the SourceColumn it returns.
		/// </summary>
		public SourceColumn ID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return id;
			}
		}
		
		public SourceColumn Name
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return name;
			}
		}
		
		public SourceColumn UniqueName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return uniqueName;
			}
		}
		
		public SourceColumn NotationColumn
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return notationColumn;
			}
		}
		
		public SourceColumn NameColumn
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return nameColumn;
			}
		}
		
		public SourceColumn IsSystem
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return isSystem;
			}
		}
		
		public SourceColumn IconID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return iconID;
			}
		}
		
		public SourceColumn SelectedIconID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return selectedIconID;
			}
		}
		
		public SourceColumn StateIconID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return stateIconID;
			}
		}
		
		public SourceColumn Arranged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return arranged;
			}
		}
		
		public SourceColumn ObjectNamingRuleID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return objectNamingRuleID;
			}
		}
		
		public SourceColumn CanLink
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return canLink;
			}
		}
		
		public SourceColumn NotationCaseSensitive
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return notationCaseSensitive;
			}
		}
		
		/// <summary>
		/// ImageIndex is the last column registered and, like ObjectNamingRuleID, is typed Integer.
		/// </summary>
		public SourceColumn ImageIndex
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return imageIndex;
			}
		}
		
	}
	
	/// <summary>
	/// Column set of the view that holds a parameter's value items. Each row links back to its
	/// parameter through ParameterID. The class attributes are the same as on ObjectTypes.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
	[ViewId(Zenvidex.Fenvolin.QB.Views.ParameterItems)]
	public sealed class ParameterItems : ViewBase
	{
		private readonly SourceColumn id;
		private readonly SourceColumn parameterID;
		/// <summary>
		/// Each kind of value has its own typed column: IntValue is LongInt, FloatValue is Float,
		/// DateValue is DateTime and StringValue is Text. A filter on a value has to name the
		/// column whose type matches the value being compared.
		/// </summary>
		private readonly SourceColumn intValue;
		private readonly SourceColumn floatValue;
		private readonly SourceColumn dateValue;
		private readonly SourceColumn stringValue;
		private readonly SourceColumn sortOrder;
		
		/// <summary>
		/// Built the same way as ObjectTypes: the base is set up from owner and alias, then the
		/// seven columns are added in the order listed. A direct call raises the Obsolete warning.
		/// </summary>
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ParameterItems(SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			this.id = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// ParameterID is Identifier, the same type as Parameters.ID, which is the column it
			// matches in a join.
			this.parameterID = AddColumn("ParameterID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.intValue = AddColumn("IntValue", Zenvidex.Fenvolin.Data.PropertyType.LongInt);
			this.floatValue = AddColumn("FloatValue", Zenvidex.Fenvolin.Data.PropertyType.Float);
			this.dateValue = AddColumn("DateValue", Zenvidex.Fenvolin.Data.PropertyType.DateTime);
			this.stringValue = AddColumn("StringValue", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// SortOrder is Integer; its numbers give an order in which to list one parameter's
			// items.
			this.sortOrder = AddColumn("SortOrder", Zenvidex.Fenvolin.Data.PropertyType.Integer);
		}
		
		/// <summary>
		/// Like every getter in these views, this returns the field filled in by the constructor
		/// and does no other work.
		/// </summary>
		public SourceColumn ID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return id;
			}
		}
		
		public SourceColumn ParameterID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return parameterID;
			}
		}
		
		public SourceColumn IntValue
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return intValue;
			}
		}
		
		public SourceColumn FloatValue
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return floatValue;
			}
		}
		
		public SourceColumn DateValue
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return dateValue;
			}
		}
		
		public SourceColumn StringValue
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return stringValue;
			}
		}
		
		public SourceColumn SortOrder
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return sortOrder;
			}
		}
		
	}
	
	/// <summary>
	/// Column set of the parameters view. Beyond its own columns, it carries the name and kind of
	/// the parameter's type.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
	[ViewId(Zenvidex.Fenvolin.QB.Views.Parameters)]
	public sealed class Parameters : ViewBase
	{
		private readonly SourceColumn id;
		private readonly SourceColumn notation;
		private readonly SourceColumn uid;
		private readonly SourceColumn isUnique;
		private readonly SourceColumn parameterTypeID;
		private readonly SourceColumn parameterTypeName;
		private readonly SourceColumn paramType;
		private readonly SourceColumn name;
		private readonly SourceColumn comment;
		
		/// <summary>
		/// Nine columns are registered after the base constructor runs. As elsewhere, calling this
		/// constructor directly raises the Obsolete warning pointing to AddView&lt;T&gt;.
		/// </summary>
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Parameters(SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			this.id = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.notation = AddColumn("Notation", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// UID is stored as Text rather than Identifier, so comparisons against it use string
			// values.
			this.uid = AddColumn("UID", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.isUnique = AddColumn("IsUnique", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
			// ParameterTypeID is Integer, the same type as ParameterTypes.ID. That ID is Integer
			// rather than Identifier, unlike the IDs of the other views.
			this.parameterTypeID = AddColumn("ParameterTypeID", Zenvidex.Fenvolin.Data.PropertyType.Integer);
			// ParameterTypeName and ParamType are Text columns in this view. ParamType shares its
			// name and type with ParameterTypes.ParamType.
			this.parameterTypeName = AddColumn("ParameterTypeName", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.paramType = AddColumn("ParamType", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.name = AddColumn("Name", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.comment = AddColumn("Comment", Zenvidex.Fenvolin.Data.PropertyType.Text);
		}
		
		/// <summary>
		/// Returns the stored ID column, which is typed Identifier. ParameterItems.ParameterID
		/// points at it.
		/// </summary>
		public SourceColumn ID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return id;
			}
		}
		
		public SourceColumn Notation
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return notation;
			}
		}
		
		public SourceColumn UID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return uid;
			}
		}
		
		public SourceColumn IsUnique
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return isUnique;
			}
		}
		
		public SourceColumn ParameterTypeID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return parameterTypeID;
			}
		}
		
		public SourceColumn ParameterTypeName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return parameterTypeName;
			}
		}
		
		public SourceColumn ParamType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return paramType;
			}
		}
		
		public SourceColumn Name
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return name;
			}
		}
		
		public SourceColumn Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return comment;
			}
		}
		
	}
	
	/// <summary>
	/// Column set of the parameter-types view. Its four columns are the smallest set among these
	/// views.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
	[ViewId(Zenvidex.Fenvolin.QB.Views.ParameterTypes)]
	public sealed class ParameterTypes : ViewBase
	{
		private readonly SourceColumn id;
		private readonly SourceColumn paramType;
		private readonly SourceColumn name;
		private readonly SourceColumn supportsValueList;
		
		/// <summary>
		/// The base is built from owner and alias, then the four columns are added. As with the
		/// other views, the Obsolete attribute flags any direct call.
		/// </summary>
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ParameterTypes(SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			// Unlike the ID of the other views, this ID is Integer. Parameters.ParameterTypeID
			// uses the same type, so the two can be compared without any conversion.
			this.id = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Integer);
			this.paramType = AddColumn("ParamType", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.name = AddColumn("Name", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// SupportsValueList is a Boolean flag on each parameter type.
			this.supportsValueList = AddColumn("SupportsValueList", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
		}
		
		/// <summary>
		/// Returns the Integer ID column. When joining, pair it with Parameters.ParameterTypeID,
		/// not with an Identifier column.
		/// </summary>
		public SourceColumn ID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return id;
			}
		}
		
		public SourceColumn ParamType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return paramType;
			}
		}
		
		public SourceColumn Name
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return name;
			}
		}
		
		public SourceColumn SupportsValueList
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return supportsValueList;
			}
		}
		
	}
	
	/// <summary>
	/// Column set of the permission-types view. Each row refers to an object type through
	/// ObjectTypeID and also carries that type's name.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
	[ViewId(Zenvidex.Fenvolin.QB.Views.PermissionTypes)]
	public sealed class PermissionTypes : ViewBase
	{
		private readonly SourceColumn id;
		private readonly SourceColumn notation;
		private readonly SourceColumn comment;
		private readonly SourceColumn internalName;
		private readonly SourceColumn mask;
		private readonly SourceColumn bitNumber;
		private readonly SourceColumn defaultValue;
		private readonly SourceColumn isSystem;
		private readonly SourceColumn orderNumber;
		private readonly SourceColumn objectTypeID;
		private readonly SourceColumn objectTypeName;
		private readonly SourceColumn isCalculated;
		private readonly SourceColumn isCollective;
		
		/// <summary>
		/// Thirteen columns are registered after base(owner, alias). The order of the AddColumn
		/// calls follows the field list above.
		/// </summary>
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PermissionTypes(SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			this.id = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.notation = AddColumn("Notation", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.comment = AddColumn("Comment", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.internalName = AddColumn("InternalName", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// Mask is LongInt, while BitNumber and DefaultValue are Integer. A value compared with
			// Mask needs the wider 64-bit type, and one compared with the other two needs the
			// narrower type.
			this.mask = AddColumn("Mask", Zenvidex.Fenvolin.Data.PropertyType.LongInt);
			this.bitNumber = AddColumn("BitNumber", Zenvidex.Fenvolin.Data.PropertyType.Integer);
			this.defaultValue = AddColumn("DefaultValue", Zenvidex.Fenvolin.Data.PropertyType.Integer);
			// IsSystem is Boolean here, as it is in ObjectTypes, though the two columns belong to
			// different views.
			this.isSystem = AddColumn("IsSystem", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
			this.orderNumber = AddColumn("OrderNumber", Zenvidex.Fenvolin.Data.PropertyType.Integer);
			// ObjectTypeID is Identifier like ObjectTypes.ID, which makes it the join key to that
			// view. ObjectTypeName is carried alongside it as Text.
			this.objectTypeID = AddColumn("ObjectTypeID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.objectTypeName = AddColumn("ObjectTypeName", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// IsCalculated and IsCollective are the last two columns registered, both Boolean.
			this.isCalculated = AddColumn("IsCalculated", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
			this.isCollective = AddColumn("IsCollective", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
		}
		
		/// <summary>
		/// Returns the Identifier ID column of this view.
		/// </summary>
		public SourceColumn ID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return id;
			}
		}
		
		public SourceColumn Notation
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return notation;
			}
		}
		
		public SourceColumn Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return comment;
			}
		}
		
		public SourceColumn InternalName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return internalName;
			}
		}
		
		/// <summary>
		/// Returns the LongInt Mask column. It is the only LongInt column in this view.
		/// </summary>
		public SourceColumn Mask
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return mask;
			}
		}
		
		public SourceColumn BitNumber
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return bitNumber;
			}
		}
		
		public SourceColumn DefaultValue
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return defaultValue;
			}
		}
		
		public SourceColumn IsSystem
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return isSystem;
			}
		}
		
		public SourceColumn OrderNumber
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return orderNumber;
			}
		}
		
		public SourceColumn ObjectTypeID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return objectTypeID;
			}
		}
		
		public SourceColumn ObjectTypeName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return objectTypeName;
			}
		}
		
		public SourceColumn IsCalculated
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return isCalculated;
			}
		}
		
		/// <summary>
		/// Returns the last column added in the constructor. Like every other property here, it has
		/// no setter, so the column set cannot change after construction.
		/// </summary>
		public SourceColumn IsCollective
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return isCollective;
			}
		}
		
	}
	
}
