/*
 * Builds the list query for file rows and keeps a working folder. BuildQuery replaces what the
 * base built with one inner query that joins the files view to the objects view and returns every
 * file column except the content, which stays NULL until a single object fetches it. WorkingFolder
 * falls back to the application's archive path setting when unset. It accepts only existing
 * directories or an empty value, stores paths without trailing separators and raises a list reset
 * whenever the stored value changes.
 */
using System;
using System.ComponentModel;
using System.IO;

using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.Tools;


namespace Zenvidex.Fenvolin.Data
{
    [DataSource(QB.Views.ObjectFiles)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed partial class AllFiles : DataObjectList<ObjectFile>, IFiles, IFileStore
    {
        /// <summary>
        /// Null or empty means the archive path setting is used. Any other value is stored without
        /// trailing separators.
        /// </summary>
        private string _workingFolder;

        protected override void BuildQuery()
        {
            base.BuildQuery();
            // Setting this to null discards whatever base.BuildQuery left there, so only the inner
            // query added below defines the columns.
            SelectSqlQuery = null;

            QB.SelectQuery innerQuery = SelectSqlQuery.CreateQuery();
            SelectSqlQuery.Add(innerQuery);
            ObjectFiles tableFiles = innerQuery.From.AddView<ObjectFiles>("OF");
            QB.Schema.Views.Objects objects = innerQuery.From.AddView<QB.Schema.Views.Objects>("O");
            // Because this is an inner join, a file whose OwnerID has no matching row in Objects
            // does not appear in the list. The owner columns are aliased to the FieldName values
            // on ObjectFile.
            innerQuery.Joins.Add(tableFiles.InnerJoin(objects).On(tableFiles.OwnerID.EqualTo(objects.ID)));
            innerQuery.Columns.Add(tableFiles.ID);
            innerQuery.Columns.Add(tableFiles.OwnerID);
            innerQuery.Columns.Add(objects.Notation, "OwnerNotation");
            innerQuery.Columns.Add(objects.Name, "OwnerName");
            innerQuery.Columns.Add(objects.ObjectTypeID, "OwnerObjectTypeID");
            innerQuery.Columns.Add(objects.ObjectTypeName, "OwnerObjectTypeName");
            innerQuery.Columns.Add(objects.ImageIndex, "OwnerImageIndex");
            innerQuery.Columns.Add(tableFiles.Name);
            innerQuery.Columns.Add(tableFiles.FileDate);
            innerQuery.Columns.Add(tableFiles.FileSize);
            innerQuery.Columns.Add(tableFiles.FileAttributes);
            // Content is never read in the list. FileData is a NULL cast to binary and
            // FileDataModified is 0, and ObjectFile's RefreshSQL loads the real content for one
            // row.
            innerQuery.Columns.Add(QB.Null.CastAs(PropertyType.Binary), "FileData");
            innerQuery.Columns.Add(QB.ConditionExtensions.CastAs(0, PropertyType.Boolean), "FileDataModified");
            // This is CASE WHEN FileData IS NULL THEN 1 ELSE 0 END, so a row without stored
            // content gets FileDataIsNull true, even though FileData itself is NULL for every row
            // here.
            innerQuery.Columns.Add(QB.ConditionExtensions.CastAs(QB.Case.End(QB.Case.Else(QB.Case.Then(QB.Case.When(QB.ConditionExtensions.IsNull(tableFiles.FileData)), (QB.Expression)1), (QB.Expression)0)), PropertyType.Boolean), "FileDataIsNull");
            // This is the inverse test on FilePath. A row with a path gets FilePathModified 1, and
            // a row whose path is NULL gets 0.
            innerQuery.Columns.Add(QB.ConditionExtensions.CastAs(QB.Case.End(QB.Case.Else(QB.Case.Then(QB.Case.When(QB.ConditionExtensions.IsNull(tableFiles.FilePath)), (QB.Expression)0), (QB.Expression)1)), PropertyType.Boolean), "FilePathModified");
            innerQuery.Columns.Add(tableFiles.FilePath);
            innerQuery.Columns.Add(tableFiles.IsActive);
            innerQuery.Columns.Add(tableFiles.LinkTypeID);
            innerQuery.Columns.Add(tableFiles.LinkTypeNotation);
            innerQuery.Columns.Add(tableFiles.LinkTypeComment);
            innerQuery.Columns.Add(tableFiles.LinkTypeUID);
            innerQuery.Columns.Add(tableFiles.LockerID);
            innerQuery.Columns.Add(tableFiles.LockerName);
            innerQuery.Columns.Add(tableFiles.LockDate);

        }

        public string WorkingFolder
        {
            get
            {
                // With no folder set, an archive path setting of C:\Archive\ is returned as
                // C:\Archive.
                if (string.IsNullOrEmpty(_workingFolder))
                {
                    return Application[SysKeys.FilesArchivePath].AsString.TrimEnd(System.IO.Path.DirectorySeparatorChar);
                }

                return _workingFolder;
            }
            set
            {
                // Null and empty pass. Any other value must name an existing directory, or
                // DirectoryNotFoundException is thrown before anything changes.
                if (!(string.IsNullOrEmpty(value) || new DirectoryInfo(value).Exists))
                    throw new DirectoryNotFoundException();

                // This first check compares the raw value. The second check compares after
                // trimming, so setting C:\Files\ while C:\Files is stored changes nothing and
                // raises no event.
                if (_workingFolder == value)
                    return;

                // Null stays null and empty stays empty. Going from null to empty still raises a
                // reset, although the getter result does not change.
                string folder = null;
                if (value != null)
                {
                    folder = value.TrimEnd(System.IO.Path.DirectorySeparatorChar);
                }

                if (folder != _workingFolder)
                {
                    try
                    {
                        _workingFolder = folder;
                    }
                    finally
                    {
                        // Raised in finally, so listeners get a Reset with both indices -1
                        // whenever the assignment was reached.
                        OnListChangedEvent(ListChangedType.Reset, -1, -1);
                    }
                }
            }
        }

        public AllFiles()
      : base()
        {
        }
    }
}
