/*
 * Links a chosen link type to each dragged link type by adding rows to a LinkedLinkTypes list.
 * Accept admits non-Copy drags of LinkTypes or LinkType items onto an insertable LinkedLinkTypes
 * list. Execute first gets a link type ID from Tools.ChooseLinkType. It then adds one row per
 * dragged item, pairing that ID as LinkTypeID with the item's own ID as ALinkTypeID, and saves
 * all rows together.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System.Windows.Forms;
using DragAction = Zenvidex.Fenvolin.Base.DragAction;
using Application = System.Windows.Forms.Application;

namespace Zenvidex.Fenvolin.DragDrop
{
    /// <summary>
    /// Добавление связанных типов связей
    /// </summary>
    [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_DragDrop_ComponentCollectionIntoLinkedCollections_PasteCollection")]
    [Zenvidex.Fenvolin.Forms.IDAttribute("A52BC695-D57F-42ae-9D77-B62C10A814B8")]
    [Zenvidex.Fenvolin.Data.DescriptionAttribute("Fenvolin_DragDrop_ComponentCollectionIntoLinkedCollections_PasteCollection")]
    public class CollectionIntoLinkedCollections : Zenvidex.Fenvolin.Forms.DragMethodBase
    {
        private static bool CompareClassName(Zenvidex.Fenvolin.Data.BizObjectList dataSource, string className)
        {
            // Requires an exact LinkedLinkTypes target that allows inserts, and a dragged class
            // name equal to the full name of LinkTypes or LinkType.
            return (dataSource.CanInsert && (dataSource.GetType() == typeof(Zenvidex.Fenvolin.Data.LinkedComponentCollections)) && (className == typeof(Zenvidex.Fenvolin.Data.LinkTypes).ToString() || className == typeof(Zenvidex.Fenvolin.Data.LinkType).ToString()));
        }

        public override bool Accept(IDragContext dragContext, IDragObject dragObject)
        {
            bool result = false;
            if (dragObject.Info.Action != DragAction.Copy)
            {
                if (dragContext.DataSource != null)
                    if (CompareClassName(dragContext.DataSource, dragObject.Info.ClassName))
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

            long eLinkTypeID = Tools.ChooseLinkType(dragContext.ExtApplication);
            // A -1 from the chooser means no link type was picked. Nothing is changed, and the
            // drop reports failure before the cursor or status is touched.
            if (eLinkTypeID == -1) return false;

            if (dragContext.ExtApplication != null)
            {
                dragContext.ExtApplication.SetWaitCursor(true);
                dragContext.ExtApplication.SetStatusText((string)(Translate)"Fenvolin_Common_Copying");
            }
            list.QuickMode = true;
            try
            {
                // No check is made for pairs already in the list, so each drop adds one row per
                // dragged item.
                foreach (Zenvidex.Fenvolin.Data.BizObject linkTypes in dragObject.DataSource)
                {
                    try
                    {
                        BizObject referenceObj = list.AddNew();
                        referenceObj["LinkTypeID"].AsLongInt = eLinkTypeID;
                        referenceObj["ALinkTypeID"].AsLongInt = linkTypes[PropertyRole.ID].AsLongInt;
                    }
                    catch (Exception ex)
                    {
                        // A failure on any row cancels all rows added so far and returns false.
                        // The finally block still restores quick mode, the cursor and the status
                        // text.
                        list.CancelAll();
                        Application.OnThreadException(ex);
                        return false;
                    }
                }
                list.SaveAll();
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
            }
        }
    }
}
