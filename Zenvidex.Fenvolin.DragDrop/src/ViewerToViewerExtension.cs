/*
 * Adds dragged viewers to an extension's viewer list, skipping viewers already present by
 * ViewerId. Accept needs a non-Copy drag of ExtViewer items onto an ExtViewers list. Execute saves
 * each new viewer at once rather than in one batch. Afterwards it notifies the source form and
 * refreshes the target whether or not copying succeeded.
 */
using System;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main;

namespace Zenvidex.Fenvolin.DragDrop
{
    /// <summary>
    /// Добавление просмотрщиков в расширение.
    /// </summary>
    [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_DragDrop_ViewerToViewerExtension_ViewersIntoExtension")]
    [Zenvidex.Fenvolin.Forms.IDAttribute("{6A5159D0-855A-422d-8A41-BA989BFEF052}")]
    [Zenvidex.Fenvolin.Data.DescriptionAttribute("Fenvolin_DragDrop_ViewerToViewerExtension_AddViewerToViewExtension")]
    public class ViewerToViewerExtension : Zenvidex.Fenvolin.Forms.DragMethodBase
    {
        public override bool Accept(IDragContext dragContext, IDragObject dragObject)
        {
            bool result = false;
            if (dragObject.Info.Action != DragAction.Copy)
            {
                // Uses an is test, so lists derived from ExtViewers are accepted too, and a null
                // data source is refused.
                if (dragContext.DataSource is ExtViewers)
                    if (dragObject.Info.ClassName == typeof(ExtViewer).FullName)
                        result = true;
            }
            return result;
        }

        public override bool Execute(IDragContext dragContext, IDragObject dragObject)
        {
            BizObjectList list = null;
            if (dragContext.DataSource != null)
                list = dragContext.DataSource;
            if (list == null)
                return false;
            if (dragContext.ExtApplication != null)
            {
                dragContext.ExtApplication.SetWaitCursor(true);
                dragContext.ExtApplication.SetStatusText((string)(Translate)"Fenvolin_Common_Copying");
            }
            list.QuickMode = true;
            try
            {
                ExtViewers viewers = (ExtViewers)dragContext.DataSource;
                foreach (Zenvidex.Fenvolin.Data.BizObject viewer in dragObject.DataSource)
                {
                    // ViewerId arrives as a string and is parsed to a Guid for both the search and
                    // the new row. A string that is not a valid Guid throws, and with no catch
                    // here the exception leaves Execute after the finally block runs.
                    if (viewers.QuickSearch(new string[] { "ViewerId" }, new object[] { new Guid(viewer["ViewerId"].AsString) }).Length == 0)
                    {
                        ExtViewer extViewer = viewers.AddNew();
                        extViewer.Description.AsString = viewer["Description"].AsString;
                        // The extension ID comes from the list's ExtensionId parameter, so every
                        // new viewer joins the extension the list is showing.
                        extViewer.ExtensionID.AsLongInt = viewers.Params["ExtensionId"].AsLongInt;
                        // Position is Count minus one, with Count read after AddNew has run.
                        extViewer.Position.AsInteger = viewers.Count - 1;
                        extViewer.ViewerId.AsGuid = new Guid(viewer["ViewerId"].AsString);
                        // Each viewer is saved on its own, so viewers saved before a later failure
                        // stay in the extension.
                        extViewer.Save();
                    }
                }
                return true;
            }
            finally
            {
                list.QuickMode = false;
                if (dragContext.ExtApplication != null)
                {
                    dragContext.ExtApplication.SetWaitCursor(false);
                    dragContext.ExtApplication.SetStatusText("");
                }
                // Runs in the finally block, so the source form is notified and the target
                // refreshed even when an exception is thrown.
                NotifySourceForm(dragContext, dragObject);
                dragContext.DataSource.Refresh();
            }
        }
    }
}
