/*
 * Loads the members of the division given by the DivisionID form parameter, shows them in five
 * columns, and opens MembershipEditForm when a row is edited.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[ObjectType(SystemObjectTypes.Members)]
	[Caption("Members")]
	[DataControlStyle(DataControlStyle.GridView,
		AllowedDataControlStyle.GridView | AllowedDataControlStyle.CardView | AllowedDataControlStyle.TreeView | AllowedDataControlStyle.BandedGridView)]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Employee")]
	public class MembersGridForm : DataViewForm
	{
		public MembersGridForm (IExtensibleApplication app)
			: base(app)
		{}
    
		protected override BizObjectList GetDataSource()
		{
		  // Without a DivisionID there is no division to list, so the grid gets no data source
		  // instead of a list.
		  if (FormParams.NotAssigned("DivisionID"))
		    return null;
		  return DataApplication.Security.Members(FormParams["DivisionID"].AsLongInt);
		}
    
		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			// The base column setup runs first, and the edit form type is then set so that editing
			// a row uses MembershipEditForm.
			base.InitializeColumns(bizObjectList);
		  base.EditFormType = typeof(MembershipEditForm);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["RoleID"]);
			// Employee, Worker and Division get translated captions, while Role and WorkerComment
			// keep their default headers.
			DataControl.Columns.Add(bizObjectList.PropertyDefs["EmployeeID"], 
			  (string)(Translate)"$Fenvolin_Main_Security_Employee");
			DataControl.Columns.Add(bizObjectList.PropertyDefs["WorkerID"], 
			  (string)(Translate)"$Fenvolin_Main_Security_Worker");
			DataControl.Columns.Add(bizObjectList.PropertyDefs["WorkerComment"]);
			DataControl.Columns.Add(bizObjectList.PropertyDefs["DivisionID"], 
			  (string)(Translate)"$Fenvolin_Main_Employee_Division");
		}
  }
}
