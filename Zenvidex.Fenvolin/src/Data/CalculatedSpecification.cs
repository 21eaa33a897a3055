/*
 * Loads calculated specification lines either for one client document or, when an accounting
 * specification entry ID is set, only for the line whose client document depends on that entry's
 * accounting document and whose product matches the entry. In entry mode, InternalGetAcceptValues
 * finds the client document and product from the entry and keeps the product in _nomenclatureId.
 * InitializeBizObject and PostAll then write that product onto new and modified lines. CanInsert
 * limits entry mode to a single line, and GetParam tells the base which parameter holds the owner
 * ID.
 */
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.Tools;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    [DataSource(Zenvidex.Fenvolin.QB.Views.CalculatedSpecificationItems)]
    [Param(VgParams.AccDocID, ParamType.LongInt, -1)]
    [Param(VgParams.AccountingSpecificationID, ParamType.LongInt, -1)]
    [Param(VgParams.ClDocID, ParamType.LongInt, -1)]
    [Caption("Fenvolin_CalculatedSpecifications_CalculatedDocumentSpecification")]
    [ComVisible(false)]
    public sealed class CalculatedSpecification : BaseCalculatedSpecification, ICalculatedSpecification
    {
        /// <summary>The list parameter a calculated specification's ID is passed under.</summary>
        internal const string Name = "CalculatedSpecificationID";

        private const string ObjectIDParamName = "ID";


        /// <summary>
        /// Product ID taken from the accounting specification entry; it stays -1 until
        /// InternalGetAcceptValues finds a matching row.
        /// </summary>
        private long _nomenclatureId = -1;

        protected override void BuildQuery()
        {
            base.BuildQuery();
            // Any entry ID above zero switches filtering from the client document to the entry;
            // the default -1 or zero filters by client document.
            if (Params[VgParams.AccountingSpecificationID].AsLongInt > 0)
            {
                SelectQuery selectQuery = SelectSqlQuery.FirstQuery;
                CalculatedSpecificationItems cs = (CalculatedSpecificationItems)selectQuery.From[DataSourceAlias()];
                DependentAccDocs dad = selectQuery.From.AddView<DependentAccDocs>();
                AccountingSpecificationItems accs = selectQuery.From.AddView<AccountingSpecificationItems>();

                // The line's client document must be the owner in the dependency view, and the
                // entry must share the line's product and belong to that dependent accounting
                // document.
                selectQuery.Joins.Add(cs.InnerJoin(dad).On(
                        cs.ClDocID.EqualTo(dad.OwnerID)).InnerJoin(accs).On(
                        cs.NomenclatureID.EqualTo(accs.NomenclatureID).And(accs.AccDocID.EqualTo(dad.AccDocID)))
                );
                QueryParameter accountingSpecificationID = SelectSqlQuery.Parameters.Add(VgParams.AccountingSpecificationID, PropertyType.LongInt);
                selectQuery.Where.EqualTo(accs.ID, accountingSpecificationID);
                // The refresh query is cloned after the joins and entry filter are built, and then
                // its filter is replaced by the line ID so that a single line can be reloaded.
                RefreshSqlQuery = SelectSqlQuery.Clone();
                SelectQuery refreshQuery = RefreshSqlQuery.FirstQuery;
                CalculatedSpecificationItems refreshDataSourceView = (CalculatedSpecificationItems)refreshQuery.From[DataSourceAlias()];
                refreshQuery.Where.Clear();
                refreshQuery.Where.EqualTo(refreshDataSourceView.ID, RefreshSqlQuery.Parameters.Add(VgParams.ID, PropertyType.LongInt));
            }
            else
            {
                SelectQuery q = SelectSqlQuery.FirstQuery;
                CalculatedSpecificationItems cs = (CalculatedSpecificationItems)q.From[DataSourceAlias()];
                QueryParameter clDocID = SelectSqlQuery.Parameters.Add(VgParams.ClDocID, PropertyType.LongInt);
                q.Where.EqualTo(cs.ClDocID, clDocID);
                // Ordering by SortOrder is applied only in client document mode.
                q.OrderBy.Add(cs.SortOrder);
            }
        }

        protected override void InitializeBizObject(BizObject bizObject)
        {
            base.InitializeBizObject(bizObject);
            // Outside entry mode, new lines keep the values the base set.
            if (Params[VgParams.AccountingSpecificationID].AsLongInt <= 0)
                return;
            if (bizObject.IsNewItem)
            {
                ((CalculatedSpecificationItem)bizObject).NomenclatureID.DirectValue = _nomenclatureId;
            }
        }

        protected override void PostAll()
        {
            if (Params[VgParams.AccountingSpecificationID].AsLongInt > 0)
            {
                // Open makes sure the lines are loaded; the product must be stamped on modified
                // lines before base.PostAll writes them.
                Open();
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].Modified)
                        this[i].NomenclatureID.DirectValue = _nomenclatureId;
                }
            }
            base.PostAll();
        }

        protected internal override bool InternalGetAcceptValues()
        {
            if (Params[VgParams.AccountingSpecificationID].AsLongInt > 0)
            {
                // Columns come back as confirm-update flag, product, then client document, and the
                // indexes below depend on that order. If no row is found, control falls through to
                // the client document check.
                KeyValueList keyValueList = Application.SqlQuery("SELECT CL.IS_CONFIRM_UPDATE, DAD.NOMENCLATURE_ID, CL.ID FROM T_ACC_DOCS_DEPEND DAD INNER JOIN T_ACC_SPEC ACCS ON ACCS.ACC_DOC_ID = DAD.ACC_DOC_ID AND ACCS.ACTIVE_STATUS != -1 INNER JOIN T_CL_DOC CL ON CL.ID = DAD.OWNER_ID WHERE ACCS.ID = %AccountingSpecificationID", false, "AccountingSpecificationID", Params[VgParams.AccountingSpecificationID].AsLongInt);
                if (keyValueList.Count > 0)
                {
                    Params[VgParams.ClDocID].AsLongInt = Converter.ToLongInt(keyValueList[2].Value);
                    _nomenclatureId = Converter.ToLongInt(keyValueList[1].Value);
                    return Converter.ToBoolean(keyValueList[0].Value);
                }
            }
            if (Params[VgParams.ClDocID].AsLongInt > 0)
            {
                KeyValueList keyValueList = Application.SqlQuery("SELECT IS_CONFIRM_UPDATE FROM T_CL_DOC WHERE ID = %ClDocID", false, "ClDocID", Params[VgParams.ClDocID].AsLongInt);
                // A client document that is not found counts as true.
                return keyValueList.Count <= 0 || Converter.ToBoolean(keyValueList[0].Value);
            }
            if (IsSingleObject)
            {
                // In single-object mode, the owning client document is found through the line's
                // ID.
                KeyValueList keyValueList = Application.SqlQuery("SELECT CL.IS_CONFIRM_UPDATE FROM T_CL_DOC CL INNER JOIN T_CL_DOC_ITEM CLI ON CLI.OWNER_ID = CL.ID WHERE CLI.ID = %ID", false, ObjectIDParamName, Params[VgParams.ID].AsLongInt);
                return keyValueList.Count <= 0 || Converter.ToBoolean(keyValueList[0].Value);
            }
            return base.InternalGetAcceptValues();
        }

        protected internal override BizObjectListParam GetParam(
          PropertyRole fieldType)
        {
            if (fieldType == PropertyRole.OwnerID)
            {
                // ClDocID takes precedence over AccDocID when both are set; if neither is
                // positive, the base decides.
                if (Params[VgParams.ClDocID].AsLongInt > 0)
                    return Params[VgParams.ClDocID];
                if (Params[VgParams.AccDocID].AsLongInt > 0)
                    return Params[VgParams.AccDocID];
            }
            return base.GetParam(fieldType);
        }

        public override bool CanInsert
        {
            get
            {
                // In entry mode, inserting is allowed only while no line is loaded, which keeps it
                // to at most one line.
                if (Params[VgParams.AccountingSpecificationID].AsLongInt > 0)
                    return Count <= 0 && base.CanInsert;
                return base.CanInsert;
            }
        }
    }
}
