/*
 * Hosts a search box above an embedded child plug-in form that shows the results, and hands back
 * the item picked there. OpenForm picks one of two modes: with an object type id it shows a
 * SearchResultsGridForm and searches through DataApplication.General.SearchObjects, and otherwise
 * it keeps the supplied list, searches it with SearchObject and shows the catalog form of the
 * list's object type. Every data member forwards to the hosted form's master form and returns a
 * neutral value while no form is hosted. The static ShowSearchDialog helpers open the form modally
 * and read CurrentItem after an OK result. A search runs from the button or from Ctrl+Enter in the
 * text box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraLayout;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms.Controls;


namespace Zenvidex.Fenvolin.Forms
{
    [Caption("Fenvolin_Forms_SearchFor"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Search")]
    public class SearchForm : BaseForm, IPlugInDataForm
    {
        public const string PARAM_CLOSE_ON_DBLCLICK = "PARAM_CLOSE_ON_DBLCLICK";
        public const string PARAM_DATA_SOURCE = "PARAM_DATA_SOURCE";
        public const string PARAM_FORM_HEIGHT = "PARAM_FORM_HEIGHT";
        public const string PARAM_FORM_WIDTH = "PARAM_FORM_WIDTH";
        public const string PARAM_OBJECT_TYPE_ID = "PARAM_OBJECT_TYPE_ID";
        public SearchForm()
        {
            InitializeComponent();
            InitializeActions();
        }

        public SearchForm(IExtensibleApplication app):
            base(app)
        {
            InitializeComponent();
            InitializeActions();
        }

        /// <summary>
        /// Must run after InitializeComponent, which creates components; without it this throws.
        /// Adding actionList1 to components makes Dispose release it along with the form.
        /// </summary>
        private void InitializeActions()
        {
            if (components != null)
            {
                components.Add(actionList1);
                ClipboardActions.AddClipboardSupport(actionList1);
            }
            else
                throw new NotSupportedException();

        }

        /// <summary>
        /// Opens the dialog in list mode: PARAM_OBJECT_TYPE_ID is left unassigned, so OpenForm
        /// takes its list branch. Returns null unless the dialog ends with OK. The cast needs the
        /// returned form to implement IPlugInDataForm.
        /// </summary>
        public static BizObject ShowSearchDialog(IExtensibleApplication app, BizObjectList dataSource)
        {
            IPlugInForm search = ((IExtensibleForms)app).GetForm(typeof(SearchForm).ToString(), true);

            IPlugInFormParams searchParams = new PlugInFormParams();
            searchParams[PARAM_DATA_SOURCE].Value = dataSource;
            searchParams[PARAM_CLOSE_ON_DBLCLICK].Value = true;

            search.OpenForm(searchParams);
            if (search.ShowDialog() != PlugInFormShowResult.Ok)
                return null;
            return ((IPlugInDataForm)search).CurrentItem;
        }

        /// <summary>
        /// Opens the dialog in database mode, because assigning PARAM_OBJECT_TYPE_ID sends OpenForm
        /// into its object-type branch.
        /// </summary>
        public static BizObject ShowSearchDialog(IExtensibleApplication app, long objectTypeId)
        {
            IPlugInForm search = ((IExtensibleForms)app).GetForm(typeof(SearchForm).ToString(), true);

            IPlugInFormParams searchParams = new PlugInFormParams();
            searchParams[PARAM_OBJECT_TYPE_ID].Value = objectTypeId;
            searchParams[PARAM_CLOSE_ON_DBLCLICK].Value = true;

            search.OpenForm(searchParams);
            if (search.ShowDialog() != PlugInFormShowResult.Ok)
                return null;
            return ((IPlugInDataForm)search).CurrentItem;
        }

        Data.SystemObjectTypes _objectType;

        /// <summary>
        /// Chooses how actionSearch_ActionExecute searches: a value other than Unknown queries the
        /// database, and list mode sets it to 0.
        /// </summary>
        SystemObjectTypes ObjectType
        {
            get { return _objectType; }
            set { _objectType = value; }
        }

        /// <summary>
        /// Reconfigures the hosted form on each open and can be called again on the same instance.
        /// </summary>
        protected override void OpenForm(IPlugInFormParams formParams)
        {
            base.OpenForm(formParams);

            if (formParams.Assigned(PARAM_OBJECT_TYPE_ID))
            {
                // An existing SearchResultsGridForm is reused, and any other hosted form is closed
                // and replaced. The search text is cleared only when a replacement is made.
                if (!(_form is SearchResultsGridForm))
                {
                    if (_form != null)
                        _form.CloseForm();

                    _form = ExtensibleForms.GetForm(typeof(SearchResultsGridForm).ToString(), true);
                    if (_form != null)
                    {
                        PlugInFormParams prms = new PlugInFormParams();
                        prms[PARAM_CLOSE_ON_DBLCLICK].AsBoolean = true;
                        prms[PARAM_OBJECT_TYPE_ID].AsLongInt = formParams[PARAM_OBJECT_TYPE_ID].AsLongInt;
                        // -1 is passed for both width and height to the child form, which is shown
                        // inside panelResults.
                        prms[PARAM_FORM_WIDTH].AsLongInt = -1;
                        prms[PARAM_FORM_HEIGHT].AsLongInt = -1;

                        _form.OpenForm(prms);
                        _form.ShowForm(panelResults);
                    }
                    txtSeach.Text = string.Empty;
                }
                SystemObjectTypes ot = (SystemObjectTypes)formParams[PARAM_OBJECT_TYPE_ID].AsLongInt;
                // When the object type changes, the hosted grid's data is cleared so that results
                // of the previous type do not remain visible.
                if (ot != ObjectType)
                {
                    ((IPlugInDataForm)_form).DataSource = null;
                    ObjectType = ot;
                }
                // Clearing the list keeps a later search on the database path.
                _searchDataSource = null;
            }
            else
            {
                // A value that is not a BizObjectList makes this cast throw. A null value passes,
                // and then no catalog form is chosen.
                _searchDataSource = (BizObjectList)formParams[PARAM_DATA_SOURCE].Value;
                ObjectType = 0;

                // If the list is not an IBaseObjectList, its type is Unknown, or the type has no
                // catalog form, the hosted form is left unchanged.
                IBaseObjectList list = _searchDataSource as IBaseObjectList;
                if (list != null)
                {
                    Data.SystemObjectTypes objectType = (Data.SystemObjectTypes)list.ObjectTypeID;
                    if (objectType != Data.SystemObjectTypes.Unknown)
                    {
                        ObjectTypeParams objectTypeParams = ObjectTypeParamList.GetObjectTypeParams(objectType);
                        Type type = objectTypeParams.CatalogForm;
                        if (type != null)
                        {
                            // A new catalog form is created unless the existing one is already of
                            // that type and still open.
                            if ((_form == null) || (_form.GetType() != type) || (_form.FormState == PlugInFormState.Disposed))
                            {
                                if (_form != null)
                                    _form.CloseForm();

                                _form = ExtensibleForms.GetNewForm(type.ToString());
                                if (_form != null)
                                {
                                    HideFolderPanel();

                                    PlugInFormParams prms = new PlugInFormParams();
                                    prms[PARAM_CLOSE_ON_DBLCLICK].AsBoolean = true;
                                    // The catalog opens empty. The supplied list reaches it only
                                    // through search results.
                                    prms[PARAM_DATA_SOURCE].Value = null;
                                    prms[PARAM_OBJECT_TYPE_ID].AsLongInt = (long)objectType;
                                    prms[PARAM_FORM_WIDTH].AsLongInt = -1;
                                    prms[PARAM_FORM_HEIGHT].AsLongInt = -1;

                                    _form.OpenForm(prms);
                                    _form.ShowForm(panelResults);
                                    txtSeach.Text = string.Empty;
                                }
                            }
                        }
                    }
                }
            }
            // Clears any earlier results in both modes, so each opening starts with an empty view.
            DataSource = null;
        }

        /// <summary>
        /// Has no effect unless the hosted form is an ObjectPlugInForm.
        /// </summary>
        private void HideFolderPanel()
        {
            (_form as ObjectPlugInForm)?.ShowFoldersPanel(false);
        }

        private BizObjectList _searchDataSource;

        /// <summary>
        /// The finally block restores the cursor even if the search throws. When neither mode
        /// applies, DataSource is left unchanged. The folder panel is hidden again after each
        /// search.
        /// </summary>
        private void actionSearch_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            try
            {
                ExtensibleApplication.SetWaitCursor(true);

                if (ObjectType != Data.SystemObjectTypes.Unknown)
                {
                    DataSource = DataApplication.General.SearchObjects(ObjectType, txtSeach.Text);
                }
                else if (_searchDataSource != null)
                {
                    DataSource = _searchDataSource.SearchObject(txtSeach.Text);    
                }

                HideFolderPanel();
            }
            finally
            {
                ExtensibleApplication.SetWaitCursor(false);
            }
        }

        /// <summary>
        /// The search stays disabled while the text box is empty.
        /// </summary>
        private void actionSearch_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = !String.IsNullOrEmpty(txtSeach.Text);
        }

        /// <summary>
        /// For a multi-form host this returns its master form, so that all data calls reach the
        /// form that holds the records.
        /// </summary>
        private IPlugInForm CurrentPlugInForm
        {
            get 
            {
                if (_form == null)
                    return null;

                IPlugInMultiForm multiForm = _form as IPlugInMultiForm;
                if (multiForm == null)
                    return _form;
                return multiForm.MasterForm;
            }
        }

        /// <summary>
        /// The cast throws if the master form does not implement IPlugInDataForm.
        /// </summary>
        private IPlugInDataForm CurrentPlugInDataForm
        {
            get 
            {
                if (_form == null)
                    return null;

                return (IPlugInDataForm)CurrentPlugInForm; 
            }
        }

        /// <summary>
        /// Setting the value while no form is hosted is silently ignored, and reading it then gives
        /// null.
        /// </summary>
        public BizObjectList DataSource 
        {
            get 
            {
                if (_form != null)
                    return CurrentPlugInDataForm.DataSource; 
                return null;
            }
            set
            {
                if (_form != null)
                    CurrentPlugInDataForm.DataSource = value;
            }
        }
        
        public BizObject[] SelectedItems
        {
            get 
            { 
                if (_form != null)
                    return CurrentPlugInDataForm.SelectedItems; 
                return null;
            }
            set
            {
                if (_form != null)
                    CurrentPlugInDataForm.SelectedItems = value;
            }
        }

        public BizObject CurrentItem
        {
            get 
            {
                if (_form != null)
                    return CurrentPlugInDataForm.CurrentItem;
                return null;
            }
            set
            {
                if (_form != null)
                    CurrentPlugInDataForm.CurrentItem = value;
            }
        }

        public bool Locate(string name, object value)
        {
            if (_form != null)
                return CurrentPlugInDataForm.Locate(name, value);
            return false;
        }

        /// <summary>
        /// Reports true while no form is hosted, so both Bof and Eof hold and a navigation loop
        /// stops at once. The Move methods return false in the same case.
        /// </summary>
        public bool Bof 
        { 
            get 
            {
                if (_form != null)
                    return CurrentPlugInDataForm.Bof;
                return true;
            }
        }

        public bool Eof
        {
            get
            {
                if (_form != null)
                    return CurrentPlugInDataForm.Eof;
                return true;
            }
        }

        public bool MoveNext()
        {
            if (_form != null)
                return CurrentPlugInDataForm.MoveNext();
            return false;
        }

        public bool MovePrior()
        {
            if (_form != null)
                return CurrentPlugInDataForm.MovePrior();
            return false;
        }

        public bool MoveLast()
        {
            if (_form != null)
                return CurrentPlugInDataForm.MoveLast();
            return false;
        }

        public bool MoveFirst()
        {
            if (_form != null)
                return CurrentPlugInDataForm.MoveFirst();
            return false;
        }

        /// <summary>
        /// Only Ctrl+Enter starts a search. Plain Enter, or Enter with Alt or Shift held, is left
        /// to the editor.
        /// </summary>
        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!e.Alt && !e.Shift && e.Control)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    actionSearch.Execute();
                }
            }
        }

        /// <summary>
        /// Positions are scaled by the display session. For example, at scale 1 with a client width
        /// of 400, the button's left edge is 400-75-8=317. The text box width is then 317-16=301,
        /// and the search panel height is 2×25=50.
        /// </summary>
        private void SearchForm_Resize(object sender, EventArgs e)
        {
            IDisplaySession displaySession = DisplaySession.Create();

            Size sz = displaySession.Scale(new Size(75, 25));
            btnSearch.SetBounds(
                ClientSize.Width - sz.Width - displaySession.Scale(8), 
                displaySession.Scale(16), 
                sz.Width, 
                sz.Height);
            
            txtSeach.SetBounds( 
                displaySession.Scale(8), 
                displaySession.Scale(20), 
                btnSearch.Left - 
                displaySession.Scale(16), 
                displaySession.Scale(21));
            
            lblSearch.Left = displaySession.Scale(8);
            lblSearch.Top = displaySession.Scale(4);
            lblSearch.Width = txtSeach.Width;

            searchPanel.SetBounds(0, 0, ClientSize.Width, btnSearch.Height * 2);
            panelResults.SetBounds(0, searchPanel.Height, searchPanel.Width, ClientSize.Height - panelResults.Top);
        }

        /// <summary>
        /// components also holds actionList1, which InitializeActions added.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and texts come from resources. Linking actionSearch to btnSearch makes a click
        /// run actionSearch_ActionExecute. ActionUpdate controls whether the action, and so the
        /// button, is enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchForm));
            this.panelResults = new DevExpress.XtraEditors.PanelControl();
            this.actionList1 = new ActionList();
            this.actionSearch = new Action();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.searchPanel = new DevExpress.XtraEditors.PanelControl();
            this.lblSearch = new DevExpress.XtraEditors.LabelControl();
            this.txtSeach = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchPanel)).BeginInit();
            this.searchPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeach.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelResults
            // 
            resources.ApplyResources(this.panelResults, "panelResults");
            this.panelResults.Name = "panelResults";
            // 
            // actionList1
            // 
            this.actionList1.Items.AddRange(new object[] {
            this.actionSearch});
            this.actionList1.Parent = this;
            // 
            // actionSearch
            // 
            this.actionSearch.LinkedControls.Add(this.btnSearch);
            resources.ApplyResources(this.actionSearch, "actionSearch");
            this.actionSearch.ActionUpdate += new System.EventHandler<Zenvidex.Fenvolin.Base.ActionUpdateEventArgs>(this.actionSearch_ActionUpdate);
            this.actionSearch.ActionExecute += new System.EventHandler<Zenvidex.Fenvolin.Base.ActionExecuteEventArgs>(this.actionSearch_ActionExecute);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            // 
            // searchPanel
            // 
            this.searchPanel.Controls.Add(this.lblSearch);
            this.searchPanel.Controls.Add(this.txtSeach);
            this.searchPanel.Controls.Add(this.btnSearch);
            resources.ApplyResources(this.searchPanel, "searchPanel");
            this.searchPanel.Name = "searchPanel";
            // 
            // lblSearch
            // 
            resources.ApplyResources(this.lblSearch, "lblSearch");
            this.lblSearch.Name = "lblSearch";
            // 
            // txtSeach
            // 
            resources.ApplyResources(this.txtSeach, "txtSeach");
            this.txtSeach.Name = "txtSeach";
            this.txtSeach.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);
            // 
            // SearchForm
            // 
            this.Controls.Add(this.searchPanel);
            this.Controls.Add(this.panelResults);
            this.Name = "SearchForm";
            this.Resize += new System.EventHandler(this.SearchForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.panelResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchPanel)).EndInit();
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeach.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The child form shown in panelResults. It is null until OpenForm creates one, and all
        /// data and navigation members forward to it.
        /// </summary>
        private IPlugInForm _form = null;
        private System.ComponentModel.IContainer components = null;

        private PanelControl panelResults;
        private ActionList actionList1;
        private Action actionSearch;
        private PanelControl searchPanel;
        private LabelControl lblSearch;
        private TextEdit txtSeach;
        private SimpleButton btnSearch;
    }
}
