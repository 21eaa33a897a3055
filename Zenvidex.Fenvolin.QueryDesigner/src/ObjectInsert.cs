/*
 * Adds new parts to a query object. A table of InsertInfo entries is keyed by collection type, and
 * callers fetch the entries that match the exact runtime type of a selected object. Insert creates
 * a fresh inserter and may let the user fill it in a NewItemDialog that hosts the entry's edit
 * form. Only after the user confirms, or at once when no form is set, does it bind the inserter to
 * the target and run it.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.QB;
    using Zenvidex.Fenvolin.Tools;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows.Forms;

    /// <summary>
    /// 插入对象类
    /// </summary>
    internal class ObjectInsert
    {
        // Fields
        private readonly Collection<InsertInfo> _inserters;

        // Methods
        internal ObjectInsert()
        {
            this._inserters = new Collection<InsertInfo>();
            // Each entry holds the target collection type, the edit form type (null means insert
            // without a dialog), the inserter class and the caption key. Entries may share a key
            // type; for example, SqlQuery yields two entries, in the order added here.
            this._inserters.Add(new InsertInfo(typeof(SqlQuery), typeof(Edit.EmptyEditForm), typeof(Insert.SelectQueryInserter), LangId.ObjectInsert.AddQuery));
            this._inserters.Add(new InsertInfo(typeof(ParameterCollection), null, typeof(Insert.ParameterInserter), LangId.ObjectInsert.AddParameter));
            this._inserters.Add(new InsertInfo(typeof(SqlQuery), null, typeof(Insert.UnionInserter), LangId.ObjectInsert.AddUnion));
            this._inserters.Add(new InsertInfo(typeof(TempTableCollection), typeof(Edit.TempTableEditForm), typeof(Insert.TempTableInserter), LangId.ObjectInsert.AddTempTable));
        }

        internal InsertInfo[] FindInserters(Type t)
        {
            List<InsertInfo> list = new List<InsertInfo>();
            foreach (InsertInfo info in this._inserters)
            {
                // Exact type equality is used, so a subclass of a registered collection type gets
                // no inserters.
                if (info.KeyType == t)
                {
                    list.Add(info);
                }
            }
            return list.ToArray();
        }

        internal bool CanInsert(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            Type t = obj.GetType();
            return (this.FindInserters(t).Length != 0);
        }

        internal InsertInfo[] GetInserters(object obj)
        {
            if (obj == null)
            {
                return new InsertInfo[0];
            }
            Type t = obj.GetType();
            return this.FindInserters(t);
        }

        internal static bool Insert(IPlugInForm dataForm, IExtensibleApplication app, object obj, InsertInfo info)
        {
            if (obj == null)
            {
                return false;
            }
            if (info == null)
            {
                return false;
            }
            // The forms check comes before the EditFormType check, so without IExtensibleForms
            // even entries that need no dialog are refused.
            IExtensibleForms forms = app as IExtensibleForms;
            if (forms == null)
            {
                return false;
            }
            // A new inserter instance is created on every call, so values typed into a cancelled
            // dialog are not carried into the next insert.
            IInsertObject iObject = info.GetInserter();
            if (info.EditFormType == null)
            {
                DoInsert(obj, iObject);
                return true;
            }
            IPlugInEditForm newForm = (IPlugInEditForm)forms.GetNewForm(info.EditFormType.FullName);
            try
            {
                // The edit form takes a BizObject, so the bare inserter is wrapped in a
                // one-element list and its first row is assigned.
                var newObject = new List<object>(1) { iObject };
                CommonCollectionBizObjectList collectionBizObjectList = new CommonCollectionBizObjectList(app.Application, newObject);
                newForm.DataSource = collectionBizObjectList[0];
                NewItemDialog dialog = new NewItemDialog(dataForm);
                try
                {
                    dialog.SetEditForm(newForm as IPlugInForm);
                    // Any result other than OK leaves obj untouched and falls through to return
                    // false.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        DoInsert(obj, iObject);
                        return true;
                    }
                }
                finally
                {
                    dialog.Close();
                }
            }
            finally
            {
                // This runs even when the dialog throws, so the form obtained from GetNewForm is
                // always passed to RemoveForm.
                forms.RemoveForm(newForm as IPlugInForm);
            }
            return false;
        }

        private static void DoInsert(object obj, IInsertObject iObject)
        {
            // SetOwner runs before Do, which binds the inserter to the target collection before it
            // acts.
            iObject.SetOwner(obj);
            iObject.Do();
        }
    }

    /// <summary>
    /// 插入信息，插入所需信息都在这里面
    /// </summary>
    internal class InsertInfo
    {
        // Fields
        private readonly Type _insertClass;

        // Methods
        internal InsertInfo(Type KeyType, Type EditForm, Type InsertClass, string langId)
        {
            this.EditFormType = EditForm;
            this._insertClass = InsertClass;
            this.KeyType = KeyType;
            // The caption is resolved from the key once, here, and stored in Name.
            this.Name = (string)(Translate)langId;
        }

        internal IInsertObject GetInserter()
        {
            // The as-cast yields null when the class does not implement IInsertObject.
            return (FastActivator.CreateInstance(_insertClass) as IInsertObject);
        }

        // Properties
        internal Type EditFormType { get; private set; }

        internal Type KeyType { get; private set; }

        internal string Name { get; private set; }
    }
}
