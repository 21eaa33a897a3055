/*
 * Shows what a plug-in data form holds. When analysis finds the form implements IPlugInDataForm,
 * RefreshData builds a sorted list of per-field wrappers, embeds an all-fields grid in
 * panelControl1 and fills the SQL tab from the list's query. The navigation actions move the data
 * form's cursor and then call Sync, which sends the current record to the grid and points every
 * field wrapper at that record's index. The grid's SyncBack event goes the other way and sets the
 * data form's current item. stopBackSync blocks that event while RefreshData is loading the grid.
 * Closing detaches the data source from the inspected form.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System.Xml.Serialization;
using System.ComponentModel;


namespace Zenvidex.Fenvolin.Spy.Explorer
{
	public class IntfPlugInDataFormViewForm : Zenvidex.Fenvolin.Spy.Explorer.IntfAnalyzeForm
	{
		/// <summary>
		/// Created on the first RefreshData that finds a data source, then reused. It stays null
		/// until then, which is why Sync checks it.
		/// </summary>
		private Zenvidex.Fenvolin.Spy.Explorer.AllFieldsGridForm _allFieldsForm;
		/// <summary>
		/// The analyzed form as IPlugInDataForm, or null when it does not implement it; the update
		/// handlers then disable every navigation action.
		/// </summary>
		private IPlugInDataForm _dataForm;
		/// <summary>
		/// True while RefreshData loads the grid, so the grid's SyncBack cannot write its row back
		/// into _dataForm; the finally block clears it even when setup throws.
		/// </summary>
		private bool stopBackSync;
		private System.ComponentModel.IContainer components;
		private Zenvidex.Fenvolin.Forms.ActionList actionList1;
		private Zenvidex.Fenvolin.Forms.Action actnLast;
		private Zenvidex.Fenvolin.Forms.Action actnEof;
		private Zenvidex.Fenvolin.Forms.Action actnUpdate;
		private Zenvidex.Fenvolin.Forms.Action actnBof;
		private Zenvidex.Fenvolin.Forms.Action actnFirst;
		private DevExpress.XtraEditors.SimpleButton btnFirst;
		private Zenvidex.Fenvolin.Forms.Action actnPrior;
		private DevExpress.XtraEditors.SimpleButton btnPrior;
		private Zenvidex.Fenvolin.Forms.Action actnNext;
		private DevExpress.XtraEditors.SimpleButton btnNext;
		private DevExpress.XtraEditors.PanelControl buttonPanel;
		private DevExpress.XtraEditors.SimpleButton btnLast;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private DevExpress.XtraEditors.TextEdit txtSelectedRowsCount;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.TextEdit txtCurrentItem;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.TextEdit txtDataSource;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		#region 构造方法
		public IntfPlugInDataFormViewForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// actionList1 must be registered in components below so that Dispose releases it with
			// the form.
			if (components == null) 
			{
				throw new System.NotSupportedException();
			}

			components.Add(this.actionList1);
		}
		public IntfPlugInDataFormViewForm(IExtensibleApplication app) : base(app)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if (components == null) 
			{
				throw new System.NotSupportedException();
			}

			components.Add(this.actionList1);
		}
		#endregion

		/// <summary>
		/// Checks the tree node only when the form exposes data; otherwise it shows the red message
		/// and loads nothing else.
		/// </summary>
		protected override void AnalyzePlugInForm(IPlugInForm plugInForm, TreeNode node)
		{
			base.AnalyzePlugInForm (plugInForm, node);
			_dataForm = plugInForm as IPlugInDataForm;
			node.Checked = _dataForm != null;

			if(_dataForm == null) 
			{
				lbMessage.Text = Translate.jaF3pdf1Vb(3572);
				lbMessage.ForeColor = System.Drawing.Color.Red;
				// InitializeComponent moves the button panel and tabs above lbMessage, so the
				// message has to be raised over them to be seen.
				lbMessage.BringToFront();
				lbMessage.Visible = true;
				return;
			}

			RefreshData();
		}

		#region 数据处理方法
		/// <summary>
		/// Does nothing when DataSource is null; the field list, grid and SQL text then keep their
		/// previous contents.
		/// </summary>
		private void RefreshData() 
		{
			if (_dataForm.DataSource != null ) 
			{
				BizObjectList dataSource = _dataForm.DataSource;
				
				#region 属性列表
				ArrayList fields = new ArrayList();

				for (int i = 0; i < dataSource.PropertyDefs.Count; i++) 
				{
					// Each wrapper starts at index -1, so its Value stays null until Sync gives it
					// a row.
					fields.Add(new VirtualPropery(dataSource, dataSource.PropertyDefs[i]));
				}

				// Sorts by ToString, which is the field Name, using culture-sensitive string
				// comparison.
				fields.Sort(new StringComparer());
				this.lbxProperties.DataSource = fields;
				#endregion
				
				#region AllFieldsForm
				this.stopBackSync = true;
				try 
				{
					if(_allFieldsForm == null)
					{
						// Runs only on the first refresh: it creates the grid, hosts it in
						// panelControl1, opens it and subscribes to SyncBack once, so later
						// refreshes add no duplicate handlers.
						_allFieldsForm = (Zenvidex.Fenvolin.Spy.Explorer.AllFieldsGridForm)this.ExtensibleForms.GetNewForm(typeof(Zenvidex.Fenvolin.Spy.Explorer.AllFieldsGridForm).FullName);
						_allFieldsForm.ShowForm(panelControl1);
						_allFieldsForm.Parent = panelControl1;
						((IPlugInForm)_allFieldsForm).OpenForm(new PlugInFormParams());
						_allFieldsForm.SyncBack += new System.EventHandler(_allFieldsForm_SyncBack);
					}
					// Assigning the source and calling Sync can make the grid raise SyncBack;
					// stopBackSync makes that event a no-op here.
					_allFieldsForm.DataSource = dataSource;
					Sync();
				} 
				finally 
				{
					this.stopBackSync = false;
				}
				#endregion

                #region DataObjectList
                // Only a DataObjectList has a query; for other lists the SQL box keeps its earlier
                // text.
                var dataObjectList = dataSource as DataObjectList;
                if (dataObjectList != null)
                {
                    try
                    {
                        var qry = dataObjectList.PublicSqlQuery;
                        if (qry != null)
                        {
                            this.textBox1.Text = qry.ToSql(DataApplication.DatabaseCollation);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while rendering the query puts the exception message and stack
                        // trace into the SQL box instead of propagating.
                        var msg = (Translate)Translate.jaF3pdf1Vb(2176);
                        this.textBox1.Text = string.Format((string)msg, ex.Message, ex.StackTrace);
                    }
                }
                #endregion
            }
		}
		#endregion

		/// <summary>
		/// Sends the grid's selected row back to the inspected form, except during a refresh or
		/// when the grid has no current row.
		/// </summary>
		private void _allFieldsForm_SyncBack(object sender, EventArgs e)
		{
			if(!this.stopBackSync) 
			{
				BizObject currentRow = ((IPlugInDataForm)_allFieldsForm).CurrentItem;
				if(currentRow != null) 
				{
					_dataForm.CurrentItem = currentRow;
				}
			}
		}
	
		#region Life Cycle...
		internal override void Closing() 
		{
			base.Closing ();
			if(_dataForm != null)
				_dataForm.DataSource = null;
		}
		#endregion
		
		#region Actions...
        /// <summary>
        /// Every navigation action moves first and then calls Sync, so the grid and the field
        /// values follow the new record.
        /// </summary>
        protected virtual void actnFirst_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			_dataForm.MoveFirst();
            Sync();
		}
		
		/// <summary>
		/// Sends the current item to the grid, then sets every wrapper to that item's Index. For
		/// example, after moving to a record with Index 4, each wrapper's Value reads
		/// _dataSource[4][Name]. When there is no current item, the wrappers keep their old index.
		/// This relies on lbxProperties.DataSource being the ArrayList built in RefreshData.
		/// </summary>
		protected virtual void Sync() 
		{
			if(_allFieldsForm != null)
				_allFieldsForm.Sync(_dataForm.CurrentItem);

			if(_dataForm.CurrentItem != null) 
			{
				for(int i = 0; i < ((ArrayList)lbxProperties.DataSource).Count; i++)
					((VirtualPropery)((ArrayList)lbxProperties.DataSource)[i]).SetIndex(_dataForm.CurrentItem.Index);

				// Calling the handler directly rebinds the property grid even though the list
				// selection did not change.
				lbxProperties_SelectedIndexChanged(this, new EventArgs());
			}
		}

		protected virtual void actnFirst_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			// Enabled only away from the beginning; Prior uses the same rule, and Next and Last
			// use Eof.
			e.Action.Enabled = _dataForm != null && (! _dataForm.Bof);
		}

		protected virtual void actnLast_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			_dataForm.MoveLast();
			Sync();
		}

		protected virtual void actnLast_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = _dataForm != null && (! _dataForm.Eof);
		}
		#endregion

		protected virtual void actnNext_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			_dataForm.MoveNext();
			Sync();
		}

		protected virtual void actnNext_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = _dataForm != null && (! _dataForm.Eof);
		}

		protected virtual void actnProir_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			_dataForm.MovePrior();
			Sync();
		}

		protected virtual void actnProir_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = _dataForm != null && (! _dataForm.Bof);
		}
	
		/// <summary>
		/// This action has no execute handler; its update event refreshes the three read-only
		/// boxes.
		/// </summary>
		protected virtual void actnUpdate_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			if(_dataForm == null)
				return;

			if(_dataForm.DataSource != null)
                txtDataSource.Text = _dataForm.DataSource.GetType().ToString();
			else
                txtDataSource.Text = Translate.jaF3pdf1Vb(3686);

			if(_dataForm.CurrentItem != null) //instance of BizObject
                txtCurrentItem.Text = _dataForm.CurrentItem.GetType()?.ToString() + ": " + _dataForm.CurrentItem.UniqueCaption;
			else
                txtCurrentItem.Text = Translate.jaF3pdf1Vb(3686);

			var arr = _dataForm.SelectedItems;
			if(arr != null) 
			{
                // Shows the selected count, a translated separator and the total count; for
                // example, 3 selected of 120 rows gives "3", the separator, then "120".
                txtSelectedRowsCount.Text = (arr.Length).ToString() + Translate.jaF3pdf1Vb(3708) + _dataForm.DataSource.Count.ToString();
			} 
			else 
			{
				txtSelectedRowsCount.Text = "";
			}
		}

		protected virtual void lbxProperties_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(this.lbxProperties.SelectedIndex > -1)
			{
				// Clearing the object first makes the grid rebuild its rows even when the same
				// wrapper is assigned again, so values read at a new index appear.
				this.propertyGridControl1.SelectedObject = null;
				this.propertyGridControl1.SelectedObject = this.lbxProperties.SelectedItem;
			}
		}

		#region 为列表排序的IComparer
		class StringComparer : IComparer
		{		
			public int Compare(object x, object y) 
			{
				return string.Compare(x.ToString(), y.ToString());
			}
		}
		#endregion

		#region 封装IProperty的类
		/// <summary>
		/// Flattens a PropertyDef plus its value at one row index into plain properties for the
		/// property grid. The Caption, Description and DefaultValue setters write through to the
		/// shared PropertyDef itself.
		/// </summary>
		internal class VirtualPropery
		{
			private readonly BizObjectList _dataSource;
			private readonly PropertyDef _propertyDef;
			/// <summary>
			/// -1 means no row, so Value returns null and AllowEdit returns false.
			/// </summary>
			private int _index;

			internal VirtualPropery(BizObjectList dataSource, PropertyDef propertyDef)
			{
				_index = -1;
				_propertyDef = propertyDef;
				_dataSource = dataSource;
			}

			public bool AllowFiltering { get { return _propertyDef.AllowFiltering; }}

			public string Name { get { return _propertyDef.Name; }}

            public string Caption { get { return _propertyDef.Caption; } set { _propertyDef.Caption = value; } }

            public string Description { get { return _propertyDef.Description; } set { _propertyDef.Description = value; } }

            public PropertyType PropType { get { return _propertyDef.PropertyType; }}

            public PropertyAccess PropAccess { get { return _propertyDef.PropAccess; }}

            public bool IsRequired { get { return _propertyDef.IsRequired;}}

            public bool IsKeyProperty { get { return _propertyDef.IsKeyProperty; }}

            public object DefaultValue { get { return _propertyDef.DefaultValue; } set { _propertyDef.DefaultValue = value; } }

            public bool Calculated { get { return _propertyDef.Calculated; }}

			public string ClassName { get { return _propertyDef.ToString(); }}

			public PropertyRole FieldType { get { return _propertyDef.PropertyRole; }}

            public string Mask { get { return _propertyDef.Mask; } }

            public object Value
			{
				get 
				{
					if(_index == -1)
						return null;

					// Reads the row at _index, then that row's field by this property's Name.
					return _dataSource != null ? _dataSource[_index][_propertyDef.Name].Value : null;
                }
			}

			public string ObjectType
			{
				get
				{
					var id = _propertyDef as IIdPropertyDef;
					// Non-null only when the definition is an id property, where it gives its
					// object type as text.
					return id == null ? null : id.ObjectType.ToString();
				}
			}

			public bool AllowEdit
			{
				get
				{ 
					return _dataSource != null && _index != -1 && _dataSource[_index][_propertyDef.Name].AllowEdit;
				}
			}

			/// <summary>
			/// The list box shows, and the sort orders by, this Name.
			/// </summary>
			public override string ToString()
			{
				return Name;
			}

			internal void SetIndex(int index)
			{
				_index = index;
			}
		}
		#endregion

		#region Dialog 生成的代码

		#region #region Disposed方法
		/// <summary>
		/// Disposing components also disposes actionList1, which the constructors registered there.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#endregion

		#region  初始化表单窗口
		/// <summary>
		/// The four navigation buttons sit 81 px apart at x 0, 81, 162 and 243, each linked to its
		/// action, which supplies its enabling and its click handling.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.actionList1 = new Zenvidex.Fenvolin.Forms.ActionList();
			this.actnUpdate = new Zenvidex.Fenvolin.Forms.Action();
			this.actnFirst = new Zenvidex.Fenvolin.Forms.Action();
			this.btnFirst = new DevExpress.XtraEditors.SimpleButton();
			this.actnLast = new Zenvidex.Fenvolin.Forms.Action();
			this.btnLast = new DevExpress.XtraEditors.SimpleButton();
			this.actnNext = new Zenvidex.Fenvolin.Forms.Action();
			this.btnNext = new DevExpress.XtraEditors.SimpleButton();
			this.actnPrior = new Zenvidex.Fenvolin.Forms.Action();
			this.btnPrior = new DevExpress.XtraEditors.SimpleButton();
			this.actnEof = new Zenvidex.Fenvolin.Forms.Action();
			this.actnBof = new Zenvidex.Fenvolin.Forms.Action();
			this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
			this.tabsDataSource = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.RefreshButton = new DevExpress.XtraEditors.SimpleButton();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.txtSelectedRowsCount = new DevExpress.XtraEditors.TextEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.txtCurrentItem = new DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.txtDataSource = new DevExpress.XtraEditors.TextEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.xtraTabPageSQL = new DevExpress.XtraTab.XtraTabPage();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.lbxProperties = new DevExpress.XtraEditors.ListBoxControl();
			this.propertyGridControl1 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
			((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
			this.buttonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabsDataSource)).BeginInit();
			this.tabsDataSource.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSelectedRowsCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrentItem.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDataSource.Properties)).BeginInit();
			this.xtraTabPageSQL.SuspendLayout();
			this.xtraTabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
			this.splitContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lbxProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).BeginInit();
			this.SuspendLayout();
			// 
			// lbMessage
			// 
			this.lbMessage.Appearance.Options.UseTextOptions = true;
			this.lbMessage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lbMessage.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.lbMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.lbMessage.Size = new System.Drawing.Size(551, 648);
			// 
			// actionList1
			// 
			this.actionList1.ImageList = null;
			this.actionList1.Items.AddRange(new object[] {
															 this.actnUpdate,
															 this.actnFirst,
															 this.actnLast,
															 this.actnNext,
															 this.actnPrior});
			this.actionList1.Parent = this;
			// 
			// actnUpdate
			// 
			this.actnUpdate.ActionUpdate += new EventHandler<Zenvidex.Fenvolin.Base.ActionUpdateEventArgs>(this.actnUpdate_ActionUpdate);
			// 
			// actnFirst
			// 
			this.actnFirst.LinkedControls.Add(this.btnFirst);
			this.actnFirst.Text = Translate.jaF3pdf1Vb(3720);
            this.actnFirst.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(actnFirst_ActionUpdate);
            this.actnFirst.ActionExecute += new EventHandler<ActionExecuteEventArgs>(actnFirst_ActionExecute);
			// 
			// btnFirst
			// 
			this.btnFirst.Location = new System.Drawing.Point(0, 0);
			this.btnFirst.Name = "btnFirst";
			this.btnFirst.Size = new System.Drawing.Size(75, 23);
			this.btnFirst.TabIndex = 0;
			this.btnFirst.Text = Translate.jaF3pdf1Vb(3720);
			// 
			// actnLast
			// 
			this.actnLast.LinkedControls.Add(this.btnLast);
			this.actnLast.Text = Translate.jaF3pdf1Vb(3754);
            this.actnLast.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(actnLast_ActionUpdate);
            this.actnLast.ActionExecute += new EventHandler<ActionExecuteEventArgs>(actnLast_ActionExecute);
			// 
			// btnLast
			// 
			this.btnLast.Location = new System.Drawing.Point(243, 0);
			this.btnLast.Name = "btnLast";
			this.btnLast.Size = new System.Drawing.Size(75, 23);
			this.btnLast.TabIndex = 3;
			this.btnLast.Text = Translate.jaF3pdf1Vb(3754);
			// 
			// actnNext
			// 
			this.actnNext.LinkedControls.Add(this.btnNext);
			this.actnNext.Text = Translate.jaF3pdf1Vb(3784);
            this.actnNext.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(actnNext_ActionUpdate);
            this.actnNext.ActionExecute += new EventHandler<ActionExecuteEventArgs>(actnNext_ActionExecute);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(162, 0);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 23);
			this.btnNext.TabIndex = 2;
			this.btnNext.Text = Translate.jaF3pdf1Vb(3784);
			// 
			// actnPrior
			// 
			this.actnPrior.LinkedControls.Add(this.btnPrior);
			this.actnPrior.Text = Translate.jaF3pdf1Vb(3814);
            this.actnPrior.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(actnProir_ActionUpdate);
            this.actnPrior.ActionExecute += new EventHandler<ActionExecuteEventArgs>(actnProir_ActionExecute);
			// 
			// btnPrior
			// 
			this.btnPrior.Location = new System.Drawing.Point(81, 0);
			this.btnPrior.Name = "btnPrior";
			this.btnPrior.Size = new System.Drawing.Size(75, 23);
			this.btnPrior.TabIndex = 1;
			this.btnPrior.Text = Translate.jaF3pdf1Vb(3814);
			// 
			// actnEof
			// 
			this.actnEof.Text = Translate.jaF3pdf1Vb(3848);
			// 
			// actnBof
			// 
			this.actnBof.Text = Translate.jaF3pdf1Vb(3858);
			// 
			// buttonPanel
			// 
			this.buttonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.buttonPanel.Controls.Add(this.btnLast);
			this.buttonPanel.Controls.Add(this.btnNext);
			this.buttonPanel.Controls.Add(this.btnPrior);
			this.buttonPanel.Controls.Add(this.btnFirst);
			this.buttonPanel.Location = new System.Drawing.Point(0, 0);
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.Size = new System.Drawing.Size(551, 30);
			this.buttonPanel.TabIndex = 2;
			// 
			// tabsDataSource
			// 
			this.tabsDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabsDataSource.Location = new System.Drawing.Point(0, 36);
			this.tabsDataSource.Name = "tabsDataSource";
			this.tabsDataSource.SelectedTabPage = this.xtraTabPage1;
			this.tabsDataSource.Size = new System.Drawing.Size(551, 609);
			this.tabsDataSource.TabIndex = 9;
			this.tabsDataSource.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
																							this.xtraTabPage1,this.xtraTabPageSQL,
																							this.xtraTabPage2});
            this.tabsDataSource.Text = Translate.jaF3pdf1Vb(3926);
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Controls.Add(this.RefreshButton);
			this.xtraTabPage1.Controls.Add(this.panelControl1);
			this.xtraTabPage1.Controls.Add(this.txtSelectedRowsCount);
			this.xtraTabPage1.Controls.Add(this.labelControl3);
			this.xtraTabPage1.Controls.Add(this.txtCurrentItem);
			this.xtraTabPage1.Controls.Add(this.labelControl2);
			this.xtraTabPage1.Controls.Add(this.txtDataSource);
			this.xtraTabPage1.Controls.Add(this.labelControl1);
			this.xtraTabPage1.Name = "tabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(542, 578);
            this.xtraTabPage1.Text = Translate.jaF3pdf1Vb(3958);
			// 
			// RefreshButton
			// 
			this.RefreshButton.Location = new System.Drawing.Point(250, 60);
			this.RefreshButton.Name = "RefreshButton";
			this.RefreshButton.Size = new System.Drawing.Size(75, 23);
			this.RefreshButton.TabIndex = 16;
			this.RefreshButton.Text = Translate.jaF3pdf1Vb(4022);
			this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
			// 
			// panelControl1
			// 
			this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelControl1.Location = new System.Drawing.Point(9, 89);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(521, 486);
			this.panelControl1.TabIndex = 15;
			// 
			// txtSelectedRowsCount
			// 
			this.txtSelectedRowsCount.Location = new System.Drawing.Point(121, 63);
			this.txtSelectedRowsCount.Name = "txtSelectedRowsCount";
			this.txtSelectedRowsCount.Properties.ReadOnly = true;
			this.txtSelectedRowsCount.Size = new System.Drawing.Size(113, 20);
			this.txtSelectedRowsCount.TabIndex = 14;
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(9, 66);
			this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(106, 13);
            this.labelControl3.TabIndex = 13;
            this.labelControl3.Text = Translate.jaF3pdf1Vb(4114);
			// 
			// txtCurrentItem
			// 
			this.txtCurrentItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtCurrentItem.Location = new System.Drawing.Point(81, 38);
			this.txtCurrentItem.Name = "txtCurrentItem";
			this.txtCurrentItem.Properties.ReadOnly = true;
			this.txtCurrentItem.Size = new System.Drawing.Size(449, 20);
			this.txtCurrentItem.TabIndex = 12;
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(9, 41);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(66, 13);
            this.labelControl2.TabIndex = 11;
            this.labelControl2.Text = Translate.jaF3pdf1Vb(4220);
			// 
			// txtDataSource
			// 
			this.txtDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDataSource.Location = new System.Drawing.Point(81, 14);
			this.txtDataSource.Name = "txtDataSource";
			this.txtDataSource.Properties.ReadOnly = true;
			this.txtDataSource.Size = new System.Drawing.Size(449, 20);
			this.txtDataSource.TabIndex = 10;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(9, 17);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(63, 13);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = Translate.jaF3pdf1Vb(4280);
			// 
			// xtraTabPageSQL
			// 
			this.xtraTabPageSQL.Controls.Add(this.textBox1);
			this.xtraTabPageSQL.Name = "xtraTabPageSQL";
			this.xtraTabPageSQL.Size = new System.Drawing.Size(542, 578);
			this.xtraTabPageSQL.Text = "SQL";
			// 
			// textBox1
			// 
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox1.Location = new System.Drawing.Point(0, 0);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox1.Size = new System.Drawing.Size(542, 578);
			this.textBox1.TabIndex = 0;
			// 
			// xtraTabPage2
			// 
			this.xtraTabPage2.Controls.Add(this.splitContainerControl1);
			this.xtraTabPage2.Name = "xtraTabPage2";
			this.xtraTabPage2.Size = new System.Drawing.Size(542, 578);
            this.xtraTabPage2.Text = Translate.jaF3pdf1Vb(4370);
			// 
			// splitContainerControl1
			// 
			this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl1.Name = "spl230801230802";
			// 
			// splitContainerControl1.Panel1
			// 
			this.splitContainerControl1.Panel1.Controls.Add(this.lbxProperties);
			this.splitContainerControl1.Panel1.Text = "Panel1";
			// 
			// splitContainerControl1.Panel2
			// 
			this.splitContainerControl1.Panel2.Controls.Add(this.propertyGridControl1);
			this.splitContainerControl1.Panel2.Text = "Panel2";
			this.splitContainerControl1.Size = new System.Drawing.Size(542, 578);
			this.splitContainerControl1.SplitterPosition = 163;
			this.splitContainerControl1.TabIndex = 25;
            this.splitContainerControl1.Text = "spl230801230802";
			// 
			// lbxProperties
			// 
			this.lbxProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbxProperties.Location = new System.Drawing.Point(0, 0);
			this.lbxProperties.Name = "lbxProperties";
			this.lbxProperties.Size = new System.Drawing.Size(159, 574);
			this.lbxProperties.TabIndex = 24;
			this.lbxProperties.SelectedIndexChanged += new System.EventHandler(this.lbxProperties_SelectedIndexChanged);
			// 
			// propertyGridControl1
			// 
			this.propertyGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyGridControl1.Location = new System.Drawing.Point(0, 0);
			this.propertyGridControl1.Name = "propertyGridControl1";
			this.propertyGridControl1.OptionsView.ShowRootCategories = false;
			this.propertyGridControl1.ServiceProvider = null;
			this.propertyGridControl1.Size = new System.Drawing.Size(369, 574);
			this.propertyGridControl1.TabIndex = 0;
			// 
			// IntfPlugInDataFormViewForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.tabsDataSource);
			this.Controls.Add(this.buttonPanel);
			this.Name = "IntfPlugInDataFormViewForm";
			this.Size = new System.Drawing.Size(551, 648);
			this.Controls.SetChildIndex(this.lbMessage, 0);
			this.Controls.SetChildIndex(this.buttonPanel, 0);
			this.Controls.SetChildIndex(this.tabsDataSource, 0);
			((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
			this.buttonPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabsDataSource)).EndInit();
			this.tabsDataSource.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			this.xtraTabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSelectedRowsCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrentItem.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDataSource.Properties)).EndInit();
			this.xtraTabPageSQL.ResumeLayout(false);
			this.xtraTabPageSQL.PerformLayout();
			this.xtraTabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lbxProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

        /// <summary>
        /// A manual refresh rebuilds the field list and SQL text but reuses the existing grid.
        /// </summary>
        private void RefreshButton_Click(object sender, EventArgs e)
        {
            this.RefreshData();
        }

        #region 控件定义
        /// <summary>
        /// Protected so that derived views can reach the tab pages.
        /// </summary>
        protected DevExpress.XtraTab.XtraTabControl tabsDataSource;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private DevExpress.XtraEditors.ListBoxControl lbxProperties;
		private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl1;
		private DevExpress.XtraEditors.SimpleButton RefreshButton;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSQL;
        private System.Windows.Forms.TextBox textBox1;
        #endregion
    }
}
