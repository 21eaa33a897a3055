/*
 * Defines the entities that list document specification lines linked to a component collection,
 * and the SQL that writes those lines back. Each collection class's Created sets parameterised
 * insert and update templates. Its BuildQuery replaces the inherited select columns with columns
 * from three views: the component-collection link view, a document view and a specification-line
 * view. These are inner-joined, and the result is filtered by @CollectionID. A refresh query
 * cloned from it selects one row by its link ID. The consumer line item fills its lookup list from
 * the current accounting document. The consumer specification collection takes its counteragent
 * from the current consumer.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System;
	using System.ComponentModel;
	using Newtonsoft.Json;
	using System.Data.Common;
	using System.Runtime.CompilerServices;
	using System.Data.SqlTypes;

	using Zenvidex.Fenvolin.QB;
	using Zenvidex.Fenvolin.QB.Schema;
	using Zenvidex.Fenvolin.QB.Schema.Views;

	using Zenvidex.Fenvolin;
	// 组件集关联的凭证规格
	[System.Runtime.InteropServices.ComVisible(false)]
	[Caption("Fenvolin_CalcDocsSpecForLinkedComponentCollection_LinkedItemsOfCalculatedDocumentSpecifications")]
	public sealed class LinkedItemsOfCalculatedDocumentSpecificationForComponentCollection : InventoryObjectsLinkedToComponentCollectionBase<LinkedItemOfCalculatedDocumentSpecificationForComponentCollection>, ILinkedItemsOfCalculatedDocumentSpecificationForComponentCollection
	{
		// property DocumentLinkTypeNotation : 连接类型
		public PropertyDef DocumentLinkTypeNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The key strings in these getters equal column aliases that BuildQuery assigns,
				// for example DocumentSum and ClSpecificationID. An alias renamed in one place no
				// longer matches the string in the other.
				return PropertyDefs["DocumentLinkTypeNotation"];
			}
		}
		// property DocumentSum : 单据金额
		public PropertyDef DocumentSum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// This alias is given to the document view's Sum column in BuildQuery. That keeps
				// the document total apart from any Sum column of the line view.
				return PropertyDefs["DocumentSum"];
			}
		}
		// property ClSpecificationID : 调整单规格标识符
		public PropertyDef ClSpecificationID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// This alias is given to the line view's LinkedComponentCollectionsID column in
				// BuildQuery.
				return PropertyDefs["ClSpecificationID"];
			}
		}
		// property SortOrder : 规格行号
		public PropertyDef SortOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["SortOrder"];
			}
		}
		// property NomenclatureID : 商品标识符
		public PropertyDef NomenclatureID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["NomenclatureID"];
			}
		}
		// property Quantity : 数量
		public PropertyDef Quantity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["Quantity"];
			}
		}
		// property MeasureID : 计量单位标识符
		public PropertyDef MeasureID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["MeasureID"];
			}
		}
		// property Cost : 成本
		public PropertyDef Cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["Cost"];
			}
		}
		// property NomenclatureNotation : 商品编号
		public PropertyDef NomenclatureNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["NomenclatureNotation"];
			}
		}
		// property NomenclatureName : 商品
		public PropertyDef NomenclatureName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["NomenclatureName"];
			}
		}
		// property MeasureNotation : 计量单位编号
		public PropertyDef MeasureNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["MeasureNotation"];
			}
		}
		// property ClDocID : 调整单标识符
		public PropertyDef ClDocID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The ClDocID column is filled from the document view's
				// LinkedComponentCollectionsID column. The line view's own ClDocID column is
				// skipped when BuildQuery copies columns.
				return PropertyDefs["ClDocID"];
			}
		}
		// property Number : 编号
		public PropertyDef Number
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["Number"];
			}
		}
		// property CounteragentNotation : 客户编号
		public PropertyDef CounteragentNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["CounteragentNotation"];
			}
		}
		// property CounteragentName : 客户
		public PropertyDef CounteragentName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["CounteragentName"];
			}
		}
		// property Date : 日期
		public PropertyDef Date
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["Date"];
			}
		}
		// property IsAccepted : 单据已被确认
		public PropertyDef IsAccepted
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["IsAccepted"];
			}
		}
		// property Comment : 注解
		public PropertyDef Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["Comment"];
			}
		}
		// property Sum : 金额
		public PropertyDef Sum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs["Sum"];
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Created()
		{
			// The base runs first, so the two assignments below replace any insert or update text
			// it set.
			base.Created();
			// Quantity and Cost are stored with their sign flipped. An entered quantity of 5 and
			// cost of 120 are written as -5 and -120.
			InsertSQL = "insert into \"@Docs\".\"@ClSpecificationItems\"\r\n(\"ClSpecificationID\", \"Quantity\", \"NomenclatureID\", \"MeasureID\", \"Cost\", \"ClDocID\")\r\nvalues (@ClSpecificationID, (-1) * @Quantity, @NomenclatureID, @MeasureID, (-1) * @Cost, @ClDocID)\r\n";
			// The same negation applies on update, so edits keep the stored sign convention.
			// ClSpecificationID and ClDocID are not in the set list, so a line never moves to
			// another document here. Only the row whose ID equals @ID changes.
			UpdateSQL = "update \"@Docs\".\"@ClSpecificationItems\" set \r\n\"NomenclatureID\" = @NomenclatureID, \r\n\"Quantity\" = (-1) * @Quantity, \r\n\"MeasureID\" = @MeasureID, \r\n\"Cost\" = (-1) * @Cost\r\n\r\nwhere ID = @ID\r\n";
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			// The base builds the query, and its source list is kept; only the select columns are
			// cleared below.
			base.BuildQuery();
			QB.SelectQuery questionQuery = this.SelectSqlQuery.FirstQuery;
			questionQuery.Columns.Clear();
			// The first source is cast to the link view. If it is a different view type, the cast
			// throws InvalidCastException.
			QB.Schema.Views.LinkedComponentCollections linkedComponentCollections = ( QB.Schema.Views.LinkedComponentCollections)( questionQuery.From[0]);
			// select from main
			questionQuery.Columns.Add(linkedComponentCollections.ID, "LinkedComponentCollectionsID");
			// The link view's type columns are aliased with Document prefixes and its comment as
			// CollectionComment. This stops them colliding with the same-named columns of the
			// joined views.
			questionQuery.Columns.Add(linkedComponentCollections.LinkTypeID, "DocumentLinkTypeID");
			questionQuery.Columns.Add(linkedComponentCollections.LinkTypeNotation, "DocumentLinkTypeNotation");
			questionQuery.Columns.Add(linkedComponentCollections.LinkTypeComment, "LinkTypeComment");
			questionQuery.Columns.Add(linkedComponentCollections.LinkTypeUID, "LinkTypeUID");
			questionQuery.Columns.Add(linkedComponentCollections.CollectionID, "CollectionID");
			questionQuery.Columns.Add(linkedComponentCollections.Comment, "CollectionComment");
			// begin  join ClDocs
			
			QB.Schema.Views.ClDocs dtl_1 = questionQuery.From.AddView<QB.Schema.Views.ClDocs>("@HT541");
			// Every column of the document view is copied. Four are given explicit aliases, and
			// the rest keep their own names.
			for (int i = 0; i< dtl_1.Columns.Count; i++)
			{
				if (dtl_1.Columns[i].Name == "LinkedComponentCollectionsID")
				{
					// The document's LinkedComponentCollectionsID column is exposed as ClDocID,
					// which is the name the ClDocID property looks up.
					questionQuery.Columns.Add(dtl_1.Columns[i], "ClDocID");
				}
				else if (dtl_1.Columns[i].Name == "Sum")
				{
					questionQuery.Columns.Add(dtl_1.Columns[i], "DocumentSum");
				}
				else if (dtl_1.Columns[i].Name == "DocumentLinkTypeID")
				{
					questionQuery.Columns.Add(dtl_1.Columns[i], "DocumentLinkTypeID");
				}
				else if (dtl_1.Columns[i].Name == "DocumentLinkTypeNotation")
				{
					questionQuery.Columns.Add(dtl_1.Columns[i], "DocumentLinkTypeNotation");
				}
				else
				{
					questionQuery.Columns.Add(dtl_1.Columns[i]);
				}
			}
			// end   join ClDocs
			
			// begin  join CalculatedSpecificationItems
			
			QB.Schema.Views.CalculatedSpecificationItems dtl_2 = questionQuery.From.AddView<QB.Schema.Views.CalculatedSpecificationItems>("@CalculatedSpecificationItems");
			// Line view columns are copied, with LinkedComponentCollectionsID exposed as
			// ClSpecificationID. The line's ClDocID is dropped because the document column above
			// already holds that alias; keeping it would put two ClDocID columns in the select.
			for (int j = 0; j< dtl_2.Columns.Count; j++)
			{
				if (dtl_2.Columns[j].Name == "LinkedComponentCollectionsID")
				{
					questionQuery.Columns.Add(dtl_2.Columns[j], "ClSpecificationID");
				}
				else if (dtl_2.Columns[j].Name != "ClDocID")
				{
					questionQuery.Columns.Add(dtl_2.Columns[j]);
				}
			}
			// end   join CalculatedSpecificationItems
			
	questionQuery.Joins.Add(
	linkedComponentCollections.InnerJoin(dtl_2,
			linkedComponentCollections.OwnerID.EqualTo(dtl_2.ID)).InnerJoin(dtl_1,
			dtl_2.ClDocID.EqualTo(dtl_1.ID)));
			
				// RefreshSqlQuery
			RefreshSqlQuery = SelectSqlQuery.Clone();
			// The inner joins just above link the link view's OwnerID to the line's ID, and the
			// line's ClDocID to the document's ID. A link row with no matching line, or a line
			// with no matching document, is therefore left out of the results. The refresh query
			// is cloned after those joins and so has the same joins and columns.
			QueryParameter pLinkedComponentCollectionsID;
			pLinkedComponentCollectionsID = RefreshSqlQuery.Parameters.Add("LinkedComponentCollectionsID", PropertyType.Identifier);
			// Refresh selects rows whose LinkedComponentCollectionsID column, found through the
			// data source alias, equals the parameter.
			RefreshSqlQuery.FirstQuery.Where.EqualTo(RefreshSqlQuery.FirstQuery.From[DataSourceAlias()].Columns["LinkedComponentCollectionsID"], pLinkedComponentCollectionsID);

			// SelectSqlQuery
			QueryParameter pCollectionID;
			// The CollectionID parameter and its condition are added to SelectSqlQuery only after
			// the clone was taken. The refresh query is built without this condition.
			pCollectionID = SelectSqlQuery.Parameters.Add("CollectionID", PropertyType.LongInt);
			questionQuery.Where.EqualTo(linkedComponentCollections.CollectionID, pCollectionID);
					}
	}
	// 组件集关联的结算规格
	[System.Runtime.InteropServices.ComVisible(false)]
	[Caption("Fenvolin_ConsumerAccDocsSpecForLinkedComponentCollection_LinkedItemOfAccountingDocumentSpecification")]
	public sealed class LinkedItemOfConsumerAccountingDocumentSpecificationForComponentCollection : LinkedItemOfAccountingDocumentSpecificationForComponentCollectionBase, ILinkedItemOfConsumerAccountingDocumentSpecificationForComponentCollection
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LinkedItemOfConsumerAccountingDocumentSpecificationForComponentCollection()
		{
			// Subscribing in the constructor routes every property event of AccSpecificationID to
			// the handler below.
			this.AccSpecificationID.EventHandler += new global::System.EventHandler<PropertyEventArgs>(this.AccSpecificationID_EventHandler);
		}

		[Zenvidex.Fenvolin.Data.RefreshSQL("select * from Views.ConsumerAccountingSpecification where ID = @ID")]
		[Zenvidex.Fenvolin.Data.DisplayProperty("NomenclatureNotation")]
		[FieldMappingAttribute("RegCardNumber", "RegCardNumber")]
		[FieldMappingAttribute("Sum", "Sum")]
		[Zenvidex.Fenvolin.Data.PropertyAccessAttribute(PropertyAccess.Insert)]
		[FieldMappingAttribute("Quantity", "Quantity")]
		[FieldMappingAttribute("SortOrder", "SortOrder")]
		[FieldMappingAttribute("RegCardID", "RegCardID")]
		[global::Zenvidex.Fenvolin.Data.BizObjectListType(typeof(ConsumerAccountingSpecification))]
		[Zenvidex.Fenvolin.Data.ObjectTypeAttribute(Zenvidex.Fenvolin.Data.SystemObjectTypes.ConsumerAccountingSpecification)]
		[Zenvidex.Fenvolin.Data.FieldName("AccSpecificationID")]
		[FieldMappingAttribute("SerialNumberComment", "SerialNumberComment")]
		[FieldMappingAttribute("NomenclatureName", "NomenclatureName")]
		[FieldMappingAttribute("NomenclatureNotation", "NomenclatureNotation")]
		[FieldMappingAttribute("BatchNumber", "BatchNumber")]
		[FieldMappingAttribute("RegCardCost", "RegCardCost")]
		[Zenvidex.Fenvolin.Data.IsRequired]
		[Zenvidex.Fenvolin.Data.IsKeyProperty]
		[FieldMappingAttribute("MeasureNotation", "MeasureNotation")]
		[FieldMappingAttribute("SerialNumber", "SerialNumber")]
		[FieldMappingAttribute("MeasureName", "MeasureName")]
		[Zenvidex.Fenvolin.Data.Caption("Fenvolin_ConsumerAccDocsSpecForLinkedComponentCollection_ConsumerLinkedItemOfAccountingDocumentSpecificationIdentifierd")]
		[FieldMappingAttribute("NomenclatureID", "NomenclatureID")]
		[FieldMappingAttribute("RegCardComment", "RegCardComment")]
		[Zenvidex.Fenvolin.Data.Description("Fenvolin_ConsumerAccDocsSpecForLinkedComponentCollection_ConsumerLinkedItemOfAccountingDocumentSpecificationIdentifierd")]
		[FieldMappingAttribute("BatchComment", "BatchComment")]
		[FieldMappingAttribute("AccSpecificationID", "ID")]
		public override global::Zenvidex.Fenvolin.Data.LookupFieldProperty AccSpecificationID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				// The getter only forwards to the base property; the override exists to carry the
				// attributes above.
				return base.AccSpecificationID;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		void AccSpecificationID_EventHandler(object sender, PropertyEventArgs e)
		{
			// Only list creation is handled; all other event types pass through unchanged.
			if (e.EventType == PropertyEventType.CreatingBizObjectList)
			{
				// The offered specifications are limited to the accounting document whose ID is
				// held in AccDocID, read as a long integer.
				e.BizObjectList = this.Application.Inventory.ConsumerAccountingSpecifications(this.AccDocID.AsLongInt);
			}
		}
	}
	// 结算关联的规格
	[System.Runtime.InteropServices.ComVisible(false)]
	[Caption("Fenvolin_ConsumerAccDocsSpecForLinkedComponentCollection_LinkedItemsOfAccountingDocumentSpecifications")]
	public sealed class LinkedItemsOfConsumerAccountingDocumentSpecificationForComponentCollection : LinkedItemsOfAccountingDocumentSpecificationForComponentCollectionBase<LinkedItemOfConsumerAccountingDocumentSpecificationForComponentCollection>, ILinkedItemsOfConsumerAccountingDocumentSpecificationForComponentCollection, ILinkedItemsOfAccountingDocumentSpecificationForComponentCollectionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Created()
		{
			// As in the other collection, the base sets up first and these templates then replace
			// its SQL.
			base.Created();
			// The new row's ID is @AccSpecificationID, so the line shares its key with the chosen
			// specification rather than getting a new one.
			InsertSQL = "insert into \"@Docs\".\"@ConsumerAccountingSpecificationItems\"\r\n(\"ID\", \"NomenclatureID\", \"RegCardID\", \"BatchNumber\", \"SerialNumber\", \"SerialNumberComment\", \"BatchComment\", \"MeasureName\", \"Quantity\", \"Sum\", \"SortOrder\", \"AccDocID\")\r\nvalues (@AccSpecificationID, @NomenclatureID, @RegCardID, @BatchNumber, @SerialNumber, @SerialNumberComment, @BatchComment, @MeasureName, @Quantity, @Sum, @SortOrder, @AccDocID)\r\n";
			// Rows are matched by @AccSpecificationID. AccDocID is absent from the set list, so an
			// update never moves a line to another document.
			UpdateSQL = "update \"@Docs\".\"@ConsumerAccountingSpecificationItems\"\r\nset NomenclatureID = @NomenclatureID,\r\n RegCardID = @RegCardID,\r\n BatchNumber = @BatchNumber,\r\n SerialNumber = @SerialNumber,\r\n SerialNumberComment = @SerialNumberComment,\r\n BatchComment = @BatchComment,\r\n MeasureName = @MeasureName,\r\n Quantity = @Quantity,\r\n Sum = @Sum,\r\n SortOrder = @SortOrder\r\nwhere ID = @AccSpecificationID\r\n";
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			base.BuildQuery();
			base.BuildQuery();
			// From here on the steps mirror the calculated-document collection, only with the
			// accounting document and consumer specification views.
			QB.SelectQuery questionQuery = this.SelectSqlQuery.FirstQuery;
			questionQuery.Columns.Clear();
			// The cast throws InvalidCastException if the first source is not the link view.
			QB.Schema.Views.LinkedComponentCollections linkedComponentCollections = ( QB.Schema.Views.LinkedComponentCollections)( questionQuery.From[0]);
			// select from main
			questionQuery.Columns.Add(linkedComponentCollections.ID, "LinkedComponentCollectionsID");
			questionQuery.Columns.Add(linkedComponentCollections.LinkTypeID, "DocumentLinkTypeID");
			questionQuery.Columns.Add(linkedComponentCollections.LinkTypeNotation, "DocumentLinkTypeNotation");
			questionQuery.Columns.Add(linkedComponentCollections.LinkTypeComment, "LinkTypeComment");
			questionQuery.Columns.Add(linkedComponentCollections.LinkTypeUID, "LinkTypeUID");
			questionQuery.Columns.Add(linkedComponentCollections.CollectionID, "CollectionID");
			questionQuery.Columns.Add(linkedComponentCollections.Comment, "CollectionComment");
			// begin  join AccDocs
			
			QB.Schema.Views.AccDocs dtl_3 = questionQuery.From.AddView<QB.Schema.Views.AccDocs>("DocSpecifications");
			// Every accounting document column is copied. LinkedComponentCollectionsID becomes
			// DocumentID and Sum becomes DocumentSum, and the other two aliases restate the column
			// name.
			for (int i = 0; i< dtl_3.Columns.Count; i++)
			{
				if (dtl_3.Columns[i].Name == "LinkedComponentCollectionsID")
				{
					questionQuery.Columns.Add(dtl_3.Columns[i], "DocumentID");
				}
				else if (dtl_3.Columns[i].Name == "Sum")
				{
					questionQuery.Columns.Add(dtl_3.Columns[i], "DocumentSum");
				}
				else if (dtl_3.Columns[i].Name == "DocumentLinkTypeID")
				{
					questionQuery.Columns.Add(dtl_3.Columns[i], "DocumentLinkTypeID");
				}
				else if (dtl_3.Columns[i].Name == "DocumentLinkTypeNotation")
				{
					questionQuery.Columns.Add(dtl_3.Columns[i], "DocumentLinkTypeNotation");
				}
				else
				{
					questionQuery.Columns.Add(dtl_3.Columns[i]);
				}
			}
			// end   join AccDocs
			
			// begin  join ConsumerAccountingSpecification
			
			QB.Schema.Views.ConsumerAccountingSpecification dtl_4 = questionQuery.From.AddView<QB.Schema.Views.ConsumerAccountingSpecification>("@ConsumerAccountingSpecificationItems");
			for (int j = 0; j< dtl_4.Columns.Count; j++)
			{
				// The line's LinkedComponentCollectionsID becomes AccSpecificationID, which is the
				// key that the line item's lookup property maps.
				if (dtl_4.Columns[j].Name == "LinkedComponentCollectionsID")
				{
					questionQuery.Columns.Add(dtl_4.Columns[j], "AccSpecificationID");
				}
				else if (dtl_4.Columns[j].Name != "DocumentID")
				{
					questionQuery.Columns.Add(dtl_4.Columns[j]);
				}
			}
			// end   join ConsumerAccountingSpecification
			
			QB.JoinCollection joins = questionQuery.Joins;
			// The join is built in steps but has the same shape as before. The link OwnerID
			// matches the specification ID, and the specification AccDocID matches the document
			// ID. Both are inner joins.
			QB.JoinCondition joinCondition = linkedComponentCollections.InnerJoin(dtl_4);
			joinCondition = joinCondition.On(linkedComponentCollections.OwnerID.EqualTo(dtl_4.ID)).InnerJoin(dtl_3);
			joins.Add(joinCondition.On(dtl_4.AccDocID.EqualTo(dtl_3.ID)));
		// RefreshSqlQuery
			RefreshSqlQuery = SelectSqlQuery.Clone();
			QueryParameter pCID;
			// The refresh parameter keeps the name LinkedComponentCollectionsID, matching the
			// column used in the condition below.
			pCID = RefreshSqlQuery.Parameters.Add("LinkedComponentCollectionsID", PropertyType.Identifier);
			RefreshSqlQuery.FirstQuery.Where.EqualTo(RefreshSqlQuery.FirstQuery.From[DataSourceAlias()].Columns["LinkedComponentCollectionsID"], pCID);

			// SelectSqlQuery
			QueryParameter pCollectionID;
			// As before, the CollectionID filter is attached to the select query only after the
			// refresh clone was made.
			pCollectionID = SelectSqlQuery.Parameters.Add("CollectionID", PropertyType.LongInt);
			questionQuery.Where.EqualTo(linkedComponentCollections.CollectionID, pCollectionID);
				}
	}
	// 产品规格
	[System.Runtime.InteropServices.ComVisible(false)]
	[global::Zenvidex.Fenvolin.Data.Caption("Fenvolin_AccountingSpecifications_ConsumerAccountingSpecification")]
	public sealed class ConsumerAccountingSpecificationItem : AccountingSpecificationItemBase, IConsumerAccountingSpecificationItem
	{
		[Zenvidex.Fenvolin.Data.IsRequired]
		[Zenvidex.Fenvolin.Data.Caption("Fenvolin_IDSTRING")]
		[PropertyRoleAttribute(PropertyRole.ID)]
		[Zenvidex.Fenvolin.Data.ObjectTypeAttribute(Zenvidex.Fenvolin.Data.SystemObjectTypes.ConsumerAccountingSpecification)]
		[Zenvidex.Fenvolin.Data.FieldName("ID")]
		[Zenvidex.Fenvolin.Data.IsKeyProperty]
		[global::Zenvidex.Fenvolin.Data.Generator("object_gen")]
		[Zenvidex.Fenvolin.Data.Description("Fenvolin_AccountingSpecifications_IdentifierDescription")]
		public override global::Zenvidex.Fenvolin.Data.IdFieldProperty ID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				// The getter forwards to the base; the attributes mark this as the required key
				// property of the specification object type.
				return base.ID;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool SpecKind() { return true; }
		}
		
	// 产品规格
	[Zenvidex.Fenvolin.Data.ObjectTypeAttribute(Zenvidex.Fenvolin.Data.SystemObjectTypes.ConsumerAccountingSpecification)]
	[Zenvidex.Fenvolin.Data.DataSource(QB.Views.ConsumerAccountingSpecification)]
	[System.Runtime.InteropServices.ComVisible(false)]
	[Caption("Fenvolin_AccountingSpecifications_ConsumerAccountingSpecifications")]
	public sealed class ConsumerAccountingSpecification:	AccountingSpecificationBase<ConsumerAccountingSpecificationItem>, IConsumerAccountingSpecifications
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Created()
		{
			// The base sets up first, and the templates below replace its SQL.
			base.Created();
			// The insert reads from the table itself. It copies CounteragentID from the row with
			// ID @AccSpecificationID and SortOrder 0 into ProviderID. For example, if that row has
			// CounteragentID 7, the new row gets ProviderID 7. If no such row exists, nothing is
			// inserted.
			InsertSQL = "insert into \"@Docs\".\"@ConsumerAccountingSpecifications\"\r\n(ID, DataVersion, \"Comment\", \"Date\", \"Number\", \"Sum\", IsAccepted, WhoAcceptedID, ProviderID, \"NomenclatureID\", \"RegCardID\", \"BatchNumber\", \"SerialNumber\", \"SerialNumberComment\", \"BatchComment\", \"MeasureName\", \"Quantity\", \"SortOrder\", \"AccDocID\")\r\nselect @ID, @DataVersion, @AccSpecificationComment, @AccSpecificationDate, @AccSpecificationNumber, @AccSpecificationSum, @AccSpecificationIsAccepted, @WhoAcceptedID, \"@Docs\".\"@ConsumerAccountingSpecifications\".CounteragentID, @NomenclatureID, @RegCardID, @BatchNumber, @SerialNumber, @SerialNumberComment, @BatchComment, @MeasureName, @Quantity, @AccSpecificationSortOrder, @AccDocID\r\nfrom \"@Docs\".\"@ConsumerAccountingSpecifications\"\r\nwhere \"@Docs\".\"@ConsumerAccountingSpecifications\".ID = @AccSpecificationID and\r\n\"@Docs\".\"@ConsumerAccountingSpecifications\".SortOrder = 0\r\n";
			// Each isnull keeps the stored value when its parameter is null, so a null cannot
			// clear a column. With a stored Quantity of 3, @Quantity null leaves 3 and @Quantity 5
			// writes 5. ProviderID is taken again from the SortOrder 0 row, or left as it is when
			// no such row exists.
			UpdateSQL = "update \"@Docs\".\"@ConsumerAccountingSpecifications\"\r\nset ProviderID = isnull((select top 1 \"@Docs\".\"@ConsumerAccountingSpecifications\".CounteragentID from \"@Docs\".\"@ConsumerAccountingSpecifications\" where \"@Docs\".\"@ConsumerAccountingSpecifications\".ID = @AccSpecificationID and SortOrder = 0), ProviderID),\r\n \"NomenclatureID\" = isnull(@NomenclatureID, \"NomenclatureID\"),\r\n RegCardID = isnull(@RegCardID, RegCardID),\r\n BatchNumber = isnull(@BatchNumber, BatchNumber),\r\n SerialNumber = isnull(@SerialNumber, SerialNumber),\r\n SerialNumberComment = isnull(@SerialNumberComment, SerialNumberComment),\r\n BatchComment = isnull(@BatchComment, BatchComment),\r\n MeasureName = isnull(@MeasureName, MeasureName),\r\n Quantity = isnull(@Quantity, Quantity),\r\n SortOrder = isnull(@AccSpecificationSortOrder, SortOrder),\r\n \"Comment\" = isnull(@AccSpecificationComment, \"Comment\"),\r\n \"Date\" = isnull(@AccSpecificationDate, \"Date\"),\r\n \"Number\" = isnull(@AccSpecificationNumber, \"Number\"),\r\n \"Sum\" = isnull(@AccSpecificationSum, \"Sum\"),\r\n IsAccepted = isnull(@AccSpecificationIsAccepted, IsAccepted)\r\nwhere ID = @AccSpecificationID\r\n";
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override long GetCounteragentID()
		{
			// The counteragent of these specifications is always the application's current
			// consumer.
			return this.CurrentConsumerID;
		}
		}


}
