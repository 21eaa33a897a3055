/*
 * Shows an object's parameters as a tree, or as a grid when that style is chosen. It fetches them
 * through ObjectParameters for the ObjectID in the form parameters and keeps that ID in
 * CurrentObjectId.
 */
using System.Windows;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_ObjectParametersForm_Parameters")]
    [DataControlStyleAttribute(DataControlStyle.TreeView, (AllowedDataControlStyle.GridView | AllowedDataControlStyle.TreeView))]
    public class ObjectParametersTreeForm : BaseObjectParametersDataViewForm
    {
        public ObjectParametersTreeForm(IExtensibleApplication app) : base(app)
        {}

        protected override BizObjectList GetDataSource()
        {
            // With no ObjectID the form gets no data at all, rather than a base fallback.
            if (this.FormParams.NotAssigned("ObjectID"))
            {
                return null;
            }

            this.CurrentObjectId = this.FormParams["ObjectID"].AsLongInt;
            return this.DataApplication.General.ObjectParameters(this.CurrentObjectId);
        }
    }
}
