/*
 * Builds the grid of measures shown inside the Measures window. It chooses what to load from the
 * form parameters, adds notation and name columns, and opens MeasureEditForm for editing.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_MeasuresForm_Measures")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    public class MeasuresGridForm : ObjectDataViewForm
    {
        public MeasuresGridForm(IExtensibleApplication app) : base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList module)
        {
            base.InitializeColumns(module);
            EditFormType = typeof(MeasureEditForm);
            // The cast requires module to be a Measures list; any other BizObjectList throws
            // InvalidCastException here.
            var measures = (Measures) module;
            DataControl.Columns.Add(measures.Notation);
            DataControl.Columns.Add(measures.Name);
        }

        protected override BizObjectList GetDataSource()
        {
            // An ID above zero takes precedence, so ID 42 loads only that object. Otherwise
            // SystemClass and TypeCode must both be assigned, though only SystemClass is passed
            // on. With neither, null is returned.
            if (!FormParams.NotAssigned(ParamNames.ID) && FormParams[ParamNames.ID].AsLongInt > 0)
                return DataApplication.General.GetObjectByID(FormParams[ParamNames.ID].AsLongInt);
            if (!FormParams.NotAssigned(ParamNames.SystemClass) && !FormParams.NotAssigned(ParamNames.TypeCode))
                return DataApplication.General.Measures(FormParams[ParamNames.SystemClass].AsInteger, GetCatalogOptions(FormParams));
            return null;
        }
    }
}
