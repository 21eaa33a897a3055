/*
 * Shared helpers for the drag methods. GetRootID decides which record in the target tree becomes
 * the parent of pasted top-level records, asking the user when the current record may be a root.
 * CopyParameters clones one object's parameter tree onto another, remapping parent links through a
 * map from old to new IDs. ChooseLinkType and ChooseMeasure get an ID from the link-type form or
 * the unit choice form. They prefer a form that is already open and show a modal dialog only as a
 * last resort, returning -1 when nothing is chosen.
 */
using System;
using System.Collections.Generic;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.DragDrop
{
    class Tools
    {
        /// <summary>
        /// Returns -1 when there is no current item or when the user declines the prompt.
        /// TreeDragMethod treats any value not greater than zero as no parent.
        /// </summary>
        public static long GetRootID( Zenvidex.Fenvolin.Base.IDragContext dragContext)
        {
            long rootID = -1;
            if (dragContext.CurrentItem!=null)
            {
                bool isRoot = false;
                if ((dragContext.CurrentItem[PropertyRole.HierarchyLevel].IsNull) || (dragContext.CurrentItem[PropertyRole.OrderNumber].IsNull))
                {//Нет информации для укрупнения. Считаем что родитель будет предком.
                    isRoot = true;
                }
                else if(dragContext.CurrentItem[PropertyRole.HierarchyLevel].AsInteger == 0)
                {
                    isRoot = true;
                    // Если уже есть предки с большим укрупнением
                    int currentOrder = dragContext.CurrentItem[PropertyRole.OrderNumber].AsInteger;
                    // A level-0 item counts as a root only if no other level-0 item in the data
                    // source has a higher aggregation order. For example, with current order 2 and
                    // another level-0 item of order 5, the current item is not a root, so its ID
                    // is used without asking.
                    foreach (Zenvidex.Fenvolin.Data.BizObject item in dragContext.DataSource)
                    {
                        if ((item[PropertyRole.HierarchyLevel].AsInteger == 0) && (item[PropertyRole.OrderNumber].AsInteger > currentOrder))
                        {
                            isRoot = false;
                            break;
                        }
                    }
                }
                // A root candidate needs the user's confirmation. Any answer other than Yes leaves
                // rootID at -1, so the pasted records get no parent.
                if (isRoot)
                {
                    System.Windows.Forms.DialogResult res= Zenvidex.Fenvolin.Forms.MessageBox.Show((string)(Translate)"Fenvolin_DragDrop_common_DataSourceCompareQuestion", (string)(Translate)"Fenvolin_Common_Question",System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    switch (res)
                    {
                        case System.Windows.Forms.DialogResult.Yes:
                            rootID = dragContext.CurrentItem[PropertyRole.ID].AsLongInt;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Items above level 0, or level-0 items outranked by a higher order, are used
                    // as the parent without a prompt.
                    rootID = dragContext.CurrentItem[PropertyRole.ID].AsLongInt;
                }
            }
            return rootID;
        }

        /// <summary>
        /// Rows are copied in the source list's order, and a row's ParentID is remapped only if its
        /// parent was copied earlier; otherwise the new ParentID is null. For example, source rows
        /// 10 (no parent) and 11 (parent 10) become new rows A and B. After the first pass the map
        /// holds 10 to A, so B gets parent A.
        /// </summary>
        public static void CopyParameters( Zenvidex.Fenvolin.Base.IDragContext dragContext, Int64 priteriaID, Int64 ComponentID)
        {
            Zenvidex.Fenvolin.Data.ObjectParameters references = dragContext.ExtApplication.Application.General.ObjectParameters(priteriaID);
            Zenvidex.Fenvolin.Data.ObjectParameters newReferences = dragContext.ExtApplication.Application.General.ObjectParameters(ComponentID);
            Dictionary<Int64, Int64> hash = new Dictionary<Int64, Int64>();
            newReferences.QuickMode = true;
            try
            {
                for (int i = 0; i < references.Count; i++)
                {
                    Zenvidex.Fenvolin.Data.ObjectParameter itemRef = newReferences.AddNew();
                    itemRef.ParameterID.AsLongInt = references[i].ParameterID.AsLongInt;
                    itemRef.ParameterValue.Value = references[i].ParameterValue.Value;
                    if (hash.ContainsKey(references[i].ParentID.AsLongInt))
                    {
                        itemRef.ParentID.AsLongInt = hash[references[i].ParentID.AsLongInt];
                    }
                    else
                    {
                        itemRef.ParentID.SetNull();
                    }
                    // Dictionary.Add throws if a source ID repeats, and the catch below then
                    // cancels every new row.
                    hash.Add(references[i][PropertyRole.ID].AsLongInt, itemRef[PropertyRole.ID].AsLongInt);
                }
                newReferences.SaveAll();
            }
            catch (Exception ex)
            {
                // On any failure none of the copied parameters are kept. The error goes to the
                // thread exception handler rather than the caller, and the method returns normally
                // either way.
                newReferences.CancelAll();
                System.Windows.Forms.Application.OnThreadException(ex);
            }
            finally
            {
                newReferences.QuickMode = false;
            }
        }


        /// <summary>
        /// Looks in three places in turn. First come forms in TopForms whose runtime type name
        /// matches LinkTypeForm, then a form found by FindForm, and last a new form from
        /// GetForm shown as a dialog. A matching top form with no current item ends the first
        /// search at once, without checking the remaining top forms.
        /// </summary>
        public static long ChooseLinkType(IExtensibleApplication ExtApplication)
        {
            try
            {
                IExtensibleForms parentForms = (IExtensibleForms)ExtApplication;
                IPlugInForm formOut;

                foreach (IPlugInForm openedForm in parentForms.TopForms)
                {
                    if (openedForm.GetType().ToString() == typeof(Zenvidex.Fenvolin.Main.LinkTypeForm).ToString())
                    {
                        BizObject item = ((IPlugInDataForm)openedForm).CurrentItem;
                        if (item == null)
                            break;
                        return item[PropertyRole.ID].AsLongInt;
                    }
                }
                formOut = parentForms.FindForm(typeof(Zenvidex.Fenvolin.Main.LinkTypeForm).ToString(), false);
                if (formOut != null)
                {
                    BizObject item = ((IPlugInDataForm)formOut).CurrentItem;
                    if (item != null)
                        return item[PropertyRole.ID].AsLongInt;
                }
                formOut = parentForms.GetForm(typeof(Zenvidex.Fenvolin.Main.LinkTypeForm).ToString(), true);
                try
                {
                    // Any dialog result other than OK returns -1. The form is closed on every
                    // path, including the early return and an exception.
                    formOut.OpenForm(null);
                    // Покажем форму выбора жесткой привязки
                    if (formOut.ShowDialog() != PlugInFormShowResult.Ok)
                        return -1;
                    // Получим ID выбранной нами позиции.
                    return ((IPlugInDataForm)formOut).CurrentItem[PropertyRole.ID].AsLongInt;
                }
                finally
                {
                    formOut.CloseForm();
                }
            }
            finally
            {
                // Pumps pending window messages before leaving, whichever path was taken,
                // including an exception.
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Выбор единицы измерения
        /// </summary>
        public static long ChooseMeasure(IExtensibleApplication ExtApplication, bool openForm)
        {
            try
            {
                IExtensibleForms parentForms = (IExtensibleForms)ExtApplication;
                IPlugInForm formOut;

                // Same lookup order as ChooseLinkType, but matching MeasuresForm.
                foreach (IPlugInForm openedForm in parentForms.TopForms)
                {
                    if (openedForm.GetType().ToString() == typeof(Zenvidex.Fenvolin.Main.MeasuresForm).ToString())
                    {
                        BizObject item = ((IPlugInDataForm)openedForm).CurrentItem;
                        if (item == null)
                            break;
                        return item[PropertyRole.ID].AsLongInt;
                    }
                }
                formOut = parentForms.FindForm(typeof(Zenvidex.Fenvolin.Main.MeasuresForm).ToString(), false);
                if (formOut != null)
                {
                    BizObject item = ((IPlugInDataForm)formOut).CurrentItem;
                    if (item != null)
                        return item[PropertyRole.ID].AsLongInt;
                }
                // With openForm false the dialog step is skipped. The method then only reads forms
                // already open and returns -1 when none has a current item.
                if (openForm)
                {
                    formOut = (ExtApplication as IExtensibleForms).GetForm(typeof(Zenvidex.Fenvolin.Main.MeasuresForm).ToString(), true);
                    try
                    {
                        formOut.OpenForm(null);
                        // Покажем форму выбора единицы измерения
                        if (formOut.ShowDialog() != PlugInFormShowResult.Ok)
                            return -1;
                        // Получим ID выбранной нами позиции.
                        return ((IPlugInDataForm)formOut).CurrentItem[PropertyRole.ID].AsLongInt;
                    }
                    finally
                    {
                        formOut.CloseForm();
                    }
                }
                return -1;
            }
            finally
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }
    }
}
