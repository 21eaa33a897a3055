/*
 * Handles per-object permissions for each principal. Permissions<T>.BuildQuery reads the
 * permission types for the current object and detail type. For each type it adds a pair of Allowed
 * and Denied boolean columns to a grouped select, creates matching dynamic properties, and builds
 * the insert, update and delete SQL from per-type statements. Permission attaches a handler to
 * each of those dynamic properties, so setting one flag of a pair to true clears the other. The
 * list grants delete, edit and insert only when the security check on the object allows editing.
 * That result is cached until BuildQuery runs again.
 */
using System;
using System.Data;
using System.Text;

using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	[Zenvidex.Fenvolin.Data.Caption("Fenvolin_ObjectPermissions_ObjectPermission")]
	[System.Runtime.InteropServices.ComVisible(false)]
	[Zenvidex.Fenvolin.Data.ObjectType(Zenvidex.Fenvolin.Data.SystemObjectTypes.NotObjects)]
	public abstract class Permission : Zenvidex.Fenvolin.Data.DataObject
	{
		/// <summary>
		/// Set only while the handler writes the opposite flag, so the handler does not act on
		/// events raised by its own write.
		/// </summary>
		private bool _handlingAntiPropertyValue = false;

		protected Permission()
			: base()
		{
			_objectID = new Zenvidex.Fenvolin.Data.IdFieldProperty(this);
			_principalID = new Zenvidex.Fenvolin.Data.PrincipalLookupProperty(this);
			_principalName = new Zenvidex.Fenvolin.Data.StringFieldProperty(this);
		}

		private Zenvidex.Fenvolin.Data.IdFieldProperty _objectID;
		/// <summary>
		/// This property holds the object ID.
		/// </summary>
		[Zenvidex.Fenvolin.Data.BindParam("@ObjectID")]
		[Zenvidex.Fenvolin.Data.FieldName("ObjectID")]
		[Zenvidex.Fenvolin.Data.Caption("Fenvolin_ObjectID")]
		[Zenvidex.Fenvolin.Data.IsRequired]
		[Zenvidex.Fenvolin.Data.PropertyRole(Zenvidex.Fenvolin.Data.PropertyRole.OwnerID)]
		[Zenvidex.Fenvolin.Data.ObjectType(Zenvidex.Fenvolin.Data.SystemObjectTypes.Objects)]
		[Zenvidex.Fenvolin.Data.Description("Fenvolin_ObjectPermissions_ObjectIdentifierDescription")]
		public Zenvidex.Fenvolin.Data.IdFieldProperty ObjectID
		{
			get
			{
				return _objectID;
			}
		}

		private Zenvidex.Fenvolin.Data.PrincipalLookupProperty _principalID;
		/// <summary>
		/// This property holds the principal ID.
		/// </summary>
		[Zenvidex.Fenvolin.Data.FieldName("PrincipalID")]
		[Zenvidex.Fenvolin.Data.Caption("Fenvolin_ObjectPermissions_PrincipalName")]
		[Zenvidex.Fenvolin.Data.PropertyAccess(Zenvidex.Fenvolin.Data.PropertyAccess.Insert)]
		[Zenvidex.Fenvolin.Data.PropertyRole(Zenvidex.Fenvolin.Data.PropertyRole.ID)]
		[Zenvidex.Fenvolin.Data.IsKeyProperty()]
		[Zenvidex.Fenvolin.Data.Description("Fenvolin_ObjectPermissions_PrincipalIdentifierDescription")]
		[Zenvidex.Fenvolin.Data.IsRequired]
		public Zenvidex.Fenvolin.Data.PrincipalLookupProperty PrincipalID
		{
			get
			{
				return _principalID;
			}
		}

		private Zenvidex.Fenvolin.Data.StringFieldProperty _principalName;
		/// <summary>
		/// This property holds the principal name.
		/// </summary>
		[Zenvidex.Fenvolin.Data.FieldName("PrincipalName")]
		[Zenvidex.Fenvolin.Data.Caption("Fenvolin_ObjectPermissions_PrincipalName")]
		[Zenvidex.Fenvolin.Data.PropertyRole(Zenvidex.Fenvolin.Data.PropertyRole.Caption)]
		[Zenvidex.Fenvolin.Data.Description("Fenvolin_ObjectPermissions_PrincipalNameDescription")]
		public Zenvidex.Fenvolin.Data.StringFieldProperty PrincipalName
		{
			get
			{
				return _principalName;
			}
		}

		protected override void InitializeDynamicProperty(Zenvidex.Fenvolin.Data.Property property)
		{
			base.InitializeDynamicProperty(property);
			// Only dynamic properties whose names end in the Allowed or Denied suffix get the
			// handler. These are the pairs that Permissions<T>.BuildQuery creates, one pair per
			// permission type.
			if (property.Name.EndsWith(Constants.Allowed, StringComparison.InvariantCultureIgnoreCase) || property.Name.EndsWith(Constants.Denied, StringComparison.InvariantCultureIgnoreCase))
			{
				property.EventHandler += new EventHandler<PropertyEventArgs>(AllowDeniedProperty_EventHandler);
			}
		}

		/// <summary>
		/// Finds the partner flag by name. The matched suffix is cut off and the other suffix is
		/// appended, so an internal name plus Allowed maps to the same internal name plus Denied,
		/// and the reverse. Any other name gives null.
		/// </summary>
		private Zenvidex.Fenvolin.Data.Property GetAntiProperty(Zenvidex.Fenvolin.Data.Property property)
		{
			if (property.Name.EndsWith(Constants.Allowed, StringComparison.InvariantCultureIgnoreCase))
			{
				return this[property.Name.Remove(property.Name.Length - Constants.Allowed.Length) + Constants.Denied];
			}
			else if (property.Name.EndsWith(Constants.Denied, StringComparison.InvariantCultureIgnoreCase))
			{
				return this[property.Name.Remove(property.Name.Length - Constants.Denied.Length) + Constants.Allowed];
			}
			return null;
		}

		private void AllowDeniedProperty_EventHandler(object sender, PropertyEventArgs e)
		{
			// Acts only while a value is changing to true, and not during its own write. Setting a
			// flag to false leaves its partner alone, so both flags may be false, but they are
			// never left both true by this path.
			if (e.EventType == PropertyEventType.Changing && Converter.ToBoolean(e.Value) && !_handlingAntiPropertyValue)
			{
				Zenvidex.Fenvolin.Data.Property antiProperty = this.GetAntiProperty(sender as Zenvidex.Fenvolin.Data.Property);
				// Example: setting a type's Allowed flag to true while its Denied flag is true
				// writes false to Denied through DirectValue. The flag is reset in finally, so an
				// exception cannot leave it set.
				if (antiProperty.AsBoolean)
				{
					try
					{
						_handlingAntiPropertyValue = true;
						antiProperty.DirectValue = false;
					}
					finally
					{
						_handlingAntiPropertyValue = false;
					}
				}
			}
		}
	}

	[System.Runtime.InteropServices.ComVisible(false)]
	[Zenvidex.Fenvolin.Data.Caption("Fenvolin_Permissions_Permissions")]
	[Zenvidex.Fenvolin.Data.Param("ObjectID", Zenvidex.Fenvolin.Data.ParamType.LongInt, -1)]
	[Zenvidex.Fenvolin.Data.Param("DetailTypeID", Zenvidex.Fenvolin.Data.ParamType.LongInt, -1)]
	[Zenvidex.Fenvolin.Data.ObjectType(Zenvidex.Fenvolin.Data.SystemObjectTypes.NotObjects)]
	public abstract class Permissions<T> : Zenvidex.Fenvolin.Data.DataObjectList<T> where T : Permission, new()
	{
		/// <summary>
		/// Null means not yet computed. The getter asks Security.GetObjectAccess once, using the
		/// list's ObjectID and DetailTypeID parameters and the general access name, then reuses the
		/// answer.
		/// </summary>
		private bool? allowEdit = null;
		private bool AllowEdit
		{
			get
			{
				if (!allowEdit.HasValue)
				{
					allowEdit = this.Application.Security.GetObjectAccess(this.Params[Constants.ObjectID].AsLongInt, this.Params[Constants.DetailTypeID].AsLongInt, Constants.general);
				}
				return allowEdit.Value;
			}
		}

		/// <summary>
		/// Forces the next AllowEdit read to query security again. BuildQuery calls this so that
		/// changed parameters take effect.
		/// </summary>
		protected void ClearAllowEdit()
		{
			allowEdit = null;
		}

		public override bool CanDelete
		{
			get
			{
				// The access check is combined with the base rule, so either one can refuse.
				// CanEdit and CanInsert below follow the same rule.
				return AllowEdit && base.CanDelete;
			}
		}

		public override bool CanEdit
		{
			get
			{
				return AllowEdit && base.CanEdit;
			}
		}

		public override bool CanInsert
		{
			get
			{
				return AllowEdit && base.CanInsert;
			}
		}

		public PropertyDef ObjectID
		{
			get
			{
				return this.PropertyDefs[Constants.ObjectID];
			}
		}

		public PropertyDef PrincipalID
		{
			get
			{
				return this.PropertyDefs[Constants.PrincipalID];
			}
		}

		public PropertyDef PrincipalName
		{
			get
			{
				return this.PropertyDefs[Constants.PrincipalName];
			}
		}

		/// <summary>
		/// Adds one boolean field property for a permission flag, unless a property of that name
		/// already exists. Its params record the property name, permission name, internal name and
		/// permission type ID.
		/// </summary>
		protected void CreateDynamicPermissionProperty(string name, string captionLangId, object permissionName, object internalName, object id, bool defaultValue)
		{
			if (!this.PropertyDefs.Contains(name))
			{
				BoolFieldPropertyDef propDef = this.PropertyDefs.CreateDynamicProperty(typeof(BoolFieldPropertyDef), name) as BoolFieldPropertyDef;
				propDef.FieldName = name;
				propDef.Description = name;
				propDef.Caption = captionLangId;
				propDef.PropAccess = PropertyAccess.InsertEdit;
				propDef.DefaultValue = default(bool);
				propDef.Params[Constants.PropertyName].Value = name;
				propDef.Params[Constants.PermissionName].Value = permissionName;
				propDef.Params[Constants.InternalName].Value = internalName;
				propDef.Params[Constants.ID].Value = id;
				// The default comes from the caller's flag and overrides the default(bool)
				// assigned a few lines above.
				propDef.DefaultValue = defaultValue ? Constants.True : Constants.False;
				propDef.IsSystem = true;
			}
		}

		protected override void BuildQuery()
		{
			// The list is closed before its dynamic property definitions are cleared and rebuilt
			// for the permission types read below.
			this.Close();
			base.BuildQuery();
			this.PropertyDefs.ClearDynamicProperties();
			// The SQL is reset to empty so nothing is left from a previous build. If no permission
			// types come back, the statements stay empty.
			this.UpdateSQL = this.DeleteSQL = this.InsertSQL = "";
			this.ClearAllowEdit();
			// A missing DetailTypeID parameter is treated like -1, which selects rows whose detail
			// type is NULL.
			long detailTypeID = this.Params.Contains(Constants.DetailTypeID) ? this.Params[Constants.DetailTypeID].AsLongInt : -1;
			QB.SelectQuery select = QB.SqlQuery.CreateSelectQuery();
			QB.Schema.Views.ObjectPermissions result = select.From.AddView<QB.Schema.Views.ObjectPermissions>(Constants.Result);
			select.Columns.AddAllColumns(result);
			// The per-type columns are removed so that rows for different permission types fold
			// into one grouped row per principal. The loop then adds those types back as pivoted
			// flag columns.
			select.Columns.Remove(select.Columns[Constants.PermissionTypeID]);
			select.Columns.Remove(select.Columns[Constants.GrantorID]);
			select.Columns.Remove(select.Columns[Constants.Denied]);
			select.Columns.Remove(select.Columns[Constants.Allowed]);
			select.Columns.Remove(select.Columns[Constants.DetailTypeID]);
			QB.QueryParameter objectId = select.Parameters.Add(Constants.ObjectID, Zenvidex.Fenvolin.Data.PropertyType.LongInt);
			if (detailTypeID == -1)
			{
				select.Where.IsNull(result.DetailTypeID);
			}
			else
			{
				select.Where.EqualTo(result.DetailTypeID, detailTypeID);
			}
			select.Where.EqualTo(result.ObjectID, objectId);
			// Every remaining column is grouped, GrantorName included. So one principal appears
			// once per grantor, ordered by principal name.
			select.GroupBy.Add(result.GrantorName);
			select.GroupBy.Add(result.PrincipalName);
			select.GroupBy.Add(result.ObjectID);
			select.GroupBy.Add(result.PrincipalID);
			select.GroupBy.Add(result.ObjectTypeID);
			select.GroupBy.Add(result.ObjectTypeName);
			select.GroupBy.Add(result.ObjectName);
			select.GroupBy.Add(result.ObjectNotation);
			select.GroupBy.Add(result.ImageIndex);
			select.GroupBy.Add(result.IsOwnerOrSa);
			select.OrderBy.Add(result.PrincipalName);
			// The text form of the detail type, either NULL or the number, is formatted into the
			// per-type SQL statements below.
			string detailType = detailTypeID == -1 ? "NULL" : detailTypeID.ToString();
			// Each row of this table describes one permission type for the object. It supplies the
			// name, internal name, default value and ID that drive the loop.
			using (DataTable dt = this.Application.SqlQueryTable(SqlStatements.SelectAllPermissions, false, Constants.ObjectIDParam, this.Params[Constants.ObjectID].AsLongInt, Constants.DetailTypeIDParam, detailTypeID, Constants.OwnerSa, false))
			{
				StringBuilder insertBuilder = new StringBuilder();
				StringBuilder updateBuilder = new StringBuilder();
				StringBuilder deleteBuilder = new StringBuilder();
				foreach (DataRow rec in dt.Rows)
				{
					string permissionName = rec[Constants.Name].ToString();
					object internalName = rec[Constants.InternalName].ToString();
					string allowedPropName = internalName + Constants.Allowed;
					string deniedPropName = internalName + Constants.Denied;
					// The default value follows DefaultPermissionValueProperty: 1 makes Allowed
					// true by default, -1 makes Denied true, and 0 leaves both false.
					int defaultValue = Converter.ToInt32(rec[Constants.DefaultValue]);
					long permissionTypeId = long.Parse(rec[Constants.ID].ToString());
					QB.Condition permissionTypeIDIsMatched = QB.ConditionExtensions.EqualTo(result.PermissionTypeID, permissionTypeId);
					// This pivots one permission type into a column. CASE gives the row's Allowed
					// value as an integer when its PermissionTypeID matches, and 0 otherwise. SUM
					// adds these over the group, ISNULL turns an empty sum into 0, and the result
					// is cast to boolean. Example: a group with a matching row where Allowed is 1
					// sums to 1, which gives true. A group with no matching row sums to 0, which
					// gives false. The Denied column below is built the same way.
					QB.Expression allowedOn2 = QB.Case.End(QB.Case.Else(QB.Case.Then(QB.Case.When(permissionTypeIDIsMatched), QB.ConditionExtensions.CastAs(result.Allowed, Zenvidex.Fenvolin.Data.PropertyType.Integer)), 0));
					select.Columns.Add(QB.ConditionExtensions.CastAs(QB.ConditionExtensions.IsNull(QB.ConditionExtensions.Sum(allowedOn2), 0), Zenvidex.Fenvolin.Data.PropertyType.Boolean), allowedPropName);
					QB.Expression deniedOn2 = QB.Case.End(QB.Case.Else(QB.Case.Then(QB.Case.When(permissionTypeIDIsMatched), QB.ConditionExtensions.CastAs(result.Denied, Zenvidex.Fenvolin.Data.PropertyType.Integer)), 0));
					select.Columns.Add(QB.ConditionExtensions.CastAs(QB.ConditionExtensions.IsNull(QB.ConditionExtensions.Sum(deniedOn2), 0), Zenvidex.Fenvolin.Data.PropertyType.Boolean), deniedPropName);
					CreateDynamicPermissionProperty(allowedPropName, TranslateHelper.GetValue(Constants.PermissionValueAllowed), permissionName, internalName, permissionTypeId, defaultValue == 1);
					CreateDynamicPermissionProperty(deniedPropName, TranslateHelper.GetValue(Constants.PermissionValueDenied), permissionName, internalName, permissionTypeId, defaultValue == -1);
					// Insert and update use the same per-type statement, filled with the type ID,
					// the detail type and the two property names. Delete needs only the type ID
					// and the detail type.
					insertBuilder.Append(string.Format(SqlStatements.SetPermissionPermissionType, permissionTypeId, detailType, allowedPropName, deniedPropName));
					updateBuilder.Append(string.Format(SqlStatements.SetPermissionPermissionType, permissionTypeId, detailType, allowedPropName, deniedPropName));
					deleteBuilder.Append(string.Format(SqlStatements.DeletePermissionPermissionType, permissionTypeId, detailType));
				}
				this.InsertSQL = insertBuilder.ToString();
				this.UpdateSQL = updateBuilder.ToString();
				this.DeleteSQL = deleteBuilder.ToString();
			}
			this.SelectSqlQuery = (Zenvidex.Fenvolin.QB.SqlQuery)select;
			this.RefreshSqlQuery = this.SelectSqlQuery.Clone();
			// Refresh narrows the cloned select to one principal on this object by adding a
			// PrincipalID parameter beside the existing ObjectID one.
			QB.QueryParameter principalId = this.RefreshSqlQuery.Parameters.Add(Constants.PrincipalID, Zenvidex.Fenvolin.Data.PropertyType.LongInt);
			this.RefreshSqlQuery.FirstQuery.Where.And(QB.ConditionExtensions.EqualTo(objectId, result.ObjectID).And(QB.ConditionExtensions.EqualTo(principalId, result.PrincipalID)));
		}
	}

	/// <summary>
	/// The keys 0, 1 and -1 are the same values that BuildQuery reads as a permission type's
	/// default value: default, allowed and denied.
	/// </summary>
	[Zenvidex.Fenvolin.Data.KeyValueItems("0", "Fenvolin_ObjectPermissions_Default")]
	[Zenvidex.Fenvolin.Data.KeyValueItems("1", "Fenvolin_ObjectPermissions_Allowed")]
	[Zenvidex.Fenvolin.Data.KeyValueItems("-1", "Fenvolin_ObjectPermissions_Denied")]
	[Zenvidex.Fenvolin.Data.AllowFiltering(true)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class DefaultPermissionValueProperty : Zenvidex.Fenvolin.Data.StringListFieldProperty
	{
		public DefaultPermissionValueProperty(Zenvidex.Fenvolin.Data.BizObject owner)
			: base(owner)
		{
		}

		protected override object PostValue
		{
			get
			{
				// The posted value is converted to a signed byte, which holds the three keys -1, 0
				// and 1.
				return Convert.ToSByte(base.PostValue);
			}
		}
	}
}
