/*
 * Builds the rows for one object's dependency list. The constructor stores the object ID as the
 * ObjectID parameter, and BuildQuery turns it into one SQL expression over the Dependencies and
 * Dependencies2 views. It has a select of type-0 dependencies and a select of type-3 dependencies
 * reached through owned objects, joined by UNION ALL and sorted by object type name. The
 * PropertyDef accessors fetch the result's column definitions by their World keys.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Main
{
	[ParamAttribute("ObjectID", ParamType.LongInt, -1, PropertyRole.Default)]
	[CaptionAttribute("Fenvolin_Main_Plugin_WhereUsed")]
	internal sealed class WhereUsedItems : DataObjectList<WhereUsedItem>
	{
		public PropertyDef ID
		{
			get { return PropertyDefs[World.ID]; }
		}

		public PropertyDef ObjectID
		{
			get { return PropertyDefs[World.ObjectID]; }
		}

		public PropertyDef DependentObjectID
		{
			get { return PropertyDefs[World.DependentObjectID]; }
		}

		public PropertyDef Notation
		{
			get { return PropertyDefs[World.Notation]; }
		}

		public PropertyDef Name
		{
			get { return PropertyDefs[World.Name]; }
		}

		public PropertyDef ImageIndex
		{
			get { return PropertyDefs[World.ImageIndex]; }
		}

		public PropertyDef ObjectTypeName
		{
			get { return PropertyDefs[World.ObjectTypeName]; }
		}

		public WhereUsedItems(Application app, long objectId)
		{
			SetCreateParams(app, null);
			// The query declares a parameter under the same World.ObjectID name, so this value is
			// what its filters compare against.
			Params[World.ObjectID].AsLongInt = objectId; 
		}

		protected override void BuildQuery()
		{
			base.BuildQuery();
			
			// 添加向下匹配项
			SqlQuery sqlExpression = new SqlQuery();
			QueryParameter objId = sqlExpression.Parameters.Add(World.ObjectID, PropertyType.LongInt);
			
			SelectQuery queryDown = sqlExpression.CreateQuery();
			var vDown = queryDown.From.AddView<Dependencies>("Down");
			queryDown.Columns.Add(vDown.ID);
			// In this select the referenced object is reported as ObjectID, and DependentObjectID
			// is always the constant -1.
			queryDown.Columns.Add(vDown.DependentObjectID, World.ObjectID);
			queryDown.Columns.Add(-1, World.DependentObjectID);
			queryDown.Columns.Add(vDown.ObjectName, "ObjectName");
			queryDown.Columns.Add(vDown.ObjectNotation, "ObjectNotation");
			queryDown.Columns.Add(vDown.FieldDescription);
			queryDown.Columns.Add(vDown.ObjectTypeName, World.ObjectTypeName);
			queryDown.Columns.Add(vDown.ObjectTypeID);
			queryDown.Columns.Add(vDown.ImageIndex, World.ImageIndex);
			queryDown.Columns.Add(vDown.DependencyType);
			queryDown.Where.EqualTo(objId, vDown.ObjectID)
				.EqualTo(vDown.DependencyType, 0);

			// The NOT EXISTS subquery looks for two Dependencies2 rows sharing a
			// DependentObjectID, one for the given object with Ownership 0 and the other with
			// Ownership 1.
			var exists = queryDown.CreateSubQueryUnion();
			var s = exists.CreateSelectQuery();
			var v1 = s.From.AddView<Dependencies2>("NotDown1");
			var v2 = s.From.AddView<Dependencies2>("NotDown2");
			s.Joins.Add(v1.InnerJoin(v2, new Condition().EqualTo(v1.DependentObjectID, v2.DependentObjectID)));
			s.Where.EqualTo(objId, v1.ObjectID)
				.EqualTo(v1.Ownership, 0)
				.EqualTo(v2.Ownership, 1);
			s.Columns.Add(v2.ID);
			exists.Add(s);
			queryDown.Where.NotExists(exists);

			sqlExpression.Add(queryDown);

			// 添加向上匹配项
			SelectQuery queryUp = sqlExpression.CreateQuery();
			var vDown1 = queryUp.From.AddView<Dependencies2>("Down");
			var vDown2 = queryUp.From.AddView<Dependencies>("NotDown2");
			queryUp.Columns.AddAllColumns(vDown2);
			queryUp.Joins.Add(vDown1.InnerJoin(vDown2, new Condition().EqualTo(vDown1.DependentObjectID, vDown2.ObjectID)));
			queryUp.Where.EqualTo(objId, vDown1.ObjectID)
				.EqualTo(vDown1.Ownership, 0)
				.EqualTo(vDown2.DependencyType, 3);
			// UNION ALL appends the rows of the second select to those of the first, so the two
			// column lists must agree in count and order.
			sqlExpression.Add(queryUp, UnionType.UnionAll);

			sqlExpression.OrderBy.Add(sqlExpression.Columns[World.ObjectTypeName], SortOrder.Ascending);
			SelectSqlQuery = sqlExpression;
		}
	}
}
