/*
 * Shows a registration card's fields in a layout-based edit form and binds each editor to the
 * matching property of the RegistrationCard taken from DataSource. InitializeComponent creates and
 * places the controls, so it must run before the layout adjustments and before BindControls, which
 * reads the control fields. BindControls gives the serial-number and batch lookups the card's
 * NomenclatureID and gives the warehouse lookup the card's WarehouseType. It also attaches two
 * handlers that set translated captions when the measure and warehouse lookups raise their Init
 * event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Edits one registration card in a layout control that the designer method fills with eleven
    /// editors and thirteen layout items. The application constructor fits that layout and gives
    /// the closed flag the cost row's height. BindControls then ties each editor to one card
    /// property. Three lookups also get a second key: the nomenclature ID for serial number and
    /// batch, and the warehouse type for the warehouse. Two static handlers supply translated
    /// captions when their lookups report the Preparing event type.
    /// </summary>
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "RegistrationCard")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "RegistrationCard32")]
    [Caption("Fenvolin_Main_RegistrationCardDlg_NomenclatureRegistrationCardProperties")]
    [ DetailForm]
    public class RegistrationCardEditForm : BaseEditForm
    {
        #region Fields
        private IContainer components;
        private TextEditCtrl numberTextEditCtrl;
        private NomenclatureLookupCtrl nomenclatureLookupCtrl;
        /// <summary>
        /// Warehouse picker is a counteragent lookup and gets the card's WarehouseType as a second
        /// binding argument.
        /// </summary>
        private CounteragentLookupEditCtrl warehauseLookupEditCtrl;
        private ComboBoxEditCtrl warehouseTypeComboBoxEditCtrl;
        /// <summary>
        /// The first row splits the form's full width of 947: layoutControlItem1 holds the
        /// warehouse type combo at x 0 with width 253, and layoutControlItem2 holds the warehouse
        /// lookup at x 253 with width 694, since 253 + 694 = 947.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private PartiesLookupCtrl partiesLookupCtrl;
        private SerialNumberLookupCtrl serialNumberLookupCtrl;
        /// <summary>
        /// The layout item for this editor is designed at 344 by 114 but has min and max sizes of
        /// 344 by 66. The application constructor then fixes the editor's height to the cost item's
        /// height.
        /// </summary>
        private CheckEditCtrl closedCheckEditCtrl;
        /// <summary>
        /// Despite its name, BindControls binds this editor to the card's OpenDate.
        /// </summary>
        private DateEditCtrl closeDateEditCtrl;
        private NumberEditCtrl costNumberEditCtrl;
        private MeasureLookupCtrl measureLookupCtrl;
        /// <summary>
        /// The only layout item used outside the designer code, because its height sets the height
        /// of the closed check editor.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem costLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private MemoEditCtrl commentMemoEditCtrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        /// <summary>
        /// The two empty items are rows 947 wide and 1 pixel high, at y 186 and y 301. Each row
        /// that follows starts one pixel lower: the cost row at 187 and the serial number row at
        /// 302.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Only builds the controls, without the layout adjustments and height matching done by the
        /// other constructor.
        /// </summary>
        public RegistrationCardEditForm()
        {
            InitializeComponent();

        }

        /// <summary>
        /// The base constructor receives app before any control exists. The parameterless
        /// constructor skips both FixLayout calls.
        /// </summary>
        public RegistrationCardEditForm(IExtensibleApplication app) : base(app)
        {
            // Creates the editors and layout items that FixLayout and the cost item height below
            // read.
            InitializeComponent();

            this.FixLayout();
            // Makes the check editor as tall as the cost item, which is designed at 114 pixels, so
            // the closed flag lines up with the cost row. FixLayout runs before this step and
            // again after it.
            this.closedCheckEditCtrl.SetFixedHeight(this.costLayoutControlItem.Height);
            FixLayout();
        }

        /// <summary>
        /// The cast, the Bind calls and the handler attachments all repeat on each call. Because +=
        /// adds again, a handler attached by an earlier call stays attached next to the new one.
        /// </summary>
        protected override void BindControls()
        {
            // A DataSource that is not a RegistrationCard throws InvalidCastException here, before
            // any editor is bound.
            RegistrationCard registrationCard = (RegistrationCard)DataSource;
            // The nomenclature ID bound here is passed again to the serial number and batch
            // lookups below.
            this.nomenclatureLookupCtrl.Bind(registrationCard.NomenclatureID);
            this.numberTextEditCtrl.Bind(registrationCard.Number);
            this.costNumberEditCtrl.Bind(registrationCard.Cost);
            this.measureLookupCtrl.Bind(registrationCard.MeasureID);
            // The measure handler is attached after its editor is bound to MeasureID.
            this.measureLookupCtrl.EventHandler += measureLookupCtrl_EventHandler;
            this.commentMemoEditCtrl.Bind(registrationCard.Comment);
            this.closeDateEditCtrl.Bind(registrationCard.OpenDate);
            this.closedCheckEditCtrl.Bind(registrationCard.Closed);
            // Serial number and batch are both bound together with NomenclatureID, the same value
            // the nomenclature lookup holds.
            this.serialNumberLookupCtrl.Bind(registrationCard.SerialNumberID, registrationCard.NomenclatureID);
            // The batch lookup takes NomenclatureBatchID as its value and the nomenclature ID as a
            // second argument, in the same shape as the serial number call above.
            this.partiesLookupCtrl.Bind(registrationCard.NomenclatureBatchID, registrationCard.NomenclatureID);
            // The combo is bound to WarehouseType. The next line passes that same property to the
            // warehouse lookup as its second argument.
            this.warehouseTypeComboBoxEditCtrl.Bind(registrationCard.WarehouseType);
            this.warehauseLookupEditCtrl.Bind(registrationCard.WarehouseID, registrationCard.WarehouseType);
            this.warehauseLookupEditCtrl.EventHandler += WarehauseLookupEditCtrl_EventHandler;
        }
        #endregion Constructors
        #region Methods

        /// <summary>
        /// Static, so it uses no form state and ignores sender. It writes the caption only into the
        /// event arguments and only when EventType equals Preparing, so any other event type falls
        /// through.
        /// </summary>
        private static void measureLookupCtrl_EventHandler(object sender, EditCtrlEventArgs e)
        {
            // Every event type other than Init leaves the caption unchanged.
            if (e.EventType == EditCtrlEventType.Preparing)
            {
                // The key goes through the Translate conversion, so the caption shows the
                // translated text instead of the raw key.
                e.Caption = (string)(Translate)"Fenvolin_Main_RegistrationCardDlg_EditMeasure";
            }
        }

        /// <summary>
        /// Matches the measure handler except for the resource key, and is also static. It sets the
        /// caption only when EventType equals Preparing.
        /// </summary>
        private static void WarehauseLookupEditCtrl_EventHandler(object sender, EditCtrlEventArgs e)
        {
            if (e.EventType == EditCtrlEventType.Preparing)
            {
                // Same pattern as the measure caption, with the warehouse key.
                e.Caption = (string)(Translate)"Fenvolin_Main_RegistrationCardDlg_EditWarehouse";
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose call and only when the container
            // exists; the base class always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistrationCardEditForm));
            this.warehouseTypeComboBoxEditCtrl = new Zenvidex.Fenvolin.Forms.ComboBoxEditCtrl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.warehauseLookupEditCtrl = new Zenvidex.Fenvolin.Main.CounteragentLookupEditCtrl();
            this.nomenclatureLookupCtrl = new Zenvidex.Fenvolin.Main.NomenclatureLookupCtrl();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.numberTextEditCtrl = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.measureLookupCtrl = new Zenvidex.Fenvolin.Main.MeasureLookupCtrl();
            this.costNumberEditCtrl = new Zenvidex.Fenvolin.Forms.NumberEditCtrl();
            this.costLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.closeDateEditCtrl = new Zenvidex.Fenvolin.Forms.DateEditCtrl();
            this.closedCheckEditCtrl = new Zenvidex.Fenvolin.Forms.CheckEditCtrl();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.serialNumberLookupCtrl = new Zenvidex.Fenvolin.Main.SerialNumberLookupCtrl();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.partiesLookupCtrl = new Zenvidex.Fenvolin.Main.PartiesLookupCtrl();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.commentMemoEditCtrl = new Zenvidex.Fenvolin.Forms.MemoEditCtrl();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.costLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.commentMemoEditCtrl);
            this.layoutControl.Controls.Add(this.partiesLookupCtrl);
            this.layoutControl.Controls.Add(this.serialNumberLookupCtrl);
            this.layoutControl.Controls.Add(this.closedCheckEditCtrl);
            this.layoutControl.Controls.Add(this.closeDateEditCtrl);
            this.layoutControl.Controls.Add(this.costNumberEditCtrl);
            this.layoutControl.Controls.Add(this.measureLookupCtrl);
            this.layoutControl.Controls.Add(this.numberTextEditCtrl);
            this.layoutControl.Controls.Add(this.nomenclatureLookupCtrl);
            this.layoutControl.Controls.Add(this.warehauseLookupEditCtrl);
            this.layoutControl.Controls.Add(this.warehouseTypeComboBoxEditCtrl);
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1911, 562, 1300, 800);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.costLayoutControlItem,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new System.Drawing.Size(947, 588);
            // 
            // designSaveLayout
            // 
            resources.ApplyResources(this.designSaveLayout, "designSaveLayout");
            // 
            // warehouseTypeComboBoxEditCtrl
            // 
            this.warehouseTypeComboBoxEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.warehouseTypeComboBoxEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.warehouseTypeComboBoxEditCtrl.ErrorText = "";
            this.warehouseTypeComboBoxEditCtrl.IsTextEditor = false;
            resources.ApplyResources(this.warehouseTypeComboBoxEditCtrl, "warehouseTypeComboBoxEditCtrl");
            this.warehouseTypeComboBoxEditCtrl.Name = "warehouseTypeComboBoxEditCtrl";
            this.warehouseTypeComboBoxEditCtrl.ReadOnly = false;
            this.warehouseTypeComboBoxEditCtrl.Value = null;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.warehouseTypeComboBoxEditCtrl;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(160, 51);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(253, 68);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(156, 25);
            // 
            // warehauseLookupEditCtrl
            // 
            this.warehauseLookupEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.warehauseLookupEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.warehauseLookupEditCtrl.ErrorText = "";
            resources.ApplyResources(this.warehauseLookupEditCtrl, "warehauseLookupEditCtrl");
            this.warehauseLookupEditCtrl.Name = "warehauseLookupEditCtrl";
            this.warehauseLookupEditCtrl.ReadOnly = true;
            this.warehauseLookupEditCtrl.Value = ((long)(0));
            this.warehauseLookupEditCtrl.VirtualMappingName = "";
            this.warehauseLookupEditCtrl.VirtualMode = false;
            this.warehauseLookupEditCtrl.VirtualModeCaption = "";
            // 
            // nomenclatureLookupCtrl
            // 
            resources.ApplyResources(this.nomenclatureLookupCtrl, "nomenclatureLookupCtrl");
            this.nomenclatureLookupCtrl.BackColor = System.Drawing.Color.Transparent;
            this.nomenclatureLookupCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.nomenclatureLookupCtrl.ErrorText = "";
            this.nomenclatureLookupCtrl.Name = "nomenclatureLookupCtrl";
            this.nomenclatureLookupCtrl.ReadOnly = true;
            this.nomenclatureLookupCtrl.Value = ((long)(0));
            this.nomenclatureLookupCtrl.VirtualMappingName = "";
            this.nomenclatureLookupCtrl.VirtualMode = false;
            this.nomenclatureLookupCtrl.VirtualModeCaption = "";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.nomenclatureLookupCtrl;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 68);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(160, 52);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(947, 60);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(156, 25);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.warehauseLookupEditCtrl;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(253, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(160, 52);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(694, 68);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(156, 25);
            // 
            // numberTextEditCtrl
            // 
            this.numberTextEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.numberTextEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.numberTextEditCtrl.ErrorText = "";
            resources.ApplyResources(this.numberTextEditCtrl, "numberTextEditCtrl");
            this.numberTextEditCtrl.Name = "numberTextEditCtrl";
            this.numberTextEditCtrl.ReadOnly = false;
            this.numberTextEditCtrl.Value = null;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.numberTextEditCtrl;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 128);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(160, 51);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(603, 58);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(156, 25);
            // 
            // measureLookupCtrl
            // 
            this.measureLookupCtrl.BackColor = System.Drawing.Color.Transparent;
            this.measureLookupCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.measureLookupCtrl.ErrorText = "";
            resources.ApplyResources(this.measureLookupCtrl, "measureLookupCtrl");
            this.measureLookupCtrl.Name = "measureLookupCtrl";
            this.measureLookupCtrl.ReadOnly = true;
            this.measureLookupCtrl.Value = ((long)(0));
            this.measureLookupCtrl.VirtualMappingName = "";
            this.measureLookupCtrl.VirtualMode = false;
            this.measureLookupCtrl.VirtualModeCaption = "";
            // 
            // costNumberEditCtrl
            // 
            this.costNumberEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.costNumberEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.costNumberEditCtrl.ErrorText = "";
            resources.ApplyResources(this.costNumberEditCtrl, "costNumberEditCtrl");
            this.costNumberEditCtrl.Name = "costNumberEditCtrl";
            this.costNumberEditCtrl.ReadOnly = false;
            this.costNumberEditCtrl.Value = null;
            // 
            // costLayoutControlItem
            // 
            this.costLayoutControlItem.Control = this.costNumberEditCtrl;
            resources.ApplyResources(this.costLayoutControlItem, "costLayoutControlItem");
            this.costLayoutControlItem.Location = new System.Drawing.Point(0, 187);
            this.costLayoutControlItem.MaxSize = new System.Drawing.Size(0, 114);
            this.costLayoutControlItem.MinSize = new System.Drawing.Size(160, 81);
            this.costLayoutControlItem.Name = "costLayoutControlItem";
            this.costLayoutControlItem.Size = new System.Drawing.Size(292, 114);
            this.costLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.costLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.costLayoutControlItem.TextSize = new System.Drawing.Size(156, 25);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.measureLookupCtrl;
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Location = new System.Drawing.Point(603, 128);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(160, 52);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(344, 58);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(156, 25);
            // 
            // closeDateEditCtrl
            // 
            this.closeDateEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.closeDateEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.closeDateEditCtrl.ErrorText = "";
            resources.ApplyResources(this.closeDateEditCtrl, "closeDateEditCtrl");
            this.closeDateEditCtrl.Name = "closeDateEditCtrl";
            this.closeDateEditCtrl.ReadOnly = false;
            this.closeDateEditCtrl.Value = null;
            // 
            // closedCheckEditCtrl
            // 
            this.closedCheckEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.closedCheckEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.closedCheckEditCtrl.ErrorText = "";
            resources.ApplyResources(this.closedCheckEditCtrl, "closedCheckEditCtrl");
            this.closedCheckEditCtrl.Name = "closedCheckEditCtrl";
            this.closedCheckEditCtrl.ReadOnly = false;
            this.closedCheckEditCtrl.Value = null;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.closeDateEditCtrl;
            resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
            this.layoutControlItem7.Location = new System.Drawing.Point(292, 187);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 114);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(160, 114);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(311, 114);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(156, 25);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.closedCheckEditCtrl;
            resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
            this.layoutControlItem8.Location = new System.Drawing.Point(603, 187);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(344, 66);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(344, 66);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(344, 114);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // serialNumberLookupCtrl
            // 
            this.serialNumberLookupCtrl.BackColor = System.Drawing.Color.Transparent;
            this.serialNumberLookupCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.serialNumberLookupCtrl.ErrorText = "";
            resources.ApplyResources(this.serialNumberLookupCtrl, "serialNumberLookupCtrl");
            this.serialNumberLookupCtrl.Name = "serialNumberLookupCtrl";
            this.serialNumberLookupCtrl.ReadOnly = true;
            this.serialNumberLookupCtrl.Value = ((long)(0));
            this.serialNumberLookupCtrl.VirtualMappingName = "";
            this.serialNumberLookupCtrl.VirtualMode = false;
            this.serialNumberLookupCtrl.VirtualModeCaption = "";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.serialNumberLookupCtrl;
            resources.ApplyResources(this.layoutControlItem9, "layoutControlItem9");
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 302);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 81);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(160, 81);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(379, 81);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(156, 25);
            // 
            // partiesLookupCtrl
            // 
            this.partiesLookupCtrl.BackColor = System.Drawing.Color.Transparent;
            this.partiesLookupCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.partiesLookupCtrl.ErrorText = "";
            resources.ApplyResources(this.partiesLookupCtrl, "partiesLookupCtrl");
            this.partiesLookupCtrl.Name = "partiesLookupCtrl";
            this.partiesLookupCtrl.ReadOnly = true;
            this.partiesLookupCtrl.Value = ((long)(0));
            this.partiesLookupCtrl.VirtualMappingName = "";
            this.partiesLookupCtrl.VirtualMode = false;
            this.partiesLookupCtrl.VirtualModeCaption = "";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.partiesLookupCtrl;
            resources.ApplyResources(this.layoutControlItem10, "layoutControlItem10");
            this.layoutControlItem10.Location = new System.Drawing.Point(379, 302);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(0, 81);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(160, 81);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(568, 81);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(156, 25);
            // 
            // commentMemoEditCtrl
            // 
            resources.ApplyResources(this.commentMemoEditCtrl, "commentMemoEditCtrl");
            this.commentMemoEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.commentMemoEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.commentMemoEditCtrl.ErrorText = "";
            this.commentMemoEditCtrl.Name = "commentMemoEditCtrl";
            this.commentMemoEditCtrl.ReadOnly = false;
            this.commentMemoEditCtrl.Value = null;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.commentMemoEditCtrl;
            resources.ApplyResources(this.layoutControlItem11, "layoutControlItem11");
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 383);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(110, 44);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(947, 205);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(156, 25);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 301);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(947, 1);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 186);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(947, 1);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // RegistrationCardEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.Name = "RegistrationCardEditForm";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.costLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
