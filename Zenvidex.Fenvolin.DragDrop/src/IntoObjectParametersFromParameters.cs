/*
 * Accepts a copy drag of parameter records onto an object's parameter list and adds one new
 * parameter row for each dropped record. Each new row is linked to the root object and points at
 * the dropped parameter's ID. Accept checks the drag action, the target list type, insert
 * permission and the dropped class name. Execute adds the rows in quick mode and saves them in one
 * batch. On any exception it cancels every pending row and reports the error.
 */
namespace Zenvidex.Fenvolin.DragDrop
{
	using System;
	using Zenvidex.Fenvolin.Forms;
	using Zenvidex.Fenvolin.Data;
	using Zenvidex.Fenvolin.Base;
	
	[Caption("Fenvolin_DragDrop_PasteParameters")]
	[ID("AFFB41FA-000E-4045-BA9B-C12C07D8F9DC")]
	[Description("Fenvolin_DragDrop_PasteParameters")]
	public class IntoObjectParametersFromParameters : DragMethodBase
	{

		/// <summary>
		/// This is true only when the target allows inserts, its runtime type is exactly
		/// ObjectParameters (a subclass fails), and the dropped class name is Parameters.
		/// </summary>
		private static bool CompareClassName(BizObjectList dataSource, string className)
		{
			return (dataSource.CanInsert &&
				(dataSource.GetType() == typeof(Zenvidex.Fenvolin.Data.ObjectParameters) &&
				(className == typeof(Zenvidex.Fenvolin.Data.Parameters).ToString())));
		}
		
		public override bool Accept(IDragContext  dragContext, IDragObject dragObject)
		{
			// A move drag is never accepted here, so dropped parameters are always copied and
			// never taken from their source.
			if (dragObject.Info.Action == DragAction.Cut)
			{
				return false;
			}
			return ((dragContext.DataSource != null)
							&& (CompareClassName(dragContext.DataSource, dragObject.Info.ClassName)));
		}


		public override bool Execute(IDragContext dragContext, IDragObject dragObject)
		{
			BizObjectList list = null;
			if (dragContext.DataSource != null) 
			{
				list = dragContext.DataSource;
			}
			if (list != null)
			{
				// The root ID decides the Master link of every new row. For example, a root ID of
				// 0 or below leaves Master null instead of storing that value.
				long rootID = Tools.GetRootID(dragContext);
				if (dragContext.ExtApplication != null)
				{
					dragContext.ExtApplication.SetWaitCursor(true);
					dragContext.ExtApplication.SetStatusText((string)(Translate)"Please, wait...");
				}
				list.QuickMode = true;
				try
				{
					foreach (BizObject obj in dragObject.DataSource)
					{
						ObjectParameter par = (ObjectParameter)list.AddNew();
						if (rootID > 0)
							par[PropertyRole.ParentID].AsLongInt = rootID;
						else
							par[PropertyRole.ParentID].SetNull();
						par.ParameterID.AsLongInt = obj[PropertyRole.ID].AsLongInt;
					}
					list.SaveAll();
					return true;
				}
				catch (Exception ex)
				{
					// CancelAll drops every row added in this batch, so a failure part way through
					// leaves no partial paste.
					list.CancelAll();
					System.Windows.Forms.Application.OnThreadException(ex);
					return false;
				}
				finally
				{
					list.QuickMode = false;
					if (dragContext.ExtApplication != null)
					{
						dragContext.ExtApplication.SetWaitCursor(false);
						dragContext.ExtApplication.SetStatusText("");
					}
				}
			}
			return false;
		}
	}
}
