/*
 * The update index read from WebUpdater/Updater.xml: modules, each with its descriptions (per
 * language) and versions, each version with the product versions it fits and its files. Nested
 * elements fill the parent keys, and the typed rows read their columns by name.
 */
using System;
using System.Data;
using System.Linq;

namespace Zenvidex.Fenvolin.Forms.Updater
{
	public class WebUpdaterDataSet : DataSet
	{
		public WebUpdaterDataSet()
		{
			DataSetName = "Updater";
			var modules = AddTable("Modules", "Id");
			var descriptions = AddTable("Descriptions", "Language", "Title", "About");
			var versions = AddTable("Versions", "Version");
			var compatibility = AddTable("Compatibility", "VogbitVersion");
			var files = AddTable("Files", "Folder", "Name", "Vendor", "Version", "Size", "DateModified", "Description", "Md5");
			Nest(modules, descriptions);
			Nest(modules, versions);
			Nest(versions, compatibility);
			Nest(versions, files);
		}

		private DataTable AddTable(string name, params string[] columns)
		{
			var table = Tables.Add(name);
			foreach (var column in columns)
				table.Columns.Add(column, typeof(string));
			return table;
		}

		private void Nest(DataTable parent, DataTable child)
		{
			var key = parent.Columns.Add(parent.TableName + "_Key", typeof(int));
			key.AutoIncrement = true;
			key.ColumnMapping = MappingType.Hidden;
			var foreignKey = child.Columns.Add(parent.TableName + "_Key", typeof(int));
			foreignKey.ColumnMapping = MappingType.Hidden;
			Relations.Add(parent.TableName + "_" + child.TableName, key, foreignKey).Nested = true;
		}

		private static T[] Children<T>(DataRow row, string child, Func<DataRow, T> wrap) =>
			row.GetChildRows(row.Table.TableName + "_" + child).Select(wrap).ToArray();

		public ModulesRow[] Modules => Tables["Modules"].Rows.Cast<DataRow>().Select(r => new ModulesRow(r)).ToArray();

		public class ModulesRow
		{
			private readonly DataRow _row;
			internal ModulesRow(DataRow row) => _row = row;
			public string Id => _row["Id"] as string;
			public DescriptionsRow[] GetDescriptionsRows() => Children(_row, "Descriptions", r => new DescriptionsRow(r));
			public VersionsRow[] GetVersionsRows() => Children(_row, "Versions", r => new VersionsRow(r));
		}

		public class DescriptionsRow
		{
			private readonly DataRow _row;
			internal DescriptionsRow(DataRow row) => _row = row;
			public string Language => _row["Language"] as string;
			public string Title => _row["Title"] as string;
			public string About => _row["About"] as string;
		}

		public class VersionsRow
		{
			private readonly DataRow _row;
			internal VersionsRow(DataRow row) => _row = row;
			public string Version => _row["Version"] as string;
			public CompatibilityRow[] GetCompatibilityRows() => Children(_row, "Compatibility", r => new CompatibilityRow(r));
			public FilesRow[] GetFilesRows() => Children(_row, "Files", r => new FilesRow(r));
		}

		public class CompatibilityRow
		{
			private readonly DataRow _row;
			internal CompatibilityRow(DataRow row) => _row = row;
			public string VogbitVersion => _row["VogbitVersion"] as string;
		}

		public class FilesRow
		{
			private readonly DataRow _row;
			internal FilesRow(DataRow row) => _row = row;
			public string Folder => _row["Folder"] as string;
			public string Name => _row["Name"] as string;
			public string Vendor => _row["Vendor"] as string;
			public string Version => _row["Version"] as string;
			public long Size => Convert.ToInt64(_row["Size"]);
			public DateTime DateModified => Convert.ToDateTime(_row["DateModified"], System.Globalization.CultureInfo.InvariantCulture);
			public string Description => _row["Description"] as string;
			public string Md5 => _row["Md5"] as string;
		}
	}
}
