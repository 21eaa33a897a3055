/*
 * Shows one object's parameters in a DevExpress grid with cell merging. GetDataSource reads
 * ObjectID from the form parameters and fetches ObjectTableParameters. The DataSource setter then
 * rebuilds the columns from that list's field-name arrays. A toolbar check button flips the
 * _allParams flag, which the next fetch passes along. The flag and the stored object ID are the
 * only state kept between calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_ObjectParametersForm_Parameters")]
    [DataControlStyleAttribute(DataControlStyle.GridView, (AllowedDataControlStyle.GridView))]
    public class ObjectParametersTableGridForm : DataViewForm
    {
        public ObjectParametersTableGridForm(IExtensibleApplication app) : base(app)
        {}

        /// <summary>
        /// GetDataSource reads this on every fetch, and the toolbar toggle only changes it, so a
        /// new value takes effect when the data is next loaded.
        /// </summary>
        bool _allParams = false;
        long _currentObjectID;

        protected override BizObjectList GetDataSource()
        {
            // With no ObjectID the form keeps its base data source instead of querying parameters.
            if (this.FormParams.NotAssigned("ObjectID"))
            {
                return base.GetDataSource();
            }

            _currentObjectID = this.FormParams["ObjectID"].AsLongInt;
            return this.DataApplication.General.ObjectTableParameters(_currentObjectID, _allParams);
        }

        public override BizObjectList DataSource
        {
            set
            {
                base.DataSource = value;
                // Columns are built only for a non-null list, so setting null leaves the previous
                // columns in place.
                if (value != null)
                {
                    InitColumns(value);
                    ((IGridOptions)DataControl.Options).AllowCellMerge = true;
                }
            }
            get
            {
                return base.DataSource;
            }
        }

        /// <summary>
        /// Columns come out as Notation, Value, then each notation field followed by its value
        /// field. With notation names [A, B] and value names [X, Y] the order is Notation,
        /// Value, A, X, B, Y. The loop is bounded by the notation names, so the value-name
        /// array must be at least as long. The cast throws InvalidCastException for any list that
        /// is not ObjectTableParameters.
        /// </summary>
        void InitColumns(BizObjectList module)
        {
            DataControl.Columns.Clear();
            var tableParameters = (ObjectTableParameters)module;

            var notationNames = tableParameters.NotationFieldNames;
            var valuesFields = tableParameters.ValuesFiedNames;
            DataControl.Columns.Add(tableParameters.PropertyDefs["Notation"]);
            DataControl.Columns.Add(tableParameters.PropertyDefs["Value"]);
            for (int i = 0; i < notationNames.Length; i++)
            {
                DataControl.Columns.Add(tableParameters.PropertyDefs[notationNames[i]]);
                DataControl.Columns.Add(tableParameters.PropertyDefs[valuesFields[i]]);
            }
        }

        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();
            IBarManager barManager = this;
            var category = barManager.BarCategories[CategoryConst.Data];
            var buttonItem = barManager.BarCommands.AddButtonCommand("ShowAsTable",
                                                                     category,
                                                                     "Fenvolin_Main_ObjectParametersForm_ShowAsTable",
                                                                     false);
            buttonItem.SetToolTip(buttonItem.Caption, false);
            buttonItem.ButtonStyle = ButtonCommandStyle.Check;
            buttonItem.IconGlyph = (Image)CommonResources.Resources["Fenvolin_Main_ObjectParametersForm_ShowAsTable.ico"];
            buttonItem.ActionExecute += ShowAsTable_ItemClick;
            barManager.MainToolBar.AddCommand(buttonItem.ItemId,
                                              ItemId.DataTools,
                                              false
                );
        }

        void ShowAsTable_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            // The handler flips the check state itself, because the button does not do it.
            e.Action.Checked = !e.Action.Checked;
            _allParams = e.Action.Checked;
        }
    }
}
