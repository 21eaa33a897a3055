/*
 * Presents an ad-hoc query's result as a tree whose list and items refuse insert, edit and delete.
 * The constructor stores a clone of the query and registers every query parameter. BuildQuery puts
 * that clone back as the select query and, on the first build only, creates one dynamic field per
 * column from its name, type and role. Two switches map query property types to parameter types
 * and to field property classes, and throw on any type they do not list.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Items always report AllowEdit and AllowDelete as false, in line with the list's CanInsert,
    /// CanDelete and CanEdit below.
    /// </summary>
    [ComVisible(false)]
    internal class QueryTreeDataItem : TreeObject
    {
        public override bool AllowEdit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }

        public override bool AllowDelete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }
    }

    [ComVisible(false)]
    internal class QueryTreeData : TreeObjectList<QueryTreeDataItem>
    {
        /// <summary>
        /// Запрос
        /// </summary>
        private readonly SqlQuery _sqlQuery;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public QueryTreeData(Application app, object owner, SqlQuery query)
        {
            SetCreateParams(app, owner);
            // The loop below reads parameters from the query assigned next; later builds use this
            // clone instead.
            _sqlQuery = query.Clone();
            SelectSqlQuery = query;

            foreach (QueryParameter param in this.SelectSqlQuery.Parameters)
            {
                // Each parameter keeps its name and current value with the Default role. A
                // parameter type that GetParamType does not list, such as Binary, makes the
                // constructor throw InvalidOperationException.
                Params.RegisterParam(param.Name, GetParamType(param.PropType), param.Value, PropertyRole.Default);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void BuildQuery()
        {
            base.BuildQuery();

            // закрыть объект
            Close();
            // установить заново запрос
            this.SelectSqlQuery = _sqlQuery;

            // динамические поля
            if (this.PropertyDefs.Count == 0)
            {
                // Fields are created only while PropertyDefs is empty, so a later build keeps the
                // first build's fields rather than creating them again. A column type that
                // GetTypeOfProperty does not list, such as Unknown, throws at this point.
                foreach (SqlQueryColumn column in this.SelectSqlQuery.Columns)
                {
                    CreateDynamicField(column.Name, column.PropType, column.PropertyRole);
                }
            }
        }

        /// <summary>
        /// Создать динамическое поле
        /// </summary>
        private void CreateDynamicField(string name, PropertyType type, PropertyRole fieldType)
        {
            Type propType = GetTypeOfProperty(type);
            // The direct cast throws InvalidCastException if CreateDynamicProperty returns
            // anything other than a FieldPropertyDef.
            FieldPropertyDef propDef = (FieldPropertyDef)this.PropertyDefs.CreateDynamicProperty(propType, name);
            propDef.PropertyRole = fieldType;
            propDef.FieldName = name;
            propDef.Caption = name;
            propDef.Description = name;
            propDef.PropAccess = PropertyAccess.None;
            propDef.IsSystem = true;
        }

        /// <summary>
        /// Возвращает тип параметра, соответствующий типу свойства
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ParamType GetParamType(PropertyType propType)
        {
            // Several property types share one parameter type. SmallInt and Integer give Integer,
            // Identifier gives LongInt, Currency gives Float, GUID gives String, and Date, Time
            // and DateTime all give DateTime. Binary and any other unlisted type reach the throw.
            switch (propType)
            {
                case PropertyType.Unknown:
                    return ParamType.Unknown;
                case PropertyType.Text:
                    return ParamType.String;
                case PropertyType.SmallInt:
                    return ParamType.Integer;
                case PropertyType.Integer:
                    return ParamType.Integer;
                case PropertyType.LongInt:
                    return ParamType.LongInt;
                case PropertyType.Float:
                    return ParamType.Float;
                case PropertyType.Boolean:
                    return ParamType.Boolean;
                case PropertyType.DateTime:
                    return ParamType.DateTime;
                case PropertyType.Date:
                    return ParamType.DateTime;
                case PropertyType.Time:
                    return ParamType.DateTime;
                case PropertyType.Variant:
                    return ParamType.Object;
                case PropertyType.Identifier:
                    return ParamType.LongInt;
                case PropertyType.Currency:
                    return ParamType.Float;
                case PropertyType.GUID:
                    return ParamType.String;
            }
            throw new InvalidOperationException(string.Format((string)(Translate)"Тип поля не поддерживается: {0}", propType));
        }

        /// <summary>
        /// Возвращает тип поля, соответствующий типу свойства
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Type GetTypeOfProperty(PropertyType type)
        {
            // Dynamic fields are made of the field property class of each type, as QueryData makes
            // them. Unknown and any other unlisted type reach the InvalidPropertyDefException.
            Type propType = QueryData.FieldPropertyClassOf(type);
            if (propType != null)
                return propType;
            throw new InvalidPropertyDefException(this, string.Format((string)(Translate)"Неизвестный тип: {0}", type));
        }

        /// <summary>
        /// Можно ли добавлять объект.
        /// </summary>
        public override bool CanInsert
        {
            // Together with CanDelete and CanEdit below, this keeps the list read-only, while each
            // item separately refuses edit and delete.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Можно ли удалять объект.
        /// </summary>
        public override bool CanDelete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Можно ли редактировать объект.
        /// </summary>
        public override bool CanEdit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }
    }
}
