/*
 * Copies records from one tree list into another list of the same type, keeping the parent links
 * among the copied records. Accept requires a non-Copy drag from a different list instance of the
 * same TreeObjectList type. Execute works on a clone of the target and copies every editable,
 * non-calculated property of each dragged record, mapping source IDs to new IDs as it goes. A
 * parent outside the dragged set is replaced by the root chosen through Tools.GetRootID, or
 * cleared. A cancelable progress window appears for more than ten records, and the target list is
 * refreshed at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using DragAction = Zenvidex.Fenvolin.Base.DragAction;
using Application = System.Windows.Forms.Application;
using Zenvidex.Fenvolin.Base;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.DragDrop
{
    /// <summary>
    /// Общий алгоритм переноса информации между однотипнымиобъектами с сохранением
    /// имеющейся иерархии для вставляемых объектов
    /// </summary>
    [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_DragDrop_TreeDragMethod_CopyingDataBetweenSimilarObjectsWithKeepingObjectHierarchy")]
    [Zenvidex.Fenvolin.Forms.IDAttribute("59AB72A2-C949-41e2-B580-43E22F375EBB")]
    [Zenvidex.Fenvolin.Data.DescriptionAttribute("Fenvolin_DragDrop_TreeDragMethod_CommonGeneralAlgorithmToCopyDataBetweenSimilarObjectsWithKeepingHierarchyForInsertedObjects")]
    public class TreeDragMethod : Zenvidex.Fenvolin.Forms.DragMethodBase
    {
        private static bool CompareClassName(BizObjectList dataSource, Zenvidex.Fenvolin.Base.IDragInfo dragInfo)
        {
            // The hash code comparison refuses a drop back into the very list the drag started
            // from. The type test compares the full runtime type name, so a derived list type does
            // not match.
            return ((dataSource is TreeObjectList) && (dataSource.CanInsert) && (dataSource.GetType().ToString() == dragInfo.ClassName) && (dataSource.GetHashCode() != dragInfo.DataSourceHashCode));
        }


        public override bool Accept(IDragContext dragContext, IDragObject dragObject)
        {
            bool result = false;
            if (dragObject.Info.Action != DragAction.Copy)
            {
                if (dragContext.DataSource != null)
                    if (CompareClassName(dragContext.DataSource, dragObject.Info))
                        result = true;
            }
            return result;
        }

        public override bool Execute(IDragContext dragContext, IDragObject dragObject)
        {
            BizObjectList list = null;
            if (dragContext.DataSource != null)
                list = (dragContext.DataSource).Clone();
            if (list == null)
                return false;
            ProgressInfo reportForm = null;
            list.QuickMode = true;//Перевод в быстрый режим (только отложенная индексация)
            try
            {
                Dictionary<long, long> hash = new Dictionary<long, long>();//Hash таблица для ОБЪЕКТОВ в которую вносятся значения для вставки связных объектов
                // Resolved before any copying starts and may show a Yes/No prompt. A result of -1
                // or 0 means top-level records get no parent.
                Int64 rootID = Tools.GetRootID(dragContext);

                if (dragContext.ExtApplication != null)
                {
                    dragContext.ExtApplication.SetWaitCursor(true);
                    dragContext.ExtApplication.SetStatusText((string)(Translate)"Fenvolin_Common_Copying");
                }
                // The progress window is shown only when more than ten records are dragged. With
                // ten or fewer, reportForm stays null and copying cannot be interrupted.
                if (dragObject.Info.Count > 10)
                {
                    reportForm = new ProgressInfo((string)(Translate)"Fenvolin_Common_Copying", Zenvidex.Fenvolin.Forms.ProgressFormOptions.Default | Zenvidex.Fenvolin.Forms.ProgressFormOptions.AllowCancellation);
                    reportForm.Text = (string)(Translate)"Fenvolin_Common_Copying";
                    if (dragContext.ExtApplication != null)
                    {
                        reportForm.Theme = dragContext.ExtApplication.Theme;
                    }
                    reportForm.Open();
                }
                try
                {
                    int currentColumn = 0;
                    for (int j = 0; j < dragObject.DataSource.Count; j++)
                    {
                        Zenvidex.Fenvolin.Data.BizObject sourceObj, obj;
                        sourceObj = dragObject.DataSource[j];
                        //Добавляем новый объект в конечный список
                        if (reportForm != null)
                        {
                            // Closing the progress window stops the loop, and the records already
                            // added are still saved below.
                            if (reportForm.Closed) break;
                            // Reports the share done before the current record: with 50 records,
                            // record index 25 reports 50.
                            reportForm.ReportProgress("", (j * 100) / dragObject.DataSource.Count, LogMessageIcon.None);
                        }
                        // The source ID is later read through the name of the new object's ID
                        // property. This relies on source and target sharing property names, which
                        // Accept's exact type check gives.
                        obj = ((Zenvidex.Fenvolin.Data.BizObjectList)list).AddNew();
                        //Пройдем по всем свойствам объекта
                        for (currentColumn = 0; currentColumn < obj.Count; currentColumn++)
                        {
                            // A record's parent is remapped only when that parent was copied
                            // earlier in the drag. Parents must therefore come before their
                            // children in the dragged list, or the child falls back to the root or
                            // to null.
                            Zenvidex.Fenvolin.Data.Property propObj = obj[currentColumn];
                            //Вычисляемые поля пропускаем
                            if (propObj.PropType == Zenvidex.Fenvolin.Data.PropertyType.Calculated)
                                continue;
                            //Доступные для модификации свойства
                            if (propObj.AllowEdit == true)
                            {
                                //Если данное свойства является - Внешним ключем
                                if (propObj.PropertyRole == PropertyRole.ParentID)
                                {
                                    //И он находится в hash таблице то присваиваем ему значение из нее                                    
                                    if (hash.ContainsKey(sourceObj[propObj.Name].AsLongInt))
                                    {
                                        //Присваивания значения в hash таблице
                                        propObj.AsLongInt = hash[sourceObj[propObj.Name].AsLongInt];
                                    }
                                    else if (rootID > 0)
                                    {
                                        //Внешний ключ присваиваем только если корень в принципе может иметь родителей.
                                        propObj.AsLongInt = rootID;
                                    }
                                    else
                                    {
                                        // Reached when the parent is outside the dragged set and
                                        // no root was chosen, so the record becomes top level.
                                        propObj.SetNull();
                                    }
                                }
                                else
                                {
                                    //иначе просто копируем информацию в свойстве
                                    propObj.Value = sourceObj[propObj.Name].Value;
                                }
                            }
                        }
                        //Занесение ID записей в hash таблицу для связных объектов
                        hash.Add(sourceObj[obj[PropertyRole.ID].Name].AsLongInt, obj[PropertyRole.ID].AsLongInt);
                    }
                }
                catch (Exception ex)
                {
                    // The exception cancels the pending rows and is reported to the thread
                    // exception handler. Execution then continues to the save and refresh below.
                    list.CancelAll();
                    Application.OnThreadException(ex);
                }
                //Сохранение всего результата
                list.SaveAll();
                //Обновление списка объектов
                dragContext.DataSource.Refresh();
                // Returns true once saving and refreshing finish, including after the progress
                // window was closed early.
                return true;
            }
            finally
            {
                //Выключение быстрого режима
                list.QuickMode = false;
                // Closes the progress window and restores the cursor and status text even when
                // saving or refreshing throws.
                if (reportForm != null)
                {
                    reportForm.Close();
                }
                if (dragContext.ExtApplication != null)
                {
                    dragContext.ExtApplication.SetWaitCursor(false);
                    dragContext.ExtApplication.SetStatusText("");
                }
            }
        }
    }
}
