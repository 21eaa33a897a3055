/*
 * Inspects a plug-in form as a data view. AnalyzePlugInForm fills a style combo, a column list and
 * an options grid, and only then hooks the combo's change handler. Picking a style writes it to
 * the form and reads it back, so the combo shows the style the form kept. Selecting a column shows
 * its properties. Forms that are not data views get a red notice instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;

namespace Zenvidex.Fenvolin.Spy.Explorer
{
    /// <summary>
    /// 插件控件窗口详细信息
    /// </summary>
	public class IntfPlugInDataViewFormViewForm : IntfPlugInDataFormViewForm
    {
        #region Fields (12) 

        /// <summary>
        /// Stays null for forms without data-view support, and in that case the combo handler is
        /// never attached.
        /// </summary>
        private IPlugInDataViewForm _plugInDataViewForm;
        private DevExpress.XtraTab.XtraTabPage xtraTabDataControl;
        private System.ComponentModel.IContainer components;
        private LabelControl labelControl14;
        private ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage40;
        private PropertyGridControl propertyGridControl5;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl5;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl5;
        private PropertyGridControl propertyGridControl20;

        #endregion Fields 

        #region Constructors (2) 

        public IntfPlugInDataViewFormViewForm()
        {
            InitializeComponent();
        }

        public IntfPlugInDataViewFormViewForm(IExtensibleApplication app)
			: base(app)
        {
            InitializeComponent();
        }

        #endregion Constructors 

        #region Methods (6) 

      
        /// <summary>
        /// node.Checked marks whether the form supports data views, and the base analysis runs only
        /// for forms that do.
        /// </summary>
        protected override void AnalyzePlugInForm(IPlugInForm plugInForm, TreeNode node)
        {
            _plugInDataViewForm = plugInForm as IPlugInDataViewForm;
            node.Checked = _plugInDataViewForm != null;

            if (_plugInDataViewForm == null)
            {
                lbMessage.Visible = true;
                lbMessage.Text = "该窗口中的数据部分公共属性、方法、事件及动态类型属性采用继承方式访问，第一版本中未实现。";
                lbMessage.ForeColor = Color.Red;
                lbMessage.BringToFront();
                return;
            }

            base.AnalyzePlugInForm(plugInForm, node);

            // Each style is a single bit flag, so the combo index is its base-2 logarithm. A style
            // value of 4 gives log 4 / log 2 = 2, which is the "ListBox" entry.
            int index = (int)Math.Round(Math.Log((int)_plugInDataViewForm.DataControlStyle) / Math.Log(2), 0);
            comboBoxEdit1.SelectedIndex = index; 
            // The handler is attached only after the first index is set, so filling the combo does
            // not write the style back to the form.
            comboBoxEdit1.SelectedIndexChanged += new EventHandler(comboBoxEdit1_SelectedIndexChanged);

            for (int i = 0; i < _plugInDataViewForm.DataControl.Columns.Count; i++)
            {
                listBoxControl5.Items.Add(_plugInDataViewForm.DataControl.Columns[i]);
            }

            propertyGridControl5.SelectedObject = _plugInDataViewForm.DataControl.Options;
 
        }

        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = comboBoxEdit1.SelectedIndex;
                // Reverses the logarithm: index 1 ("Grid") becomes 1 << 1 = 2.
                DataControlStyle style = (DataControlStyle)(1 << index); 
                if (index >= 0 && _plugInDataViewForm.DataControlStyle != style)
                {
                    _plugInDataViewForm.DataControlStyle = style;
                }
            }
            finally
            {
                // Reads back the style the form actually kept and resyncs the combo, even if the
                // assignment threw.
                int index = (int)Math.Round(Math.Log((int)_plugInDataViewForm.DataControlStyle) / Math.Log(2), 0);
                comboBoxEdit1.SelectedIndex = index;
                //刷新
                propertyGridControl5.SelectedObject = null; 
                propertyGridControl5.SelectedObject = _plugInDataViewForm.DataControl.Options; 
            }
        }

        void UpdateColumnProperties()
        {
            // With no selection this is null, which empties the grid.
            propertyGridControl20.SelectedObject = listBoxControl5.SelectedItem;
        }
 
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the data-control page to the inherited tabsDataSource. One inner tab shows the
        /// column list beside the selected column's properties, and the other shows the control's
        /// options.
        /// </summary>
        private void InitializeComponent()
        {
			this.xtraTabDataControl = new DevExpress.XtraTab.XtraTabPage();
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
			this.splitContainerControl5 = new DevExpress.XtraEditors.SplitContainerControl();
			this.listBoxControl5 = new DevExpress.XtraEditors.ListBoxControl();
			this.propertyGridControl5 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
			this.xtraTabPage40 = new DevExpress.XtraTab.XtraTabPage();
			this.propertyGridControl20 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
			this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.tabsDataSource)).BeginInit();
			this.tabsDataSource.SuspendLayout();
			this.xtraTabDataControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl5)).BeginInit();
			this.splitContainerControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControl5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGridControl5)).BeginInit();
			this.xtraTabPage40.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.propertyGridControl20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// tabsDataSource
			// 
			this.tabsDataSource.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabDataControl});
			this.tabsDataSource.Controls.SetChildIndex(this.xtraTabDataControl, 0);
			// 
			// lbMessage
			// 
			this.lbMessage.Appearance.Options.UseTextOptions = true;
			this.lbMessage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lbMessage.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.lbMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			// 
			// xtraTabPageDataControl
			// 
			this.xtraTabDataControl.Controls.Add(this.xtraTabControl1);
			this.xtraTabDataControl.Controls.Add(this.labelControl14);
			this.xtraTabDataControl.Controls.Add(this.comboBoxEdit1);
			this.xtraTabDataControl.Name = "xtraTabPageDataControl";
			this.xtraTabDataControl.Size = new System.Drawing.Size(542, 578);
			this.xtraTabDataControl.Text = "数据控件";
			// 
			// xtraTabControl1
			// 
			this.xtraTabControl1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.xtraTabControl1.Location = new System.Drawing.Point(3, 29);
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPage3;
			this.xtraTabControl1.Size = new System.Drawing.Size(536, 546);
			this.xtraTabControl1.TabIndex = 2;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage3,
            this.xtraTabPage40});
			this.xtraTabControl1.Text = "xtraTabControl1";
			// 
			// xtraTabPage3
			// 
			this.xtraTabPage3.Controls.Add(this.splitContainerControl5);
			this.xtraTabPage3.Name = "xtraTabPage3";
			this.xtraTabPage3.Size = new System.Drawing.Size(527, 515);
			this.xtraTabPage3.Text = "xtraTabPage3";
			// 
			// splitContainerControl5
			// 
			this.splitContainerControl5.Dock = DockStyle.Fill;
			this.splitContainerControl5.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl5.Name = "splitContainerControl5";
			// 
			// splitContainerControl5.Panel1
			// 
			this.splitContainerControl5.Panel1.Controls.Add(this.listBoxControl5);
			this.splitContainerControl5.Panel1.Text = "Panel1";
			// 
			// splitContainerControl5.Panel2
			// 
			this.splitContainerControl5.Panel2.Controls.Add(this.propertyGridControl20);
			this.splitContainerControl5.Panel2.Text = "Panel2";
			this.splitContainerControl5.Size = new System.Drawing.Size(527, 515);
			this.splitContainerControl5.SplitterPosition = 253;
			this.splitContainerControl5.TabIndex = 2;
			this.splitContainerControl5.Text = "splitContainerControl2";
			// 
			// listBoxControl5
			// 
			this.listBoxControl5.Dock = DockStyle.Fill;
			this.listBoxControl5.Location = new System.Drawing.Point(0, 0);
			this.listBoxControl5.Name = "listBoxControl5";
			this.listBoxControl5.Size = new System.Drawing.Size(249, 511);
			this.listBoxControl5.TabIndex = 1;
			this.listBoxControl5.SelectedIndexChanged += new EventHandler(this.listBoxControl1_SelectedIndexChanged);
			// 
			// propertyGridControl5
			// 
			this.propertyGridControl5.Dock = DockStyle.Fill;
			this.propertyGridControl5.Location = new System.Drawing.Point(0, 0);
			this.propertyGridControl5.Name = "propertyGridControl5";
			this.propertyGridControl5.OptionsView.ShowRootCategories = false;
			this.propertyGridControl5.ServiceProvider = null;
			this.propertyGridControl5.Size = new System.Drawing.Size(264, 511);
			this.propertyGridControl5.TabIndex = 0;
			// 
			// xtraTabPage40
			// 
			this.xtraTabPage40.Controls.Add(this.propertyGridControl5);
			this.xtraTabPage40.Name = "xtraTabPage40";
			this.xtraTabPage40.Size = new System.Drawing.Size(527, 515);
			this.xtraTabPage40.Text = "DataControlOptions";
			// 
			// propertyGridControl20
			// 
			this.propertyGridControl20.Dock = DockStyle.Fill;
			this.propertyGridControl20.Location = new System.Drawing.Point(0, 0);
			this.propertyGridControl20.Name = "propertyGridControl20";
			this.propertyGridControl20.OptionsView.ShowRootCategories = false;
			this.propertyGridControl20.ServiceProvider = null;
			this.propertyGridControl20.Size = new System.Drawing.Size(527, 515);
			this.propertyGridControl20.TabIndex = 2;
			// 
			// labelControl14
			// 
			this.labelControl14.Location = new System.Drawing.Point(3, 6);
			this.labelControl14.Name = "labelControl14";
			this.labelControl14.Size = new System.Drawing.Size(95, 13);
			this.labelControl14.TabIndex = 1;
			this.labelControl14.Text = "数据京控件样式：";
			// 
			// comboBoxEdit1
			// 
			this.comboBoxEdit1.Location = new System.Drawing.Point(105, 3);
			this.comboBoxEdit1.Name = "comboBoxEdit1";
			this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
            "TreeList",
            "Grid",
            "ListBox",
            "ComboBox"});
			this.comboBoxEdit1.Size = new System.Drawing.Size(129, 20);
			this.comboBoxEdit1.TabIndex = 0;
			// 
			// IntfPlugInDataViewFormViewForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "IntfPlugInDataViewFormViewForm";
			((System.ComponentModel.ISupportInitialize)(this.tabsDataSource)).EndInit();
			this.tabsDataSource.ResumeLayout(false);
			this.xtraTabDataControl.ResumeLayout(false);
			this.xtraTabDataControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPage3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl5)).EndInit();
			this.splitContainerControl5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.listBoxControl5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGridControl5)).EndInit();
			this.xtraTabPage40.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.propertyGridControl20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
			this.ResumeLayout(false);

        }

        private void listBoxControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateColumnProperties();
        }

        #endregion Methods 
    }
}
