/*
 * Turns dropped records into attachment rows of a message, each row holding only the dropped
 * record's Id as a link. Accept decides whether the target qualifies. Execute then reads the
 * target and source lists from the two DataSource properties, inserts one row per record, and
 * shows a wait cursor and status text that its finally block always resets.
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
    /// Метод репликации объекта в сообщении
    /// </summary>
    [ID("6BC0D8FF-527C-4a4f-955E-151D6CB41BA6")]
    [Caption(LangId.AttachObjectsToAMessage)]
    [Description(LangId.AttachObjectsToAMessageDescription)]
    public class MessageAttachmentsDragMethod : DragMethodBase
    {
        /// <summary>
        /// Заполнить список вложений объектов
        /// </summary>
        /// <param name="dragContext">Контекст перетаскивания</param>
        /// <param name="dragObject">Объект перетаскивания</param>
        /// <returns>Признак обработки набора данных</returns>
        public override bool Accept(IDragContext dragContext, IDragObject dragObject)
        {
            // A Move is refused before the target is even examined, so this method never handles
            // moves.
            if (dragObject.Info.Action == DragAction.Cut)
                return false;
            // The null check comes first, so a missing target returns false before the type and
            // CanInsert checks run.
            return (dragContext.DataSource != null)
                && (dragContext.DataSource is MessageAttachments)
                && (dragContext.DataSource.CanInsert);
        }

        /// <summary>
        /// Выполнить копирование объекта в вложения к сообщению
        /// </summary>
        /// <param name="dragContext">Контекст перетаскивания</param>
        /// <param name="dragObject">Объект перетаскивания</param>
        /// <returns>Признак успешного выполнения</returns>
        public override bool Execute(IDragContext dragContext, IDragObject dragObject)
        {
            BizObjectList bsources = null;
            if (dragContext.DataSource != null)
                bsources = dragContext.DataSource;
            if (bsources == null)
                return false;
            // вставляем во вложения ссылку на объект который перетаскивают
            IIdPropertyDef destIdDef = dragObject.DataSource.PropertyDefs[PropertyRole.ID] as IIdPropertyDef;
            // This runs before the cursor is set and outside the try, so throwing here leaves
            // nothing to restore.
            if (destIdDef == null || destIdDef.ObjectType == SystemObjectTypes.Unknown || destIdDef.ObjectType == SystemObjectTypes.NotObjects)
                throw new Exception(Data.Translate.Key(LangId.AttachedObjectNotDefined));
            if (dragContext.ExtApplication != null)
            {
                dragContext.ExtApplication.SetWaitCursor(true);
                dragContext.ExtApplication.SetStatusText(Data.Translate.Key(LangId.CopyingFromClipboard));
            }
            try
            {
                foreach (BizObject bcontent in dragObject.DataSource)
                {
                    try
                    {
                        BizObject bdest = bsources.AddNew();
                        // Copying the Id-role value into the system Id makes the row point to the
                        // dropped record instead of copying its data.
                        bdest[PropertyRole.ID].AsLongInt = bcontent[PropertyRole.ID].AsLongInt;
                        bdest.Save();
                    }
                    catch (Exception E)
                    {
                        // A failed row cancels pending changes on the whole list and reports
                        // through Application.OnThreadException without rethrowing, then the
                        // method stops and returns false.
                        bsources.CancelAll(); // вложения нивелируем полностью
                        Application.OnThreadException(E);
                        return false;
                    }
                }
                // Returns true once every row has been saved.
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
    }
}
