/*
 * Dialog that edits one macro-event binding: an event type picker above a macro lookup, both set
 * read-only in InitializeComponent. BindControls first limits the macro lookup to the business
 * type behind the parent form, taken from the owner's ParentForm parameter, and then binds both
 * editors to the MacroEvent being edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

using DevExpress.XtraLayout;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Both editors sit in 46-pixel rows at Y 0 and Y 46, and an 11-pixel empty item fills the rest
    /// of Root's 103-pixel height (46 + 46 + 11).
    /// </summary>
    [FixHiDpiLayout]
    [Caption("Fenvolin_Forms_ScriptEventsEditForm_EditEvent")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Event32")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Event")]
    public class MacroEventsEditForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its designer name and resource key are scriptConditionEditCtrl1, not the field name, so
        /// its resources are looked up under that key.
        /// </summary>
        private MacroEventCombo eventTypeEditCtrl1;
        private LayoutControlItem layoutControlItem1;
        private MacroLookupEditCtrl macroLookupEditCtrl1;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem1;

        /// <summary>
        /// 创建事件编辑窗体类型的实例并初始化控件。
        /// </summary>
        public MacroEventsEditForm()
        {
            // Builds the controls without an application. The other constructor passes one to the
            // base form first and then builds the same controls.
            InitializeComponent();
        }

        /// <summary>
        /// 创建事件编辑窗体实例并初始化控件。
        /// </summary>
        /// <param name="application">扩展应用程序接口。</param>
        public MacroEventsEditForm(IExtensibleApplication application)
            : base(application)
        {
            InitializeComponent();
        }

        #region 重载基类方法

        /// <summary>
        /// 绑定数据控件。
        /// </summary>
        protected override void BindControls()
        {
            base.BindControls();
            // When the parent form parameter is null, the macro lookup gets no data source, but
            // the two editors are still bound below.
            IPlugInDataForm form = (IPlugInDataForm)DataSource.Owner.Params[MacroInternalConsts.ParentForm].Value;
            if (form != null)
            {
                // GetType gives the concrete runtime type, so BaseType below is the class it
                // directly derives from. For example, if the data source's class derives from a
                // generic list of Order, Order is the candidate type.
                Type dataSourceType = form.DataSource.GetType();
                // Only the immediate base type is checked. A generic base supplies its first type
                // argument, which is used only if it implements IBizObject; otherwise
                // GetInterface returns null and the lookup is left unset. A non-generic base falls
                // back to BizObject.
                if (dataSourceType.BaseType.IsGenericType)
                {
                    Type[] bizTypeArgs = dataSourceType.BaseType.GetGenericArguments();
                    if (bizTypeArgs.Length > 0)
                    {
                        // GetInterface looks the interface up by its full name and returns null
                        // when the type does not implement it.
                        Type baseMetaObjectType = bizTypeArgs[0].GetInterface(typeof(IBizObject).FullName);
                        if (baseMetaObjectType != null)
                        {
                            macroLookupEditCtrl1.SetDataSource(bizTypeArgs[0]);
                        }
                    }
                }
                else
                {
                    macroLookupEditCtrl1.SetDataSource(typeof(BizObject));
                }
            }

            // The code here assumes DataSource is a MacroEvent. The lookup's data source is always
            // set above before the macro ID is bound.
            MacroEvent macroEvent = DataSource as MacroEvent;
            macroLookupEditCtrl1.Bind(macroEvent.MacroID);
            // The event type picker is bound from the same MacroEvent, so macroEvent must be
            // non-null here as well.
            eventTypeEditCtrl1.Bind(macroEvent.EventType);
        }

        /// <summary>
        /// 释放所有使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal.
            if (disposing && (this.components != null))
            {
                // Disposes the container's components before the base form releases its own
                // resources.
                this.components.Dispose();
            }
            // The base disposal runs in every case, whether or not components was set.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 自动生成代码。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MacroEventsEditForm));
            this.eventTypeEditCtrl1 = new MacroEventCombo();
            this.layoutControlItem1 = new LayoutControlItem();
            this.macroLookupEditCtrl1 = new MacroLookupEditCtrl();
            this.layoutControlItem2 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.macroLookupEditCtrl1);
            this.layoutControl.Controls.Add(this.eventTypeEditCtrl1);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // Root
            // 
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem1});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new System.Drawing.Size(323, 103);
            // 
            // designSaveLayout
            // 
            resources.ApplyResources(this.designSaveLayout, "designSaveLayout");
            // 
            // scriptConditionEditCtrl1
            // 
            this.eventTypeEditCtrl1.BackColor = System.Drawing.Color.Transparent;
            this.eventTypeEditCtrl1.IsTextEditor = false;
            resources.ApplyResources(this.eventTypeEditCtrl1, "scriptConditionEditCtrl1");
            this.eventTypeEditCtrl1.MinimumSize = new System.Drawing.Size(0, 22);
            this.eventTypeEditCtrl1.Name = "scriptConditionEditCtrl1";
            this.eventTypeEditCtrl1.ReadOnly = true;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.eventTypeEditCtrl1;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 46);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(105, 46);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem1.Size = new System.Drawing.Size(323, 46);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem1.TextToControlDistance = 0;
            // 
            // macroLookupEditCtrl1
            // 
            this.macroLookupEditCtrl1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.macroLookupEditCtrl1, "macroLookupEditCtrl1");
            this.macroLookupEditCtrl1.MinimumSize = new System.Drawing.Size(0, 23);
            this.macroLookupEditCtrl1.Name = "macroLookupEditCtrl1";
            this.macroLookupEditCtrl1.ReadOnly = true;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.macroLookupEditCtrl1;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 46);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(105, 46);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem2.Size = new System.Drawing.Size(323, 46);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem2.TextToControlDistance = 0;
            // 
            // emptySpaceItem1
            // 
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 92);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.emptySpaceItem1.Size = new System.Drawing.Size(323, 11);
            this.emptySpaceItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ScriptEventsEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.Name = "ScriptEventsEditForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
