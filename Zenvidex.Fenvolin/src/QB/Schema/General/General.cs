/*
 * Models six tables for a query builder as TableBase subclasses: stored objects, their types,
 * parameters, parameter value rows, parameter types and saved queries. Each constructor first
 * passes the owning SelectQueryBase and the alias to TableBase. It then calls AddColumn once per
 * column, with a key from StringDecryptor.Get and a PropertyType, and keeps each returned
 * SourceColumn in a readonly field. Read-only properties hand back those stored references, so
 * callers can build select lists, conditions and joins from typed column objects instead of column
 * strings. The join keys agree in kind: Objects.ObjectTypeID and ObjectTypes.ID are both
 * Identifier, ParameterItems.ParameterID and Parameters.ID are both Identifier, and
 * Parameters.ParameterTypeID and ParameterTypes.ID are both Integer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Zenvidex.Fenvolin.QB.Schema.General
{
    /// <summary>Objects table.</summary>
    [ComVisible(false)]
    public sealed class Objects : TableBase
    {
        /// <summary>
        /// Each field is assigned exactly once, in the constructor, from the value AddColumn
        /// returns. Because it is readonly, the matching property returns that same reference for
        /// the whole life of this instance. The columns are held per instance, so two Objects
        /// tables with different aliases in one query each keep their own set.
        /// </summary>
        private readonly SourceColumn id;
        private readonly SourceColumn notation;
        private readonly SourceColumn name;
        private readonly SourceColumn objectTypeId;
        private readonly SourceColumn ownerId;
        private readonly SourceColumn createDate;
        /// <summary>
        /// The three NamingRef columns are all registered with the Identifier kind, the same kind
        /// as ID and OwnerID. Each of them can therefore be compared with an Identifier column of
        /// another table.
        /// </summary>
        private readonly SourceColumn namingRef1Id;
        private readonly SourceColumn namingRef2Id;
        private readonly SourceColumn namingRef3Id;

        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Objects(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            // By this point the base constructor has already run with owner and alias, because C#
            // runs the base initializer before the constructor body. Key 31818 is passed for the
            // ID column of every table in this file. Keys 34760 and 34848 likewise recur for the
            // Name and Notation columns across tables.
            id = AddColumn(StringDecryptor.Get(31818), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            notation = AddColumn(StringDecryptor.Get(34848), Zenvidex.Fenvolin.Data.PropertyType.Text);
            name = AddColumn(StringDecryptor.Get(34760), Zenvidex.Fenvolin.Data.PropertyType.Text);
            objectTypeId = AddColumn(StringDecryptor.Get(34772), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            ownerId = AddColumn(StringDecryptor.Get(33268), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // CreateDate is the only DateTime column of this table; the columns around it are Text
            // or Identifier.
            createDate = AddColumn(StringDecryptor.Get(35042), Zenvidex.Fenvolin.Data.PropertyType.DateTime);
            namingRef1Id = AddColumn(StringDecryptor.Get(43554), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            namingRef2Id = AddColumn(StringDecryptor.Get(43582), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            namingRef3Id = AddColumn(StringDecryptor.Get(43610), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
        }

        /// <summary>
        /// Returns the reference stored by the constructor rather than building a new column.
        /// Repeated reads therefore yield the same SourceColumn.
        /// </summary>
        public SourceColumn ID
        {
            // NoInlining keeps this getter an actual method call, so it shows up as its own frame
            // in stack traces and profilers. The same attribute sits on every getter and
            // constructor here.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return id;
            }
        }
        public SourceColumn Notation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return notation;
            }
        }
        public SourceColumn Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return name;
            }
        }
        /// <summary>
        /// Registered as Identifier, the same kind as ObjectTypes.ID, so the two columns can be
        /// paired in a join condition between an Objects alias and an ObjectTypes alias.
        /// </summary>
        public SourceColumn ObjectTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return objectTypeId;
            }
        }
        public SourceColumn OwnerID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ownerId;
            }
        }
        public SourceColumn CreateDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return createDate;
            }
        }
        /// <summary>
        /// The first of three NamingRef properties. All three are separate columns with separate
        /// keys, not one column read three ways.
        /// </summary>
        public SourceColumn NamingRef1ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return namingRef1Id;
            }
        }
        public SourceColumn NamingRef2ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return namingRef2Id;
            }
        }
        public SourceColumn NamingRef3ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return namingRef3Id;
            }
        }
    }

    /// <summary>ObjectTypes table.</summary>
    [ComVisible(false)]
    public sealed class ObjectTypes : TableBase
    {
        /// <summary>
        /// Seventeen columns. They are registered in the constructor in the same order as these
        /// fields are declared.
        /// </summary>
        private readonly SourceColumn id;
        private readonly SourceColumn name;
        private readonly SourceColumn internalName;
        private readonly SourceColumn tableId;
        /// <summary>
        /// NotationColumn and NameColumn are registered as Text. A query reads them as plain string
        /// values, not as references to SourceColumn objects.
        /// </summary>
        private readonly SourceColumn notationColumn;
        private readonly SourceColumn nameColumn;
        private readonly SourceColumn isSystem;
        private readonly SourceColumn iconId;
        private readonly SourceColumn selectedIconId;
        private readonly SourceColumn stateIconId;
        private readonly SourceColumn arranged;
        private readonly SourceColumn objectNamingRuleId;
        private readonly SourceColumn isIndependent;
        private readonly SourceColumn canLink;
        private readonly SourceColumn notationCaseSensitive;
        private readonly SourceColumn namingSql;
        private readonly SourceColumn influenceOnVisibility;

        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectTypes(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            id = AddColumn(StringDecryptor.Get(31818), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            name = AddColumn(StringDecryptor.Get(34760), Zenvidex.Fenvolin.Data.PropertyType.Text);
            internalName = AddColumn(StringDecryptor.Get(36586), Zenvidex.Fenvolin.Data.PropertyType.Text);
            // TableID is registered as Integer, not as Identifier. Keep this in mind when pairing
            // it with the Identifier ID columns elsewhere in this file.
            tableId = AddColumn(StringDecryptor.Get(42982), Zenvidex.Fenvolin.Data.PropertyType.Integer);
            notationColumn = AddColumn(StringDecryptor.Get(40310), Zenvidex.Fenvolin.Data.PropertyType.Text);
            nameColumn = AddColumn(StringDecryptor.Get(40342), Zenvidex.Fenvolin.Data.PropertyType.Text);
            // IsSystem, Arranged, IsIndependent, CanLink, NotationCaseSensitive and
            // InfluenceOnVisibility are all Boolean. Conditions on them compare against true or
            // false rather than text.
            isSystem = AddColumn(StringDecryptor.Get(36876), Zenvidex.Fenvolin.Data.PropertyType.Boolean);
            // The three icon columns, IconID, SelectedIconID and StateIconID, are all
            // Identifier-kind.
            iconId = AddColumn(StringDecryptor.Get(35756), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            selectedIconId = AddColumn(StringDecryptor.Get(40366), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            stateIconId = AddColumn(StringDecryptor.Get(40398), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            arranged = AddColumn(StringDecryptor.Get(40424), Zenvidex.Fenvolin.Data.PropertyType.Boolean);
            // ObjectNamingRuleID is Integer, unlike the Identifier-kind reference columns around
            // it.
            objectNamingRuleId = AddColumn(StringDecryptor.Get(40444), Zenvidex.Fenvolin.Data.PropertyType.Integer);
            isIndependent = AddColumn(StringDecryptor.Get(43734), Zenvidex.Fenvolin.Data.PropertyType.Boolean);
            canLink = AddColumn(StringDecryptor.Get(40484), Zenvidex.Fenvolin.Data.PropertyType.Boolean);
            notationCaseSensitive = AddColumn(StringDecryptor.Get(40502), Zenvidex.Fenvolin.Data.PropertyType.Boolean);
            // NamingSql is a Text column. In a query its content is an ordinary string value and
            // is not run by this class.
            namingSql = AddColumn(StringDecryptor.Get(43764), Zenvidex.Fenvolin.Data.PropertyType.Text);
            influenceOnVisibility = AddColumn(StringDecryptor.Get(43786), Zenvidex.Fenvolin.Data.PropertyType.Boolean);
        }

        public SourceColumn ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return id;
            }
        }
        public SourceColumn Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return name;
            }
        }
        public SourceColumn InternalName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return internalName;
            }
        }
        /// <summary>
        /// Returns the Integer-kind TableID column registered by the constructor.
        /// </summary>
        public SourceColumn TableID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tableId;
            }
        }
        public SourceColumn NotationColumn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return notationColumn;
            }
        }
        public SourceColumn NameColumn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return nameColumn;
            }
        }
        public SourceColumn IsSystem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isSystem;
            }
        }
        public SourceColumn IconID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return iconId;
            }
        }
        public SourceColumn SelectedIconID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return selectedIconId;
            }
        }
        public SourceColumn StateIconID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return stateIconId;
            }
        }
        public SourceColumn Arranged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return arranged;
            }
        }
        public SourceColumn ObjectNamingRuleID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return objectNamingRuleId;
            }
        }
        public SourceColumn IsIndependent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isIndependent;
            }
        }
        public SourceColumn CanLink
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return canLink;
            }
        }
        /// <summary>
        /// Returns the Boolean NotationCaseSensitive column. Its value is only data here; nothing
        /// in this class changes how Notation is compared.
        /// </summary>
        public SourceColumn NotationCaseSensitive
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return notationCaseSensitive;
            }
        }
        public SourceColumn NamingSql
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return namingSql;
            }
        }
        public SourceColumn InfluenceOnVisibility
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return influenceOnVisibility;
            }
        }
    }

    /// <summary>ParameterItems table.</summary>
    [ComVisible(false)]
    public sealed class ParameterItems : TableBase
    {
        /// <summary>
        /// Rows point to a Parameters row through ParameterID. Values are spread over four columns
        /// of different kinds: LongInt, Float, DateTime and Text.
        /// </summary>
        private readonly SourceColumn id;
        private readonly SourceColumn parameterId;
        private readonly SourceColumn intValue;
        private readonly SourceColumn floatValue;
        private readonly SourceColumn dateValue;
        private readonly SourceColumn stringValue;
        private readonly SourceColumn sortOrder;

        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ParameterItems(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            id = AddColumn(StringDecryptor.Get(31818), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // ParameterID is Identifier-kind, matching Parameters.ID, so value rows can be joined
            // to their parameter.
            parameterId = AddColumn(StringDecryptor.Get(39124), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // IntValue is registered as LongInt, a different kind from the Integer used for
            // SortOrder in the same table.
            intValue = AddColumn(StringDecryptor.Get(39188), Zenvidex.Fenvolin.Data.PropertyType.LongInt);
            floatValue = AddColumn(StringDecryptor.Get(39208), Zenvidex.Fenvolin.Data.PropertyType.Float);
            dateValue = AddColumn(StringDecryptor.Get(39232), Zenvidex.Fenvolin.Data.PropertyType.DateTime);
            stringValue = AddColumn(StringDecryptor.Get(39254), Zenvidex.Fenvolin.Data.PropertyType.Text);
            // SortOrder is the only Integer column of this table, and key 32996 is used only here.
            sortOrder = AddColumn(StringDecryptor.Get(32996), Zenvidex.Fenvolin.Data.PropertyType.Integer);
        }

        public SourceColumn ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return id;
            }
        }
        public SourceColumn ParameterID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return parameterId;
            }
        }
        /// <summary>
        /// Returns the LongInt value column; the Float, DateTime and Text value columns follow as
        /// separate properties.
        /// </summary>
        public SourceColumn IntValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return intValue;
            }
        }
        public SourceColumn FloatValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return floatValue;
            }
        }
        public SourceColumn DateValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return dateValue;
            }
        }
        public SourceColumn StringValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return stringValue;
            }
        }
        public SourceColumn SortOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sortOrder;
            }
        }
    }

    /// <summary>Parameters table.</summary>
    [ComVisible(false)]
    public sealed class Parameters : TableBase
    {
        /// <summary>
        /// Seven columns. The first three use the same keys, 31818, 34848 and 34760, as ID,
        /// Notation and Name in Objects and Queries.
        /// </summary>
        private readonly SourceColumn id;
        private readonly SourceColumn notation;
        private readonly SourceColumn name;
        private readonly SourceColumn parameterTypeId;
        private readonly SourceColumn isUnique;
        private readonly SourceColumn uid;
        private readonly SourceColumn comment;

        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Parameters(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            id = AddColumn(StringDecryptor.Get(31818), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            notation = AddColumn(StringDecryptor.Get(34848), Zenvidex.Fenvolin.Data.PropertyType.Text);
            name = AddColumn(StringDecryptor.Get(34760), Zenvidex.Fenvolin.Data.PropertyType.Text);
            // ParameterTypeID is Integer, the same kind as ParameterTypes.ID, which is the one ID
            // column in this file not registered as Identifier.
            parameterTypeId = AddColumn(StringDecryptor.Get(40548), Zenvidex.Fenvolin.Data.PropertyType.Integer);
            isUnique = AddColumn(StringDecryptor.Get(38266), Zenvidex.Fenvolin.Data.PropertyType.Boolean);
            // UID is registered as Text, not Identifier. Comparisons against it take string
            // values.
            uid = AddColumn(StringDecryptor.Get(34800), Zenvidex.Fenvolin.Data.PropertyType.Text);
            // Comment uses key 31842, the same key as the Comment column of Queries.
            comment = AddColumn(StringDecryptor.Get(31842), Zenvidex.Fenvolin.Data.PropertyType.Text);
        }

        public SourceColumn ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return id;
            }
        }
        public SourceColumn Notation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return notation;
            }
        }
        public SourceColumn Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return name;
            }
        }
        /// <summary>
        /// Returns the Integer-kind link column that pairs with ParameterTypes.ID.
        /// </summary>
        public SourceColumn ParameterTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return parameterTypeId;
            }
        }
        public SourceColumn IsUnique
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isUnique;
            }
        }
        /// <summary>
        /// Returns the Text-kind UID column. Despite its name it is not an Identifier column.
        /// </summary>
        public SourceColumn UID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return uid;
            }
        }
        public SourceColumn Comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return comment;
            }
        }
    }

    /// <summary>ParameterTypes table.</summary>
    [ComVisible(false)]
    public sealed class ParameterTypes : TableBase
    {
        private readonly SourceColumn id;
        private readonly SourceColumn paramType;
        private readonly SourceColumn name;
        private readonly SourceColumn supportsValueList;

        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ParameterTypes(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            // ID is Integer here, while every other table in this file registers ID as Identifier.
            // The join from Parameters.ParameterTypeID depends on this matching kind.
            id = AddColumn(StringDecryptor.Get(31818), Zenvidex.Fenvolin.Data.PropertyType.Integer);
            // ParamType is Text, so a parameter's type is kept here as a string alongside the
            // Integer ID.
            paramType = AddColumn(StringDecryptor.Get(37862), Zenvidex.Fenvolin.Data.PropertyType.Text);
            name = AddColumn(StringDecryptor.Get(34760), Zenvidex.Fenvolin.Data.PropertyType.Text);
            // SupportsValueList is this table's only Boolean column.
            supportsValueList = AddColumn(StringDecryptor.Get(40582), Zenvidex.Fenvolin.Data.PropertyType.Boolean);
        }

        public SourceColumn ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return id;
            }
        }
        /// <summary>
        /// Returns the Text-kind ParamType column, not the Integer ID.
        /// </summary>
        public SourceColumn ParamType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return paramType;
            }
        }
        public SourceColumn Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return name;
            }
        }
        public SourceColumn SupportsValueList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return supportsValueList;
            }
        }
    }

    /// <summary>Queries table.</summary>
    [ComVisible(false)]
    public sealed class Queries : TableBase
    {
        /// <summary>
        /// Six columns. ID, Notation, Name and Comment reuse the same keys and kinds as the
        /// matching columns of Parameters.
        /// </summary>
        private readonly SourceColumn id;
        private readonly SourceColumn notation;
        private readonly SourceColumn name;
        private readonly SourceColumn comment;
        private readonly SourceColumn data;
        private readonly SourceColumn parameterFormType;

        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Queries(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            id = AddColumn(StringDecryptor.Get(31818), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            notation = AddColumn(StringDecryptor.Get(34848), Zenvidex.Fenvolin.Data.PropertyType.Text);
            name = AddColumn(StringDecryptor.Get(34760), Zenvidex.Fenvolin.Data.PropertyType.Text);
            comment = AddColumn(StringDecryptor.Get(31842), Zenvidex.Fenvolin.Data.PropertyType.Text);
            // Data is registered as Text, so whatever a saved query holds there is read back as a
            // string. Any parsing of it is left to the caller.
            data = AddColumn(StringDecryptor.Get(37912), Zenvidex.Fenvolin.Data.PropertyType.Text);
            // ParameterFormType is Text rather than a numeric kind. Conditions on it compare
            // strings.
            parameterFormType = AddColumn(StringDecryptor.Get(40868), Zenvidex.Fenvolin.Data.PropertyType.Text);
        }

        public SourceColumn ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return id;
            }
        }
        public SourceColumn Notation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return notation;
            }
        }
        public SourceColumn Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return name;
            }
        }
        public SourceColumn Comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return comment;
            }
        }
        /// <summary>
        /// Returns the Text-kind Data column registered by the constructor.
        /// </summary>
        public SourceColumn Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return data;
            }
        }
        /// <summary>
        /// The last column of Queries. Like every property here, it returns the reference kept from
        /// the constructor and never registers a new column.
        /// </summary>
        public SourceColumn ParameterFormType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return parameterFormType;
            }
        }
    }
}
