/*
 * Defines two query-builder views, object parameters and object permissions, each bound through
 * its ViewId attribute and derived from ViewBase. Each constructor passes the owning
 * SelectQueryBase and alias to the base, then calls AddColumn once per column with a name and a
 * PropertyType. It stores every returned SourceColumn in a readonly field. Read-only properties
 * hand those same column objects to callers, who use them to build select queries against that
 * alias. The two views share no state; each instance owns only the columns it registered.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	/// <summary>
	/// Представляет псевдоним источника в определении запроса.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[ViewId(Zenvidex.Fenvolin.QB.Views.ObjectParameters)]
	public sealed class ObjectParameters : ViewBase
	{
		/// <summary>
		/// Each field is assigned exactly once, in the constructor, from AddColumn, so it is never
		/// null once construction finishes.
		/// </summary>
		private readonly SourceColumn id;
		private readonly SourceColumn ownerId;
		private readonly SourceColumn parameterId;
		private readonly SourceColumn parentId;
		private readonly SourceColumn sortOrder;
		private readonly SourceColumn level;
		private readonly SourceColumn refValueId;
		/// <summary>
		/// The stored value is spread over one column per type: integer, float, date, string and
		/// boolean, plus RefValueID for a reference.
		/// </summary>
		private readonly SourceColumn intValue;
		private readonly SourceColumn floatValue;
		private readonly SourceColumn dateValue;
		private readonly SourceColumn stringValue;
		private readonly SourceColumn boolValue;
		/// <summary>
		/// Lower-bound columns follow the same per-type split as the value columns, with Text,
		/// LongInt, Float, DateTime and Boolean.
		/// </summary>
		private readonly SourceColumn minStringValue;
		private readonly SourceColumn minIntValue;
		private readonly SourceColumn minFloatValue;
		private readonly SourceColumn minDateValue;
		private readonly SourceColumn minBoolValue;
		/// <summary>
		/// Upper-bound columns mirror the lower-bound set type for type.
		/// </summary>
		private readonly SourceColumn maxStringValue;
		private readonly SourceColumn maxIntValue;
		private readonly SourceColumn maxFloatValue;
		private readonly SourceColumn maxDateValue;
		private readonly SourceColumn maxBoolValue;
		private readonly SourceColumn fullPath;
		private readonly SourceColumn comment;
		private readonly SourceColumn parameterNotation;
		private readonly SourceColumn parameterName;
		private readonly SourceColumn paramType;
		private readonly SourceColumn parameterTypeName;
		private readonly SourceColumn parameterUid;
		/// <summary>
		/// ParameterValue and its Max and Min counterparts are all registered as Text, whatever the
		/// parameter's real type, unlike the typed columns above.
		/// </summary>
		private readonly SourceColumn parameterValue;
		private readonly SourceColumn maxParameterValue;
		private readonly SourceColumn minParameterValue;

		/// <summary>
		/// Every column is registered against the alias given here, so the properties below only
		/// refer to columns of this aliased source. The Obsolete attribute makes direct calls raise
		/// a compiler warning that points to From.AddView&lt;T&gt;(alias).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public ObjectParameters(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			// The four identifier columns use PropertyType.Identifier; SortOrder and Level that
			// follow are plain Integer.
			id = AddColumn("ID", PropertyType.Identifier);
			ownerId = AddColumn("OwnerID", PropertyType.Identifier);
			parameterId = AddColumn("ParameterID", PropertyType.Identifier);
			parentId = AddColumn("ParentID", PropertyType.Identifier);
			sortOrder = AddColumn("SortOrder", PropertyType.Integer);
			level = AddColumn("Level", PropertyType.Integer);
			refValueId = AddColumn("RefValueID", PropertyType.Identifier);
			// IntValue uses LongInt, as do MinIntValue and MaxIntValue, while SortOrder and Level
			// use Integer.
			intValue = AddColumn("IntValue", PropertyType.LongInt);
			floatValue = AddColumn("FloatValue", PropertyType.Float);
			dateValue = AddColumn("DateValue", PropertyType.DateTime);
			stringValue = AddColumn("StringValue", PropertyType.Text);
			boolValue = AddColumn("BoolValue", PropertyType.Boolean);
			minStringValue = AddColumn("MinStringValue", PropertyType.Text);
			minIntValue = AddColumn("MinIntValue", PropertyType.LongInt);
			minFloatValue = AddColumn("MinFloatValue", PropertyType.Float);
			minDateValue = AddColumn("MinDateValue", PropertyType.DateTime);
			minBoolValue = AddColumn("MinBoolValue", PropertyType.Boolean);
			maxStringValue = AddColumn("MaxStringValue", PropertyType.Text);
			maxIntValue = AddColumn("MaxIntValue", PropertyType.LongInt);
			maxFloatValue = AddColumn("MaxFloatValue", PropertyType.Float);
			maxDateValue = AddColumn("MaxDateValue", PropertyType.DateTime);
			maxBoolValue = AddColumn("MaxBoolValue", PropertyType.Boolean);
			fullPath = AddColumn("FullPath", PropertyType.Text);
			comment = AddColumn("Comment", PropertyType.Text);
			parameterNotation = AddColumn("ParameterNotation", PropertyType.Text);
			parameterName = AddColumn("ParameterName", PropertyType.Text);
			paramType = AddColumn("ParamType", PropertyType.Text);
			parameterTypeName = AddColumn("ParameterTypeName", PropertyType.Text);
			// ParameterUID is registered as Text, not Identifier, so comparisons against it are
			// text comparisons.
			parameterUid = AddColumn("ParameterUID", PropertyType.Text);
			parameterValue = AddColumn("ParameterValue", PropertyType.Text);
			maxParameterValue = AddColumn("MaxParameterValue", PropertyType.Text);
			minParameterValue = AddColumn("MinParameterValue", PropertyType.Text);
		}

		/// <summary>
		/// Each property returns the column object created in the constructor, so repeated reads
		/// give the same instance rather than a new column.
		/// </summary>
		public SourceColumn ID => id;

		public SourceColumn OwnerID => ownerId;

		public SourceColumn ParameterID => parameterId;

		public SourceColumn ParentID => parentId;

		public SourceColumn SortOrder => sortOrder;

		public SourceColumn Level => level;

		public SourceColumn RefValueID => refValueId;

		public SourceColumn IntValue => intValue;

		public SourceColumn FloatValue => floatValue;

		public SourceColumn DateValue => dateValue;

		public SourceColumn StringValue => stringValue;

		public SourceColumn BoolValue => boolValue;

		public SourceColumn MinStringValue => minStringValue;

		public SourceColumn MinIntValue => minIntValue;

		public SourceColumn MinFloatValue => minFloatValue;

		public SourceColumn MinDateValue => minDateValue;

		public SourceColumn MinBoolValue => minBoolValue;

		public SourceColumn MaxStringValue => maxStringValue;

		public SourceColumn MaxIntValue => maxIntValue;

		public SourceColumn MaxFloatValue => maxFloatValue;

		public SourceColumn MaxDateValue => maxDateValue;

		public SourceColumn MaxBoolValue => maxBoolValue;

		public SourceColumn FullPath => fullPath;

		public SourceColumn Comment => comment;

		public SourceColumn ParameterNotation => parameterNotation;

		public SourceColumn ParameterName => parameterName;

		public SourceColumn ParamType => paramType;

		public SourceColumn ParameterTypeName => parameterTypeName;

		public SourceColumn ParameterUID => parameterUid;

		public SourceColumn ParameterValue => parameterValue;

		public SourceColumn MaxParameterValue => maxParameterValue;

		public SourceColumn MinParameterValue => minParameterValue;
	}
	
	/// <summary>
	/// Представляет псевдоним источника в определении запроса.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[ViewId(Zenvidex.Fenvolin.QB.Views.ObjectPermissions)]
	public sealed class ObjectPermissions : ViewBase
	{
		/// <summary>
		/// These fields follow the same pattern as ObjectParameters, each set once from AddColumn
		/// in the constructor.
		/// </summary>
		private readonly SourceColumn objectId;
		private readonly SourceColumn principalId;
		private readonly SourceColumn objectTypeId;
		private readonly SourceColumn permissionTypeId;
		private readonly SourceColumn objectTypeName;
		private readonly SourceColumn principalName;
		private readonly SourceColumn grantorName;
		private readonly SourceColumn permissionTypeNotation;
		private readonly SourceColumn objectNotation;
		private readonly SourceColumn objectName;
		private readonly SourceColumn allowed;
		private readonly SourceColumn denied;
		private readonly SourceColumn detailTypeId;
		private readonly SourceColumn imageIndex;
		private readonly SourceColumn isOwnerOrSa;

		/// <summary>
		/// Same construction pattern: the base receives owner and alias, then fifteen columns are
		/// registered in order and stored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public ObjectPermissions(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			objectId = AddColumn("ObjectID", PropertyType.Identifier);
			principalId = AddColumn("PrincipalID", PropertyType.Identifier);
			objectTypeId = AddColumn("ObjectTypeID", PropertyType.Identifier);
			permissionTypeId = AddColumn("PermissionTypeID", PropertyType.Identifier);
			objectTypeName = AddColumn("ObjectTypeName", PropertyType.Text);
			principalName = AddColumn("PrincipalName", PropertyType.Text);
			grantorName = AddColumn("GrantorName", PropertyType.Text);
			permissionTypeNotation = AddColumn("PermissionTypeNotation", PropertyType.Text);
			objectNotation = AddColumn("ObjectNotation", PropertyType.Text);
			objectName = AddColumn("ObjectName", PropertyType.Text);
			// Allowed and Denied are two separate Boolean columns, so a filter on permission state
			// has to look at both rather than infer one from the other.
			allowed = AddColumn("Allowed", PropertyType.Boolean);
			denied = AddColumn("Denied", PropertyType.Boolean);
			// DetailTypeID is an Identifier, alongside the four ID columns registered first.
			detailTypeId = AddColumn("DetailTypeID", PropertyType.Identifier);
			imageIndex = AddColumn("ImageIndex", PropertyType.Integer);
			// IsOwnerOrSa is registered as Integer, not Boolean, so conditions on it compare
			// integer values.
			isOwnerOrSa = AddColumn("IsOwnerOrSa", PropertyType.Integer);
		}

		/// <summary>
		/// These properties expose the stored columns unchanged, the same way as in
		/// ObjectParameters.
		/// </summary>
		public SourceColumn ObjectID => objectId;

		public SourceColumn PrincipalID => principalId;

		public SourceColumn ObjectTypeID => objectTypeId;

		public SourceColumn PermissionTypeID => permissionTypeId;

		public SourceColumn ObjectTypeName => objectTypeName;

		public SourceColumn PrincipalName => principalName;

		public SourceColumn GrantorName => grantorName;

		public SourceColumn PermissionTypeNotation => permissionTypeNotation;

		public SourceColumn ObjectNotation => objectNotation;

		public SourceColumn ObjectName => objectName;

		public SourceColumn Allowed => allowed;

		public SourceColumn Denied => denied;

		public SourceColumn DetailTypeID => detailTypeId;

		public SourceColumn ImageIndex => imageIndex;

		/// <summary>
		/// This is the last column accessor; the view exposes exactly the fifteen columns its
		/// constructor registers.
		/// </summary>
		public SourceColumn IsOwnerOrSa => isOwnerOrSa;
	}
}
