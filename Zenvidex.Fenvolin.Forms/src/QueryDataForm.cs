/*
 * Shows the rows a query returns in a data view and blocks creating or deleting rows. The query
 * comes from the start parameters, from OpenForm, or lazily from FormParams, and is cached in
 * _query. InitializeDataControl scans the SQL column captions for tabs, and without any it falls
 * back from the extended to the basic style before the base builds the control. For banded grids,
 * InitializeColumns splits each tab-separated caption into a band path; AddBands creates the
 * missing bands once under a root tree node, and the last segment becomes the column caption.
 * Saved settings are keyed by the query ID plus a hash of its SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// Tabform to preview SQL
	/// </summary>
	[SettingsDependOnData]
	[DataControlStyle(DataControlStyle.BandedGridView, AllowedDataControlStyle.GridView)]
	[DisableCommand("B7A2AAC8-05D8-4b00-970E-30794F77CBD1")] // Sort
	[DisableCommand("3DB33655-366D-45f7-8D8E-F4D9194C032C")] // Grouping
	[DisableCommand("AC5D904E-3CD8-4712-9B9D-5F35BE802152")] // Create Filter
	[DisableCommand("386500BF-985B-449a-BC41-71533293B22D")] // Quick Filter
	[DisableCommand("D6EE37BA-3E5B-4e88-9471-D0D76887198E")] // Totals
	[Caption("Fenvolin_Forms_QueryDataForm_QueryResults")]
	public class QueryDataForm : DataViewForm
	{
		#region Membervariables

		/// <summary>
		/// Set while InitializeDataControl runs, so a nested call made during it returns at once;
		/// the finally block clears it again.
		/// </summary>
		private bool _initialisingToolbar = false;
		/// <summary>
		/// Cached query; when it is still null the Query getter loads it from FormParams on first
		/// access.
		/// </summary>
		private Query _query = null;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor, for designing only.
		/// </summary>
		public QueryDataForm() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Constructor, inherited from Base.
		/// </summary>
		/// <param name="app">Application</param>
		public QueryDataForm(IExtensibleApplication app) : base(app)
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
		}

		/// <summary>
		/// Customized constructor. Needed to load the right data from the database
		/// </summary>
		/// <param name="app">Application</param>
		/// <param name="startParams">Plugin parameters</param>
		public QueryDataForm(IExtensibleApplication app, IPlugInFormParams startParams)
			: this(app)
		{
			if (startParams == null)
				throw (new ArgumentNullException("startParams"));

			// check if there is a Query object to be found
			if (startParams.Contains(QueryPlugIn.PARAM_QUERY))
			{
				// If the key is absent _query stays null, and the Query getter falls back to
				// FormParams later.
				_query = (Query)startParams[QueryPlugIn.PARAM_QUERY].Value;
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Query to be shown
		/// </summary>
		protected Query Query
		{
			get
			{
				if (_query == null)
                    _query = (Query)FormParams[QueryPlugIn.PARAM_QUERY].Value;
                
                return _query;
			}
			
			set { _query = value; }
		}

		#endregion

		/// <summary>
		/// Initialize the data control part. This consists of:
		/// * Detecting if the query contains CROSSTAB columns. If so, we allow switching between simple and extended view. 
		/// * Then the controlstyle specific tasks are set out, like assigning toolbar content, and when relevant set the current object to enable field-level security.
		/// * Finally we do an LabelUpdate to make sure all labels go well and we're done.
		/// </summary>
		protected override void InitializeDataControl()
		{
			// A call made while initialization is already running returns without doing anything.
			if (_initialisingToolbar)
				return;

			_initialisingToolbar = true;
			bool hasCrosstabColumns = false;
			try
			{
				// First check if the query has CROSSTAB columns .. 
				SqlQuery qry = null;
				try
				{
					if (Query != null)
						qry = Query.SqlQuery;
				}
				catch (Exception ex)
				{
					// Any failure while reading SqlQuery is rethrown as an
					// InvalidOperationException with a translated message and the original
					// exception as its inner exception.
					throw new InvalidOperationException(TranslateHelper.GetValue("Fenvolin_Forms_QueryDataForm_QueryStructureInvalid"), ex);
				}

				// A tab in any column caption marks a crosstab column, and one such column is
				// enough, so the loop stops at the first.
				if (qry != null)
					foreach (SqlQueryColumn col in Query.SqlQuery.Columns)
						if ((col.Caption != null) && col.Caption.Contains("\t"))
						{
							hasCrosstabColumns = true;
							break;
						}

				// Reinitialize the datacontrol. 
				if ((!hasCrosstabColumns) && (DataControlStyle == DataControlStyle.BandedGridView))
				{
					// Without crosstab columns the Extended style from the class attribute drops
					// to Basic, and the allowed styles become Extended and CrossTab.
					DataControlStyle = DataControlStyle.GridView;
					AllowedStyle = AllowedDataControlStyle.BandedGridView | AllowedDataControlStyle.PivotGridView;
				}

				// Called after the style is chosen so the base builds the control for that style.
				base.InitializeDataControl();
			}
			finally
			{
				_initialisingToolbar = false;
			}
		}
		
		protected override void InitializeColumns(BizObjectList module)
		{
			base.InitializeColumns(module);

			// A tree list gets every property, with the caption copied from the property
			// definition.
			if (DataControl is TreeListControl)
			{
				foreach (PropertyDef prop in module.PropertyDefs)
				{
					DataControl.Columns.Add(prop).Caption = prop.Caption;
				}
			}
			else
			{
				IBandedGridControl bgc = DataControl as IBandedGridControl;
				if (bgc == null)
				{
					//normal dataview
					foreach (PropertyDef prop in module.PropertyDefs)
					{
						DataControl.Columns.Add(prop);
					}
				}
				else
				{
					//bandedview
					IGridBands bands = bgc.Bands;
					IGridBand gridBand;

					// Root node with null data; AddBands hangs top-level bands under it, so a band
					// shared by several columns is created only once.
					TreeNode<IGridBand> nodes = new TreeNode<IGridBand>(null, null);

					foreach (PropertyDef prop in module.PropertyDefs)
					{
						string caption = null;
						caption = Query.SqlQuery.Columns[prop.Name].Caption;
						gridBand = null;
						if (caption != null)
						{
							// For "Region\tNorth\tTotal" the list is ["Region","North","Total"];
							// bands "Region" and "Region\tNorth" are ensured, and the column is
							// captioned "Total".
							List<string> caplst = SplitCaption(caption);
							if (caplst.Count > 1)
							{
								this.AddBands(caplst, nodes);
								// Bands are named by their full tab-joined path, so the text
								// before the last tab ("Region\tNorth") is the name of the
								// column's direct parent band.
								string parentband = caption.Substring(0, caption.LastIndexOf("\t"));
								gridBand = bands[parentband];
							}
							// A caption without tabs is a one-item list and stays as it is.
							caption = caplst[caplst.Count - 1];
						}

						IDataColumn col = DataControl.Columns.Add(prop);

						if (caption != null)
							col.Caption = caption;

						// Columns with no caption or no tab go into the band returned by
						// AddGridBand for "gbMain".
						if (gridBand == null)
							gridBand = this.AddGridBand("gbMain", TranslateHelper.GetValue("Fenvolin_Forms_ReportCtrl_Main"));

						((IGridColumn)col).Band = gridBand;
					}

				}
			}
		}

		private void AddBands(List<string> caplst, TreeNode<IGridBand> root)
		{
			TreeNode<IGridBand> currentNode = root;
			StringBuilder bldr = new StringBuilder();
			IGridBands Bands = ((IBandedGridControl)DataControl).Bands;
			// Stops before the last segment, because that segment is the column caption, not a
			// band.
			for (int i = 0; i < caplst.Count - 1; i++)
			{
				// Builds the path cumulatively, giving the same names InitializeColumns looks up
				// as parentband.
				if (i > 0) bldr.Append("\t");
				bldr.Append(caplst[i]);

				TreeNode<IGridBand> node = GetBand(currentNode, bldr.ToString());

				if (node == null)
				{
					// A new band is named by its full path and captioned by its own segment;
					// top-level bands, whose node is the root with null data, get no parent band.
					IGridBand band = Bands.Add(bldr.ToString());

					if (currentNode.Data != null)
					{
						band.ParentBand = currentNode.Data;
					}

					band.Caption = caplst[i];
					node = new TreeNode<IGridBand>(currentNode, band);
					currentNode.ChildNodes.Add(node);
				}

				currentNode = node;
			}
		}

		private static TreeNode<IGridBand> GetBand(TreeNode<IGridBand> tree, string name)
		{
			// Searches breadth-first from the given node and skips the root through the null
			// check; full-path names keep equal segment texts under different parents apart.
			return tree.SearchBreadthFirst(node => (node.Data != null) && (node.Data.Name == name));
		}

		private static List<string> SplitCaption(string caption)
		{
			List<string> caplst = new List<string>();
			// A null or empty caption yields an empty list.
			if (string.IsNullOrEmpty(caption))
				return caplst;
			// StringSplitOptions.None keeps empty segments, so "a\t\tb" gives ["a","","b"] and an
			// empty band caption.
			string[] arrWords = caption.Split(new string[] { "\t" }, StringSplitOptions.None);
			caplst.AddRange(arrWords);
			return caplst;

		}

		/// <summary>
		/// Open specified form
		/// </summary>
		/// <param name="formParams"></param>
		protected override void OpenForm(IPlugInFormParams formParams)
		{
			// A query passed here replaces the cached one before base.OpenForm runs.
			if (formParams.Contains(QueryPlugIn.PARAM_QUERY))
			{
				_query = (Query)formParams[QueryPlugIn.PARAM_QUERY].Value;
			}

			base.OpenForm(formParams);
			if (Query != null)
			{
				// The tab text and form caption both come from a translated template filled with
				// the query's Notation and Name.
				Caption = TabText = string.Format(TranslateHelper.GetValue("Fenvolin_Forms_QueryDataForm_QueryResultsCaption"), 
				Query.Notation.AsString, Query.Name.AsString);
			}
		}

		protected override BizObjectList GetDataSource()
		{
            ExtensibleApplication.SetWaitCursor(true);
            try
            {
                // A missing query gives a null data source; the finally block restores the cursor
                // even if GetData throws.
                return Query == null ? null : Query.GetData();
            }
            finally
            {
                ExtensibleApplication.SetWaitCursor(false);
            }
		}

		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();
			// Removal runs after the base has built the toolbar, so the commands exist to remove.
			RemoveCreateDeleteButtons();
		}

		/// <summary>
		/// Remove the Insert and Delete facilities from the toolbar
		/// </summary>
		private void RemoveCreateDeleteButtons()
		{
			// Returns without any change when the Data bar category is absent.
			if (((IBarManager)this).BarCategories[CategoryConst.Data] == null)
				return; //You havent got the right to use the forms

			// Remove from toolbar
			MainToolBar.RemoveCommand("NewDataObject");  // Toolbarcode = "NewDataObject"
			// Each command is removed from both the main toolbar and the bar command collection.
			BarCommands.RemoveCommand("NewDataObject");
			MainToolBar.RemoveCommand("DeleteDataObject");  // Toolbarcode = "DeleteDataObject"
			BarCommands.RemoveCommand("DeleteDataObject");
		}


		/// <summary>
		/// Get an unique identifier for this form. Used to save the CUSTOMIZATION.XML file
		/// </summary>
		/// <returns></returns>
		public override string GetFormSettingsIdentifier()
		{
            int sqlHc;
			if (Query != null)
			{
				//To prevent the Customization is used for the wrong query
                try
                {
                    // Appending the SQL text hash to the ID gives an edited query its own settings
                    // key; any exception falls through to the base identifier.
                    sqlHc = _query.SqlQuery.ToSql(DataApplication.DatabaseCollation).GetHashCode();
                    return "PreviewSqlForm_" + _query.ID.AsString + sqlHc.ToString();
                }
                catch
                { }
			}
			return (base.GetFormSettingsIdentifier());
		}

		protected internal override string GetUniqueDataParam()
		{
			return (_query.ID.AsString);
		}
	}
}
