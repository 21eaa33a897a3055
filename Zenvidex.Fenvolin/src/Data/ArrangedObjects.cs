/*
 * Builds the list query for records filed in folders and keeps the folder-related dynamic
 * properties in step with it. PrepareInternal clears dynamic properties, works out the root of the
 * current folder and reads the full-path flag. BuildQuery then inner-joins the main source to a
 * Folders view and adds the folder id and name columns. When the full-path flag is set,
 * CreateFullFolderFieldsNew chains one pair of left joins per tree level, with GetMaxLevel giving
 * the depth. The query is filtered by folder, by category or by path prefix, and a clone filtered
 * by one record identifier becomes the refresh query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Data;
using j5wkyNJoEQPLa8Rspw;


namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// The three attributes declare list parameters with their defaults of -1, false and false.
    /// </summary>
    [Param("FolderID", ParamType.LongInt, -1)]
    [Param("ShowAllFolderFields", ParamType.Boolean, false)]
    [Param("Recursive", ParamType.Boolean, false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class ArrangedObjects<T> : BaseObjectList<T>, Zenvidex.Fenvolin.Data.IArrangedObjects where T : Zenvidex.Fenvolin.Data.ArrangedObject, new()
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ArrangedObjects()
        {
            // Starts at -1, so GetFolderRoot falls back to -1 when a lookup finds no row before
            // the first PrepareInternal.
            FolderRootId = -1;
        }

        /// <summary>
        /// Returns source of the main query.
        /// </summary>
        /// <returns>Source instance. If SelectQuery has source with defined alias, 
        /// it returns this source; otherwise it returns null. 
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal SourceBase GetDataSource()
        {
            // Only the first query of the select is searched, so a source in a later query is
            // never returned.
            SelectQuery query = SelectSqlQuery.FirstQuery;
            string alias = DataSourceAlias();
            if (query.From.Contains(alias))
            {
                return query.From[alias];
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected string GetFolderFilter(long folderId)
        {
            // Takes the first value of the first row, keyed by folderId, as the path filter
            // string.
            KeyValueList vals = Application.SqlQuery(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(93124), false,
                HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(93234), folderId);
            if (vals.Count > 0)
            {
                return Converter.ToString(vals[0].Value);
            }
            else
            {
                // This fallback value is what GetMaxLevel compares against to tell that no filter
                // row was found.
                return HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(93256);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal long GetMaxLevel(long folderId, bool recursive)
        {
            KeyValueList vals;
            // The result is the deepest level found plus one, because levels are counted from zero
            // in the ownership joins. For example, a query value of 2 gives 3 level columns.
            if (recursive)
            {
                // A filter equal to the fallback means no path is known, so depth is measured from
                // the folder's root instead of by path prefix.
                if (GetFolderFilter(folderId) == HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(93256))
                {
                    vals = Application.SqlQuery(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(93272), false,
                        HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(49608), GetFolderRoot(folderId));
                }
                else
                {
                    vals = Application.SqlQuery(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(93402), false,
                        HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(93546), GetFolderFilter(folderId) + HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(93568));
                }
            }
            else
            {
                // A root folder read without recursion has exactly one level, so no query runs.
                if (folderId == GetFolderRoot(folderId))
                {
                    return 1;
                }
                else
                {
                    vals = Application.SqlQuery(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(93574), false,
                        HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(49608), folderId);
                }
            }

            if (vals.Count > 0)
            {
                return Converter.ToLongInt(vals[0].Value) + 1;
            }
            else
            {
                // An empty result is treated as an error rather than as depth zero, so callers
                // never receive a depth built from no data.
                throw new BaseObjectListException(this, (Translate)(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(93678)));
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CreateFullFolderFieldsNew(QB.Schema.Views.Folders folders, ref Join foldersJoin)
        {
            // The level property is created only once, so repeated builds do not add it twice. The
            // per-level properties below have no such check and rely on the dynamic properties
            // being cleared beforehand.
            if (!PropertyDefs.Contains(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(35502)))
            {
                var folderFields = (FieldPropertyDef)PropertyDefs.CreateDynamicProperty(typeof(FieldPropertyDef),
                    HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(35502));
                folderFields.FieldName = HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(35502);
                folderFields.Caption = HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(93774);
                folderFields.Description = HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(93774);
                folderFields.IsSystem = true;
            }

            // The depth comes from the current folder and the recursion flag, not from the folders
            // view passed in.
            TreeLevel = GetMaxLevel(CurrentFolderId, Recursive);

            if (TreeLevel > 0)
            {
                FolderFieldsName = new string[TreeLevel];
                FolderIdFieldsName = new string[TreeLevel];
                // Level names are 1-based while ownership levels are 0-based. With TreeLevel 3,
                // the suffixes 1, 2 and 3 match ownership levels 0, 1 and 2, and
                // FolderFieldsName[i] holds the name for level i+1.
                for (int i = 0; i < TreeLevel; i++)
                {
                    long j = i + 1;
                    string name = HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(93802) + j;
                    string idName = HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(93830) + j;
                    FolderFieldsName[i] = name;
                    var folder = (FieldPropertyDef)PropertyDefs.CreateDynamicProperty(typeof(FieldPropertyDef)
                        , name);
                    folder.FieldName = name;
                    folder.Caption = (Translate)(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(93852)) + j;
                    folder.Description = folder.Caption;
                    folder.IsSystem = true;


                    FolderIdFieldsName[i] = idName;
                    var id = (FieldPropertyDef)PropertyDefs.CreateDynamicProperty(typeof(FieldPropertyDef), idName);
                    id.FieldName = idName;
                    id.Caption = (Translate)(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(93926)) + j;
                    id.Description = id.Caption;
                    id.IsSystem = true;

                    SqlQuery sqlQuery = SelectSqlQuery;
                    // The view aliases carry the level suffix, so each level gets its own distinct
                    // views in the same FROM.
                    FolderOwnership foldersOwnership = (FolderOwnership)sqlQuery.FirstQuery.From.AddView<FolderOwnership>(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(93992) + j);
                    QB.Schema.Views.Folders folder1 = sqlQuery.FirstQuery.From.AddView<QB.Schema.Views.Folders>(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(94000) + j);
                    Condition cond1 = new Condition();
                    // Picks the ownership row of the record's folder at this exact level.
                    cond1.EqualTo(foldersOwnership.OwnerID, folders.ID).And(new Condition().EqualTo(foldersOwnership.TreeLevel, i));

                    // Left joins keep records whose folder has fewer levels than TreeLevel; their
                    // deeper level columns come back null.
                    Join foldersOwnershipJoin = new Join(foldersJoin, foldersOwnership, JoinType.Left, cond1);
                    Join folder1Join = new Join(foldersOwnershipJoin, folder1, JoinType.Left,
                        new Condition().EqualTo(foldersOwnership.FolderID, folder1.ID));
                    // Each new join wraps the previous one through the ref parameter, so after the
                    // loop the caller holds the outermost join and must add only that one to the
                    // query.
                    foldersJoin = folder1Join;
                    sqlQuery.FirstQuery.Columns.Add(folder1.ID, idName);
                    sqlQuery.FirstQuery.Columns.Add(folder1.Name, name);
                }
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void BuildQuery()
        {
            base.BuildQuery();
            SourceBase dataSource = GetDataSource();
            SqlQuery sqlQuery = SelectSqlQuery;

            // Any column with the folder id name left by the base query is removed, compared
            // without case. A matching folder id column is added again further down from the
            // Folders view. The loop breaks after the first removal, so the index shift caused by
            // Remove never matters.
            for (int i = 0; i < sqlQuery.FirstQuery.Columns.Count; i++)
            {
                if (string.Compare(sqlQuery.FirstQuery.Columns[i].Name, HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37636), StringComparison.OrdinalIgnoreCase) == 0)
                {
                    sqlQuery.FirstQuery.Columns.Remove(sqlQuery.FirstQuery.Columns[i]);
                    break;
                }
            }


            QB.Schema.Views.Folders folders = sqlQuery.FirstQuery.From.AddView<QB.Schema.Views.Folders>(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(94008));

            // An inner join, so records whose key has no matching folder are left out of the list.
            // dataSource is used without a null check and must be found under DataSourceAlias.
            Join foldersJoin = new Join(dataSource, folders, JoinType.Inner, new Condition().EqualTo(
                dataSource.Columns[HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37636)], folders.ID));


            // Without full path, the level state is reset so GetFolderFieldsName returns null and
            // no stale level names survive.
            if (FullPath)
            {
                sqlQuery.FirstQuery.Columns.Add(folders.TreeLevel, HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(35502));
                CreateFullFolderFieldsNew(folders, ref foldersJoin);
            }
            else
            {
                TreeLevel = 0;
                FolderFieldsName = null;
                FolderIdFieldsName = null;
            }

            // Added only after CreateFullFolderFieldsNew has run, since that call replaces
            // foldersJoin with the outermost chained join.
            sqlQuery.FirstQuery.Joins.Add(foldersJoin);
            sqlQuery.FirstQuery.Columns.Add(folders.ID, HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37636));
            CreateFolderIDField();
            sqlQuery.FirstQuery.Columns.Add(folders.Name, HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(94014));
            CreateFolderNameField();
            // Cloned after columns and joins are in place but before any folder filter, so the
            // refresh query keeps the same shape and is filtered only by record identifier.
            SqlQuery sourceSQL = sqlQuery.Clone();
            if (Recursive)
            {
                // At the root the whole category is read, bound through a parameter named the same
                // as the one CurrentFolderId reads. Below the root, a prefix match on FullPath
                // selects the folder and everything beneath it.
                if (CurrentFolderId == FolderRootId)
                {
                    QueryParameter categoryIDParam = sqlQuery.Parameters.Add(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37636), PropertyType.LongInt);
                    sqlQuery.FirstQuery.Where.EqualTo(folders.CategoryID, categoryIDParam);
                }
                else
                {
                    string filter = GetFolderFilter(CurrentFolderId);
                    sqlQuery.FirstQuery.Where.StartsWithString(folders.FullPath, filter);
                }
            }
            else
            {
                // Non-recursive reading matches only folders.ID itself, so records in subfolders
                // are not included.
                QueryParameter categoryID_EqualTo_Param_1 = sqlQuery.Parameters.Add(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37636),
                    PropertyType.LongInt);
                sqlQuery.FirstQuery.Where.EqualTo(folders.ID, categoryID_EqualTo_Param_1);
            }

            QueryParameter SourceID_EqaulTo_KeyValue_1 =
                sourceSQL.Parameters.Add(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31818), PropertyType.Identifier);
            // The refresh query selects one record by its identifier column on the main source.
            // AddReference writes the same column.
            sourceSQL.FirstQuery.Where.EqualTo(
                sourceSQL.FirstQuery.From[DataSourceAlias()].Columns[HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31818)], SourceID_EqaulTo_KeyValue_1);

            RefreshSqlQuery = sourceSQL;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void RemoveFolderFields()
        {
            // Removes only the id, name and level properties; the per-level properties made by
            // CreateFullFolderFieldsNew stay in place.
            if (PropertyDefs.Contains(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37636)))
            {
                PropertyDefs.RemoveDynamicProperty(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37636));
            }

            if (PropertyDefs.Contains(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(94014)))
            {
                PropertyDefs.RemoveDynamicProperty(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(94014));
            }

            if (PropertyDefs.Contains(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(35502)))
            {
                PropertyDefs.RemoveDynamicProperty(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(35502));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void CreateFolderNameField()
        {
            if (PropertyDefs.Contains(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(94014)))
                return;
            var folder = (FieldPropertyDef)PropertyDefs.CreateDynamicProperty(typeof(FieldPropertyDef)
                , HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(94014));
            folder.FieldName = HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(94014);
            folder.Caption = (Translate)(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(94038));
            folder.Description = (Translate)(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(94108));
            // Access is None here, while the folder id property allows insert and edit, so a
            // folder is chosen through the id lookup.
            folder.PropAccess = PropertyAccess.None;
            folder.IsSystem = true;
        }

        /// <summary>
        /// Virtual, so a derived list can replace the lookup definition; it returns early when the
        /// property already exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateFolderIDField()
        {
            if (PropertyDefs.Contains(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37636)))
                return;
            var folderid = (LookupPropertyDef)PropertyDefs.CreateDynamicProperty(typeof(LookupPropertyDef), HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37636)
            );
            folderid.FieldName = HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37636);
            folderid.Caption = (Translate)(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(93926));
            folderid.Description = (Translate)(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(93926));
            folderid.PropertyRole = PropertyRole.FolderID;
            // The lookup shows the folder name property and maps the id and name to fields of the
            // looked-up folder.
            folderid.DisplayProperty = HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(94014);
            folderid.Mapping.Add(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37636), HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31818));
            folderid.Mapping.Add(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(94014), HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(34760));
            folderid.ParamName = HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(93234);
            folderid.RefreshSQL = HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(94182);
            folderid.PropAccess = PropertyAccess.InsertEdit;
            folderid.IsRequired = true;
            folderid.ObjectType = SystemObjectTypes.Folders;
            folderid.IsSystem = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal long GetFolderRoot(long folderId)
        {
            // Ids of zero or below skip the query and give -1, the same value CurrentFolderId
            // returns when no parameter is set.
            if (folderId > 0)
            {
                KeyValueList val = Application.SqlQuery(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(94270), false,
                    HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(49608), folderId);
                if (val.Count > 0)
                {
                    return Converter.ToLongInt(val[0].Value);
                }
                else
                {
                    // With no row found, the last known root is kept. That is -1 before the first
                    // PrepareInternal, otherwise the previous result.
                    return FolderRootId;
                }
            }
            else
            {
                return -1;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string[] GetFolderFieldsName()
        {
            return FolderFieldsName;
        }

        public long FolderRootId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        public long CurrentFolderId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Gives -1 when Params is null or lacks the key, which GetFolderRoot maps to -1 as
                // well.
                if (Params != null && Params.Contains(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37636)))
                {
                    return Params[HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37636)].AsLongInt;
                }
                else
                {
                    return -1;
                }
            }
        }

        protected internal bool Recursive
        {
            // Gives false when Params is null or the key is missing.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Params != null && Params.Contains(HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(87316)) && Params[HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(87316)].AsBoolean; }
        }
        public bool FullPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Number of level column pairs built by the last BuildQuery; 0 when full path is off.
        /// </summary>
        protected internal long TreeLevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        protected internal string[] FolderFieldsName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        protected internal string[] FolderIdFieldsName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void PrepareInternal()
        {
            // Dynamic properties are cleared before the base preparation, so folder properties are
            // recreated from scratch on each build.
            Close();
            PropertyDefs.ClearDynamicProperties();
            // Root and full-path flag are set before the base call, so anything it builds reads
            // the current values.
            FolderRootId = GetFolderRoot(CurrentFolderId);
            FullPath = Params[HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(94376)].AsBoolean;
            base.PrepareInternal();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void PrepareSearchParams(BizObjectList searchObject)
        {
            base.PrepareSearchParams(searchObject);
            // A search list is reset to -1, which CurrentFolderId and GetFolderRoot treat as no
            // folder.
            searchObject.Params[HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(37636)].AsLongInt = -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BizObject AddReference(long objectId)
        {
            BizObject folder = AddNew();
            // Only the identifier column of the new record is set. It is the column the refresh
            // query filters on.
            folder[HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31818)].DirectValue = objectId;
            return folder;
        }
    }
}
