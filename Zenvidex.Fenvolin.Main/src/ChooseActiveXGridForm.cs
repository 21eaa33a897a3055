/*
 * Read-only grid for picking an ActiveX control from an ActiveXList built when the form opens,
 * showing name, ProgID, class id and version. The caller reads the chosen control through
 * GetActiveXInfo.
 */
using System;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
	[DataControlStyleAttribute(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	[CaptionAttribute("Fenvolin_Main_ChooseActiveX_ChooseControl")]
	[DisableCustomizeMacro]
	[DisableCommand("7A17311E-6600-40de-A0D0-9ECC4DECB133")]
	[DisableCommand("29B01311-C288-48ad-83A6-EDB25A3DFA3F")]
	public class ChooseActiveXGridForm : DataViewForm
	{
		public ChooseActiveXGridForm()
			: base()
		{ }

		public ChooseActiveXGridForm(IExtensibleApplication app)
			: base(app)
		{ }

		protected override void OpenForm(IPlugInFormParams formParams)
		{
			base.OpenForm(formParams);
			// Building the list scans the registry, so each open rescans it.
			DataSource = new ActiveXList(DataApplication);
		}

		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			base.InitializeColumns(bizObjectList);
			DataControl.Columns.Add(bizObjectList.PropertyDefs[World.Name]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs[World.ProgId]);
			// These names must match the ActiveXItem property names CLSID and Version.
			DataControl.Columns.Add(bizObjectList.PropertyDefs["CLSID"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["Version"]);
		}

		protected override bool CanInsert
		{
			get { return false; }
		}

		protected override bool CanDelete
		{
			get { return false; }
		}

		internal ActiveXInfo GetActiveXInfo()
		{
			// Call only with a current row; the cast relies on the list holding ActiveXItem rows.
			return ((ActiveXItem)CurrentItem).ActiveXInfo;
		}
	}
}
