/*
 * Generic list that loads BaseObject records from the database view named by the class's
 * DataSourceAttribute, and builds its select and refresh queries from that view. The ID parameter,
 * which defaults to -1, switches the list between loading all rows and loading one record: a
 * positive value makes it a single-object list whose select query is the ID-filtered refresh
 * query. CreateNew raises a flag while AddNew runs, so that inserting is allowed and the query is
 * filtered by ID.
 */
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace Zenvidex.Fenvolin.Data
{
    [Param("ID", ParamType.LongInt, -1)]
    [ComVisible(false)]
    public abstract class BaseObjectList<T> : DataObjectList<T>, IBaseObjectList, ICreateSingleObject where T : BaseObject, new()
    {
        /// <summary>
        /// Resolved once in the constructor, which throws UnknownDataSourceException when the class
        /// has no DataSourceAttribute.
        /// </summary>
        private readonly Zenvidex.Fenvolin.QB.Views _dataSourceView;
        private bool _createNewSingleObject = false;
        protected BaseObjectList()
        {
            this._dataSourceView = this.GetDataSourceView();
        }

        /// <summary>
        /// 获取类的数据源视图。
        /// </summary>
        /// <returns>数据源视图，取自<seealso cref="T:Zenvidex.Fenvolin.Data.DataSourceAttribute"/>。</returns>
        private Zenvidex.Fenvolin.QB.Views GetDataSourceView()
        {
            // Attributes inherited from base classes also count, and only the first match is used.
            object[] customAttributes = this.GetType().GetCustomAttributes(typeof(DataSourceAttribute), true);
            if (customAttributes.Length > 0)
                return ((DataSourceAttribute) customAttributes[0]).DataSourceView;
            throw new UnknownDataSourceException(this);
        }

        /// <summary>对象的标识属性。</summary>
        public PropertyDef ID
        {
            get
            {
                return this.PropertyDefs["ID"];
            }
        }

        /// <summary>对象的参数属性。</summary>
        public PropertyDef Parameters
        {
            get
            {
                return this.PropertyDefs["Parameters"];
            }
        }

        /// <summary>
        /// 获取查询的参数，该函数有多个重载。在继承类中能被重写以取得相应参数。
        /// </summary>
        /// <param name="fieldType">数据对象的关系属性值。</param>
        /// <seealso cref="T:Zenvidex.Fenvolin.Data.PropertyRole"/>
        /// <returns>在生成查询时能用到的参数值。
        /// 对于BaseObjectList类，如果关系属性fieldType是OwnerID，而且“ID”参数大于0，则返回ID参数。</returns>
        protected internal override BizObjectListParam GetParam(PropertyRole fieldType)
        {
            // An ID parameter above 0, a single object, is returned as the owner ID. An ID of 0 or
            // the default -1 falls back to the base rule.
            if (fieldType == PropertyRole.OwnerID && this.Params["ID"].AsLongInt > 0L)
                return this.Params["ID"];
            return base.GetParam(fieldType);
        }

        /// <summary>获取查询的数据源对象名称。</summary>
        /// <returns>数据库视图名称，或数据集类名称。</returns>
        protected virtual string DataSource
        {
          get
            {
                return "Zenvidex.Fenvolin.QB.Schema.Views.Views." + this._dataSourceView.ToString();
            }
        }

        protected virtual Zenvidex.Fenvolin.QB.Views DataSourceEnum
        {
          get
            {
                // Strips the view namespace prefix from DataSource and parses the rest, ignoring
                // case, as a view enum value. An override of DataSource with no matching name
                // makes Enum.Parse throw.
                string viewName = this.DataSource.Replace("Zenvidex.Fenvolin.QB.Schema.Views.Views.", "");
                return (Zenvidex.Fenvolin.QB.Views) Enum.Parse(typeof (Zenvidex.Fenvolin.QB.Views), viewName, true);
            }
        }

        /// <summary>
        /// 是数据对象类在业务逻辑中的类型标识。
        /// 该函数是内部函数，不能够被外部程序调用，只有本程序集内部的子类可以调用该函数。
        /// </summary>
        /// <seealso cref="T:Zenvidex.Fenvolin.Data.BizObjectType"/>
        /// <returns>数据对象类在业务逻辑中的类型标识，未指定时返回0。</returns>
        internal virtual long GetObjectTypeID()
        {
            object[] customAttributes = this.GetType().GetCustomAttributes(typeof(ObjectTypeAttribute), true);
            if (customAttributes.Length > 0)
                return (long) ((ObjectTypeAttribute) customAttributes[0]).ObjectType;
            return 0;
        }

        /// <summary>获取查询中用到的数据源对象的别名。</summary>
        /// <returns>返回数据源对象的别名，所有生成的查询都能用此别名进行查询。</returns>
        protected string DataSourceAlias()
        {
            // Takes everything after the first dot. For the default DataSource with the Icons view
            // this gives "Fenvolin.QB.Schema.Views.Views.Icons".
            return this.DataSource.Substring(this.DataSource.IndexOf(".", StringComparison.OrdinalIgnoreCase) + 1);
        }

        /// <summary>重写该方法，以生成数据库SQL查询。</summary>
        protected override void BuildQuery()
        {
            base.BuildQuery();
            // The list is closed and its old select query cleared before a new one is assembled.
            this.Close();
            this.SelectSqlQuery = null;
            SelectQuery selectQuery = SqlQuery.CreateSelectQuery();
            TableBase view;
            // A DataSource that contains the view prefix is added by its enum value. Any other
            // value is resolved as a type whose name is the tables namespace text joined with a dot
            // to DataSource.
            if (this.DataSource.Contains("Zenvidex.Fenvolin.QB.Schema.Views.Views."))
            {
                view = selectQuery.From.AddView(this.DataSourceEnum, this.DataSourceAlias());
            }
            else
            {
                string typeName = "Zenvidex.Fenvolin.QB.Schema.Tables." + DataSource;
                view = selectQuery.From.Add(Type.GetType(typeName), this.DataSourceAlias());
            }
            selectQuery.Columns.AddAllColumns(view);
            this.SelectSqlQuery = selectQuery.Owner.MainQuery;
            // The refresh query is a copy of the select query filtered by ID = @ID, and it reloads
            // a single record.
            this.RefreshSqlQuery = this.SelectSqlQuery.Clone();
            RefreshSqlQuery.FirstQuery.Where.EqualTo(RefreshSqlQuery.FirstQuery.From[this.DataSourceAlias()].Columns["ID"], RefreshSqlQuery.Parameters.Add("ID", PropertyType.Identifier));
            // The select query itself is restricted to the ID parameter only while CreateNew is
            // running.
            if (!this._createNewSingleObject)
                return;
            SelectSqlQuery.FirstQuery.Where.EqualTo(view.Columns["ID"], SelectSqlQuery.FirstQuery.Parameters.Add("ID", PropertyType.Identifier));
        }

        /// <summary>
        /// 查询生成后调用。如果指定了“ID”参数，则以刷新查询作为选择查询。
        /// </summary>
        protected override void BuiltQuery()
        {
            base.BuiltQuery();
            // Here the refresh query instance itself becomes the select query; PreparedInternal
            // later assigns a clone of it instead.
            if (this.Params["ID"].AsLongInt <= 0L)
                return;
            this.SelectSqlQuery = this.RefreshSqlQuery;
        }

        /// <summary>完成对象列表的准备。
        /// 如果是单一对象，则以刷新查询的副本作为选择查询。
        /// </summary>
        protected override void PreparedInternal()
        {
            base.PreparedInternal();
            if (!this.IsSingleObject)
                return;
            this.SelectSqlQuery = this.RefreshSqlQuery.Clone();
        }

        /// <summary>
        /// 对象列表是否是单一对象，即“ID”参数大于0。
        /// </summary>
        public bool IsSingleObject
        {
            get
            {
              return this.Params["ID"].AsLongInt > 0L;
            }
        }

        /// <summary>
        /// 取得对象列表是否能创建新的对象。
        /// 创建单一对象时总是允许；单一对象列表不允许创建新的对象。
        /// </summary>
        public override bool CanInsert
        {
          get
            {
                // Reads as _createNewSingleObject || (!IsSingleObject && base.CanInsert). During
                // CreateNew, inserting is always allowed. Otherwise a list with ID parameter 5
                // refuses inserts whatever the base rule says.
                return this._createNewSingleObject || !this.IsSingleObject && base.CanInsert;
            }
        }

        /// <summary>
        /// 获取对象在业务逻辑中的类型标识，该标识符在系统中必须是唯一的。
        /// </summary>
        /// <seealso cref="!:GetObjectTypeID"/>
        /// <seealso cref="T:Zenvidex.Fenvolin.Data.BizObjectType"/>
        /// <returns>取得当前类型的类型标识。</returns>
        public long ObjectTypeID
        {
          get
            {
                return this.GetObjectTypeID();
            }
        }

        /// <summary>
        /// 以接口的方式创建一个新的对象，并将“ID”参数值赋给新对象的标识属性。
        /// </summary>
        /// <returns>返回<seealso cref="T:Zenvidex.Fenvolin.Data.BizObject"/>对象。</returns>
        BizObject ICreateSingleObject.CreateNew()
        {
            try
            {
                // The flag makes CanInsert true and adds the ID filter in BuildQuery while AddNew
                // runs. The finally block clears it even if AddNew throws. The ID parameter is
                // then written directly into the new record's identifier.
                this._createNewSingleObject = true;
                T obj = this.AddNew();
                obj[PropertyRole.ID].DirectValue = this.Params["ID"].Value;
                return obj;
            }
            finally
            {
                this._createNewSingleObject = false;
            }
        }
    }
}
