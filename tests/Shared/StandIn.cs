using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Xunit;

namespace Tests.Shared
{
	/// <summary>
	/// The SQL Server stand-in (stubs/SqlServer) started in-process on a free port, with a self-signed certificate for
	/// localhost trusted through cert-sync in a Mono store of the tests' own (XDG_CONFIG_HOME).
	/// </summary>
	public class StandIn : IDisposable
	{
		public readonly SqlServer.Server Server;
		public readonly string Login = "fenvolin";
		public readonly string Password = Guid.NewGuid().ToString("N");
		readonly string _folder = Path.Combine(Path.GetTempPath(), "sqlserver-" + Guid.NewGuid().ToString("N"));
		readonly string _config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

		public StandIn()
		{
			Directory.CreateDirectory(_folder);
			Run("openssl", "req -x509 -newkey rsa:2048 -nodes -keyout key.pem -out cert.pem -days 1 -subj /CN=localhost -addext subjectAltName=DNS:localhost");
			Run("openssl", "pkcs12 -export -legacy -in cert.pem -inkey key.pem -out cert.pfx -passout pass:");
			Run("cert-sync", "--user cert.pem");
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(_folder, "config"));
			Server = new SqlServer.Server(0, Path.Combine(_folder, "data"), Login, Password, new X509Certificate2(Path.Combine(_folder, "cert.pfx"), ""));
		}

		/// <summary>The server name the client connects to.</summary>
		public string ServerName => "localhost," + Server.Port;

		void Run(string program, string arguments)
		{
			var start = new ProcessStartInfo(program, arguments) { WorkingDirectory = _folder, UseShellExecute = false };
			start.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(_folder, "config");
			using var process = Process.Start(start);
			process.WaitForExit();
			Assert.True(process.ExitCode == 0, program + " " + arguments);
		}

		public void Dispose()
		{
			Server.Dispose();
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _config);
			Directory.Delete(_folder, true);
		}
	}
}
