/*
 * Shows one production route step as a column of labelled editors: link type, component set, a
 * group with the component item, quantity and unit, then the produced item, its quantity and unit,
 * batch, serial number, start and finish dates, and a comment. InitializeComponent builds and
 * places the controls. BindControls then ties each control to a property of the step taken from
 * DataSource and attaches its caption handler. Each handler supplies a translated caption when its
 * control reports an empty value. The lookups are read-only; only the quantities, dates and
 * comment can be edited.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// The caption key follows the same Fenvolin_Main_LangId_ pattern as the keys the handlers pass
    /// to TranslateHelper.
    /// </summary>
    [Caption("Fenvolin_Main_LangId_StepProperties")]
    [DetailForm]
    [FixHiDpiLayout]
    public class StepEditForm : BaseEditForm
    {
        /// <summary>
        /// Container for designer components; Dispose releases it only when it is non-null, and
        /// InitializeComponent never assigns it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Read-only lookup bound to the step's LinkTypeID; its layout item puts it at x 343 on the
        /// component group's first row, beside the component item.
        /// </summary>
        private LinkTypeLookupCtrl linkTypeLookupCtrl;
        private LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Read-only lookup for the component's NomenclatureID; it fills the left 343 of the
        /// component group's first row.
        /// </summary>
        private NomenclatureLookupCtrl componentNomenclatureLookupCtrl;
        private LayoutControlItem layoutControlItem2;
        /// <summary>
        /// Groups items 1 to 4 as one 599 by 132 block at y 54, with zero padding and 2-pixel
        /// spacing, so the component fields stay together.
        /// </summary>
        private LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// One of the editable controls (ReadOnly false); it is bound to ComponentQuantity and sits
        /// 200 wide under the component item.
        /// </summary>
        private NumberEditCtrl componentQuantityNumberEditCtrl;
        private LayoutControlItem layoutControlItem3;
        private MeasureLookupCtrl componentMeasureLookupCtrl;
        private LayoutControlItem layoutControlItem4;
        /// <summary>
        /// Editable quantity of the produced item, 204 wide at y 240, next to
        /// stepMeasureLookupCtrl.
        /// </summary>
        private NumberEditCtrl stepQuantityNumberEditCtrl;
        private NomenclatureLookupCtrl stepNomenclatureLookupCtrl;
        /// <summary>
        /// Editable comment memo in the last item, which has no MaxSize, so it can grow past its
        /// 63-pixel height while the other rows stay fixed at 54 or 53.
        /// </summary>
        private MemoEditCtrl commentMemoEditCtrl;
        /// <summary>
        /// Read-only serial number lookup, bound with both SerialNumberID and the step's
        /// NomenclatureID.
        /// </summary>
        private SerialNumberLookupCtrl serialNumberLookupCtrl;
        /// <summary>
        /// Read-only batch lookup, bound with both NomenclatureBatchID and the step's
        /// NomenclatureID.
        /// </summary>
        private PartiesLookupCtrl partiesLookupCtrl;
        private MeasureLookupCtrl stepMeasureLookupCtrl;
        /// <summary>
        /// Component set lookup in the top full-width row; its NomenclatureID is set to -1L in
        /// InitializeComponent and BindControls leaves it unchanged.
        /// </summary>
        private ComponentCollectionLookupCtrl collectionLookupCtrl;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem10;
        /// <summary>
        /// Editable finish date, in the right half of the 53-tall date row; BindControls gives it a
        /// dd.MM.yyyy mask.
        /// </summary>
        private DateEditCtrl finishDateEditCtrl;
        /// <summary>
        /// Editable start date, in the left 299 of the date row at y 402.
        /// </summary>
        private DateEditCtrl startDateEditCtrl;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem13;

        /// <summary>
        /// Builds the controls only; the step's values reach them later through BindControls, which
        /// reads DataSource.
        /// </summary>
        public StepEditForm()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the same controls as the parameterless constructor and only hands the application
        /// instance to the base form.
        /// </summary>
        public StepEditForm(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
        }

        /// <summary>
        /// DataSource is cast to BaseStep, so any other type throws InvalidCastException, and a
        /// null DataSource fails at the first property read. Each control is bound before its
        /// handler is attached, so the handler only sees events raised after binding.
        /// </summary>
        protected override void BindControls()
        {
            // Every Bind call below reads a property of this one entity.
            BaseStep entity = (BaseStep)DataSource;//对应工艺步骤

            linkTypeLookupCtrl.Bind(entity.LinkTypeID);
            linkTypeLookupCtrl.EventHandler += LinkTypeLookupCtrl_EventHandler;

            // The collection lookup gets no caption handler, so this form never changes its
            // caption.
            collectionLookupCtrl.Bind(entity.CollectionID);

            // BindControls binds this control and attaches its handler twice: here and again just
            // below.
            componentNomenclatureLookupCtrl.Bind(entity.ComponentNomenclatureID);
            componentNomenclatureLookupCtrl.EventHandler += ComponentNomenclatureLookupCtrl_EventHandler;

            componentNomenclatureLookupCtrl.Bind(entity.ComponentNomenclatureID);
            componentNomenclatureLookupCtrl.EventHandler += ComponentNomenclatureLookupCtrl_EventHandler;

            // The component and step quantity handlers set the same caption literal, so both
            // quantity fields read alike when a caption is supplied.
            componentQuantityNumberEditCtrl.Bind(entity.ComponentQuantity);
            componentQuantityNumberEditCtrl.EventHandler += ComponentQuantityNumberEditCtrl_EventHandler;

            componentMeasureLookupCtrl.Bind(entity.ComponentMeasureID);
            componentMeasureLookupCtrl.EventHandler += ComponentMeasureLookupCtrl_EventHandler;

            stepNomenclatureLookupCtrl.Bind(entity.NomenclatureID);
            stepNomenclatureLookupCtrl.EventHandler += StepNomenclatureLookupCtrl_EventHandler;

            stepQuantityNumberEditCtrl.Bind(entity.StepQuantity);
            stepQuantityNumberEditCtrl.EventHandler += StepQuantityNumberEditCtrl_EventHandler;

            stepMeasureLookupCtrl.Bind(entity.StepMeasureID);
            stepMeasureLookupCtrl.EventHandler += StepMeasureLookupCtrl_EventHandler;

            // The batch and serial number lookups also receive the step's NomenclatureID, the same
            // value bound to stepNomenclatureLookupCtrl.
            partiesLookupCtrl.Bind(entity.NomenclatureBatchID, entity.NomenclatureID);
            // Batch and serial number use keyed captions through TranslateHelper rather than
            // Translate literals.
            partiesLookupCtrl.EventHandler += PartiesLookupCtrl_EventHandler;

            serialNumberLookupCtrl.Bind(entity.SerialNumberID, entity.NomenclatureID);
            serialNumberLookupCtrl.EventHandler += SerialNumberLookupCtrl_EventHandler;

            // Like the collection lookup, the comment memo gets no caption handler.
            commentMemoEditCtrl.Bind(entity.Comment);

            // The date is bound first, and the mask settings on the next lines are applied
            // afterwards.
            startDateEditCtrl.Bind(entity.StartDate);
            // The mask is set after Bind. With UseMaskAsDisplayFormat, the same
            // day.month.four-digit-year pattern is used for display as well as for typing; the
            // finish date repeats both settings.
            startDateEditCtrl.Mask.EditMask = "dd.MM.yyyy";
            startDateEditCtrl.Mask.UseMaskAsDisplayFormat = true;

            // The finish date repeats the start date's binding-then-mask order with identical
            // settings, so both dates display and accept the same format.
            finishDateEditCtrl.Bind(entity.FinishDate);
            finishDateEditCtrl.Mask.EditMask = "dd.MM.yyyy";
            finishDateEditCtrl.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Only EmptyValueSet changes anything: the caption then comes from a translation key
        /// through TranslateHelper, and every other event type leaves e.Caption untouched.
        /// </summary>
        private void SerialNumberLookupCtrl_EventHandler(object sender, EditCtrlEventArgs e)
        {
            // The check is for Changed, so a caption is written only on that event type; any other
            // type leaves whatever caption the control placed in e.
            if (e.EventType == EditCtrlEventType.Changed)
            {
                // The caption is looked up by key through TranslateHelper.GetValue.
                e.Caption = TranslateHelper.GetValue("Fenvolin_Main_LangId_Serial");
            }
        }

        private void PartiesLookupCtrl_EventHandler(object sender, EditCtrlEventArgs e)
        {
            if (e.EventType == EditCtrlEventType.Changed)
            {
                // Same Changed test as the serial handler, using the batch key.
                e.Caption = TranslateHelper.GetValue("Fenvolin_Main_LangId_BatchIs_Head");
            }
        }

        /// <summary>
        /// Unlike the two handlers above, this handler and the ones below build the caption by
        /// casting a literal through Translate and back to string. The component and step handlers
        /// for unit, quantity and item share the same literals.
        /// </summary>
        private void StepMeasureLookupCtrl_EventHandler(object sender, EditCtrlEventArgs e)
        {
            if (e.EventType == EditCtrlEventType.Changed)
            {
                // The literal goes through the Translate cast and then a string cast;
                // componentMeasureLookupCtrl's handler uses the identical literal.
                e.Caption = (string)(Translate)"单位";
            }
        }

        private void StepQuantityNumberEditCtrl_EventHandler(object sender, EditCtrlEventArgs e)
        {
            if (e.EventType == EditCtrlEventType.Changed)
            {
                // Same literal as ComponentQuantityNumberEditCtrl_EventHandler.
                e.Caption = (string)(Translate)"数量";
            }
        }

        private void StepNomenclatureLookupCtrl_EventHandler(object sender, EditCtrlEventArgs e)
        {
            if (e.EventType == EditCtrlEventType.Changed)
            {
                // Same literal as the component item handler, so the component item and the
                // produced item share one caption.
                e.Caption = (string)(Translate)"生产方案";
            }
        }

        private void ComponentMeasureLookupCtrl_EventHandler(object sender, EditCtrlEventArgs e)
        {
            if (e.EventType == EditCtrlEventType.Changed)
            {
                // Same literal as the step unit handler.
                e.Caption = (string)(Translate)"单位";
            }
        }

        private void ComponentQuantityNumberEditCtrl_EventHandler(object sender, EditCtrlEventArgs e)
        {
            if (e.EventType == EditCtrlEventType.Changed)
            {
                // Same literal as the step quantity handler.
                e.Caption = (string)(Translate)"数量";
            }
        }

        private void ComponentNomenclatureLookupCtrl_EventHandler(object sender, EditCtrlEventArgs e)
        {
            if (e.EventType == EditCtrlEventType.Changed)
            {
                // Matches StepNomenclatureLookupCtrl_EventHandler's literal.
                e.Caption = (string)(Translate)"生产方案";
            }
        }

        private void LinkTypeLookupCtrl_EventHandler(object sender, EditCtrlEventArgs e)
        {
            if (e.EventType == EditCtrlEventType.Changed)
            {
                // The link type is the only lookup whose caption literal no other handler uses.
                e.Caption = (string)(Translate)"类型";
            }
        }

        /// <summary>
        /// components is disposed only when it is set, and the base Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not components was set, so the base form's own cleanup is never
            // skipped.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 599 by 518 root whose rows are 54 tall with the text above each editor. The
        /// component set sits at y 0 and the component group at 54, 132 tall, with item and link
        /// type on one row and quantity and unit below. Then come the produced item at 186, its
        /// quantity and unit at 240, batch at 294, serial number at 348, the two dates at 402 (53
        /// tall), and the comment from 455 filling the last 63. The BeginInit/EndInit and
        /// Suspend/ResumeLayout pairs make layout run once, at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StepEditForm));
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.linkTypeLookupCtrl = new LinkTypeLookupCtrl();
            this.layoutControlItem3 = new LayoutControlItem();
            this.componentQuantityNumberEditCtrl = new NumberEditCtrl();
            this.layoutControlItem4 = new LayoutControlItem();
            this.componentMeasureLookupCtrl = new MeasureLookupCtrl();
            this.layoutControlItem2 = new LayoutControlItem();
            this.componentNomenclatureLookupCtrl = new NomenclatureLookupCtrl();
            this.stepNomenclatureLookupCtrl = new NomenclatureLookupCtrl();
            this.stepQuantityNumberEditCtrl = new NumberEditCtrl();
            this.stepMeasureLookupCtrl = new MeasureLookupCtrl();
            this.partiesLookupCtrl = new PartiesLookupCtrl();
            this.serialNumberLookupCtrl = new SerialNumberLookupCtrl();
            this.commentMemoEditCtrl = new MemoEditCtrl();
            this.collectionLookupCtrl = new ComponentCollectionLookupCtrl();
            this.layoutControlItem11 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.layoutControlItem10 = new LayoutControlItem();
            this.startDateEditCtrl = new DateEditCtrl();
            this.layoutControlItem12 = new LayoutControlItem();
            this.finishDateEditCtrl = new DateEditCtrl();
            this.layoutControlItem13 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.finishDateEditCtrl);
            this.layoutControl.Controls.Add(this.startDateEditCtrl);
            this.layoutControl.Controls.Add(this.collectionLookupCtrl);
            this.layoutControl.Controls.Add(this.commentMemoEditCtrl);
            this.layoutControl.Controls.Add(this.serialNumberLookupCtrl);
            this.layoutControl.Controls.Add(this.partiesLookupCtrl);
            this.layoutControl.Controls.Add(this.stepMeasureLookupCtrl);
            this.layoutControl.Controls.Add(this.stepNomenclatureLookupCtrl);
            this.layoutControl.Controls.Add(this.componentMeasureLookupCtrl);
            this.layoutControl.Controls.Add(this.componentQuantityNumberEditCtrl);
            this.layoutControl.Controls.Add(this.componentNomenclatureLookupCtrl);
            this.layoutControl.Controls.Add(this.stepQuantityNumberEditCtrl);
            this.layoutControl.Controls.Add(this.linkTypeLookupCtrl);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // Root
            // 
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlItem11,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem12,
            this.layoutControlItem13});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new Size(599, 518);
            // 
            // designSaveLayout
            // 
            resources.ApplyResources(this.designSaveLayout, "designSaveLayout");
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new Point(0, 54);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new Size(599, 132);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.linkTypeLookupCtrl;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new Point(343, 0);
            this.layoutControlItem1.MaxSize = new Size(0, 54);
            this.layoutControlItem1.MinSize = new Size(31, 54);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem1.Size = new Size(250, 54);
            this.layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.TextLocation = Locations.Top;
            this.layoutControlItem1.TextSize = new Size(99, 20);
            this.layoutControlItem1.TextToControlDistance = 0;
            // 
            // linkTypeLookupCtrl
            // 
            this.linkTypeLookupCtrl.BackColor = Color.Transparent;
            resources.ApplyResources(this.linkTypeLookupCtrl, "linkTypeLookupCtrl");
            this.linkTypeLookupCtrl.MinimumSize = new Size(0, 23);
            this.linkTypeLookupCtrl.Name = "linkTypeLookupCtrl";
            this.linkTypeLookupCtrl.ReadOnly = true;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.componentQuantityNumberEditCtrl;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new Point(0, 54);
            this.layoutControlItem3.MaxSize = new Size(0, 54);
            this.layoutControlItem3.MinSize = new Size(31, 54);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem3.Size = new Size(200, 54);
            this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem3.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem3.TextLocation = Locations.Top;
            this.layoutControlItem3.TextSize = new Size(99, 20);
            this.layoutControlItem3.TextToControlDistance = 0;
            // 
            // componentQuantityNumberEditCtrl
            // 
            this.componentQuantityNumberEditCtrl.BackColor = Color.Transparent;
            resources.ApplyResources(this.componentQuantityNumberEditCtrl, "componentQuantityNumberEditCtrl");
            this.componentQuantityNumberEditCtrl.MinimumSize = new Size(0, 22);
            this.componentQuantityNumberEditCtrl.Name = "componentQuantityNumberEditCtrl";
            this.componentQuantityNumberEditCtrl.ReadOnly = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.componentMeasureLookupCtrl;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new Point(200, 54);
            this.layoutControlItem4.MaxSize = new Size(0, 54);
            this.layoutControlItem4.MinSize = new Size(31, 54);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem4.Size = new Size(393, 54);
            this.layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem4.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem4.TextLocation = Locations.Top;
            this.layoutControlItem4.TextSize = new Size(99, 20);
            this.layoutControlItem4.TextToControlDistance = 0;
            // 
            // componentMeasureLookupCtrl
            // 
            this.componentMeasureLookupCtrl.BackColor = Color.Transparent;
            resources.ApplyResources(this.componentMeasureLookupCtrl, "componentMeasureLookupCtrl");
            this.componentMeasureLookupCtrl.MinimumSize = new Size(0, 23);
            this.componentMeasureLookupCtrl.Name = "componentMeasureLookupCtrl";
            this.componentMeasureLookupCtrl.ReadOnly = true;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.componentNomenclatureLookupCtrl;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new Point(0, 0);
            this.layoutControlItem2.MaxSize = new Size(0, 54);
            this.layoutControlItem2.MinSize = new Size(31, 54);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem2.Size = new Size(343, 54);
            this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.TextLocation = Locations.Top;
            this.layoutControlItem2.TextSize = new Size(99, 20);
            this.layoutControlItem2.TextToControlDistance = 0;
            // 
            // componentNomenclatureLookupCtrl
            // 
            this.componentNomenclatureLookupCtrl.BackColor = Color.Transparent;
            resources.ApplyResources(this.componentNomenclatureLookupCtrl, "componentNomenclatureLookupCtrl");
            this.componentNomenclatureLookupCtrl.MinimumSize = new Size(0, 23);
            this.componentNomenclatureLookupCtrl.Name = "componentNomenclatureLookupCtrl";
            this.componentNomenclatureLookupCtrl.ReadOnly = true;
            // 
            // stepNomenclatureLookupCtrl
            // 
            this.stepNomenclatureLookupCtrl.BackColor = Color.Transparent;
            resources.ApplyResources(this.stepNomenclatureLookupCtrl, "stepNomenclatureLookupCtrl");
            this.stepNomenclatureLookupCtrl.MinimumSize = new Size(0, 23);
            this.stepNomenclatureLookupCtrl.Name = "stepNomenclatureLookupCtrl";
            this.stepNomenclatureLookupCtrl.ReadOnly = true;
            // 
            // stepQuantityNumberEditCtrl
            // 
            this.stepQuantityNumberEditCtrl.BackColor = Color.Transparent;
            resources.ApplyResources(this.stepQuantityNumberEditCtrl, "stepQuantityNumberEditCtrl");
            this.stepQuantityNumberEditCtrl.MinimumSize = new Size(0, 22);
            this.stepQuantityNumberEditCtrl.Name = "stepQuantityNumberEditCtrl";
            this.stepQuantityNumberEditCtrl.ReadOnly = false;
            // 
            // stepMeasureLookupCtrl
            // 
            this.stepMeasureLookupCtrl.BackColor = Color.Transparent;
            resources.ApplyResources(this.stepMeasureLookupCtrl, "stepMeasureLookupCtrl");
            this.stepMeasureLookupCtrl.MinimumSize = new Size(0, 23);
            this.stepMeasureLookupCtrl.Name = "stepMeasureLookupCtrl";
            this.stepMeasureLookupCtrl.ReadOnly = true;
            // 
            // partiesLookupCtrl
            // 
            this.partiesLookupCtrl.BackColor = Color.Transparent;
            resources.ApplyResources(this.partiesLookupCtrl, "partiesLookupCtrl");
            this.partiesLookupCtrl.MinimumSize = new Size(0, 23);
            this.partiesLookupCtrl.Name = "partiesLookupCtrl";
            this.partiesLookupCtrl.ReadOnly = true;
            // 
            // serialNumberLookupCtrl
            // 
            this.serialNumberLookupCtrl.BackColor = Color.Transparent;
            resources.ApplyResources(this.serialNumberLookupCtrl, "serialNumberLookupCtrl");
            this.serialNumberLookupCtrl.MinimumSize = new Size(0, 23);
            this.serialNumberLookupCtrl.Name = "serialNumberLookupCtrl";
            this.serialNumberLookupCtrl.ReadOnly = true;
            // 
            // commentMemoEditCtrl
            // 
            this.commentMemoEditCtrl.BackColor = Color.Transparent;
            resources.ApplyResources(this.commentMemoEditCtrl, "commentMemoEditCtrl");
            this.commentMemoEditCtrl.MinimumSize = new Size(0, 22);
            this.commentMemoEditCtrl.Name = "commentMemoEditCtrl";
            this.commentMemoEditCtrl.ReadOnly = false;
            // 
            // collectionLookupCtrl
            // 
            this.collectionLookupCtrl.BackColor = Color.Transparent;
            resources.ApplyResources(this.collectionLookupCtrl, "collectionLookupCtrl");
            this.collectionLookupCtrl.MinimumSize = new Size(0, 23);
            this.collectionLookupCtrl.Name = "collectionLookupCtrl";
            this.collectionLookupCtrl.NomenclatureID = -1L;
            this.collectionLookupCtrl.ReadOnly = true;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.collectionLookupCtrl;
            resources.ApplyResources(this.layoutControlItem11, "layoutControlItem11");
            this.layoutControlItem11.Location = new Point(0, 0);
            this.layoutControlItem11.MaxSize = new Size(0, 54);
            this.layoutControlItem11.MinSize = new Size(31, 54);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem11.Size = new Size(599, 54);
            this.layoutControlItem11.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem11.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem11.TextLocation = Locations.Top;
            this.layoutControlItem11.TextSize = new Size(99, 20);
            this.layoutControlItem11.TextToControlDistance = 0;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.stepNomenclatureLookupCtrl;
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Location = new Point(0, 186);
            this.layoutControlItem5.MaxSize = new Size(0, 54);
            this.layoutControlItem5.MinSize = new Size(31, 54);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem5.Size = new Size(599, 54);
            this.layoutControlItem5.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem5.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem5.TextLocation = Locations.Top;
            this.layoutControlItem5.TextSize = new Size(99, 20);
            this.layoutControlItem5.TextToControlDistance = 0;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.stepQuantityNumberEditCtrl;
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.Location = new Point(0, 240);
            this.layoutControlItem6.MaxSize = new Size(0, 54);
            this.layoutControlItem6.MinSize = new Size(31, 54);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem6.Size = new Size(204, 54);
            this.layoutControlItem6.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem6.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem6.TextLocation = Locations.Top;
            this.layoutControlItem6.TextSize = new Size(99, 20);
            this.layoutControlItem6.TextToControlDistance = 0;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.stepMeasureLookupCtrl;
            resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
            this.layoutControlItem7.Location = new Point(204, 240);
            this.layoutControlItem7.MaxSize = new Size(0, 54);
            this.layoutControlItem7.MinSize = new Size(31, 54);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem7.Size = new Size(395, 54);
            this.layoutControlItem7.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem7.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem7.TextLocation = Locations.Top;
            this.layoutControlItem7.TextSize = new Size(99, 20);
            this.layoutControlItem7.TextToControlDistance = 0;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.partiesLookupCtrl;
            resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
            this.layoutControlItem8.Location = new Point(0, 294);
            this.layoutControlItem8.MaxSize = new Size(0, 54);
            this.layoutControlItem8.MinSize = new Size(31, 54);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem8.Size = new Size(599, 54);
            this.layoutControlItem8.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem8.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem8.TextLocation = Locations.Top;
            this.layoutControlItem8.TextSize = new Size(99, 20);
            this.layoutControlItem8.TextToControlDistance = 0;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.serialNumberLookupCtrl;
            resources.ApplyResources(this.layoutControlItem9, "layoutControlItem9");
            this.layoutControlItem9.Location = new Point(0, 348);
            this.layoutControlItem9.MaxSize = new Size(0, 54);
            this.layoutControlItem9.MinSize = new Size(31, 54);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem9.Size = new Size(599, 54);
            this.layoutControlItem9.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem9.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem9.TextLocation = Locations.Top;
            this.layoutControlItem9.TextSize = new Size(99, 20);
            this.layoutControlItem9.TextToControlDistance = 0;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.commentMemoEditCtrl;
            resources.ApplyResources(this.layoutControlItem10, "layoutControlItem10");
            this.layoutControlItem10.Location = new Point(0, 455);
            this.layoutControlItem10.MinSize = new Size(31, 53);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem10.Size = new Size(599, 63);
            this.layoutControlItem10.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem10.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem10.TextLocation = Locations.Top;
            this.layoutControlItem10.TextSize = new Size(99, 20);
            this.layoutControlItem10.TextToControlDistance = 0;
            // 
            // startDateEditCtrl
            // 
            this.startDateEditCtrl.BackColor = Color.Transparent;
            resources.ApplyResources(this.startDateEditCtrl, "startDateEditCtrl");
            this.startDateEditCtrl.MinimumSize = new Size(0, 22);
            this.startDateEditCtrl.Name = "startDateEditCtrl";
            this.startDateEditCtrl.ReadOnly = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.startDateEditCtrl;
            resources.ApplyResources(this.layoutControlItem12, "layoutControlItem12");
            this.layoutControlItem12.Location = new Point(0, 402);
            this.layoutControlItem12.MaxSize = new Size(0, 53);
            this.layoutControlItem12.MinSize = new Size(31, 53);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem12.Size = new Size(299, 53);
            this.layoutControlItem12.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem12.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem12.TextLocation = Locations.Top;
            this.layoutControlItem12.TextSize = new Size(99, 20);
            this.layoutControlItem12.TextToControlDistance = 0;
            // 
            // finishDateEditCtrl
            // 
            this.finishDateEditCtrl.BackColor = Color.Transparent;
            resources.ApplyResources(this.finishDateEditCtrl, "finishDateEditCtrl");
            this.finishDateEditCtrl.MinimumSize = new Size(0, 22);
            this.finishDateEditCtrl.Name = "finishDateEditCtrl";
            this.finishDateEditCtrl.ReadOnly = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.finishDateEditCtrl;
            resources.ApplyResources(this.layoutControlItem13, "layoutControlItem13");
            this.layoutControlItem13.Location = new Point(299, 402);
            this.layoutControlItem13.MaxSize = new Size(0, 53);
            this.layoutControlItem13.MinSize = new Size(31, 53);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem13.Size = new Size(300, 53);
            this.layoutControlItem13.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem13.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem13.TextLocation = Locations.Top;
            this.layoutControlItem13.TextSize = new Size(99, 20);
            this.layoutControlItem13.TextToControlDistance = 0;
            // 
            // StepEditForm
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.Name = "StepEditForm";
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem13)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
