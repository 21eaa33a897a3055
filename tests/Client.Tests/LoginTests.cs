using System;
using System.Collections;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using Zenvidex.Fenvolin.Forms;
using Form = System.Windows.Forms.Form;

namespace Client.Tests
{
	/// <summary>The login dialog against the SQL Server stand-in, behind the licence check, as the shell opens it.</summary>
	public class LoginTests : IClassFixture<LoginTests.Databases>, IDisposable
	{
		/// <summary>The product database made from the schema script, one of another version and one of another program.</summary>
		public sealed class Databases : global::Tests.Shared.StandIn
		{
			public Databases()
			{
				string schema = File.ReadAllText(Path.Combine(Path.GetDirectoryName(ClientDomain.ClientExe), "Schema.sql"));
				Server.CreateDatabase("Fenvolin", schema + $"\nGO\nINSERT INTO dbo.Employees (ID, LoginName) VALUES (1, N'other'), (7, N'{Login}')\nINSERT INTO dbo.GLOBALID (ID, OBJECTTYPEID) VALUES (500, 33), (501, 8)");
				Server.CreateDatabase("Old", schema + "\nGO\nUPDATE dbo.DbInfo SET BuildNumber = 63000");
				Server.CreateDatabase("Other", "CREATE TABLE dbo.Items (ID int NOT NULL)");
			}

			public int Count(string sql)
			{
				using var connection = new SqlConnection($"Data Source={ServerName};User ID={Login};Password={Password}");
				connection.Open();
				return Convert.ToInt32(new SqlCommand(sql, connection).ExecuteScalar());
			}
		}

		readonly Databases _standIn;

		public LoginTests(Databases standIn) => _standIn = standIn;

		public void Dispose()
		{
			foreach (var dialog in ClientDomain.LicenceDialogs())
				dialog.Kill();
		}

		ClientDomain Client(string name)
		{
			var client = ClientDomain.Create(name);
			client.Set("server", _standIn.ServerName);
			client.Set("login", _standIn.Login);
			client.Set("password", _standIn.Password);
			return client;
		}

		static string Data(string name) => (string)AppDomain.CurrentDomain.GetData(name);

		/// <summary>Shows the main form, whose first showing opens the login dialog on the server, database and login of the settings.</summary>
		static string ShowMainForm()
		{
			Zenvidex.Fenvolin.Data.Application.Settings.ServerName = Data("server");
			Zenvidex.Fenvolin.Data.Application.Settings.DatabaseName = "Fenvolin";
			Zenvidex.Fenvolin.Data.Application.Settings.IntegratedSecurity = false;
			Zenvidex.Fenvolin.Data.Application.Settings.UserName = Data("login");
			Application.MainForm.Show();
			System.Windows.Forms.Application.DoEvents();
			return "active: " + Application.CurrentInstance.IsActive;
		}

		static void Enter(Form form, string database, string password)
		{
			form.Controls.Find("cbDatabaseName", true).Single().Text = database;
			form.Controls.Find("tePassword", true).Single().Text = password;
		}

		/// <summary>
		/// What "choose database" runs on each server its grid lists: the grid's browser with the embedded script. The grid
		/// itself lists only the servers the SqlClient network browse, the Windows services and SqlLocalDB give, which Mono
		/// does not have (their threads throw NotImplementedException, which ends the process), so it runs on the stand-in.
		/// </summary>
		static string ChooseDatabase()
		{
			var type = typeof(ConnectionsGridForm).Assembly.GetType("Zenvidex.Fenvolin.Forms.Connections+DatabaseBrowser");
			var browser = Activator.CreateInstance(type, BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { Data("server"), false, Data("login"), Data("password") }, null);
			type.GetMethod("Browse").Invoke(browser, new[] { browser });
			var found = (IEnumerable)type.GetProperty("Databases", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(browser);
			return string.Join(", ", found.Cast<object>().Select(d => d.GetType().GetProperty("Name").GetValue(d) + " " + d.GetType().GetProperty("Version").GetValue(d)));
		}

		[Fact]
		public void LoginDialogListsTheDatabasesAndItsLoginRunsOnTheServerUpToTheLicenceCheck()
		{
			var client = Client("login");
			client.Steps("LogInDialog", form =>
			{
				Enter(form, "Fenvolin", Data("password"));
				var databases = (DevExpress.XtraEditors.ComboBoxEdit)form.Controls.Find("cbDatabaseName", true).Single();
				databases.ShowPopup();
				databases.CancelPopup();
				string listed = "databases: " + string.Join(", ", databases.Properties.Items.Cast<object>()) + "; products: " + ChooseDatabase();
				form.AcceptButton.PerformClick();
				return listed;
			});

			var seen = client.Run(ShowMainForm);

			Assert.Contains("databases: Fenvolin, master, Old, Other; products: Fenvolin 1.1.64003.2601, Old 1.1.63000.2601", seen);
			Assert.Contains(seen, s => s.StartsWith("ErrorDialog") && s.Contains("The license is invalid (status 0x20000001)"));
			Assert.Equal("active: False", seen.Last());
			// The login's last statement before the licence check sets TRUSTWORTHY; then its session has ended.
			Assert.Equal(1, _standIn.Count("SELECT COUNT(*) FROM sys.databases WHERE name = N'Fenvolin' AND is_trustworthy_on = 1"));
			Assert.Equal(0, _standIn.Count($"SELECT COUNT(*) FROM sysprocesses WHERE program_name = N'{Zenvidex.Fenvolin.Data.CommonProductInfo.ProgramName}'"));
			// The library's own (COM) entry ends the same.
			Assert.Equal("The license is invalid (status 0x20000001).", client.Run(() =>
			{
				try { new Zenvidex.Fenvolin.Data.Application().Login(Data("server"), "Fenvolin", Data("login"), Data("password")); }
				catch (Exception e) { return e.Message; }
				return "logged in";
			}).Last());
		}

		/// <summary>
		/// Behind the licence line, on the connection that Login opens (its liveness probe held back, as Login holds it): the
		/// current user that ConnectPlugIns reads, and the type check of a component collection.
		/// </summary>
		[Fact]
		public void BehindTheLicenceTheCurrentUserAndTheObjectTypesAreReadFromTheSchema()
		{
			var seen = Client("user").Run(() =>
			{
				var app = new Zenvidex.Fenvolin.Data.Application();
				var flags = BindingFlags.NonPublic | BindingFlags.Instance;
				typeof(Zenvidex.Fenvolin.Data.Application).GetMethod("OpenConnection", flags).Invoke(app, new object[] { Data("server"), "Fenvolin", Data("login"), Data("password") });
				var connection = typeof(Zenvidex.Fenvolin.Data.Application).GetMethod("GetConnection", flags).Invoke(app, null);
				connection.GetType().GetProperty("SkipCheckAlive").SetValue(connection, true);
				string read = $"{app.CurrentUserId} {app.General.Components(500) != null} {app.General.Components(501) != null}";
				app.Close();
				return read;
			});

			Assert.Equal("7 True False", seen.Last());
		}

		[Fact]
		public void LoginDialogShowsTheClientsMessagesForAWrongPasswordAnotherProgramsDatabaseAndAnotherVersion()
		{
			var client = Client("errors");
			client.Steps("LogInDialog", form =>
			{
				foreach (var (database, password) in new[] { ("Fenvolin", "wrong"), ("Other", Data("password")), ("Old", Data("password")) })
				{
					Enter(form, database, password);
					form.AcceptButton.PerformClick();
				}
				return "tried";
			});

			var errors = client.Run(ShowMainForm).Where(s => s.StartsWith("ErrorDialog")).ToArray();

			Assert.Equal(3, errors.Length);
			// 18456: the client's message is a hidden string, so its id is shown.
			Assert.Contains("IncorrectCredentialsException", errors[0]);
			Assert.Contains("Message\n  68170\n", errors[0]);
			Assert.Contains("The database has no table dbo.DbInfo: it is not a database of this program.", errors[1]);
			// Another version stops the login before its structure check and TRUSTWORTHY; the licence check in the
			// login's finally (the connection's full probe sends the serial number) then replaces the version message.
			Assert.Contains("The license is invalid (status 0x20000001)", errors[2]);
			Assert.Equal(0, _standIn.Count("SELECT COUNT(*) FROM sys.databases WHERE name = N'Old' AND is_trustworthy_on = 1"));
		}
	}
}
