/*
 * Builds a query that lists each file directly inside a folder next to any stored object file of
 * the same name. Each file's name, last write time and length become a row of constants. These
 * rows are unioned into a source aliased BACKUP, which is left-joined to the ObjectFiles view on
 * name, so a file with no stored match keeps a null object name. FileExplorer keeps no state.
 */
using System.IO;
using Zenvidex.Fenvolin.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.Export;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main.Archive
{
    public sealed class AllFilesGridForm
    { 
    }



    /// <summary>
    /// 电子文件管理器
    /// </summary>
    public static class FileExplorer
    {


        #region 获取文件

        /// <summary>
        /// 获得文件比较查询
        /// </summary>
        /// <param name="folderName">文件夹名</param>
        /// <returns>文件比较查询</returns>
        internal static SqlQuery GetCompareFilesQuery(string folderName)
        {
            DirectoryInfo dir = new DirectoryInfo(folderName);
            // Subfolders are not searched, and a folder that does not exist throws
            // DirectoryNotFoundException.
            FileInfo[] files = dir.GetFiles();

            SqlQuery result = new SqlQuery();
            SelectQuery q = result.CreateQuery();
            result.Add(q);

            UnionSource entries = q.From.AddUnion("BACKUP");
            foreach (var innerFile in files)
            {
                SourceQuery file = entries.CreateQuery();
                file.Columns.Add(innerFile.Name, "Name");
                file.Columns.Add(Converter.ToSQL(innerFile.LastWriteTime), "ModifiedTime");
                // The length is cast to double, so a 1,024-byte file gives the constant 1024.0.
                file.Columns.Add((double)innerFile.Length, "Size");
                entries.Union.Add(file, UnionType.Union);
            }

            ObjectFiles ds = q.From.AddView<ObjectFiles>("[OBJECT]");
            q.Joins.Add(entries.LeftJoin(ds, new Condition().EqualTo(entries.Columns["Name"], ds.Name)));

            // The output aliases differ from their sources: Name comes out as Folder and
            // Size as Length.
            q.Columns.Add(entries.Columns["Name"], "Folder");
            q.Columns.Add(entries.Columns["ModifiedTime"], "ModifiedTime");
            q.Columns.Add(entries.Columns["Size"], "Length");
            q.Columns.Add(ds.Name);

            return result;
        }

        public static BizObjectList GetFiles(string folderName)
        {
            GetCompareFilesQuery(folderName);

            return null;
        }

        #endregion
    }
}
