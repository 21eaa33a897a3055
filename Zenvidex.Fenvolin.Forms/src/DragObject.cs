/*
 * Packs a list of business records into a DataSet with three tables, Info, Header and Data, and
 * rebuilds such a DataSet from the clipboard or a drag payload. The public constructor fills Info
 * from the source and its selection, then Header from the non-image property definitions, then
 * Data with one row per copied record. The load paths take an existing DataSet, and Init looks the
 * three tables up by name. Header and Data then feed DragSource, which the DataSource property
 * builds lazily as a read-only record list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows;
using DragAction = Zenvidex.Fenvolin.Base.DragAction;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    internal class DragObject : IDragObject
    {
        /// <summary>
        /// The application handed to DragSource when DataSource is first read.
        /// </summary>
        private Zenvidex.Fenvolin.Data.Application _app;
        private DataTable _data;
        /// <summary>
        /// The only object put on the clipboard or returned for a drag. It stays null when loading
        /// finds no data, and Info then returns null.
        /// </summary>
        private DataSet _dataSet;
        /// <summary>
        /// Cached record list built on first read of DataSource and reused afterwards.
        /// </summary>
        private BizObjectList _dataSource;
        private DragInfo _dragInfo;
        private DataTable _header;
        private DataTable _info;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DragObject(Zenvidex.Fenvolin.Data.Application app, BizObjectList dataSource, BizObject[] selectedItems,
            DragAction dragAction, Guid formID)
        {
            // Both arguments are required. A null or empty selectedItems means the whole list is
            // copied.
            if (dataSource == null || app == null)
            {
                throw new ArgumentNullException();
            }
            _app = app;
            _dataSet = new DataSet();
            // Order matters: SaveData fills the table that SaveItem writes into, and it uses the
            // same image filter as SaveHeader, so Header rows match Data columns one for one.
            SaveInfo(app, dataSource, selectedItems, dragAction, formID);
            SaveHeader(dataSource);
            SaveData(dataSource, selectedItems);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DragObject(Zenvidex.Fenvolin.Data.Application app)
        {
            // If the clipboard lacks this format, every field stays null.
            if (Clipboard.ContainsData("ZenvidexFenvolinDataSerialization"))
            {
                object data = Clipboard.GetData("ZenvidexFenvolinDataSerialization");
                _dataSet = data as DataSet;
                Init(app);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DragObject(Zenvidex.Fenvolin.Data.Application app, object obj)
        {
            if (obj is DataSet)
            {
                _dataSet = (DataSet) obj;
                Init(app);
            }
        }

        internal DataTable Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _header; }
        }

        internal DataTable Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _data; }
        }

        #region IDragObject 成员

        public IDragInfo Info
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With no DataSet any cached info is dropped. Otherwise DragInfo is built once
                // from the Info table and reused.
                if (_dataSet == null)
                {
                    _dragInfo = null;
                }
                else if (_dragInfo == null){_dragInfo = new DragInfo(_info);}
                return _dragInfo;
            }
        }

        public BizObjectList DataSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_dataSource == null)
                {
                    // DragSource reads Header and Data through this object, so the tables must
                    // already be set. The Close and Open cycle starts the list empty and then
                    // loads it.
                    _dataSource = new DragSource(_app, null, this);
                    _dataSource.Close();
                    _dataSource.Open();
                }
                return _dataSource;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveToClipboard()
        {
            try
            {
                // The clipboard is emptied before the engine call and the store, so no earlier
                // content survives.
                Clipboard.Clear();
                Application.PlugInMgr.DragEngine.DragObjectFromClipboard(false);
                Clipboard.SetData("ZenvidexFenvolinDataSerialization", _dataSet);
            }
            catch
            {
                // On any failure the clipboard is cleared again and the exception rethrown, so no
                // partial content is left behind.
                Clipboard.Clear();
                throw;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object SaveToSerializableObject()
        {
            return _dataSet;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeAction(DragAction action)
        {
            // Needs the Info table with its single row. The enum is cast to int and stored in the
            // long column.
            _dataSet.Tables["Info"].Rows[0]["DragAction"] = (int) action;
        }

        #endregion

        #region 实现

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Init(Zenvidex.Fenvolin.Data.Application app)
        {
            _app = app;
            // Tables are looked up by the names the saving constructor gives them. A table that is
            // missing yields null.
            _info = _dataSet.Tables["Info"];
            _header = _dataSet.Tables["Header"];
            _data = _dataSet.Tables["Data"];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveInfo(Zenvidex.Fenvolin.Data.Application app, BizObjectList dataSource, ICollection<BizObject> selectedItems,
            DragAction dragAction, Guid formID)
        {
            _info = _dataSet.Tables.Add("Info");
            _info.Columns.Add("ServerName", typeof (string));
            _info.Columns.Add("DatabaseName", typeof (string));
            _info.Columns.Add("Version", typeof (string));
            _info.Columns.Add("DragObjectId", typeof (string));
            _info.Columns.Add("AppId", typeof (string));
            _info.Columns.Add("SourceType", typeof (string));
            _info.Columns.Add("Count", typeof (long));
            _info.Columns.Add("DragAction", typeof (long));
            _info.Columns.Add("SourceId", typeof (long));
            _info.Columns.Add("DateTime", typeof (DateTime));
            // Info always holds exactly one row, which ChangeAction and DragInfo read as row 0.
            DataRow dataRow = _info.NewRow();
            _info.Rows.Add(dataRow);
            dataRow["ServerName"] = app.ServerName;
            dataRow["DatabaseName"] = app.DatabaseName;
            dataRow["Version"] = app.Version.ToString();
            // DataTable column lookup falls back to a case-insensitive match, so "DragObjectID"
            // and "AppID" fill the DragObjectId and AppId columns.
            dataRow["DragObjectID"] = Guid.NewGuid().ToString();
            dataRow["AppID"] = formID.ToString();
            dataRow["SourceType"] = dataSource.GetType().ToString();
            // The source list's hash code, an int widened into the long column.
            dataRow["SourceId"] = dataSource.GetHashCode();
            // Count follows the same choice as SaveData. For example, 3 selected out of 10 stores
            // 3, while no selection stores 10.
            if (selectedItems != null && selectedItems.Count > 0)
            {
                dataRow["Count"] = selectedItems.Count;
            }
            else {dataRow["Count"] = dataSource.Count;}
            dataRow["DragAction"] = (int) dragAction;
            dataRow["DateTime"] = DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveHeader(BizObjectList dataSource)
        {
            _header = _dataSet.Tables.Add("Header");
            _header.Columns.Add("Name", typeof (string));
            _header.Columns.Add("Caption", typeof (string));
            _header.Columns.Add("Description", typeof (string));
            _header.Columns.Add("SourceType", typeof (string));
            _header.Columns.Add("DefType", typeof (int));
            _header.Columns.Add("Access", typeof (int));
            _header.Columns.Add("IsRequired", typeof (bool));
            _header.Columns.Add("IsKeyProperty", typeof (bool));
            _header.Columns.Add("PropertyRole", typeof (int));
            _header.Columns.Add("DefaultValue", typeof (object));
            _header.Columns.Add("Mask", typeof (string));
            _header.Columns.Add("ObjectType", typeof (long));
            _header.Columns.Add("Format", typeof (string));
            foreach (PropertyDef propertyDef in dataSource.PropertyDefs)
            {
                // Image definitions are skipped here and in SaveData, keeping Header rows aligned
                // with Data columns.
                if (propertyDef.PropertyType != PropertyType.Image)
                {
                    DataRow r = _header.NewRow();
                    _header.Rows.Add(r);
                    r["Name"] = propertyDef.Name;
                    r["Caption"] = propertyDef.Caption;
                    r["Description"] = propertyDef.Description;
                    r["SourceType"] = propertyDef.GetType().ToString();
                    r["DefType"] = (int) propertyDef.PropertyType;
                    r["Access"] = (int) propertyDef.PropAccess;
                    r["IsRequired"] = propertyDef.IsRequired;
                    r["IsKeyProperty"] = propertyDef.IsKeyProperty;
                    r["PropertyRole"] = (int) propertyDef.PropertyRole;
                    r["DefaultValue"] = propertyDef.DefaultValue;
                    r["Mask"] = propertyDef.Mask;
                    // ObjectType is filled only for id definitions and otherwise stays DBNull,
                    // which DragSource skips. Format is never filled here.
                    var def = propertyDef as IIdPropertyDef;
                    if (def != null)
                    {
                        r["ObjectType"] = def.ObjectType;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveItem(BizObject obj)
        {
            DataRow vr = _data.NewRow();
            // The row is added first and then filled. Any field not written stays DBNull.
            _data.Rows.Add(vr);
            for (int j = 0; j < obj.Count; j++)
            {
                Property prop = obj[j];
                // Image properties have no Data column, so writing them would throw. Uploaded
                // files and null values stay DBNull. Every other property name must match a Data
                // column.
                if (prop.PropType != PropertyType.Binary &&
                    prop.PropType != PropertyType.Image &&
                    !prop.IsNull)
                {
                    vr[prop.Name] = prop.Value;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveData(BizObjectList dataSource, ICollection<BizObject> selectedItems)
        {
            _data = _dataSet.Tables.Add("Data");
            foreach (PropertyDef propertyDef in dataSource.PropertyDefs)
            {
                if (propertyDef.PropertyType != PropertyType.Image)
                {
                    // Each column's CLR type comes from Converter.ToType for the property type,
                    // and columns are named after the definitions.
                    _data.Columns.Add(propertyDef.Name, Converter.ToType(propertyDef.PropertyType)).AllowDBNull = true;
                }
            }
            // A non-empty selection copies only those records. Otherwise every record of the list
            // is copied.
            if (selectedItems != null && selectedItems.Count > 0)
            {
                foreach (BizObject obj in selectedItems)
                {
                    SaveItem(obj);
                }
            }
            else
            {
                foreach (BizObject obj in dataSource)
                {
                    SaveItem(obj);
                }
            }
        }

        #endregion

        #region uti

        /// <summary>
        /// If the clipboard has no data in this format, the result has no tables and its Info is
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DragObject LoadFromClipboard(Zenvidex.Fenvolin.Data.Application app)
        {
            return new DragObject(app);
        }

        /// <summary>
        /// A payload that is not a DataSet leaves the result empty, and its Info returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DragObject LoadFromObject(Zenvidex.Fenvolin.Data.Application app, object obj)
        {
            return new DragObject(app, obj);
        }

        #endregion
    }
}
