/*
 * Keeps the parameters of a stored SQL query as rows with a type tag and five typed value columns,
 * and loads them as a list per query. SetValue maps a PropertyType to one of the tags "int",
 * "float", "date", "string" or "bool". It writes the value into the matching column and nulls the
 * other four. GetValue reads the tag back and returns the value from that column. The list class
 * sends inserts and updates to the same stored procedure, and it selects or refreshes rows by the
 * owning query's ID.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary> Параметр запроса (SQL) </summary>
    [ComVisible(false)]
    internal class QueryParameterObject : DataObject
    {
        /// <summary> Ид. запроса </summary>
        private readonly IdFieldProperty queryId;

        /// <summary> Тип параметра </summary>
        private readonly StringFieldProperty parameterType;

        /// <summary> Наименование </summary>
        private readonly StringFieldProperty name;

        /// <summary> Целочисленное значение </summary>
        private readonly IntFieldProperty intValue;

        /// <summary> Вещественное значение </summary>
        private readonly FloatFieldProperty floatValue;

        /// <summary> Значение даты и времени </summary>
        private readonly DateTimeFieldProperty dateValue;

        /// <summary> Строковое значение </summary>
        private readonly StringFieldProperty stringValue;

        /// <summary> Булево значение </summary>
        private readonly BoolFieldProperty boolValue;

        /// <summary>
        /// Every field is bound to this object as its owner; the fields are readonly, so this
        /// constructor is the only place they can be created.
        /// </summary>
        public QueryParameterObject()
        {
            queryId = new IdFieldProperty(this);
            parameterType = new StringFieldProperty(this);
            name = new StringFieldProperty(this);
            intValue = new IntFieldProperty(this);
            floatValue = new FloatFieldProperty(this);
            dateValue = new DateTimeFieldProperty(this);
            stringValue = new StringFieldProperty(this);
            boolValue = new BoolFieldProperty(this);
        }

        /// <summary> Ид. запроса </summary>
        [IsRequired]
        [FieldName("QueryID")]
        [Caption("Vogbit_QueryParameters_QueryID")]
        [PropertyAccess(PropertyAccess.Insert)]
        public IdFieldProperty QueryID
        {
            get
            {
                return queryId;
            }
        }
        /// <summary> Тип параметра </summary>
        [IsRequired]
        [FieldName("ParameterType")]
        [Caption("Vogbit_QueryParameters_Type")]
        [PropertyAccess(PropertyAccess.Insert)]
        public StringFieldProperty ParameterType
        {
            get
            {
                return parameterType;
            }
        }
        /// <summary> Наименование </summary>
        [IsRequired]
        [FieldName("Name")]
        [Caption("Vogbit_QueryParameters_Name")]
        [PropertyAccess(PropertyAccess.Insert)]
        public StringFieldProperty Name
        {
            get
            {
                return name;
            }
        }
        /// <summary> Целочисленное значение </summary>
        [FieldName("IntValue")]
        [Caption("Vogbit_QueryParameters_IntValue")]
        [PropertyAccess(PropertyAccess.Insert)]
        public IntFieldProperty IntValue
        {
            get
            {
                return intValue;
            }
        }
        /// <summary> Вещественное значение </summary>
        [FieldName("FloatValue")]
        [Caption("Vogbit_QueryParameters_FloatValue")]
        [PropertyAccess(PropertyAccess.Insert)]
        public FloatFieldProperty FloatValue
        {
            get
            {
                return floatValue;
            }
        }
        /// <summary> Значение даты и времени </summary>
        [FieldName("DateValue")]
        [Caption("Vogbit_QueryParameters_DateTimeValue")]
        [PropertyAccess(PropertyAccess.Insert)]
        public DateTimeFieldProperty DateValue
        {
            get
            {
                return dateValue;
            }
        }
        /// <summary> Строковое значение </summary>
        [FieldName("StringValue")]
        [Caption("Vogbit_QueryParameters_StringValue")]
        [PropertyAccess(PropertyAccess.Insert)]
        public StringFieldProperty StringValue
        {
            get
            {
                return stringValue;
            }
        }
        /// <summary> Булево значение </summary>
        [FieldName("BoolValue")]
        [Caption("Vogbit_QueryParameters_BoolValue")]
        [PropertyAccess(PropertyAccess.Insert)]
        public BoolFieldProperty BoolValue
        {
            get
            {
                return boolValue;
            }
        }
        /// <summary> Возвращает значение параметра запроса </summary>
        public object GetValue()
        {
            // The tag written by SetValue picks the column, and a null column gives null, so the
            // caller gets a boxed long, double, DateTime, bool or string, or null. Integers always
            // come back as long, whatever PropertyType they were stored from: a SmallInt 7 returns
            // as 7L.
            switch (this.ParameterType.AsString)
            {
                case "int":
                    if (this.IntValue.IsNull)
                        return null;
                    else
                        return this.IntValue.AsLongInt;
                case "float":
                    if (this.FloatValue.IsNull)
                        return null;
                    else
                        return this.FloatValue.AsDouble;
                case "date":
                    if (this.DateValue.IsNull)
                        return null;
                    else
                        return this.DateValue.AsDateTime;
                case "string":
                    // The string case has no null check and returns AsString as it stands.
                    return this.StringValue.AsString;
                case "bool":
                    if (this.BoolValue.IsNull)
                        return null;
                    else
                        return this.BoolValue.AsBoolean;
                // A tag outside the five known ones throws InvalidOperationException, with the
                // message passed through Translate.
                default:
                    throw new InvalidOperationException((string)(Translate)"Неизвестный тип параметра запроса");
            }
        }
        /// <summary> Устанавливает значение параметра запроса </summary>
        public void SetValue(string name, PropertyType propType, object value)
        {
            PropertyType propTp = propType;
            // The name is stored before the type is examined, so it is kept even when the default
            // branch below throws.
            Name.DirectValue = name;
            object val = value;
            // Several PropertyTypes collapse into one tag: Text and GUID are kept as string,
            // SmallInt, Integer, LongInt and Identifier as int, Float, Currency and Decimal as
            // float, and DateTime, Date and Time as date.
            switch (propTp)
            {
                case PropertyType.Text:
                case PropertyType.GUID:
                    this.ParameterType.DirectValue = "string";
                    StringValue.DirectValue = val;
                    break;
                case PropertyType.SmallInt:
                case PropertyType.Integer:
                case PropertyType.LongInt:
                case PropertyType.Identifier:
                    this.ParameterType.DirectValue = "int";
                    IntValue.DirectValue = val;
                    break;
                case PropertyType.Float:
                case PropertyType.Currency:
                case PropertyType.Decimal:
                    this.ParameterType.DirectValue = "float";
                    FloatValue.DirectValue = val;
                    break;
                case PropertyType.Boolean:
                    this.ParameterType.DirectValue = "bool";
                    BoolValue.DirectValue = val;
                    break;
                case PropertyType.DateTime:
                case PropertyType.Date:
                case PropertyType.Time:
                    this.ParameterType.DirectValue = "date";
                    DateValue.DirectValue = val;
                    break;
                // Unknown writes neither a tag nor a value, so the existing tag stays, and the
                // clearing below keeps only the column that tag names.
                case PropertyType.Unknown:
                    break;
                default:
                    // Any other PropertyType throws NotSupportedException naming the type, after
                    // Name has changed but before any column is cleared.
                    throw new NotSupportedException(string.Format((string)(Translate)"Неподдерживаемый тип {0} параметра запроса", propType));
            }
            // Nulling every column but the tagged one leaves at most one value per row, which is
            // what GetValue relies on. Example: SetValue("Qty", PropertyType.Integer, 5) sets the
            // tag to "int" and IntValue to 5, and sets FloatValue, DateValue, StringValue and
            // BoolValue to null.
            if (this.ParameterType.AsString != "int")
                IntValue.DirectSetNull();
            if (this.ParameterType.AsString != "float")
                FloatValue.DirectSetNull();
            if (this.ParameterType.AsString != "date")
                DateValue.DirectSetNull();
            if (this.ParameterType.AsString != "string")
                StringValue.DirectSetNull();
            if (this.ParameterType.AsString != "bool")
                BoolValue.DirectSetNull();
        }
    }

    /// <summary> Список параметров запроса </summary>
    [ComVisible(false)]
    [Param("QueryID", ParamType.String, null)]
    internal class QueryParameters : DataObjectList<QueryParameterObject>
    {
        public QueryParameters()
        {
        }

        /// <summary>
        /// The parameterless constructor runs first, then the application and owner are handed to
        /// SetCreateParams.
        /// </summary>
        public QueryParameters(Application app, object owner)
            : this()
        {
            SetCreateParams(app, owner);
        }

        protected override void Created()
        {
            base.Created();
            // Inserts and updates both go through the CreateQueryParameter procedure, so saving an
            // existing parameter calls the same procedure as creating one; no delete statement is
            // set here.
            InsertSQL = "exec [Vogbit].[CreateQueryParameter]";
            UpdateSQL = "exec [Vogbit].[CreateQueryParameter]";
            // Refresh reloads every parameter of the query at @QueryID, not a single row.
            RefreshSQL = "select * from [Views].[QueryParameters] where [QueryID] = @QueryID";
        }

        protected override void BuildQuery()
        {
            base.BuildQuery();
            // The select reads all columns of the QueryParameters view and filters them by an
            // Identifier parameter named QueryID, so a loaded list holds the parameters of exactly
            // one query.
            SelectQuery query = SqlQuery.CreateSelectQuery();
            QueryParameter queryParameter = query.Parameters.Add("QueryID", PropertyType.Identifier);
            Zenvidex.Fenvolin.QB.Schema.Views.QueryParameters queryParameters = query.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.QueryParameters>();
            query.Columns.AddAllColumns(queryParameters);
            query.Where.EqualTo(queryParameters.QueryID, queryParameter);
            SelectSqlQuery = (SqlQuery)query;
        }
    }
}
