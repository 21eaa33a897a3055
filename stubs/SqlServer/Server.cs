/*
 * Stand-in for SQL Server and the product's database server, which can't be had here. It listens on a
 * loopback port, speaks TDS to System.Data.SqlClient (one thread a connection) and keeps each database in
 * one SQLite file of its data folder, named by the database; master is always there. It accepts the one
 * login it was started with, and creates a database from a T-SQL script.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServer
{
	public sealed class Server : IDisposable
	{
		readonly TcpListener _listener;
		int _lastSpid = 50;

		internal readonly string Folder, Login, Password;
		internal readonly X509Certificate2 Certificate;
		/// <summary>Databases with TRUSTWORTHY ON, set by ALTER DATABASE.</summary>
		internal readonly HashSet<string> Trustworthy = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		internal readonly List<Session> Sessions = new List<Session>();

		static Server()
		{
			// The T-SQL built-ins SQLite lacks, bound to every connection opened after this.
			foreach (var type in typeof(Server).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(SqliteFunction))))
				SqliteFunction.RegisterFunction(type);
		}

		/// <summary>Listens on 127.0.0.1 at the port (0: a free one, see Port).</summary>
		public Server(int port, string folder, string login, string password, X509Certificate2 certificate)
		{
			Folder = folder;
			Login = login;
			Password = password;
			Certificate = certificate;
			Directory.CreateDirectory(folder);
			if (!File.Exists(PathOf("master")))
				SqliteConnection.CreateFile(PathOf("master"));
			_listener = new TcpListener(IPAddress.Loopback, port);
			_listener.Start();
			new Thread(Accept) { IsBackground = true }.Start();
		}

		public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

		internal string PathOf(string database) => Path.Combine(Folder, database + ".db");

		internal string[] Databases => Directory.GetFiles(Folder, "*.db").Select(Path.GetFileNameWithoutExtension).OrderBy(n => n).ToArray();

		internal string Find(string database) => Databases.FirstOrDefault(d => string.Equals(d, database, StringComparison.OrdinalIgnoreCase));

		/// <summary>Creates the database (replacing one of that name) and runs the script in it, batches split at GO.</summary>
		public void CreateDatabase(string name, string script)
		{
			File.Delete(PathOf(name));
			SqliteConnection.CreateFile(PathOf(name));
			using (var session = new Session(this, null, 0))
				session.RunScript(name, script);
		}

		void Accept()
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = _listener.AcceptTcpClient();
				}
				catch (Exception)
				{
					return;
				}
				var session = new Session(this, client, (short)Interlocked.Increment(ref _lastSpid));
				new Thread(session.Run) { IsBackground = true }.Start();
			}
		}

		public void Dispose()
		{
			_listener.Stop();
		}
	}
}
