/*
 * Describes the list of viewer components as a BaseObjectList of Viewer and exposes its field
 * definitions through typed getters over PropertyDefs. Created sets the insert, update and delete
 * statements, which touch only the ID and Init columns of m_Viewer. BuildQuery builds the select
 * query over the Viewers view. From that query it derives a refresh query filtered by one
 * Identifier parameter, and both queries are stored on the base list for its loading code to run.
 */
namespace Zenvidex.Fenvolin.Data;

using System;
using Zenvidex.Fenvolin.QB;

[ObjectTypeAttribute(SystemObjectTypes.Viewers)]
[DataSource(Zenvidex.Fenvolin.QB.Views.Viewers)]
[Caption("Fenvolin_Viewers_Viewers")]
[System.Runtime.InteropServices.ComVisible(false)]
public sealed class Viewers : BaseObjectList<Viewer>, IViewers {

    /// <summary>
    /// Each getter looks up its definition in PropertyDefs by key and casts it; an entry of any
    /// other type makes the cast throw InvalidCastException.
    /// </summary>
    public FieldPropertyDef Init { get { return ((FieldPropertyDef)(this.PropertyDefs[@"#"])); } }
    public FieldPropertyDef CheckCall { get { return ((FieldPropertyDef)(this.PropertyDefs[@"#"])); } }
    public FieldPropertyDef CloseCall { get { return ((FieldPropertyDef)(this.PropertyDefs[@"#"])); } }
    public FieldPropertyDef OpenCall { get { return ((FieldPropertyDef)(this.PropertyDefs[@"#"])); } }
    public FieldPropertyDef ClassId { get { return ((FieldPropertyDef)(this.PropertyDefs[@"#"])); } }
    public FieldPropertyDef ProgId { get { return ((FieldPropertyDef)(this.PropertyDefs[@"#"])); } }
    public FieldPropertyDef Name { get { return ((FieldPropertyDef)(this.PropertyDefs[@"#"])); } }
    /// <summary>
    /// These three keys match the column aliases added at the end of BuildQuery, so their values
    /// come from computed expressions rather than stored columns.
    /// </summary>
    public FieldPropertyDef BinIsNull { get { return ((FieldPropertyDef)(this.PropertyDefs[@"BinIsNull"])); } }
    public FieldPropertyDef BinModified { get { return ((FieldPropertyDef)(this.PropertyDefs[@"BinModified"])); } }
    public FieldPropertyDef Example { get { return ((FieldPropertyDef)(this.PropertyDefs[@"Example"])); } }
    public FieldPropertyDef ExampleFileName { get { return ((FieldPropertyDef)(this.PropertyDefs[@"#"])); } }
    public FieldPropertyDef UseInitProperties { get { return ((FieldPropertyDef)(this.PropertyDefs[@"#"])); } }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Viewers() {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void Created() {
        base.Created();
        // Only ID and Init are written back. The other fields, which the select query reads from
        // the view, are not part of these statements.
        InsertSQL = "INSERT INTO m_Viewer (ID, Init) VALUES (@ID, @Init)";
        UpdateSQL = "UPDATE m_Viewer SET Init = @Init WHERE ID = @ID";
        DeleteSQL = "DELETE m_Viewer FROM m_Viewer WHERE (ID = @ID)";
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void BuildQuery() {
        base.BuildQuery();

        var _SelectSqlQuery_ = QB.SqlQuery.CreateWithQuery();
        // The refresh query finds its Identifier column through the alias pitdview, so the alias
        // here and the lookup below must stay the same.
        var _pitdview_ = _SelectSqlQuery_.FirstQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.Viewers>("pitdview");

        _SelectSqlQuery_.FirstQuery.Columns.Add(((Expression)(_pitdview_.ID)));
        _SelectSqlQuery_.FirstQuery.Columns.Add(((Expression)(_pitdview_.Init)));
        _SelectSqlQuery_.FirstQuery.Columns.Add(((Expression)(_pitdview_.CheckCall)));
        _SelectSqlQuery_.FirstQuery.Columns.Add(((Expression)(_pitdview_.CloseCall)));
        _SelectSqlQuery_.FirstQuery.Columns.Add(((Expression)(_pitdview_.OpenCall)));
        _SelectSqlQuery_.FirstQuery.Columns.Add(((Expression)(_pitdview_.ClassId)));
        _SelectSqlQuery_.FirstQuery.Columns.Add(((Expression)(_pitdview_.ProgId)));
        _SelectSqlQuery_.FirstQuery.Columns.Add(((Expression)(_pitdview_.Name)));
        _SelectSqlQuery_.FirstQuery.Columns.Add(((Expression)(_pitdview_.ExampleFileName)));
        _SelectSqlQuery_.FirstQuery.Columns.Add(((Expression)(_pitdview_.UseInitProperties)));
        // Example is always returned as a null binary and BinModified as false, so loading the
        // list never pulls the stored content. BinIsNull reports 1 when the view's Example is null
        // and 0 otherwise; for example, a viewer with no sample file gets BinIsNull true.
        _SelectSqlQuery_.FirstQuery.Columns.Add(Null.CastAs(PropertyType.Binary), "Example");
        _SelectSqlQuery_.FirstQuery.Columns.Add(ConditionExtensions.CastAs(0, PropertyType.Boolean), "BinModified");
        _SelectSqlQuery_.FirstQuery.Columns.Add(ConditionExtensions.CastAs(Case.End(Case.Else(Case.Then(Case.When(ConditionExtensions.IsNull(_pitdview_.Example)), ((Expression)(1))), ((Expression)(0)))), PropertyType.Boolean), "BinIsNull");

        SelectSqlQuery = _SelectSqlQuery_;

        // The clone is made only after every column is added, so the refresh query returns the
        // same columns as the select query, narrowed to the row whose Identifier equals the
        // parameter.
        var _RefreshSqlQuery_ = _SelectSqlQuery_.Clone();
        var _ParameterIdentifier_0_ = _RefreshSqlQuery_.Parameters.Add("Identifier", PropertyType.Identifier);

        _RefreshSqlQuery_.FirstQuery.Where.EqualTo(((Expression)(_RefreshSqlQuery_.FirstQuery.From[@"pitdview"].Columns[@"Identifier"])), ((Expression)(_ParameterIdentifier_0_)));

        RefreshSqlQuery = _RefreshSqlQuery_;
    }
}
