/*
 * Stand-in for SQL Server and the product's database server, which can't be had here: the start.
 *   mono SqlServer.exe --port <port> --data <folder> --login <name> --password <password>
 *        --cert <file.pfx> [--cert-password <password>] [--create <database>=<script.sql>]...
 * Each --create makes the database anew from its T-SQL script before the server listens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace SqlServer
{
	static class Program
	{
		static int Main(string[] args)
		{
			var options = new Dictionary<string, string>();
			var creates = new List<string>();
			for (int i = 0; i + 1 < args.Length; i += 2)
				if (args[i] == "--create")
					creates.Add(args[i + 1]);
				else
					options[args[i]] = args[i + 1];
			foreach (string required in new[] { "--port", "--data", "--login", "--password", "--cert" })
				if (!options.ContainsKey(required))
				{
					Console.Error.WriteLine("usage: mono SqlServer.exe --port <port> --data <folder> --login <name> --password <password> --cert <file.pfx> [--cert-password <password>] [--create <database>=<script.sql>]...");
					return 2;
				}
			options.TryGetValue("--cert-password", out string certPassword);
			using (var server = new Server(int.Parse(options["--port"]), options["--data"], options["--login"], options["--password"], new X509Certificate2(options["--cert"], certPassword ?? "")))
			{
				foreach (string create in creates)
				{
					int eq = create.IndexOf('=');
					server.CreateDatabase(create.Substring(0, eq), File.ReadAllText(create.Substring(eq + 1)));
				}
				Console.WriteLine("Listening on 127.0.0.1:" + server.Port);
				Thread.Sleep(Timeout.Infinite);
			}
			return 0;
		}
	}
}
