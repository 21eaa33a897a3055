/*
 * Handles drops of file rows onto a file list or a linked-file list. Accept lets a drop through
 * only when the target list allows inserts and the dragged class fits the target. Execute then
 * picks a path by the target's exact type. On a file list, a Cut drop moves the files into the
 * list's current folder and a Copy drop goes to ExecuteFilesCopy. On a linked-file list, each
 * dragged item gets one new link row. Every path shows a wait cursor and status text and clears
 * them in finally.
 */
using System;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.DragDrop
{
	/// <summary>
	/// 过程方法：拷贝文件对象
	/// </summary>
	[Caption("Fenvolin_DragDrop_FilesDragMethod_CopyingFiles")]
	[Description("Fenvolin_DragDrop_FilesDragMethod_CopyingFiles")]
	[ID("3FA5343D-7EF2-4076-A1BB-4D27B3F9DC01")]
	public partial class FilesDragMethod : DragMethodBase
	{
		/// <summary>
		/// 比较类是否一致
		/// </summary>
		/// <param name="dataSource"></param>
		/// <param name="className"></param>
		/// <returns></returns>
		private static bool CompareClassName(BizObjectList dataSource, string className)
		{
			// Exact type checks are used, so subclasses of FileList or LinkedFileList never match.
			// A file list accepts only FileList drags, while a linked-file list accepts both plain
			// files and rows from another linked-file list.
			if (!dataSource.CanInsert)
				return false;
			if (dataSource.GetType() == typeof(Files))
			{
				return (className == typeof(Files).ToString());
			}
			else if (dataSource.GetType() == typeof(LinkedFiles))
			{
				return (className == typeof(Files).ToString() || className == typeof(LinkedFiles).ToString());
			}
			return false;
		}
		/// <summary>
		/// 判断对象是否符合某种拖放操作
		/// </summary>
		/// <param name="dragContext">拖放操作的上下文环境</param>
		/// <param name="dragObject">拖放对象</param>
		/// <returns></returns>
		public override bool Accept(IDragContext dragContext, IDragObject dragObject)
		{
			return (dragContext.DataSource != null) && CompareClassName(dragContext.DataSource, dragObject.Info.ClassName);
		}

		/// <summary>
		/// 将文件剪切到指定的数据源
		/// </summary>
		/// <param name="dragContext">拖放操作的上下文环境</param>
		/// <param name="dragObject">拖放对象</param>
		private bool ExecuteFilesCut(IDragContext dragContext, IDragObject dragObject)
		{
			BizObjectList target = dragContext.DataSource;
			try
			{
				if (dragContext.ExtApplication != null)
				{
					dragContext.ExtApplication.SetWaitCursor(true);
					dragContext.ExtApplication.SetStatusText(Translate.Key("Vogbit_Project_Message_CuttingFile"));
				}
				// Every dragged file goes to the single folder read here from the target's
				// parameters. A failed move is reported through the thread exception handler and
				// the loop goes on, so one bad file does not stop the rest. The refresh and source
				// notification run only if the loop completes.
				long folderId = target.Params[PropertyRole.OwnerID].AsLongInt;
				foreach (BizObject inputFile in dragObject.DataSource)
				{
					try
					{
						dragContext.DataApplication.General.MoveFile(inputFile["ID"].AsLongInt, folderId);
					}
					catch (Exception e)
					{
						//输出错误信息
						System.Windows.Forms.Application.OnThreadException(e);
					}
				}
				target.Refresh();
				NotifySourceForm(dragContext, dragObject);
				return true;
			}
			finally
			{
				if (dragContext.ExtApplication != null)
				{
					dragContext.ExtApplication.SetWaitCursor(false);
					dragContext.ExtApplication.SetStatusText("");
				}
			}

		}


		/// <summary>
		/// 将文件关联到指定的数据源
		/// </summary>
		/// <param name="dragContext">拖放操作的上下文环境</param>
		/// <param name="dragObject">拖放对象</param>
		/// <returns></returns>
		private static bool ExecuteLinkedFiles(IDragContext dragContext, IDragObject dragObject)
		{
			// -2 stays as the link type when the drag comes from another linked-file list, because
			// each of those rows carries its own link type. For plain files, one link type is
			// chosen once for the whole drop. A result of -1 from ChooseLinkType ends the drop
			// with false before anything is changed.
			long linkTypeId = -2;
			bool isFileList = (dragObject.Info.ClassName == typeof(Files).ToString());
			if (isFileList)
			{
				linkTypeId = Tools.ChooseLinkType(dragContext.ExtApplication);
				if (linkTypeId == -1)
					return false;
			}

			BizObjectList target = dragContext.DataSource;
			target.QuickMode = true;
			try
			{
				if (dragContext.ExtApplication != null)
				{
					dragContext.ExtApplication.SetWaitCursor(true);
					dragContext.ExtApplication.SetStatusText(Translate.Key("Vogbit_Project_Message_AssociatedFile"));
				}
				foreach (BizObject inputFile in dragObject.DataSource)
				{
					try
					{
						// The field names differ by source: plain files supply fiID, while link
						// rows supply fiFileID and fiLinkTypeID. A failure cancels pending changes
						// on the target and is reported, then the loop moves to the next item.
						LinkedFile linkedFile = (LinkedFile)target.AddNew();
						if (isFileList)
						{
							linkedFile.LinkTypeID.AsLongInt = linkTypeId;
							linkedFile.FileID.AsLongInt = (inputFile["ID"]).AsLongInt;
						}
						else
						{
							linkedFile.LinkTypeID.AsLongInt = (inputFile["LinkTypeID"]).AsLongInt;
							linkedFile.FileID.AsLongInt = (inputFile["FileID"]).AsLongInt;
						}
						linkedFile.Save();
					}
					catch (Exception e)
					{
						target.CancelAll();
						System.Windows.Forms.Application.OnThreadException(e);
					}
				}
				return true;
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
		/// <summary>
		/// 执行拖放操作
		/// </summary>
		/// <param name="dragContext">拖放操作的上下文环境</param>
		/// <param name="dragObject">拖放对象</param>
		/// <returns></returns>
		public override bool Execute(IDragContext dragContext, IDragObject dragObject)
		{
			// Routing goes by exact target type, and any other list, or no data source at all,
			// returns false.
			BizObjectList target = null;
			if (dragContext.DataSource != null)
				target = dragContext.DataSource;

			if (target == null)
				return false;

			if (target.GetType() == typeof(Files))
			{
				if (dragObject.Info.Action == DragAction.Copy)
					return ExecuteFilesCopy(dragContext, dragObject);
				else
					return ExecuteFilesCut(dragContext, dragObject);
			}
			else if (target.GetType() == typeof(LinkedFiles))
				return ExecuteLinkedFiles(dragContext, dragObject);
			return false;
		}
	}
}
