using System.Windows.Forms;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    partial class ArrangedNomenclatureBatchEditForm
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArrangedNomenclatureBatchEditForm));
            this.nomenclatureLookupCtrl = new Zenvidex.Fenvolin.Main.NomenclatureLookupCtrl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.commentEditCtrl = new MemoEditCtrl();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.numberEditCtrl = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.numberEditCtrl);
            this.layoutControl.Controls.Add(this.commentEditCtrl);
            this.layoutControl.Controls.Add(this.nomenclatureLookupCtrl);
            this.layoutControl.Size = new System.Drawing.Size(688, 369);
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.Root.Size = new System.Drawing.Size(688, 369);
            this.Root.OptionsItemText.TextToControlDistance = 0;
            // 
            // designSaveLayout
            // 
            this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
            // 
            // NomenclatureCtrl
            // 
            this.nomenclatureLookupCtrl.BackColor = System.Drawing.Color.Transparent;
            this.nomenclatureLookupCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.Locked;
            this.nomenclatureLookupCtrl.ErrorText = "";
            this.nomenclatureLookupCtrl.Location = new System.Drawing.Point(2, 27);
            this.nomenclatureLookupCtrl.MinimumSize = new System.Drawing.Size(0, 23);
            this.nomenclatureLookupCtrl.Name = "NomenclatureCtrl";
            this.nomenclatureLookupCtrl.ReadOnly = true;
            this.nomenclatureLookupCtrl.Size = new System.Drawing.Size(684, 42);
            this.nomenclatureLookupCtrl.TabIndex = 4;
            this.nomenclatureLookupCtrl.Value = ((long)(0));
            this.nomenclatureLookupCtrl.VirtualMappingName = "";
            this.nomenclatureLookupCtrl.VirtualMode = false;
            this.nomenclatureLookupCtrl.VirtualModeCaption = "";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.nomenclatureLookupCtrl;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 71);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(182, 71);
            this.layoutControlItem1.Name = "layoutControlItem2";
            this.layoutControlItem1.Size = new System.Drawing.Size(688, 71);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(178, 25);
            // 
            // commentEditCtrl
            // 
            this.commentEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.commentEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.Locked;
            this.commentEditCtrl.ErrorText = "";
            this.commentEditCtrl.Location = new System.Drawing.Point(2, 170);
            this.commentEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.commentEditCtrl.Name = "CommentCtrl";
            this.commentEditCtrl.ReadOnly = false;
            this.commentEditCtrl.Size = new System.Drawing.Size(684, 197);
            this.commentEditCtrl.TabIndex = 5;
            this.commentEditCtrl.Value = null;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.commentEditCtrl;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 143);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(182, 51);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(688, 226);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(178, 25);
            // 
            // numberEditCtrl
            // 
            this.numberEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.numberEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.Locked;
            this.numberEditCtrl.ErrorText = "";
            this.numberEditCtrl.Location = new System.Drawing.Point(2, 98);
            this.numberEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.numberEditCtrl.Name = "NumberCtrl";
            this.numberEditCtrl.ReadOnly = false;
            this.numberEditCtrl.Size = new System.Drawing.Size(684, 43);
            this.numberEditCtrl.TabIndex = 6;
            this.numberEditCtrl.Value = null;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.numberEditCtrl;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 71);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(182, 51);
            this.layoutControlItem3.Name = "layoutControlItem2";
            this.layoutControlItem3.Size = new System.Drawing.Size(688, 72);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(178, 25);
            // 
            // Appearance
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            // 
            // ArrangedNomenclatureBatchEditForm
            // 
            this.Name = "NomenclatureBatchEditForm";
            this.Size = new System.Drawing.Size(688, 369);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private NomenclatureLookupCtrl nomenclatureLookupCtrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private Zenvidex.Fenvolin.Forms.MemoEditCtrl commentEditCtrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private Zenvidex.Fenvolin.Forms.TextEditCtrl numberEditCtrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    }
}
