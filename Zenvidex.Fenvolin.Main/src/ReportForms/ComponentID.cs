/*
 * Collects a component ID for a report through three chained lookups, where the chosen
 * nomenclature narrows the collection lookup and the collection feeds the component lookup. Each
 * value-changed handler clears the next lookup and enables it only while its own value is set.
 * UpdateFormView copies the nomenclature into the collection lookup's NomenclatureID. Assigning a
 * positive "ID" through the indexer walks from the component up to its collection and fills the
 * two upper lookups.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Main.ReportForms
{
    public class ComponentID : BaseReportParametersForm
    {
        private System.ComponentModel.IContainer components;
        private NomenclatureLookupCtrl lookupNomenclature;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private ComponentCollectionLookupCtrl lookupCollection;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private MultiLookUpEditCtrl lookupComponent;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        public ComponentID()
            : base()
        {
            InitializeComponent();
        }
        public ComponentID(Zenvidex.Fenvolin.Base.IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
            this.Caption = Zenvidex.Fenvolin.Data.Translate.TranslateText("#按预算或者实际组件查找组件");
            //配置数据类型
            this.lookupComponent.LookupFormTypeName = typeof(ComponentsForm).ToString();
            this.lookupComponent.VirtualModeCaption = Zenvidex.Fenvolin.Data.Translate.TranslateText("#组件");
            this.lookupComponent.LookUpEventHandler += new EventHandler<MultiLookUpEventArgs>(lookupComponent_LookUpEventHandler);

            //注册环境变化时间
            this.lookupNomenclature.EventHandler += new EventHandler<EditCtrlEventArgs>(lookupNomenclature_EventHandler);
            this.lookupCollection.EventHandler += new EventHandler<EditCtrlEventArgs>(lookupCollection_EventHandler);

        }
        /// <summary>
        /// Handles two events of the component lookup: a changed value, which gets its display text
        /// here, and the busy event raised for the lookup form.
        /// </summary>
        void lookupComponent_LookUpEventHandler(object sender, MultiLookUpEventArgs e)
        {

            if (e.EventType == MultiLookUpEventType.DisplayText)
            {

                if (e.BizObject != null)
                {
                    // The text is link-type notation, a dash, nomenclature notation, then the name
                    // in brackets, e.g. "A-100 (Bracket)".
                    e.DisplayText = string.Format("{0}-{1} ({2})", ((SingleComponent)e.BizObject).LinkTypeNotation.AsString, ((SingleComponent)e.BizObject).NomenclatureNotation.AsString, ((SingleComponent)e.BizObject).NomenclatureName.AsString);
                }
            }


            if (e.EventType == MultiLookUpEventType.FormParams)//BusyEvent
            {
                // The form parameter named "MaterialID" receives the value of the collection
                // lookup, not of the nomenclature lookup.
                e.FormParams["MaterialID"].AsLongInt = this.lookupCollection.Property.AsLongInt;
            }

        }
        public override object this[string name]
        {
            get
            {
                return base[name];
            }
            set
            {
                // Null skips SetID but still reaches the base, and the lookups are filled before
                // the base stores the value.
                if (name == "ID" && value != null)
                {
                    this.SetID(Converter.ToLongInt(value));
                }
                base[name] = value;
            }

        }
        void lookupNomenclature_EventHandler(object sender, EditCtrlEventArgs e)
        {

            if (e.EventType == EditCtrlEventType.Changed)
            {

                // Any collection picked under the old nomenclature is dropped, and the collection
                // lookup stays disabled while no nomenclature is set.
                this.lookupCollection.Property.SetNull();

                this.lookupCollection.Enabled = !this.lookupNomenclature.Property.IsNull;

            }
        }
        void lookupCollection_EventHandler(object sender, EditCtrlEventArgs e)
        {

            if (e.EventType == EditCtrlEventType.Changed)
            {

                // Same step one level down, so a component never outlives a change of collection.
                this.lookupComponent.Property.SetNull();

                this.lookupComponent.Enabled = !this.lookupCollection.Property.IsNull;

            }
        }
        protected override void UpdateFormView()
        {
            base.UpdateFormView();

            // -1 is used whenever no nomenclature is chosen, the same value InitializeComponent
            // starts with.
            if (this.lookupNomenclature.Property.IsNull)
            {
                this.lookupCollection.NomenclatureID = -1;
            }
            else
            {
                this.lookupCollection.NomenclatureID = lookupNomenclature.Property.AsLongInt;
            }
        }
        protected override void RegisterControls()
        {
            base.RegisterControls();
            // This binds the component lookup to "ID", the same name the indexer intercepts.
            this.RegisterControl("ID", this.lookupComponent);
        }
        private void SetID(long componentId)
        {

            // IDs of zero or below leave every lookup untouched.
            if (componentId > 0)
            {
                SingleComponents singles = (SingleComponents)this.ExtensibleApplication.Application.General.GetObjectByID(componentId);
                // The component's OwnerID is loaded as a collection, and only the first entry of
                // each returned list is read.
                ComponentCollections list = (ComponentCollections)this.ExtensibleApplication.Application.General.GetObjectByID(singles[0].OwnerID.AsLongInt);

                this.lookupNomenclature.Property.Value = list[0].NomenclatureID.Value;
                // The collection lookup's NomenclatureID is set before its value is assigned,
                // matching what UpdateFormView would derive.
                this.lookupCollection.NomenclatureID = (long)list[0].NomenclatureID;
                this.lookupCollection.Property.Value = list[0].ID.Value;



            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three lookups start read-only with value 0, and the collection lookup starts with
        /// NomenclatureID -1. The layout stacks the three lookups at y = 0, 59 and 118.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComponentID));
            this.lookupCollection = new ComponentCollectionLookupCtrl();
            this.lookupNomenclature = new NomenclatureLookupCtrl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookupComponent = new MultiLookUpEditCtrl();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.lookupComponent);
            this.layoutControl.Controls.Add(this.lookupCollection);
            this.layoutControl.Controls.Add(this.lookupNomenclature);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup1.Size = new System.Drawing.Size(387, 181);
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
            this.lookupCollection.VirtualMappingName = "VIRTUAL_MAPPING_NAME";
            this.lookupCollection.VirtualMode = true;
            this.lookupCollection.VirtualModeCaption = "";
            // 
            // lookupNomenclature
            // 
            this.lookupNomenclature.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lookupNomenclature, "lookupNomenclature");
            this.lookupNomenclature.MinimumSize = new System.Drawing.Size(0, 23);
            this.lookupNomenclature.Name = "lookupNomenclature";
            this.lookupNomenclature.ReadOnly = true;
            this.lookupNomenclature.Value = ((long)(0));
            this.lookupNomenclature.VirtualMappingName = "VIRTUAL_MAPPING_NAME";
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
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 20);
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
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(93, 20);
            // 
            // lookupComponent
            // 
            this.lookupComponent.BackColor = System.Drawing.Color.Transparent;
            this.lookupComponent.ConstObjectType = SystemObjectTypes.Components;
            resources.ApplyResources(this.lookupComponent, "lookupComponent");
            this.lookupComponent.MinimumSize = new System.Drawing.Size(0, 23);
            this.lookupComponent.Name = "lookupComponent";
            this.lookupComponent.ReadOnly = true;
            this.lookupComponent.Value = ((long)(0));
            this.lookupComponent.VirtualMappingName = "VIRTUAL_MAPPING_NAME";
            this.lookupComponent.VirtualMode = true;
            this.lookupComponent.VirtualModeCaption = "";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lookupComponent;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 118);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 61);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(104, 61);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(385, 61);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(93, 20);
            // 
            // ComponentID
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ID";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
