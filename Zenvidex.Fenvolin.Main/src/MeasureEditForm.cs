/*
 * Edits one unit of measure with a single-line text box bound to its notation and a multi-line
 * memo bound to its name, stacked in the layout control inherited from the base form.
 * InitializeComponent creates and places both editors. BindControls then attaches each editor to
 * the matching field of the base form's DataSource.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Only txeNote, nameMemoEditCtrl and their two layout items are created here; layoutControl,
    /// Root, designSaveLayout and DataSource come from BaseEditForm.
    /// </summary>
    [Caption("Fenvolin_Main_MeasureEditForm_MeasureProperties")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Measure")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Measure32")]
    [DetailForm]
    public class MeasureEditForm : BaseEditForm
    {
        private IContainer components;
        /// <summary>
        /// Its layout item starts at y = 0, with MinSize and MaxSize heights both 44, so that row
        /// does not grow.
        /// </summary>
        private TextEditCtrl txeNote;
        private LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Its layout item starts at y = 44 with height 47, reaching the bottom of the 91-pixel
        /// Root.
        /// </summary>
        private MemoEditCtrl nameMemoEditCtrl;
        private LayoutControlItem layoutControlItem3;

        /// <summary>
        /// BindControls dereferences txeNote and nameMemoEditCtrl, and both exist only after
        /// InitializeComponent has run.
        /// </summary>
        public MeasureEditForm(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each editor is found in DataSource by a string key, so these keys must match the field
        /// names the data source exposes.
        /// </summary>
        protected override void BindControls()
        {
            // The notation row is pinned to 44 pixels high; the name memo fills the rest of the
            // 91-pixel root (44 + 47).
            txeNote.Bind(DataSource["Notation"]);
            nameMemoEditCtrl.Bind(DataSource["Name"]);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing only when disposing is true keeps finalizer runs from touching managed
            // components, and base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket all settings, so layout is
        /// applied once with the final sizes and resource values.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasureEditForm));
            txeNote = new TextEditCtrl();
            layoutControlItem1 = new LayoutControlItem();
            nameMemoEditCtrl = new MemoEditCtrl();
            layoutControlItem3 = new LayoutControlItem();
            ((ISupportInitialize)(layoutControl)).BeginInit();
            layoutControl.SuspendLayout();
            ((ISupportInitialize)(Root)).BeginInit();
            ((ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(layoutControlItem3)).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(nameMemoEditCtrl);
            layoutControl.Controls.Add(txeNote);
            resources.ApplyResources(layoutControl, "layoutControl");
            // 
            // Root
            // 
            Root.Items.AddRange(new BaseLayoutItem[] {
            layoutControlItem1,
            layoutControlItem3});
            Root.OptionsItemText.TextToControlDistance = 0;
            Root.Size = new Size(354, 91);
            // 
            // designSaveLayout
            // 
            resources.ApplyResources(designSaveLayout, "designSaveLayout");
            // 
            // txeNote
            // 
            resources.ApplyResources(txeNote, "txeNote");
            txeNote.BackColor = Color.Transparent;
            txeNote.MinimumSize = new Size(0, 22);
            txeNote.Name = "txeNote";
            txeNote.ReadOnly = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = txeNote;
            resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.MaxSize = new Size(0, 44);
            layoutControlItem1.MinSize = new Size(110, 44);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlItem1.Size = new Size(354, 44);
            layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            layoutControlItem1.TextSize = new Size(93, 20);
            layoutControlItem1.TextToControlDistance = 0;
            // 
            // nameMemoEditCtrl
            // 
            nameMemoEditCtrl.BackColor = Color.Transparent;
            resources.ApplyResources(nameMemoEditCtrl, "nameMemoEditCtrl");
            nameMemoEditCtrl.MinimumSize = new Size(0, 22);
            nameMemoEditCtrl.Name = "nameMemoEditCtrl";
            nameMemoEditCtrl.ReadOnly = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = nameMemoEditCtrl;
            resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
            layoutControlItem3.Location = new Point(0, 44);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlItem3.ShowInCustomizationForm = false;
            layoutControlItem3.Size = new Size(354, 47);
            layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            layoutControlItem3.TextSize = new Size(93, 20);
            layoutControlItem3.TextToControlDistance = 0;
            // 
            // MeasureEditForm
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            Name = "MeasureEditForm";
            ((ISupportInitialize)(layoutControl)).EndInit();
            layoutControl.ResumeLayout(false);
            ((ISupportInitialize)(Root)).EndInit();
            ((ISupportInitialize)(layoutControlItem1)).EndInit();
            ((ISupportInitialize)(layoutControlItem3)).EndInit();
            ResumeLayout(false);
        }
    }
}
