/*
 * Shows a read-only tree of a plug-in form's structure, rooted at the first owner in its OwnerForm
 * chain that is a multi-form. Setting PlugInForm rebuilds the tree. Each form node gets an info
 * view and one child per plug-in interface view. Multi-forms also add browser, master and detail
 * children, expanded recursively. Every view form is hosted hidden in viewPanel and linked to its
 * node through Tag, and selecting a node shows only that view. Window bounds are restored on show
 * and saved on closing under a settings node keyed by the class's full name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Spy.Explorer
{
    /// <summary>
    /// 窗体浏览形态资源管理窗口的类。
    /// </summary>
    public class FormExplorerDialog : BaseDialog
    {
        private readonly IExtensibleApplication _app;
        /// <summary>
        /// Set only by the constructor that takes an application, as that application cast to
        /// IExtensibleCustomSettings; OnShown and OnClosing read and write the window bounds
        /// through it.
        /// </summary>
        private readonly IExtensibleCustomSettings _cSettings;
        /// <summary>
        /// View forms whose nodes were kept in the tree; CloseForms empties it before each rebuild
        /// and on Cancel.
        /// </summary>
        private readonly List<IPlugInForm> _listForms;
        /// <summary>
        /// Settings node key under which the "Rectangle" bounds value is stored.
        /// </summary>
        private readonly string NodeName = typeof (FormExplorerDialog).FullName;
        /// <summary>
        /// The form originally passed in, used while building to preselect its node when it appears
        /// as a browser, master or detail form.
        /// </summary>
        private IPlugInForm _selectedform;
        /// <summary>
        /// Root of the tree: the owning multi-form found by FindMultiForm, or the given form when
        /// none exists.
        /// </summary>
        private IPlugInForm _topPlugInForm;

        /// <summary>
        /// 窗体浏览形态资源管理窗口类的构造函数。
        /// </summary>
        public FormExplorerDialog()
        {
            _listForms = new List<IPlugInForm>();
            InitializeComponent();
            // Hides Apply at run time only, leaving it visible in the designer.
            if (!DesignMode) ShowApplyButton = false;
        }

        /// <summary>
        /// 窗体浏览形态资源管理窗口类的构造函数。
        /// </summary>
        /// <param name="app">应用程序接口引用。</param>
        public FormExplorerDialog(IExtensibleApplication app)
        {
            _listForms = new List<IPlugInForm>();
            _app = app;
            _cSettings = _app as IExtensibleCustomSettings;
            InitializeComponent();
            if (!DesignMode) ShowApplyButton = false;
        }

        /// <summary>
        /// 获取或设置窗体形态接口。
        /// </summary>
        public IPlugInForm PlugInForm
        {
            get { return _topPlugInForm; }
            set
            {
                // The raw value is kept as the selected form before the root is replaced.
                // AnalizeTopForm then reads both the new root and _selectedform, so this order
                // must hold.
                _topPlugInForm = value;
                _selectedform = value;
                _topPlugInForm = FindMultiForm(_topPlugInForm);
                AnalizeTopForm();
            }
        }

        /// <summary>
        /// 引发System.Windows.Forms.Control.Shown事件。
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            var staticNode = _cSettings.GetNode(NodeName);
            // A null result means no bounds were stored yet, so the designer size is kept.
            var value = staticNode.RestoreValue(("Rectangle"));
            if (value != null)
            {
                var rect = (Rectangle) value;
                Bounds = rect;
            }
            base.OnShown(e);
        }

        /// <summary>
        /// 引发 System.Windows.Forms.Form.Closing事件。
        /// </summary>
        /// <param name="e">
        /// 包含事件参数的模块级变量。
        /// </param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Stored on closing so the next OnShown can restore the same Bounds.
            _cSettings.GetNode(NodeName).StoreValue(
                "Rectangle", Bounds);

            base.OnClosing(e);
        }

        /// <summary>
        /// Walks up OwnerForm starting from the given form's owner, not the form itself, and
        /// returns the first owner that is an IPlugInMultiForm. If none is found, the given form is
        /// returned unchanged. The counter check runs before the increment, so a cyclic owner chain
        /// stops after 1002 owners have been examined.
        /// </summary>
        private IPlugInForm FindMultiForm(IPlugInForm plugInForm)
        {
            var count = 0;
            var searchform = plugInForm;
            while (searchform.OwnerForm != null)
            {
                var owner = searchform.OwnerForm;
                if (owner is IPlugInMultiForm)
                {
                    return owner;
                }
                searchform = owner;
                if (count > 1000)
                {
                    break;
                }
                count++;
            }
            return plugInForm;
        }

        private void AnalizeTopForm()
        {
            // The handler is detached while the tree is rebuilt and reattached only after a
            // successful build.
            featuresTree.BeforeCheck -= featuresTree_BeforeCheck;
            Text = ("当前浏览：") + PlugInForm;
            featuresTree.BeginUpdate();
            try
            {
                featuresTree.Nodes.Clear();
                CloseForms();
                // The root node is marked Checked so AnalizeFormInterface keeps the FormInfoView
                // attached directly to it.
                var node = featuresTree.Nodes.Add(PlugInForm.Caption);
                var conForm = PlugInForm;
                node.Checked = true;
                AnalizeForm(node, conForm);
                AnalizeFormInterface(typeof(IntfSummaryForm), conForm, node);
                featuresTree.ExpandAll();
                // Shows the view of the node preselected by AnalizeSatelitteForm; hides all views
                // when nothing is selected.
                UpdateViewForms();
                featuresTree.BeforeCheck += featuresTree_BeforeCheck;
            }
            finally
            {
                featuresTree.EndUpdate();
            }
        }

        /// <summary>
        /// Form nodes use image 1. One child per plug-in interface is attempted, and each is kept
        /// only if its view leaves it checked. Satellite forms recurse back here, so nested
        /// multi-forms expand fully.
        /// </summary>
        private void AnalizeForm(TreeNode intfNode, IPlugInForm pluginForm)
        {
            intfNode.ImageIndex = 1;
            intfNode.SelectedImageIndex = 1;
            AnalizeFormInterface(("IPlugInDataForm"), typeof(IntfPlugInDataFormViewForm), intfNode, pluginForm);
            AnalizeFormInterface(("IPlugInDataViewForm"), typeof(IntfPlugInDataViewFormViewForm), intfNode, pluginForm);


            var plugInMultiForm = pluginForm as IPlugInMultiForm;
            if (plugInMultiForm != null)
            {
                if (plugInMultiForm.BrowserForm != null)
                {
                    AnalizeSatelitteForm(intfNode, plugInMultiForm.BrowserForm,
                                         "BrowserForm (" +
                                         plugInMultiForm.BrowserForm.TabText +
                                         ")");
                }
                if (plugInMultiForm.MasterForm != null)
                {
                    AnalizeSatelitteForm(intfNode, plugInMultiForm.MasterForm,
                                         "MasterForm (" +
                                         plugInMultiForm.MasterForm.TabText +
                                         ")");
                }
                // Details with a null PlugInForm are skipped by AnalizeSatelitteForm, so the
                // "Details" group is added only when at least one real detail form exists.
                var count = 0;
                for (var i = 0; i < plugInMultiForm.DetailForms.Count; i++)
                {
                    if (plugInMultiForm.DetailForms[i].PlugInForm != null)
                    {
                        count++;
                    }
                }
                if (count > 0)
                {
                    TreeNode detailsNode = intfNode.Nodes.Add(("Details"));
                    detailsNode.Checked = true;
                    detailsNode.ImageIndex = 0;
                    detailsNode.SelectedImageIndex = 0;
                    for (var i = 0; i < plugInMultiForm.DetailForms.Count; i++)
                    {
                        var detForm = plugInMultiForm.DetailForms[i];
                        AnalizeSatelitteForm(detailsNode,
                                             detForm.PlugInForm,
                                             detForm.TabCaption);
                    }
                }
            }
            // Check boxes serve only as keep flags during building and are hidden once a level is
            // built.
            featuresTree.CheckBoxes = false;
        }

        /// <summary>
        /// Null satellites add nothing. The child node is checked so its FormInfoView survives,
        /// then it is expanded like any other form.
        /// </summary>
        private void AnalizeSatelitteForm(TreeNode intfNode, IPlugInForm satForm, string name)
        {
            if (satForm != null)
            {
                TreeNode childNode = intfNode.Nodes.Add(name);
                childNode.Checked = true;
                if (satForm == _selectedform)
                {
                    featuresTree.SelectedNode = childNode;
                }
                AnalizeFormInterface(typeof(IntfSummaryForm), satForm, childNode);
                AnalizeForm(childNode, satForm);
            }
        }


        private void UpdateViewForms()
        {
            // Example: selecting the "Details" group node, whose Tag is null, hides every view.
            for (var i = 0; i < viewPanel.Controls.Count; i++)
            {
                viewPanel.Controls[i].Visible = ((featuresTree.SelectedNode != null) &&
                                                (featuresTree.SelectedNode.Tag == viewPanel.Controls[i]));
            }
        }

        /// <summary>
        /// Interface nodes use image 2 and start unchecked. The view receives the node as its
        /// "intfNode" parameter, and the node survives only if it is checked after the view opens.
        /// </summary>
        private void AnalizeFormInterface(string intfName, Type formType, TreeNode intfNode, IPlugInForm aPlugInForm)
        {
            TreeNode viewNode = intfNode.Nodes.Add(intfName);
            viewNode.ImageIndex = 2;
            viewNode.SelectedImageIndex = 2;
            AnalizeFormInterface(formType, aPlugInForm, viewNode);
        }

        private void AnalizeFormInterface(Type formType, IPlugInForm aPlugInForm, TreeNode viewNode)
        {
            // Views come from the root form's ExtensibleApplication, not from _app.
            var form = ((IExtensibleForms) PlugInForm.ExtensibleApplication).GetForm(formType.ToString(), true);
            try
            {
                var parameters = new PlugInFormParams();
                parameters["ParentForm"].Value = aPlugInForm;
                parameters["intfNode"].Value = viewNode;
                parameters["form"].Value = this;
                form.OpenForm(parameters);
                form.ShowForm(viewPanel);
                // Hidden right after showing; UpdateViewForms makes it visible when its node is
                // selected.
                form.Visible = false;
            }
            finally
            {
                // The Tag is set even if opening throws. Unchecked nodes are detached and their
                // view removed from the application; checked ones are recorded in _listForms.
                viewNode.Tag = form;
                if (!viewNode.Checked)
                {
                    viewNode.Remove();
                    ((IExtensibleForms) PlugInForm.ExtensibleApplication).RemoveForm(form);
                }
                else
                {
                    _listForms.Add(form);
                }
            }
        }

        private void featuresTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            UpdateViewForms();
        }

        private void featuresTree_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // Cancels only user clicks or key presses, so check states change only from code.
            if ((e.Action == TreeViewAction.ByMouse) ||
                (e.Action == TreeViewAction.ByKeyboard))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Re-roots the explorer through the PlugInForm setter, rebuilding the whole tree and its
        /// views.
        /// </summary>
        internal void SelectForm(IPlugInForm iPlugInForm)
        {
            PlugInForm = iPlugInForm;
        }

        public override void ClickCancel()
        {
            base.ClickCancel();
            // Runs after the base cancel handling.
            CloseForms();
        }

        private void CloseForms()
        {
            foreach (var oldForm in _listForms)
            {
                ((IExtensibleForms) PlugInForm.ExtensibleApplication).RemoveForm(oldForm);
                var control = oldForm as Control;
                if (control != null)
                {
                    viewPanel.Controls.Remove(control);
                    control.Dispose();
                }
            }
            _listForms.Clear();
        }

        #region UI Initialize

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExplorerDialog));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.featuresTree = new System.Windows.Forms.TreeView();
            this.viewPanel = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(704, 566);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(542, 566);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(623, 566);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(461, 566);
            // 
            // actnHelp
            // 
            this.actnHelp.Enabled = false;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.splitContainerControl1.Location = new System.Drawing.Point(12, 12);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.featuresTree);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.viewPanel);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(767, 548);
            this.splitContainerControl1.SplitterPosition = 360;
            this.splitContainerControl1.TabIndex = 27;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // featuresTree
            // 
            this.featuresTree.CheckBoxes = true;
            this.featuresTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.featuresTree.HideSelection = false;
            this.featuresTree.ImageIndex = 0;
            this.featuresTree.ImageList = this.imageList1;
            this.featuresTree.Location = new System.Drawing.Point(0, 0);
            this.featuresTree.Name = "featuresTree";
            this.featuresTree.SelectedImageIndex = 0;
            this.featuresTree.Size = new System.Drawing.Size(356, 544);
            this.featuresTree.TabIndex = 26;
            this.featuresTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.featuresTree_AfterSelect);
            // 
            // viewPanel
            // 
            this.viewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewPanel.Location = new System.Drawing.Point(0, 0);
            this.viewPanel.Name = "viewPanel";
            this.viewPanel.Size = new System.Drawing.Size(397, 544);
            this.viewPanel.TabIndex = 27;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "FeaturesInstalled_5646.png");
            this.imageList1.Images.SetKeyName(1, "Running_5779.png");
            this.imageList1.Images.SetKeyName(2, "VBClassInterface_293.png");
            // 
            // FormExplorerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(785, 595);
            this.Controls.Add(this.splitContainerControl1);
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "FormExplorerDialog";
            this.Text = "FormExplorer";
            this.Controls.SetChildIndex(this.splitContainerControl1, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnHelp, 0);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Left pane; each node's Tag holds the view form shown for it.
        /// </summary>
        private TreeView featuresTree;
        private IContainer components;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        /// <summary>
        /// Right pane hosting every view form; only one is visible at a time.
        /// </summary>
        private Panel viewPanel;
        private ImageList imageList1;

        #endregion
    }
}
