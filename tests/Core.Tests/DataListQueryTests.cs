using System.Linq;
using Xunit;
using Zenvidex.Fenvolin.Data;

namespace Core.Tests
{
	/// <summary>Data lists build their select and refresh queries when they are prepared, before any SQL is sent.</summary>
	public class DataListQueryTests
	{
		[Fact]
		public void FormsList_BuildsItsQueriesAndGoesOnToTheConnection()
		{
			var forms = new UIForms(new Application(), null);

			// Past the build, the SQL text needs a connection, which is not here.
			Assert.Throws<NotConnectedException>(() => forms.Prepare());
		}

		[Fact]
		public void FilesList_SelectsTheContentFlagsItsFilesReadByName()
		{
			var files = new Files();
			files.SetCreateParams(new Application());
			Assert.Throws<NotConnectedException>(() => files.Prepare());

			var fileData = (BlobFieldPropertyDef)files.FileData;
			var columns = files.PublicSqlQuery.Columns.Cast<Zenvidex.Fenvolin.QB.SqlQueryColumn>().Select(c => c.Name).ToList();
			Assert.Contains(fileData.IsNullFieldName, columns);
			Assert.Contains(fileData.ModifiedFieldName, columns);
		}
	}
}
