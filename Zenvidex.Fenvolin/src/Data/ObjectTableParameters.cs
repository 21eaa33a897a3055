/*
 * Defines a row type with ID, notation and value, and a list that builds its own query. BuildQuery
 * first checks the owner's parameter list. It then selects the owner's level-0 parameters and adds
 * one ObjectParameters view per deeper level, each joined on ParentID. Every level gets a notation
 * column, a value column and matching dynamic property definitions. The joins are inner unless
 * AllParams is set, and then they are left joins, so rows without deeper levels are kept. The
 * generated names are remembered so the next build can remove their properties first.
 */
#region Using Directives

using System;
using System.Linq;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using SYS = Zenvidex.Fenvolin.QB.Schema;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#endregion

namespace Zenvidex.Fenvolin.Data {
	[ComVisible(false)]
	public sealed class ObjectTableParameter : DataObject, IObjectTableParameter {
		private readonly IdFieldProperty _idProperty;
		private readonly StringFieldProperty _itemNotationProperty;
		private readonly StringFieldProperty _itemValueProperty;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ObjectTableParameter() {
			// Each field property is bound to this row.
			_idProperty = new IdFieldProperty(this);
			_itemNotationProperty = new StringFieldProperty(this);
			_itemValueProperty = new StringFieldProperty(this);
		}

		[IsRequired]
		[IsKeyProperty]
		[PropertyRole(PropertyRole.ID)]
		[ObjectType(SystemObjectTypes.NotObjects)]
		[Caption("Fenvolin_IDSTRING")]
		[Description("Fenvolin_ObjectTableParameters_IdentifierDescription")]
		[FieldName("ID")]
		public IdFieldProperty ID { [MethodImpl(MethodImplOptions.NoInlining)] get { return _idProperty; } }

		[Caption("Fenvolin_Notation")]
		[Description("Fenvolin_ObjectTableParameters_ParameterNotationDescription")]
		[FieldName("ParameterNotation")]
		public StringFieldProperty Notation { [MethodImpl(MethodImplOptions.NoInlining)] get { return _itemNotationProperty; } }

		[Caption("Fenvolin_ObjectTableParameters_Value")]
		[Description("Fenvolin_ObjectTableParameters_ValueDescription")]
		[FieldName("StringValue")]
		public StringFieldProperty Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _itemValueProperty; } }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Refresh() {
		}
	}

	/// <summary>
	/// AllParams defaults to false (inner joins), and OwnerID defaults to -1.
	/// </summary>
	[ComVisible(false)]
	[Param("AllParams", ParamType.Boolean, false)]
	[Param("OwnerID", ParamType.LongInt, -1)]
	public sealed class ObjectTableParameters : DataObjectList<ObjectTableParameter>, IObjectTableParameters {
		/// <summary>
		/// Parallel arrays from the last build with the same length. Index i holds the names for
		/// level i+1.
		/// </summary>
		private String[] _notationFieldNames;
		private String[] _valuesFieldNames;

		/// <summary>
		/// Идентификатор
		/// </summary>
		public PropertyDef ID { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs["ID"]; } }

		/// <summary>
		/// Нотация параметра
		/// </summary>
		public PropertyDef Notation { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs["Notation"]; } }

		/// <summary>
		/// Значение
		/// </summary>
		public PropertyDef Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return PropertyDefs["Value"]; } }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void BuildQuery() {
			// Order matters: close, run the base build and validate the owner before the select is
			// rebuilt from scratch.
			Close();
			base.BuildQuery();
			long ownerId = Params["OwnerID"].AsLongInt;
			CheckParameterList(ownerId);
			SelectSqlQuery = null;
			SelectQuery sql = SelectSqlQuery.CreateQuery();
			SelectSqlQuery.Add(sql);

			// Drops the dynamic properties from the previous build so that stale level columns do
			// not remain beside the new ones.
			if (_notationFieldNames != null) {
				for (Int32 index = 0; index < _notationFieldNames.Length; index++) {
					if (PropertyDefs.Contains(_notationFieldNames[index]))
						PropertyDefs.RemoveDynamicProperty(_notationFieldNames[index]);
					if (PropertyDefs.Contains(_valuesFieldNames[index]))
						PropertyDefs.RemoveDynamicProperty(_valuesFieldNames[index]);
				}
			}

			QB.Schema.Views.ObjectParameters obp = sql.From.AddView<QB.Schema.Views.ObjectParameters>("ObjectParameters");
			sql.Columns.Add(obp.ID);
			sql.Columns.Add(obp.ParameterNotation, "ParameterNotation");
			sql.Columns.Add(obp.StringValue, "StringValue");
			QueryParameter ownerIdParam = SelectSqlQuery.Parameters.Add("OwnerID", PropertyType.LongInt);
			sql.Where.EqualTo(obp.OwnerID, ownerIdParam);
			// Level 0 marks the root parameters. Deeper levels are reached only through the joins
			// below.
			sql.Where.EqualTo(obp.Level, 0);
			sql.OrderBy.Add(obp.ParameterNotation);
			sql.OrderBy.Add(obp.StringValue);

			// GetMaxLevel returns MAX(level)+1, so the decrement gives the number of levels below
			// the root. For example, a max level of 2 gives 3, then depth 2, which produces
			// Notation1, StringValue1, Notation2 and StringValue2.
			Int32 depth = GetMaxLevel(ownerId);
			depth--;
			Boolean outer = Params["AllParams"].AsBoolean;

			_notationFieldNames = new String[depth];
			_valuesFieldNames = new String[depth];
			QB.Schema.Views.ObjectParameters parentObj = null;
			Join join = null;

			// Each pass adds a node at level+1 whose ParentID equals the previous alias's ID. On
			// pass 0 the parent is the root view, and on pass 1 the parent is
			// ObjectParametersNode0.
			for (Int32 level = 0; level < depth; level ++) {
				if (parentObj != null)
					obp = parentObj;

				parentObj = sql.From.AddView<QB.Schema.Views.ObjectParameters>("ObjectParametersNode" + level.ToString());
				// The first join starts from the root view, and later joins chain onto it, so a
				// single join tree is added at the end.
				if (level == 0)
					join = outer ? obp.LeftJoin(parentObj).On(ConditionExtensions.EqualTo(obp.ID, parentObj.ParentID).And(new Condition[] { ConditionExtensions.EqualTo(parentObj.Level, (Expression)(level + 1)) })) : obp.InnerJoin(parentObj).On(ConditionExtensions.EqualTo(obp.ID, parentObj.ParentID).And(new Condition[] { ConditionExtensions.EqualTo(parentObj.Level, (Expression)(level + 1)) }));
				else
					join = outer ? join.LeftJoin(parentObj).On(ConditionExtensions.EqualTo(parentObj.ParentID, obp.ID).And(new Condition[] { ConditionExtensions.EqualTo(parentObj.Level, (Expression)(level + 1)) })) : join.InnerJoin(parentObj).On(ConditionExtensions.EqualTo(parentObj.ParentID, obp.ID).And(new Condition[] { ConditionExtensions.EqualTo(parentObj.Level, (Expression)(level + 1)) }));

				// Generated names are 1-based, matching the joined level.
				String notationName = "Notation" + (level + 1).ToString();
				_notationFieldNames[level] = notationName;
				FieldPropertyDef prop = (FieldPropertyDef)PropertyDefs.CreateDynamicProperty(typeof(FieldPropertyDef), notationName);
				prop.FieldName = notationName;
				prop.Caption = notationName;
				prop.Description = prop.Caption;
				prop.IsSystem = true;
				sql.Columns.Add(parentObj.ParameterNotation, notationName);

				String valueName = "StringValue" + (level + 1).ToString();
				_valuesFieldNames[level] = valueName;
				prop = (FieldPropertyDef)PropertyDefs.CreateDynamicProperty(typeof(FieldPropertyDef), valueName);
				prop.FieldName = valueName;
				prop.Caption = valueName;
				prop.Description = prop.Caption;
				prop.IsSystem = true;
				sql.Columns.Add(parentObj.StringValue, valueName);

				// Sorting goes root first, then each level's notation and value in turn.
				sql.OrderBy.Add(parentObj.ParameterNotation);
				sql.OrderBy.Add(parentObj.StringValue);
			}

			// With depth 0 no join is built and only root columns are selected.
			if (join != null)
				sql.Joins.Add(join);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CheckParameterList(Int64 ownerId) {
			// Rows with a null ParentID are sorted first, so the first row is a root when one
			// exists. No rows, or no root row, throws.
			KeyValueList lst = Application.SqlQuery("SELECT CASE WHEN ParentID IS NULL THEN 1 ELSE 0 END FROM ObjectParameters WHERE AO_ID_1000000001 = @AO_ID_1000000001 ORDER BY 1 DESC", false, SystemBusinessClassNames.System_Name, ownerId);
			if ((lst.Count <= 0) || (Converter.ToInt32(lst[0].Value) == 0))
				throw new ObjectTableParametersException(this, (String)(Translate)ErrorStrings.ObjectTableParameters_WrongTableParameterList);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Int32 GetMaxLevel(Int64 ownerId) {
			// An empty result throws, because an owner with no table parameters cannot be listed.
			KeyValueList lst = Application.SqlQuery("SELECT MAX(level) FROM ObjectParameters LEFT JOIN BusinessClasses ON ObjectParameters.OwnerID = BusinessClasses.ID WHERE BusinessClasses.Name = @Name AND OwnerID = @OwnerID", false, SystemBusinessClassNames.System_Name, ownerId);
			if (lst.Count > 0)
				return (Converter.ToInt32(lst[0].Value) + 1);
			throw new ObjectTableParametersException(this, (String)(Translate)ErrorStrings.ObjectTableParameters_TheObjectMustHaveTableParameter);
		}

		/// <summary>
		/// Returns a copy so callers cannot change the stored names. It is null before the first
		/// build.
		/// </summary>
		public String[] NotationFieldNames { [MethodImpl(MethodImplOptions.NoInlining)] get {
			if (_notationFieldNames == null)
				return null;
			String[] items = new String[_notationFieldNames.Length];
			for (Int32 index = 0; index < _notationFieldNames.Length; index++)
				items[index] = _notationFieldNames[index];

			return items;
		} }

		/// <summary>
		/// Like NotationFieldNames, this returns a copy, or null before the first build.
		/// </summary>
		public String[] ValuesFiedNames { [MethodImpl(MethodImplOptions.NoInlining)] get {
			if (_valuesFieldNames == null)
				return null;
			String[] items = new String[_valuesFieldNames.Length];
			for (Int32 index = 0; index < _valuesFieldNames.Length; index++)
				items[index] = _valuesFieldNames[index];
			return items;
			} }
	}
}
