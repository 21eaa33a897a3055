/*
 * Collects two report parameters, a product item and one of its component sets, and keeps the set
 * lookup filtered by the chosen item. Values set through the indexer go to SetPriteriaID, which loads a
 * set list by ID and copies its first entry's item ID into both lookups. Committing a new item
 * clears the set and runs UpdateFormView, which passes the item ID, or -1 when none is chosen, to
 * the set lookup's filter and refreshes both views. The form's Invalidated event runs the same
 * refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Tools;
using DevExpress.XtraReports.UI;

namespace Zenvidex.Fenvolin.Main.ReportForms
{
    public class NomenclatureComponentCollectionID : BaseReportParametersForm
    {
        public NomenclatureComponentCollectionID()
        {
            InitializeComponent();
        }

        public NomenclatureComponentCollectionID(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();

            this.Caption = Translate.TranslateText("Состав компоннентов на заказ");
            this.lookupNomenclature.EventHandler += new EventHandler<EditCtrlEventArgs>(this.lookupNomenclature_EventHandler);
            this.Invalidated += new InvalidateEventHandler(this.NomenclatureComponentCollectionID_Invalidated);
        }

        public override object this[string name]
        {
            get { return base[name]; }
            // For either parameter key, SetPriteriaID runs before the base stores the value, so the
            // lookups show the item first. A null value skips that step but is still stored.
            set
            {
                if (name == NomenclatureComponentCollectionIDReport.PARAM_NOMENCLATURE_ID || name == NomenclatureComponentCollectionIDReport.PARAM_COLLECTION_ID)
                {
                    if (value != null)
                    {
                        this.SetPriteriaID(Converter.ToLongInt(value));
                    }
                }

                base[name] = value;
            }
        }

        private void lookupNomenclature_EventHandler(object sender, EditCtrlEventArgs e)
        {
            // Only a committed change is handled. Clearing the set first keeps a set from the
            // previous item from staying selected under the new filter.
            if (e.EventType == EditCtrlEventType.Changed)
            {
                this.lookupCollection.Property.SetNull();
                this.UpdateFormView();
            }
        }

        protected override void UpdateFormView()
        {
            base.UpdateFormView();

            if (this.lookupNomenclature.Property.IsNull)
            {
                this.lookupCollection.NomenclatureID = -1;
            }
            else
            {
                this.lookupCollection.NomenclatureID = this.lookupNomenclature.Property.AsLongInt;
            }

            // The filter is set before these refreshes so that the set lookup lists only the
            // current item's sets.
            this.lookupNomenclature.UpdateView();
            this.lookupCollection.UpdateView();
        }

        protected override void RegisterControls()
        {
            base.RegisterControls();

            this.RegisterControl(NomenclatureComponentCollectionIDReport.PARAM_COLLECTION_ID, this.lookupCollection);
            this.RegisterControl(NomenclatureComponentCollectionIDReport.PARAM_NOMENCLATURE_ID, this.lookupNomenclature);
        }

        private void SetPriteriaID(long collectionId)
        {
            // IDs of zero or less do nothing. Otherwise the fetched object's first element
            // supplies the item ID for both lookups. For example, if its first entry has item 42,
            // the filter and the item lookup both become 42.
            if (collectionId > 0)
            {
                ComponentCollections list = (ComponentCollections)this.ExtensibleApplication.Application.General.GetObjectByID(collectionId);

                this.lookupCollection.NomenclatureID = (long)list[0].NomenclatureID;
                this.lookupNomenclature.Property.Value = list[0].NomenclatureID.Value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NomenclatureComponentCollectionID));
            this.lookupNomenclature = new Zenvidex.Fenvolin.Main.NomenclatureLookupCtrl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupCollection = new Zenvidex.Fenvolin.Main.ComponentCollectionLookupCtrl();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.lookupCollection);
            this.layoutControl.Controls.Add(this.lookupNomenclature);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Size = new System.Drawing.Size(387, 120);
            // 
            // lookupNomenclature
            // 
            this.lookupNomenclature.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lookupNomenclature, "lookupNomenclature");
            this.lookupNomenclature.MinimumSize = new System.Drawing.Size(0, 23);
            this.lookupNomenclature.Name = "lookupNomenclature";
            this.lookupNomenclature.ReadOnly = true;
            this.lookupNomenclature.Value = ((long)(0));
            this.lookupNomenclature.VirtualMappingName = "NomenclatureID";
            this.lookupNomenclature.VirtualMode = true;
            this.lookupNomenclature.VirtualModeCaption = "";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lookupNomenclature;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 59);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 59);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(385, 59);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 20);
            // 
            // lookupCollection
            // 
            this.lookupCollection.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lookupCollection, "lookupCollection");
            this.lookupCollection.MinimumSize = new System.Drawing.Size(0, 23);
            this.lookupCollection.Name = "lookupCollection";
            this.lookupCollection.NomenclatureID = ((long)(-1));
            this.lookupCollection.ReadOnly = true;
            this.lookupCollection.Value = ((long)(0));
            this.lookupCollection.VirtualMappingName = "NomenclatureID";
            this.lookupCollection.VirtualMode = true;
            this.lookupCollection.VirtualModeCaption = "";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lookupCollection;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 59);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 59);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 59);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(385, 59);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(93, 20);
            // 
            // NomenclatureComponentCollectionID
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "NomenclatureComponentCollectionID";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        private NomenclatureLookupCtrl lookupNomenclature;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private ComponentCollectionLookupCtrl lookupCollection;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        /// <summary>
        /// Each invalidation reapplies the filter, keeping the set lookup in step with the item
        /// lookup.
        /// </summary>
        private void NomenclatureComponentCollectionID_Invalidated(object sender, InvalidateEventArgs e)
        {
            UpdateFormView();
        }
    }
}
