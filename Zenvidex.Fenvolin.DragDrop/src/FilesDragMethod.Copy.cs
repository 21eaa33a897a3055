/*
 * The Copy path of FilesDragMethod: each dropped file becomes a new file of the target list's
 * owner, with the name, dates, size, attributes, content and link type of the dropped file. The
 * new files are saved in one batch; a failure cancels them all.
 */
using System;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.DragDrop
{
	public partial class FilesDragMethod
	{
		private static bool ExecuteFilesCopy(IDragContext dragContext, IDragObject dragObject)
		{
			BizObjectList target = dragContext.DataSource;
			if (dragContext.ExtApplication != null)
			{
				dragContext.ExtApplication.SetWaitCursor(true);
				dragContext.ExtApplication.SetStatusText((string)(Translate)LangId.CopyingFiles);
			}
			target.QuickMode = true;
			try
			{
				foreach (BizObject inputFile in dragObject.DataSource)
				{
					BizObject newFile = target.AddNew();
					foreach (string name in new string[] { "Name", "FileDate", "FileSize", "FileAttributes", "FileData", "LinkTypeID" })
						newFile[name].Value = inputFile[name].Value;
				}
				target.SaveAll();
				return true;
			}
			catch (Exception e)
			{
				target.CancelAll();
				System.Windows.Forms.Application.OnThreadException(e);
				return false;
			}
			finally
			{
				target.QuickMode = false;
				if (dragContext.ExtApplication != null)
				{
					dragContext.ExtApplication.SetWaitCursor(false);
					dragContext.ExtApplication.SetStatusText("");
				}
			}
		}
	}
}
