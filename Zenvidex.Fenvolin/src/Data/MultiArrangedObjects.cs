/*
 * Loads objects of one data source as a list that can be narrowed to one folder, a folder branch
 * or a whole category, and changes which folders they are linked to. When CurrentFolderId is 0 or
 * more, BuildQuery joins the source to FolderObjects and Folders and fills the folder placeholders
 * in the insert and update templates. Otherwise the placeholders get NULL and the folder fields
 * are removed. SetDeleteSQL switches DeleteSQL between deleting an object and removing one folder
 * link; MultiArrangedObject.DeleteReference calls it around each delete. DeleteReferences does
 * this for many objects, then refreshes once.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    public abstract class MultiArrangedObjects<T> : ArrangedObjects<T>, IMultiArrangedObjects, IMultiArrangedObjectsInternals
        where T : MultiArrangedObject, new()
    {
        /// <summary>
        /// These hold the unformatted InsertSQL and UpdateSQL templates, captured on the first
        /// build. Later builds can then format them again for a different folder, because InsertSQL
        /// and UpdateSQL themselves are overwritten with formatted text.
        /// </summary>
        private string _insertSql;
        private string _updateSql;

        

        protected override void Created()
        {
            base.Created();

            ((IMultiArrangedObjectsInternals)this).SetDeleteSQL(false, -1);
        }

        protected override void BuildQuery()
        {
            // The list is closed before its queries are replaced.
            this.Close();

            SqlQuery select = SqlQuery.CreateWithQuery();

            if (String.IsNullOrEmpty(this._insertSql))
            {
                this._insertSql = this.InsertSQL;
            }
            if (String.IsNullOrEmpty(this._updateSql))
            {
                this._updateSql = this.UpdateSQL;
            }

            this.SelectSqlQuery = select;
            select = this.SelectSqlQuery;
            TableBase table;
            // A data source whose name contains "Fenvolin.Query." is added as a view. Any other
            // name is resolved as a type in the Zenvidex.Fenvolin.Sources namespace.
            if (this.DataSource.Contains("Fenvolin.Query."))
            {
                table =
                    select.FirstQuery.From.AddView(this.DataSourceEnum, this.DataSourceAlias());
            }
            else
            {
                table =
                    select.FirstQuery.From.Add(Type.GetType("Zenvidex.Fenvolin.Sources." + this.DataSource), this.DataSourceAlias());
            }

            select.FirstQuery.Columns.AddAllColumns(table);

            // CurrentFolderId of 0 also takes this branch and gets the folder joins.
            // DeleteReference and new-item initialisation in MultiArrangedObject act only when the
            // value is positive.
            if (this.CurrentFolderId >= 0)
            {
                if (!String.IsNullOrEmpty(this._insertSql))
                {
                    // The insert template's {0} becomes @FolderId. In the update template, {0}
                    // becomes @FolderId and {1} becomes @Previous_folderID.
                    this.InsertSQL = String.Format(this._insertSql, @"@FolderId");
                }

                if (!String.IsNullOrEmpty(this._updateSql))
                {
                    this.UpdateSQL = String.Format(this._updateSql, @"@FolderId", @"@Previous_folderID");
                }

                FolderObjects folderObj = select.FirstQuery.From.AddView<FolderObjects>(@"FolderObjects");
                QB.Schema.Views.Folders folders = select.FirstQuery.From.AddView<QB.Schema.Views.Folders>("Folders");
                Join fck;
                // Because both joins are inner joins, objects linked to no folder are left out. An
                // object linked to several matching folders appears once per folder.
                fck = (
                    table.InnerJoin(folderObj).On(table.Columns["ID"].EqualTo(folderObj.ObjectID))).
                    InnerJoin(folders).On(folderObj.FolderID.EqualTo(folders.ID));

                if (this.FullPath)
                {
                    select.FirstQuery.Columns.Add(folders.TreeLevel, "Level");
                    this.CreateFullFolderFieldsNew(folders, ref fck);
                }
                else
                {
                    this.TreeLevel = 0;
                    this.FolderFieldsName = null;
                    this.FolderIdFieldsName = null;
                }
                select.FirstQuery.Joins.Add(fck);

                select.FirstQuery.Columns.Add(folders.ID, @"FolderId");
                this.CreateFolderIDField();
                select.FirstQuery.Columns.Add(folders.Name, @"FolderName");
                this.CreateFolderNameField();

                if (Recursive)
                {
                    // When the current folder equals FolderRootId, the @FolderId parameter is
                    // compared with CategoryID, so it holds the category ID and the whole category
                    // is listed.
                    if (CurrentFolderId == FolderRootId)
                    {
                        QueryParameter param = select.Parameters.Add(@"FolderId", PropertyType.LongInt);
                        select.FirstQuery.Where.EqualTo(folders.CategoryID, param);
                    }
                    else
                    {
                        var cteName = GetFolderFilter(CurrentFolderId);
                        // Matches folders whose FullPath starts with the value from
                        // GetFolderFilter followed by a backslash, with % as the wildcard. For
                        // example, the prefix A\B gives the pattern A\B\%.
                        select.FirstQuery.Where.Like(folders.FullPath, cteName + "\\%");
                    }
                }
                else
                {
                    QueryParameter param = select.Parameters.Add(@"FolderId", PropertyType.LongInt);
                    select.FirstQuery.Where.EqualTo(folders.ID, param);
                }
            }
            else
            {
                // With no folder selected, the templates receive literal NULL for every folder
                // placeholder.
                if (!String.IsNullOrEmpty(this._insertSql))
                {
                    this.InsertSQL = String.Format(this._insertSql, @"NULL");
                }

                if (!String.IsNullOrEmpty(this._updateSql))
                {
                    this.UpdateSQL = String.Format(this._updateSql, @"NULL", @"NULL");
                }

                this.RemoveFolderFields();
            }

            // The refresh query is a clone of the finished list query with one more condition: the
            // source's ID column must equal @ID, so it keeps the same joins and folder filter.
            SqlQuery cloned = select.Clone();
            QueryParameter objID = cloned.Parameters.Add(@"ID", PropertyType.Identifier);
            cloned.FirstQuery.Where.EqualTo(cloned.FirstQuery.From[this.DataSourceAlias()].Columns["ID"], objID);
            this.RefreshSqlQuery = cloned;
        }

        void IMultiArrangedObjectsInternals.SetDeleteSQL(bool delete, long folderID)
        {
            this.DeleteSQL = "EXEC dbo.ObjectFolders_DeleteObject @ObjectID, ";

            this.DeleteSQL +=
                folderID > 0 ?
                @"@FolderId"
                :
                @"NULL";

            this.DeleteSQL +=
                ", " +
                (
                delete ?
                "-1" :
                "@CurrentFolderId"
                );
        }

        /// <summary>
        /// This flag is set only while DeleteReferences runs, and it is exposed through the
        /// internals interface.
        /// </summary>
        private bool _doNotRefresh;
        bool IMultiArrangedObjectsInternals.DoNotRefresh
        {
            get { return _doNotRefresh; }
        }

        /// <summary>
        /// The array is processed from last to first. When an object fails, the errorHandler
        /// returns true to go on or false to skip the remaining objects. The finally block always
        /// clears the flag and refreshes the list once, even if the handler throws.
        /// </summary>
        public void DeleteReferences(IMultiArrangedObject[] objects, Func<IMultiArrangedObject, Exception, bool> errorHandler)
        {
            try
            {
                this._doNotRefresh = true;

                for (int i = objects.Length - 1; i >= 0; i--)
                {
                    IMultiArrangedObject obj = objects[i];
                    try
                    {
                        obj.DeleteReference();
                    }
                    catch (Exception error)
                    {
                        if (!errorHandler(obj, error))
                        {
                            break;
                        }
                    }
                }
            }
            finally
            {
                this._doNotRefresh = false;
                this.Refresh();
            }
        }
    }
}
