/*
 * Shows the query parameter rows in an editable grid, with several commands disabled and no change
 * of view style allowed. Columns come from the list's property definitions, and the caption comes
 * from the caller's @Caption parameter.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// GridForm for QueryParameters module.
	/// </summary>
	[Caption("Fenvolin_Forms_QueryParametersGridForm_QueryParameters")] //QUERYPARAMETERSGRIDFORM
	[DisableCommand("B7A2AAC8-05D8-4b00-970E-30794F77CBD1")] //ViewProps
	[DisableCommand("AC5D904E-3CD8-4712-9B9D-5F35BE802152")] //Save
	[DisableCommand("D6EE37BA-3E5B-4e88-9471-D0D76887198E")] //Refresh
	[DisableCommand("386500BF-985B-449a-BC41-71533293B22D")] //PrintInPlace
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)] //AllowChangeStyle
	[DisableCommand("7A17311E-6600-40de-A0D0-9ECC4DECB133")] //GridFormatConditions
  public class QueryParametersGridForm : DataViewForm
	{
    /// <summary>
    /// QueryParametersGridForm creator.
    /// </summary>
		public QueryParametersGridForm()
		{
		}
    
    /// <summary>
    /// QueryParametersGridForm creator.
    /// </summary>
		/// <param name="app">App where form resides.</param>
		public QueryParametersGridForm(IExtensibleApplication app) : base(app)
		{
		}

		protected override void InitializeColumns(BizObjectList module)
		{
      base.InitializeColumns(module);

			EditFormType = typeof(QueryDataForm); //QUERYDETAILFORM

			foreach (PropertyDef propDef in module.PropertyDefs)
			{
        // The real index field is skipped, so it is not shown as a column.
        if (propDef.Name == "RealIndexField")
          continue;

        DataControl.Columns.Add(propDef);
			}

		  // The first two columns added are made read-only; the list must expose at least two
		  // other property defs, or this indexing throws.
		  DataControl.Columns[0].ReadOnly = true;
			DataControl.Columns[1].ReadOnly = true;
    }

		protected override void InitializeDataControl()
		{
			base.InitializeDataControl();

			EditInPlace = true;
		}

    protected override void OpenForm(IPlugInFormParams formParams)
    {
      base.OpenForm(formParams);

      // Set after base.OpenForm, so the caller's @Caption is the one that is kept.
      DefaultCaption = formParams["@Caption"].AsString;
    }
	}
}
