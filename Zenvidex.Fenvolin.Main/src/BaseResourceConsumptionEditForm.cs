/*
 * Builds an edit form by placing eight editor controls on the layout control and Root group it
 * inherits from BaseEditForm. A top group holds the resource quantity and its unit. A lower group
 * holds the item notation and name, the quantity and unit, then the batch and serial number
 * lookups. The three lookups and the resource unit are set read-only, while the text and number
 * editors stay editable. Both constructors only run InitializeComponent, and the editors are
 * protected fields so derived forms can reach them.
 */
#region

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Vogbit_Main_LangId_MaterialConsumptionProperties"), FixHiDpiLayout]
    public class BaseResourceConsumptionEditForm : BaseEditForm
    {
        #region Constructors

        public BaseResourceConsumptionEditForm()
        {
            // 
            // There is nothing to do
            // 
            InitializeComponent();
        }

        /// <summary>
        /// Hands app to the base form before the controls are created.
        /// </summary>
        public BaseResourceConsumptionEditForm(IExtensibleApplication app) : base(app)
        {
            // 
            // There is nothing to do
            // 
            InitializeComponent();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Disposes the components container only on an explicit dispose and only when it exists;
        /// base disposal always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Init and layout are suspended first and resumed last, so the form lays out once after
        /// every property is set; ApplyResources may override the literal sizes. The heights add up
        /// to Root's 300: the top group takes 74 and the lower group 226, whose rows are 49, 52, 51
        /// and 50 high. Each row's widths sum to 568, for example 224 plus 344.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Zenvidex.Fenvolin.Main.BaseResourceConsumptionEditForm));
            resourceMeasureLookupCtrl = new global::Zenvidex.Fenvolin.Main.MeasureLookupCtrl();
            resourceQuantityNumberEditCtrl = new global::Zenvidex.Fenvolin.Forms.NumberEditCtrl();
            nomenclatureNotationTextEditCtrl = new global::Zenvidex.Fenvolin.Forms.TextEditCtrl();
            nomenclatureNameTextEditCtrl = new global::Zenvidex.Fenvolin.Forms.TextEditCtrl();
            measureLookupCtrl = new global::Zenvidex.Fenvolin.Main.MeasureLookupCtrl();
            quantityNumberEditCtrl = new global::Zenvidex.Fenvolin.Forms.NumberEditCtrl();
            partiesLookupCtrl = new global::Zenvidex.Fenvolin.Main.PartiesLookupCtrl();
            serialNumberLookupCtrl = new global::Zenvidex.Fenvolin.Main.SerialNumberLookupCtrl();
            layoutControlGroup2 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new global::DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new global::DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new global::DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new global::DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new global::DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new global::DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup1 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem7 = new global::DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new global::DevExpress.XtraLayout.LayoutControlItem();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControl)).BeginInit();
            layoutControl.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(resourceQuantityNumberEditCtrl);
            layoutControl.Controls.Add(serialNumberLookupCtrl);
            layoutControl.Controls.Add(partiesLookupCtrl);
            layoutControl.Controls.Add(measureLookupCtrl);
            layoutControl.Controls.Add(resourceMeasureLookupCtrl);
            layoutControl.Controls.Add(nomenclatureNameTextEditCtrl);
            layoutControl.Controls.Add(nomenclatureNotationTextEditCtrl);
            layoutControl.Controls.Add(quantityNumberEditCtrl);
            resources.ApplyResources(layoutControl, "layoutControl");
            // 
            // Root
            // 
            Root.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup2, layoutControlGroup1 });
            Root.OptionsItemText.TextToControlDistance = 0;
            Root.Size = new System.Drawing.Size(574, 300);
            // 
            // designSaveLayout
            // 
            resources.ApplyResources(designSaveLayout, "designSaveLayout");
            // 
            // resourceMeasureLookupCtrl
            // 
            resourceMeasureLookupCtrl.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(resourceMeasureLookupCtrl, "resourceMeasureLookupCtrl");
            resourceMeasureLookupCtrl.MinimumSize = new System.Drawing.Size(0, 23);
            resourceMeasureLookupCtrl.Name = "resourceMeasureLookupCtrl";
            resourceMeasureLookupCtrl.ReadOnly = true;
            // 
            // resourceQuantityNumberEditCtrl
            // 
            resourceQuantityNumberEditCtrl.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(resourceQuantityNumberEditCtrl, "resourceQuantityNumberEditCtrl");
            resourceQuantityNumberEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            resourceQuantityNumberEditCtrl.Name = "resourceQuantityNumberEditCtrl";
            resourceQuantityNumberEditCtrl.ReadOnly = false;
            // 
            // nomenclatureNotationTextEditCtrl
            // 
            nomenclatureNotationTextEditCtrl.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(nomenclatureNotationTextEditCtrl, "nomenclatureNotationTextEditCtrl");
            nomenclatureNotationTextEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            nomenclatureNotationTextEditCtrl.Name = "nomenclatureNotationTextEditCtrl";
            nomenclatureNotationTextEditCtrl.ReadOnly = false;
            // 
            // nomenclatureNameTextEditCtrl
            // 
            nomenclatureNameTextEditCtrl.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(nomenclatureNameTextEditCtrl, "nomenclatureNameTextEditCtrl");
            nomenclatureNameTextEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            nomenclatureNameTextEditCtrl.Name = "nomenclatureNameTextEditCtrl";
            nomenclatureNameTextEditCtrl.ReadOnly = false;
            // 
            // measureLookupCtrl
            // 
            measureLookupCtrl.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(measureLookupCtrl, "measureLookupCtrl");
            measureLookupCtrl.MinimumSize = new System.Drawing.Size(0, 23);
            measureLookupCtrl.Name = "measureLookupCtrl";
            measureLookupCtrl.ReadOnly = true;
            // 
            // quantityNumberEditCtrl
            // 
            quantityNumberEditCtrl.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(quantityNumberEditCtrl, "quantityNumberEditCtrl");
            quantityNumberEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            quantityNumberEditCtrl.Name = "quantityNumberEditCtrl";
            quantityNumberEditCtrl.ReadOnly = false;
            // 
            // partiesLookupCtrl
            // 
            partiesLookupCtrl.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(partiesLookupCtrl, "partiesLookupCtrl");
            partiesLookupCtrl.MinimumSize = new System.Drawing.Size(0, 23);
            partiesLookupCtrl.Name = "partiesLookupCtrl";
            partiesLookupCtrl.ReadOnly = true;
            // 
            // serialNumberLookupCtrl
            // 
            serialNumberLookupCtrl.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(serialNumberLookupCtrl, "serialNumberLookupCtrl");
            serialNumberLookupCtrl.MinimumSize = new System.Drawing.Size(0, 23);
            serialNumberLookupCtrl.Name = "serialNumberLookupCtrl";
            serialNumberLookupCtrl.ReadOnly = true;
            // 
            // layoutControlGroup2
            // 
            resources.ApplyResources(layoutControlGroup2, "layoutControlGroup2");
            layoutControlGroup2.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem6, layoutControlItem5, layoutControlItem3, layoutControlItem4 });
            layoutControlGroup2.Location = new System.Drawing.Point(0, 74);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(574, 226);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = nomenclatureNotationTextEditCtrl;
            resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MaxSize = new System.Drawing.Size(0, 49);
            layoutControlItem1.MinSize = new System.Drawing.Size(124, 49);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(224, 49);
            layoutControlItem1.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextLocation = global::DevExpress.Utils.Locations.Top;
            layoutControlItem1.TextSize = new System.Drawing.Size(93, 20);
            layoutControlItem1.TextToControlDistance = 0;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = nomenclatureNameTextEditCtrl;
            resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
            layoutControlItem2.Location = new System.Drawing.Point(224, 0);
            layoutControlItem2.MaxSize = new System.Drawing.Size(0, 49);
            layoutControlItem2.MinSize = new System.Drawing.Size(124, 49);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(344, 49);
            layoutControlItem2.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.TextLocation = global::DevExpress.Utils.Locations.Top;
            layoutControlItem2.TextSize = new System.Drawing.Size(93, 20);
            layoutControlItem2.TextToControlDistance = 0;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = serialNumberLookupCtrl;
            resources.ApplyResources(layoutControlItem6, "layoutControlItem6");
            layoutControlItem6.Location = new System.Drawing.Point(0, 152);
            layoutControlItem6.MaxSize = new System.Drawing.Size(0, 50);
            layoutControlItem6.MinSize = new System.Drawing.Size(124, 50);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(568, 50);
            layoutControlItem6.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.TextLocation = global::DevExpress.Utils.Locations.Top;
            layoutControlItem6.TextSize = new System.Drawing.Size(93, 20);
            layoutControlItem6.TextToControlDistance = 0;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = partiesLookupCtrl;
            resources.ApplyResources(layoutControlItem5, "layoutControlItem5");
            layoutControlItem5.Location = new System.Drawing.Point(0, 101);
            layoutControlItem5.MaxSize = new System.Drawing.Size(0, 51);
            layoutControlItem5.MinSize = new System.Drawing.Size(124, 51);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(568, 51);
            layoutControlItem5.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.TextLocation = global::DevExpress.Utils.Locations.Top;
            layoutControlItem5.TextSize = new System.Drawing.Size(93, 20);
            layoutControlItem5.TextToControlDistance = 0;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = measureLookupCtrl;
            resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
            layoutControlItem3.Location = new System.Drawing.Point(204, 49);
            layoutControlItem3.MaxSize = new System.Drawing.Size(0, 52);
            layoutControlItem3.MinSize = new System.Drawing.Size(124, 52);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(364, 52);
            layoutControlItem3.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.TextLocation = global::DevExpress.Utils.Locations.Top;
            layoutControlItem3.TextSize = new System.Drawing.Size(93, 20);
            layoutControlItem3.TextToControlDistance = 0;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = quantityNumberEditCtrl;
            resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
            layoutControlItem4.Location = new System.Drawing.Point(0, 49);
            layoutControlItem4.MaxSize = new System.Drawing.Size(0, 52);
            layoutControlItem4.MinSize = new System.Drawing.Size(124, 52);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(204, 52);
            layoutControlItem4.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.TextLocation = global::DevExpress.Utils.Locations.Top;
            layoutControlItem4.TextSize = new System.Drawing.Size(93, 20);
            layoutControlItem4.TextToControlDistance = 0;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(layoutControlGroup1, "layoutControlGroup1");
            layoutControlGroup1.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem7, layoutControlItem8 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(574, 74);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = resourceMeasureLookupCtrl;
            resources.ApplyResources(layoutControlItem7, "layoutControlItem7");
            layoutControlItem7.Location = new System.Drawing.Point(204, 0);
            layoutControlItem7.MaxSize = new System.Drawing.Size(0, 50);
            layoutControlItem7.MinSize = new System.Drawing.Size(124, 50);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(364, 50);
            layoutControlItem7.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem7.TextLocation = global::DevExpress.Utils.Locations.Top;
            layoutControlItem7.TextSize = new System.Drawing.Size(93, 20);
            layoutControlItem7.TextToControlDistance = 0;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = resourceQuantityNumberEditCtrl;
            resources.ApplyResources(layoutControlItem8, "layoutControlItem8");
            layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            layoutControlItem8.MaxSize = new System.Drawing.Size(0, 50);
            layoutControlItem8.MinSize = new System.Drawing.Size(124, 50);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(204, 50);
            layoutControlItem8.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem8.TextLocation = global::DevExpress.Utils.Locations.Top;
            layoutControlItem8.TextSize = new System.Drawing.Size(93, 20);
            layoutControlItem8.TextToControlDistance = 0;
            // 
            // BaseResourceConsumptionEditForm
            // 
            Appearance.BackColor = global::System.Drawing.Color.Transparent;
            Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            Name = "BaseResourceConsumptionEditForm";
            ((global::System.ComponentModel.ISupportInitialize)(layoutControl)).EndInit();
            layoutControl.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #region Fields

        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;
        protected global::Zenvidex.Fenvolin.Main.MeasureLookupCtrl measureLookupCtrl;
        protected global::Zenvidex.Fenvolin.Forms.TextEditCtrl nomenclatureNameTextEditCtrl;
        protected global::Zenvidex.Fenvolin.Forms.TextEditCtrl nomenclatureNotationTextEditCtrl;
        protected global::Zenvidex.Fenvolin.Forms.NumberEditCtrl quantityNumberEditCtrl;
        protected global::Zenvidex.Fenvolin.Main.SerialNumberLookupCtrl serialNumberLookupCtrl;
        protected global::Zenvidex.Fenvolin.Main.PartiesLookupCtrl partiesLookupCtrl;
        protected global::Zenvidex.Fenvolin.Main.MeasureLookupCtrl resourceMeasureLookupCtrl;
        protected global::Zenvidex.Fenvolin.Forms.NumberEditCtrl resourceQuantityNumberEditCtrl;
        private global::DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private global::DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

        #endregion
    }
}
