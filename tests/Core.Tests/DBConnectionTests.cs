using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using G = Zenvidex.Fenvolin.QB.Schema.General;

namespace Core.Tests
{
	/// <summary>The client's DBConnection against the SQL Server stand-in (stubs/SqlServer), started here on a free port.</summary>
	public class DBConnectionTests : IClassFixture<DBConnectionTests.StandIn>
	{
		const string Script = @"
CREATE TABLE General.Nomenclature (ID bigint IDENTITY(1,1) NOT NULL PRIMARY KEY, Code nvarchar(50) NOT NULL, Notation nvarchar(50) NULL, Name nvarchar(200) NULL, Comment nvarchar(max) NULL)
GO
INSERT INTO General.Nomenclature (Code, Name) VALUES (N'B-1', N'Bolt'), (N'N-1', N'Nut'), (N'B-1', N'Bolt, long')
GO
CREATE TABLE dbo.BaseClDocs (ID bigint NOT NULL, ObjectID bigint NOT NULL)
GO
INSERT INTO dbo.BaseClDocs (ID, ObjectID) VALUES (10, 1), (10, 2)
GO
INSERT INTO dbo.GLOBALID (ID, OBJECTTYPEID) VALUES (7, 83), (8, 32), (9, 88), (10, 89)
GO
CREATE TABLE system.DetailForms (FormClassName nvarchar(200) NULL)
GO
CREATE TABLE dbo.RibbonCommands (ID bigint NOT NULL PRIMARY KEY, FormClassName nvarchar(200) NULL)
GO
INSERT INTO dbo.RibbonCommands (ID, FormClassName) VALUES (100001, N'A'), (100002, N'B')
";

		/// <summary>
		/// The stand-in with one database made from the product's schema script and Script, and one whose program
		/// files (ProgramFilesScript) have no checksum column.
		/// </summary>
		public sealed class StandIn : global::Tests.Shared.StandIn
		{
			public StandIn()
			{
				Server.CreateDatabase("Fenvolin", System.IO.File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql")) + "\nGO\n" + Script);
				Server.CreateDatabase("NoChecksum", System.IO.File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql")) + "\nGO\n" + ProgramFilesScript);
			}
		}

		const string ProgramFilesScript = @"
CREATE TABLE Views.ProgramFiles (ID bigint NOT NULL PRIMARY KEY, Name nvarchar(200) NOT NULL, Folder nvarchar(200) NULL, Data varbinary(max) NULL)
GO
INSERT INTO Views.ProgramFiles (ID, Name, Data) VALUES (1, N'program-file-check.bin', 0x616263)
";

		readonly StandIn _standIn;

		public DBConnectionTests(StandIn standIn)
		{
			_standIn = standIn;
		}

		/// <summary>
		/// Opens as Application.Login does. Its liveness probe stays off: the full probe sends the licence serial
		/// number, which the licence check refuses.
		/// </summary>
		DBConnection Connect(Application app, string password = null, string database = "Fenvolin")
		{
			var connection = new DBConnection(app) { ServerName = _standIn.ServerName, Database = database, UserName = _standIn.Login, Password = password ?? _standIn.Password, SkipCheckAlive = true };
			connection.Open();
			return connection;
		}

		/// <summary>Opens the application's own connection, as Login opens it, its liveness probe held back.</summary>
		void OpenApplication(Application app, string database)
		{
			var flags = BindingFlags.NonPublic | BindingFlags.Instance;
			typeof(Application).GetMethod("OpenConnection", flags).Invoke(app, new object[] { _standIn.ServerName, database, _standIn.Login, _standIn.Password });
			var connection = typeof(Application).GetMethod("GetConnection", flags).Invoke(app, null);
			connection.GetType().GetProperty("SkipCheckAlive").SetValue(connection, true);
		}

		int Count(DBConnection connection) => Convert.ToInt32(connection.SqlQueryTable("SELECT COUNT(*) FROM General.Nomenclature", false).Rows[0][0]);

		[Fact]
		public void Open_SetsUpTheSessionAndKeepsThePacketSizeTheServerReports()
		{
			var app = new Application();
			var events = new List<AppEventType>();
			app.AppEvent += (_, e) => events.Add(e.EventType);

			using var connection = Connect(app);

			Assert.Equal(ConnectionState.Open, connection.Connection.State);
			Assert.Equal("Fenvolin", connection.Connection.Database);
			Assert.Equal(8000, connection.Connection.PacketSize);
			Assert.Equal(new[] { AppEventType.Connecting, AppEventType.Connected }, events.ToArray());
		}

		[Fact]
		public void QueryBuilderSelect_ReadsTheRowsItsParameterSelects()
		{
			SelectQuery q = SqlQuery.CreateSelectQuery();
			var sql = (SqlQuery)q;
			var n = (G.Nomenclature)q.From.Add(typeof(G.Nomenclature), "n");
			q.Columns.Add(n.ID, "ID");
			q.Columns.Add(n.Name, "Name");
			QueryParameter code = sql.Parameters.Add("Code", PropertyType.Text);
			code.Value = "B-1";
			q.Where.EqualTo(n.Code, code);
			using var connection = Connect(new Application());

			DataTable rows = connection.SqlQueryTable(sql.ToSql(null), false, sql.GetParameterArray());

			Assert.Equal(new[] { "Bolt", "Bolt, long" }, rows.Rows.Cast<DataRow>().Select(r => r["Name"]));
			Assert.Equal(new object[] { 1L, 3L }, rows.Rows.Cast<DataRow>().Select(r => r["ID"]));
		}

		[Fact]
		public void GetNewID_ReturnsTheOutputParameterOfTheProcedure()
		{
			using var connection = Connect(new Application());

			long first = connection.GetNewID("Nomenclature");
			long second = connection.GetNewID("Nomenclature");

			Assert.Equal(first + 1, second);
			Assert.Equal(second, connection.SqlQueryTable("SELECT Value FROM admin.Counters WHERE Name = @name", false, "@name", "Nomenclature").Rows[0][0]);
		}

		[Fact]
		public void RolledBackTransaction_LeavesTheTableAsItWas()
		{
			using var connection = Connect(new Application());
			int before = Count(connection);

			connection.BeginTransaction();
			connection.SqlExec("INSERT INTO General.Nomenclature (Code, Name) VALUES (@code, @name)", false, "@code", "W-1", "@name", "Washer");
			int inside = Count(connection);
			connection.Rollback();

			Assert.Equal(before + 1, inside);
			Assert.Equal(before, Count(connection));
		}

		[Fact]
		public void WithoutTheChecksumColumn_AProgramFileOfTheStoredLengthCountsAsUnchanged()
		{
			string file = Path.Combine(Path.GetDirectoryName(typeof(Application).Assembly.Location), "program-file-check.bin");
			System.IO.File.WriteAllBytes(file, new byte[] { 0x61, 0x62, 0x63 });
			var app = new Application();
			var flags = BindingFlags.NonPublic | BindingFlags.Instance;
			try
			{
				OpenApplication(app, "NoChecksum");

				Assert.False(app.CheckMD5SumField());
				Assert.Null(typeof(Application).GetMethod("GetChangedProgramFiles", flags).Invoke(app, null));
			}
			finally
			{
				app.Close();
				System.IO.File.Delete(file);
			}
		}

		[Fact]
		public void BaseDocumentChangedOnALink_MovesThatLinkAlone()
		{
			// Calculated document 10 is the base of objects 1 and 2; the link of object 1 moves to document 30.
			var app = new Application();
			try
			{
				OpenApplication(app, "Fenvolin");
				var list = new BaseCalculatedDocuments();
				list.SetCreateParams(app);
				// The link as the BaseClDocs view lists it, where ClDocID is the table's ID.
				DataTable links = app.SqlQueryTable("SELECT ID, ObjectID, ID AS ClDocID FROM dbo.BaseClDocs WHERE ObjectID = 1", false);
				links.AcceptChanges();

				links.Rows[0]["ClDocID"] = 30L;
				list.DataAdapter.UpdateDataTable(links);

				DataTable rows = app.SqlQueryTable("SELECT ID, ObjectID FROM dbo.BaseClDocs ORDER BY ObjectID", false);
				Assert.Equal(new[] { "30:1", "10:2" }, rows.Rows.Cast<DataRow>().Select(r => r["ID"] + ":" + r["ObjectID"]));
			}
			finally
			{
				app.Close();
			}
		}

		[Fact]
		public void DeletedRibbonCommand_RemovesThatCommandAlone()
		{
			var app = new Application();
			try
			{
				OpenApplication(app, "Fenvolin");
				var list = new RibbonCommands();
				list.SetCreateParams(app);
				DataTable commands = app.SqlQueryTable("SELECT ID, FormClassName FROM dbo.RibbonCommands WHERE ID = 100001", false);
				commands.AcceptChanges();

				commands.Rows[0].Delete();
				list.DataAdapter.UpdateDataTable(commands);

				DataTable rows = app.SqlQueryTable("SELECT ID FROM dbo.RibbonCommands", false);
				Assert.Equal(new object[] { 100002L }, rows.Rows.Cast<DataRow>().Select(r => r["ID"]));
			}
			finally
			{
				app.Close();
			}
		}

		[Fact]
		public void ConfigurationLists_FilterByAMasterIdOfTheirOwnType()
		{
			var app = new Application();
			try
			{
				OpenApplication(app, "Fenvolin");
				// In Script, 7 is a configuration, 8 a query, 9 a ribbon tab and 10 a ribbon tab group configuration.
				Assert.Null(app.Configuration.AttachedForms(7L, -1L));
				Assert.NotNull(app.Configuration.AttachedForms(8L, -1L));
				Assert.Equal(9L, app.Configuration.MainTabGroupConfigurations(9L).Params["RibbonTabConfigurationID"].AsLongInt);
				Assert.Equal(10L, app.Configuration.MainCommandConfigurations(10L).Params["RibbonTabGroupConfigurationID"].AsLongInt);
			}
			finally
			{
				app.Close();
			}
		}

		[Fact]
		public void LogInRefusals_EndInTheClientsExceptions()
		{
			// 18456 for a wrong password; 4060 for an unknown database, which the client then looks up on master.
			Assert.Throws<IncorrectCredentialsException>(() => Connect(new Application(), "wrong"));
			Assert.Throws<UnknownDatabaseException>(() => Connect(new Application(), database: "Missing"));
		}

		[Fact]
		public void StatementOnAMissingTable_EndsInTheClientsExceptionAndTheSessionGoesOn()
		{
			using var connection = Connect(new Application());
			var missing = Assert.Throws<SqlServerException>(() => connection.SqlQueryTable("SELECT Name FROM General.Missing", false));
			Assert.Equal(208, missing.Number);
			Assert.Equal(3, Count(connection));
		}

		[Fact]
		public void RaisedErrorWithTaggedDetails_GivesThoseDetails()
		{
			using var connection = Connect(new Application());

			var error = Assert.ThrowsAny<SqlServerException>(() => connection.SqlQueryTable("RAISERROR('Stock is short[!!1@23@errnumber@@50123@23@1!!][!!1@23@proc@@Stock_Take@23@1!!]', 16, 1)", false));

			Assert.Equal(50123, error.Number);
			Assert.Equal("Stock_Take", error.Procedure);
		}
	}
}
