/*
 * Builds the rows for one business object's detail-type tree as one SQL statement of three SELECTs
 * joined by UNION ALL. All three SELECTs are bound to a single long-integer parameter, which the
 * constructor fills with the object ID. The first SELECT yields a single row for the object
 * itself, with a composed caption. The second and third yield one row per detail type assigned
 * through ObjectTypeDetails, matched either on the object's own ID or on its ObjectTypeID.
 * BuildQuery hands the finished query to the base list through SelectSqlQuery.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Objects = Zenvidex.Fenvolin.QB.Schema.Views.Objects;
using ObjectTypeDetails = Zenvidex.Fenvolin.QB.Schema.Views.ObjectTypeDetails;
using DetailTypes = Zenvidex.Fenvolin.QB.Schema.Views.DetailTypes;
using ObjectTypes = Zenvidex.Fenvolin.QB.Schema.Views.ObjectTypes;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_DetailTypes_DetailTypesCaption")]
	[Param("ObjectID", ParamType.LongInt, -1)]
	internal class ObjectDetails : DataObjectList<ObjectDetailsItem>
	{
		/// <summary>
		/// The parameter is written after SetCreateParams, through base.Params and under the same
		/// key BuildQuery uses for its query parameter, so one value reaches all three SELECTs.
		/// </summary>
		public ObjectDetails(Zenvidex.Fenvolin.Data.Application app, long objectId)
		{
			base.SetCreateParams(app, null);
			base.Params[StringTable.Get(5300)].AsLongInt = objectId;
		}

		protected override void BuildQuery()
		{
			base.BuildQuery();
			string machineName = (string)(Translate)StringTable.Get(59646);
			string objectCaption = (string)(Translate)StringTable.Get(59676);
			SqlQuery sqlQuery = new SqlQuery();
			QueryParameter queryParameter = sqlQuery.Parameters.Add(StringTable.Get(5300), PropertyType.LongInt);
			SelectQuery selectQuery = sqlQuery.CreateQuery();
			QB.Schema.Views.Objects objects = selectQuery.From.AddView<QB.Schema.Views.Objects>(StringTable.Get(59714));
			// Caption prefix: objectCaption when the object's ObjectTypeID is 99, otherwise
			// machineName.
			Expression expr = Expression.SearchedCase(new Condition[]
			{
				new Condition().EqualTo(objects.ObjectTypeID, 99.0)
			}, new Expression[]
			{
				objectCaption,
				machineName
			});
			Expression expr2 = Expression.SearchedCase(new Condition[]
			{
				new Condition().IsNotNull(objects.Notation)
			}, new Expression[]
			{
				objects.Notation,
				objects.Name
			});
			// Caption body: when both Notation and Name are set, it joins them with a separator
			// string; otherwise expr2 falls back to Notation alone, or to Name when Notation is
			// null, e.g. Notation null and Name "Pump" gives "Pump".
			Expression expr3 = Expression.SearchedCase(new Condition[]
			{
				new Condition().IsNotNull(objects.Notation).And(new Condition[]
				{
					new Condition().IsNotNull(objects.Name)
				})
			}, new Expression[]
			{
				objects.Notation + StringTable.Get(54164) + objects.Name,
				expr2
			});
			// All three SELECTs list five columns in the same order, so UNION ALL lines them up by
			// position. This row takes -1 as its key and -2 in the second column, while detail
			// rows put -1 in that second column, the same value as this row's key.
			selectQuery.Columns.Add((Expression)(-1), StringTable.Get(22));
			selectQuery.Columns.Add((Expression)(-2), StringTable.Get(52956));
			selectQuery.Columns.Add(expr + StringTable.Get(59722) + expr3 + StringTable.Get(59730), StringTable.Get(4998));
			selectQuery.Columns.Add(queryParameter, StringTable.Get(5300));
			selectQuery.Columns.Add((Expression)(-1), StringTable.Get(35660));
			selectQuery.Where.EqualTo(objects.ID, queryParameter);
			// Detail types for an object whose ObjectTypeID is 99: here the object's own ID is
			// matched against ObjectTypeDetails.ObjectTypeID.
			SelectQuery selectQuery2 = sqlQuery.CreateQuery();
			QB.Schema.Views.Objects objects2 = selectQuery2.From.AddView<QB.Schema.Views.Objects>(StringTable.Get(59736));
			ObjectTypeDetails objectTypeDetails = selectQuery2.From.AddView<ObjectTypeDetails>(StringTable.Get(59742));
			DetailTypes detailTypes = selectQuery2.From.AddView<DetailTypes>(StringTable.Get(59752));
			ObjectTypes objectTypes = selectQuery2.From.AddView<ObjectTypes>(StringTable.Get(59760));
			Join join = new Join(objects2, objectTypeDetails, JoinType.Inner, new Condition().EqualTo(objects2.ID, objectTypeDetails.ObjectTypeID)).InnerJoin(detailTypes, new Condition().EqualTo(detailTypes.ID, objectTypeDetails.DetailTypeID)).InnerJoin(objectTypes, new Condition().EqualTo(detailTypes.ObjectTypeID, objectTypes.ID));
			selectQuery2.Joins.Add(join);
			selectQuery2.Columns.Add(objectTypeDetails.DetailTypeID, StringTable.Get(22));
			selectQuery2.Columns.Add((Expression)(-1), StringTable.Get(52956));
			selectQuery2.Columns.Add(objectTypeDetails.Notation);
			selectQuery2.Columns.Add(objects2.ID, StringTable.Get(5300));
			selectQuery2.Columns.Add(objectTypes.ImageIndex, StringTable.Get(35660));
			selectQuery2.Where.EqualTo(objects2.ID, queryParameter).EqualTo(objects2.ObjectTypeID, 99.0);
			// Detail types assigned to the object's type, matched through its ObjectTypeID;
			// objectTypes3 is left-joined on the object's own ID, so an object with no matching
			// ObjectTypes row still passes.
			SelectQuery selectQuery3 = sqlQuery.CreateQuery();
			QB.Schema.Views.Objects objects3 = selectQuery3.From.AddView<QB.Schema.Views.Objects>(StringTable.Get(59736));
			ObjectTypeDetails objectTypeDetails2 = selectQuery3.From.AddView<ObjectTypeDetails>(StringTable.Get(59742));
			DetailTypes detailTypes2 = selectQuery3.From.AddView<DetailTypes>(StringTable.Get(59752));
			ObjectTypes objectTypes2 = selectQuery3.From.AddView<ObjectTypes>(StringTable.Get(59760));
			ObjectTypes objectTypes3 = selectQuery3.From.AddView<ObjectTypes>(StringTable.Get(59768));
			Join join2 = new Join(objects3, objectTypeDetails2, JoinType.Inner, new Condition().EqualTo(objects3.ObjectTypeID, objectTypeDetails2.ObjectTypeID)).InnerJoin(detailTypes2, new Condition().EqualTo(detailTypes2.ID, objectTypeDetails2.DetailTypeID)).InnerJoin(objectTypes2, new Condition().EqualTo(detailTypes2.ObjectTypeID, objectTypes2.ID)).LeftJoin(objectTypes3, new Condition().EqualTo(objects3.ID, objectTypes3.ID));
			selectQuery3.Joins.Add(join2);
			selectQuery3.Columns.Add(objectTypeDetails2.DetailTypeID, StringTable.Get(22));
			selectQuery3.Columns.Add((Expression)(-1), StringTable.Get(52956));
			selectQuery3.Columns.Add(objectTypeDetails2.Notation);
			selectQuery3.Columns.Add(objects3.ID, StringTable.Get(5300));
			selectQuery3.Columns.Add(objectTypes2.ImageIndex, StringTable.Get(35660));
			// For an object of type 99, detail type 5998 is kept only when the left-joined
			// ObjectTypes row has Arranged equal to 1; objects of any other type keep every row.
			selectQuery3.Where.EqualTo(objects3.ID, queryParameter).And(new Condition[]
			{
				new Condition().NotEqualTo(objects3.ObjectTypeID, 99.0).Or(new Condition[]
				{
					new Condition().NotEqualTo(detailTypes2.ID, 5998).Or(new Condition[]
					{
						new Condition().EqualTo(objectTypes3.Arranged, 1)
					})
				})
			});
			sqlQuery.Add(selectQuery);
			// UNION ALL keeps duplicates, so a type-99 object can list the same detail type from
			// both the second and the third SELECT.
			sqlQuery.AddUnion(UnionType.UnionAll).Add(selectQuery2);
			sqlQuery.AddUnion(UnionType.UnionAll).Add(selectQuery3);
			base.SelectSqlQuery = sqlQuery;
		}

		public override string OwnerCaption
		{
			get
			{
				return null;
			}
		}
	}
}
