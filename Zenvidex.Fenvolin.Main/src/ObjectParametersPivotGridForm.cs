/*
 * Shows an object's parameter table in a pivot grid. GetDataSource reads ObjectID, remembers it
 * and fetches ObjectTableParameters with the current all-parameters flag. InitColumns then creates
 * pivot fields from the list's field-name arrays. The toolbar check button flips that flag and
 * reloads straight away using the remembered object ID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraPivotGrid;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_ObjectParametersPivotForm_TableParameters")]
    public class ObjectParametersPivotGridForm : PivotGridForm
    {
        public ObjectParametersPivotGridForm(IExtensibleApplication app)
            :base(app)
        {}

        bool _allParams = false;
        /// <summary>
        /// Stays 0 until GetDataSource has read an ObjectID; the toolbar toggle queries with
        /// whatever value is held here.
        /// </summary>
        long _currentObjectID;

        protected override BizObjectList GetDataSource()
        {
            if (this.FormParams.NotAssigned("ObjectID"))
            {
                return base.GetDataSource();
            }

            _currentObjectID = this.FormParams["ObjectID"].AsLongInt;
            return this.DataApplication.General.ObjectTableParameters(_currentObjectID, _allParams);
        }

        /// <summary>
        /// Fields are rebuilt from scratch: IdentValue and Notation first, then a notation field
        /// and a value field for each index. Fixed fields get a Field suffix and generated ones a
        /// PivotField suffix, for example IdentValueField versus X1PivotField. The cast throws
        /// InvalidCastException for any list that is not ObjectTableParameters.
        /// </summary>
        protected override void InitColumns(BizObjectList module)
        {
            this.pivotGridControl.Fields.Clear();
            var tableParameters = (ObjectTableParameters)module;

            PivotGridField field = this.pivotGridControl.Fields.Add();
            field.FieldName = "IdentValue";
            field.Name = field.FieldName + "Field"; 
            field = this.pivotGridControl.Fields.Add();
            field.FieldName = "Notation";
            field.Name = field.FieldName + "Field";

            var notationNames = tableParameters.NotationFieldNames;
            var valuesFields = tableParameters.ValuesFiedNames;

            // Bounded by the value names, so the notation-name array must hold at least as many
            // entries.
            for (int i = 0; i < valuesFields.Length; i++)
            {
                field = this.pivotGridControl.Fields.Add();
                field.FieldName = notationNames[i];
                field.Name = field.FieldName + "PivotField";
                field = this.pivotGridControl.Fields.Add();
                field.FieldName = valuesFields[i];
                field.Name = field.FieldName + "PivotField";
                // Only the last value field gets a Max summary. With three pairs, i = 2 gets it,
                // while the fields at 0 and 1 keep their default summary.
                if (i == valuesFields.Length - 1)
                {
                    field.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Max;
                }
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
            // Toggles the check state itself, then fetches with the new flag and passes the list
            // to RefreshData instead of waiting for GetDataSource.
            e.Action.Checked = !e.Action.Checked;
            _allParams = e.Action.Checked;
            this.RefreshData(this.DataApplication.General.ObjectTableParameters(_currentObjectID, _allParams));
        }
    }
}
