/*
 * Builds one query at run time over every property view declared as a field of
 * ObjectPropertiesView, so each view feeds its columns into a single grid for the ObjectID
 * parameter. InitializeColumns then shows every column the query returns.
 */
using System;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.QB;
using System.Reflection;

namespace Zenvidex.Fenvolin.Main
{
    [DataControlStyleAttribute(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    public class ObjectPropertiesGridForm : DataViewForm
    {
        public ObjectPropertiesGridForm() { }

        public ObjectPropertiesGridForm(IExtensibleApplication app) : base(app) { }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            foreach (PropertyDef property in bizObjectList.PropertyDefs)
            {
                this.DataControl.Columns.Add(property);
            }
        }

        protected override BizObjectList GetDataSource()
        {
            if (this.FormParams.NotAssigned("ObjectID"))
                return null;

            SelectQuery query = SqlQuery.CreateSelectQuery();
            QueryParameter parameter = query.Parameters.Add("ObjectID",PropertyType.Integer);

            Join fullOuterJoin = null;
            TableBase lastPlugInView = null;

            int i = 0;
            // Built as 1 equal to 0, which never holds, so the full outer joins pair no rows. Each
            // result row therefore carries one view's columns while the other views' columns stay
            // empty.
            Condition joinCondition = new Condition().EqualTo(1,0);
            // A field without a BizObjectListType attribute, or whose list type has no DataSource
            // attribute, is skipped and does not advance i.
            foreach (var field in typeof(ObjectPropertiesView).GetFields() )
            {

                var bizObjectListTypes = (BizObjectListTypeAttribute[])field.GetCustomAttributes(typeof(BizObjectListTypeAttribute), true);
                if (bizObjectListTypes.Length == 0)
                    continue;

                var dataSources = (DataSourceAttribute[])bizObjectListTypes[0].Type.GetCustomAttributes(typeof(DataSourceAttribute), true);
                if (dataSources.Length == 0)
                    continue;

                string viewName = field.Name;

                TableBase plugInView = query.From.AddView(dataSources[0].DataSourceView, viewName);
                // The conditions are ORed, so a row is kept when any view's ID equals the
                // parameter.
                query.Where.OrEqualTo(plugInView.Columns["ID"], parameter);


                foreach (SourceColumn sourceColumn in plugInView.Columns)
                {
                    // Prefixing with the view alias keeps same-named columns, such as each view's
                    // ID, distinct.
                    query.Columns.Add(sourceColumn, viewName + "_" + sourceColumn.Name);
                }

              
                // Chains the joins: for views A, B and C, A is only recorded, then A is joined
                // with B, then that join is joined with C. With a single view no join is built.
                if(i == 0)
                {
                    lastPlugInView = plugInView;
                }
                else if (i == 1)
                {
                    fullOuterJoin = lastPlugInView.FullOuterJoin(plugInView, joinCondition);
                }
                else
                {
                    fullOuterJoin = fullOuterJoin.FullOuterJoin(plugInView, joinCondition);
                }
                i++;
            }

            if (fullOuterJoin != null)
                query.Joins.Add(fullOuterJoin);

            // Parameters[0] is the ObjectID parameter added above, the query's only parameter.
            query.Parameters[0].Value = this.FormParams["ObjectID"].Value;

            BizObjectList result = this.ExtensibleApplication.Application.ExecuteQuery(query);
            result.Caption = (string)(Translate)"Fenvolin_Main_Plugin_ObjectProperties";
            return result;
        }
    }
}
