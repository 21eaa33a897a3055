/*
 * Stand-in for SQL Server and the product's database server, which can't be had here: runs the T-SQL the
 * client sends and the product's schema script holds on SQLite. ScriptDom parses it; control flow
 * (IF, WHILE, BEGIN END, DECLARE, SET, EXEC, RETURN, RAISERROR) runs here, and each query is handed to
 * SQLite rewritten: dbo.X and [dbo].[X] name the table X, any other S.X or [S.X] the table "S.X", and
 * [db].S.X that table in the file of database db, attached to the connection;
 * variables become literals, N'..' plain strings, TOP a LIMIT, + a TADD call, scalar functions are
 * inlined. Procedures and functions are kept as their text in the table __procs. The catalogue views
 * (sys.databases, sysprocesses ...) are temporary tables filled from this stand-in's state when named.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Mono.Data.Sqlite;

namespace SqlServer
{
	/// <summary>The variables of one batch or procedure call, over the text they were parsed from.</summary>
	sealed class Scope
	{
		public readonly string Text;
		public readonly Dictionary<string, object> Vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<string, Col> _types = new Dictionary<string, Col>(StringComparer.OrdinalIgnoreCase);
		public int Status;
		public bool Returned, InProc, NoCount;

		public Scope(string text)
		{
			Text = text;
		}

		public void Declare(string name, Col type, object value)
		{
			_types[name] = type;
			Vars[name] = Coerce(type, value);
		}

		public void Assign(string name, object value)
		{
			if (!_types.TryGetValue(name, out var type))
				throw new SqlError(137, $"Must declare the scalar variable \"{name}\".");
			Vars[name] = Coerce(type, value);
		}

		static object Coerce(Col type, object v)
		{
			if (v == null || v is DBNull || type == null)
				return v is DBNull ? null : v;
			var inv = System.Globalization.CultureInfo.InvariantCulture;
			try
			{
				switch (type.Kind)
				{
					case 'i': return Convert.ToInt64(v, inv);
					case 'b': return Convert.ToInt64(v, inv) != 0;
					case 'f': return Convert.ToDouble(v, inv);
					case 'd': return Convert.ToDecimal(v, inv);
					case 's': return v is byte[] ? v : Convert.ToString(v, inv);
					case 't': return v is string s ? DateTime.Parse(s, inv) : v;
					default: return v;
				}
			}
			catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
			{
				throw new SqlError(245, $"Conversion failed when converting the value '{v}'.");
			}
		}
	}

	sealed partial class Session
	{
		[ThreadStatic] internal static Session Current;
		static readonly ConcurrentDictionary<string, TSqlStatement> Definitions = new ConcurrentDictionary<string, TSqlStatement>();
		static readonly Dictionary<string, string> Catalog = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			["sys.databases"] = "name COLLATE NOCASE, database_id, state_desc, is_trustworthy_on",
			["sysdatabases"] = "name COLLATE NOCASE, dbid",
			["sys.columns"] = "object_id, name COLLATE NOCASE, column_id",
			["sys.dm_exec_connections"] = "session_id, net_packet_size",
			["sysprocesses"] = "spid, hostname, program_name, loginame",
			["sysfiles"] = "fileid, groupid, size, name, filename",
		};
		bool _noCount, _readBack;
		internal long RowCount;

		/// <summary>Runs a schema script in a new database as the server's own login.</summary>
		internal void RunScript(string database, string script)
		{
			Current = this;
			Login = _server.Login;
			Open(database);
			RunBatch(script, new Scope(script));
		}

		static TSqlScript Parse(string text)
		{
			var script = (TSqlScript)new TSql160Parser(true).Parse(new StringReader(text), out var errors);
			if (errors.Count > 0)
				throw new SqlError(102, errors[0].Message, 15);
			return script;
		}

		internal void RunBatch(string text, Scope scope)
		{
			foreach (var batch in Parse(text).Batches)
			{
				Run(batch.Statements, scope);
				scope.Returned = false;
			}
			if (!scope.InProc)
				_noCount = scope.NoCount;
		}

		void Run(IEnumerable<TSqlStatement> statements, Scope s)
		{
			foreach (var statement in statements)
				if (!s.Returned)
					Run(statement, s);
		}

		void Run(TSqlStatement st, Scope s)
		{
			switch (st)
			{
				case BeginEndBlockStatement b:
					Run(b.StatementList.Statements, s);
					break;
				case IfStatement i:
					if (Truth(i.Predicate, s))
						Run(i.ThenStatement, s);
					else if (i.ElseStatement != null)
						Run(i.ElseStatement, s);
					break;
				case WhileStatement w:
					while (!s.Returned && Truth(w.Predicate, s))
						Run(w.Statement, s);
					break;
				case DeclareVariableStatement d:
					foreach (var v in d.Declarations)
						s.Declare(v.VariableName.Value, TypeOf(v.DataType, s.Text), v.Value == null ? null : Eval(v.Value, s));
					break;
				case SetVariableStatement v:
					s.Assign(v.Variable.Name, Eval(v.Expression, s));
					break;
				case ReturnStatement r:
					s.Status = r.Expression == null ? 0 : Convert.ToInt32(Eval(r.Expression, s));
					s.Returned = true;
					break;
				case RaiseErrorStatement e:
					var args = e.OptionalParameters.Select(p => Convert.ToString(Eval(p, s))).ToList();
					int next = 0;
					string text = Regex.Replace(Convert.ToString(Eval(e.FirstParameter, s)), @"%[-+ 0#]*\d*[sdiu]", m => next < args.Count ? args[next++] : "");
					Message(50000, text, Convert.ToByte(Eval(e.SecondParameter, s)));
					break;
				case ExecuteStatement e:
					Exec(e.ExecuteSpecification, s);
					break;
				case UseStatement u:
					string database = _server.Find(u.DatabaseName.Value) ?? throw new SqlError(911, $"Database '{u.DatabaseName.Value}' does not exist. Make sure that the name is entered correctly.");
					string old = Database;
					Open(database);
					EnvChange(1, database, old);
					break;
				case AlterDatabaseSetStatement a:
					foreach (var o in a.Options.OfType<OnOffDatabaseOption>().Where(o => o.OptionKind == DatabaseOptionKind.Trustworthy))
						lock (_server.Trustworthy)
							if (o.OptionState == OptionState.On)
								_server.Trustworthy.Add(a.UseCurrent ? Database : a.DatabaseName.Value);
							else
								_server.Trustworthy.Remove(a.UseCurrent ? Database : a.DatabaseName.Value);
					break;
				case ProcedureStatementBody p:
					Store(p.ProcedureReference.Name, "P", p, s);
					break;
				case FunctionStatementBody f:
					Store(f.Name, "F", f, s);
					break;
				case CreateTableStatement t:
					CreateTable(t, s);
					break;
				case CreateViewStatement v:
					string columns = v.Columns.Count > 0 ? " (" + string.Join(", ", v.Columns.Select(c => "[" + c.Value + "]")) + ")" : "";
					Exec("CREATE VIEW [" + Name(v.SchemaObjectName) + "]" + columns + " AS " + Render(v.SelectStatement, s));
					break;
				case SelectStatement q:
					Select(q, s);
					break;
				case InsertStatement _: case UpdateStatement _: case DeleteStatement _:
					string sql = Render(st, s);
					RowCount = Lite(() => new SqliteCommand(sql, Db).ExecuteNonQuery());
					Done(s);
					break;
				case PredicateSetStatement p when p.Options.HasFlag(SetOptions.NoCount):
					s.NoCount = p.IsOn;
					break;
				case SetOnOffStatement _: case SetCommandStatement _: case SetTransactionIsolationLevelStatement _: case CreateSchemaStatement _: case PrintStatement _:
					break;
				default:
					throw new SqlError(102, $"Incorrect syntax near '{s.Text.Substring(st.StartOffset, Math.Min(20, st.FragmentLength))}': not run by this stand-in.", 15);
			}
		}

		/// <summary>Calls a stored procedure: arguments by name, or by position when unnamed; the call's scope holds its OUTPUT values.</summary>
		internal Scope Call(string name, IList<Arg> args, bool noCount)
		{
			var p = (ProcedureStatementBody)Definition(name, "P", out string text) ?? throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
			var scope = new Scope(text) { InProc = true, NoCount = noCount };
			for (int i = 0; i < p.Parameters.Count; i++)
			{
				string param = p.Parameters[i].VariableName.Value;
				var arg = args.FirstOrDefault(a => string.Equals(a.Name, param, StringComparison.OrdinalIgnoreCase)) ?? (i < args.Count && string.IsNullOrEmpty(args[i].Name) ? args[i] : null);
				if (arg == null && p.Parameters[i].Value == null)
					throw new SqlError(201, $"Procedure or function '{name}' expects parameter '{param}', which was not supplied.");
				if (arg != null)
					arg.Param = param;
				scope.Declare(param, TypeOf(p.Parameters[i].DataType, text), arg != null ? arg.Value : Eval(p.Parameters[i].Value, scope));
			}
			var stray = args.FirstOrDefault(a => a.Param == null);
			if (stray != null)
				throw new SqlError(8145, $"{stray.Name} is not a parameter for procedure {name}.");
			Run(p.StatementList.Statements, scope);
			return scope;
		}

		void Exec(ExecuteSpecification e, Scope s)
		{
			if (e.ExecutableEntity is ExecutableStringList list)
			{
				string text = string.Concat(list.Strings.Select(x => Convert.ToString(Eval(x, s))));
				RunBatch(text, new Scope(text) { InProc = s.InProc, NoCount = s.NoCount });
				return;
			}
			var p = (ExecutableProcedureReference)e.ExecutableEntity;
			var args = p.Parameters.Select(a => new Arg { Name = a.Variable?.Name, Value = Eval(a.ParameterValue, s), Output = a.IsOutput }).ToList();
			var called = Call(Name(p.ProcedureReference.ProcedureReference.Name), args, s.NoCount);
			for (int i = 0; i < args.Count; i++)
				if (args[i].Output && p.Parameters[i].ParameterValue is VariableReference v)
					s.Assign(v.Name, called.Vars[args[i].Param]);
			if (e.Variable != null)
				s.Assign(e.Variable.Name, called.Status);
		}

		void Select(SelectStatement q, Scope s)
		{
			var spec = q.QueryExpression as QuerySpecification;
			var targets = spec?.SelectElements.OfType<SelectSetVariable>().ToList() ?? new List<SelectSetVariable>();
			string sql = Render(q, s);
			var rows = new List<object[]>();
			var cols = new List<Col>();
			Lite(() =>
			{
				using (var reader = new SqliteCommand(sql, Db).ExecuteReader())
				{
					while (reader.Read())
					{
						var row = new object[reader.FieldCount];
						reader.GetValues(row);
						rows.Add(row);
					}
					for (int i = 0; i < reader.FieldCount; i++)
					{
						// A CAST at the top of a column gives its type, as it does on SQL Server.
						var cast = spec != null && !spec.SelectElements.OfType<SelectStarExpression>().Any() && spec.SelectElements[i] is SelectScalarExpression e ? e.Expression : null;
						var type = cast is CastCall c ? TypeOf(c.DataType, s.Text) : cast is ConvertCall v ? TypeOf(v.DataType, s.Text) : null;
						var col = type ?? Col.Of(reader.GetDataTypeName(i)) ?? Col.Infer(rows.Select(r => r[i]));
						col.Name = reader.GetName(i);
						cols.Add(col);
					}
				}
				return 0;
			});
			RowCount = rows.Count;
			if (targets.Count > 0)
			{
				if (rows.Count > 0)
					for (int i = 0; i < targets.Count; i++)
						s.Assign(targets[i].Variable.Name, rows.Last()[i]);
				return;
			}
			ResultSet(cols, rows);
			Done(s);
		}

		void Done(Scope s) => Done((byte)(s.InProc ? 0xFF : 0xFD), (ushort)(s.NoCount ? 1 : 0x11), RowCount);

		object Eval(ScalarExpression e, Scope s)
		{
			string sql = "SELECT " + Render(e, s);
			object v = Lite(() => new SqliteCommand(sql, Db).ExecuteScalar());
			return v is DBNull ? null : v;
		}

		bool Truth(BooleanExpression e, Scope s)
		{
			string sql = "SELECT CASE WHEN " + Render(e, s) + " THEN 1 ELSE 0 END";
			return Convert.ToInt64(Lite(() => new SqliteCommand(sql, Db).ExecuteScalar())) == 1;
		}

		string Render(TSqlFragment f, Scope s) => new Renderer(this, s.Text, name =>
		{
			if (!s.Vars.TryGetValue(name, out var v))
				throw new SqlError(137, $"Must declare the scalar variable \"{name}\".");
			return Lit(v);
		}).Of(f);

		static Col TypeOf(DataTypeReference type, string text) => Col.Of(text.Substring(type.StartOffset, type.FragmentLength));

		void Store(SchemaObjectName name, string kind, TSqlFragment definition, Scope s)
		{
			Exec("INSERT OR REPLACE INTO __procs VALUES (" + Lit(Name(name)) + ", '" + kind + "', " + Lit(s.Text.Substring(definition.StartOffset, definition.FragmentLength)) + ")");
		}

		/// <summary>The stored procedure or function of that name, parsed, or null.</summary>
		internal TSqlStatement Definition(string name, string kind, out string text)
		{
			text = new SqliteCommand("SELECT text FROM __procs WHERE kind = '" + kind + "' AND name = " + Lit(name), Db).ExecuteScalar() as string;
			return text == null ? null : Definitions.GetOrAdd(text, t => Parse(t).Batches[0].Statements[0]);
		}

		void CreateTable(CreateTableStatement t, Scope s)
		{
			string name = Name(t.SchemaObjectName);
			var parts = new List<string>();
			string identity = null;
			foreach (var c in t.Definition.ColumnDefinitions)
			{
				string type = Regex.Replace(s.Text.Substring(c.DataType.StartOffset, c.DataType.FragmentLength), @"\(\s*max\s*\)", "", RegexOptions.IgnoreCase);
				var sb = new StringBuilder("[" + c.ColumnIdentifier.Value + "] " + type);
				if (Col.Of(type)?.Kind == 's')
					sb.Append(" COLLATE NOCASE");
				// An identity column stays nullable: a trigger gives a row inserted without it the row's id.
				if (c.IdentityOptions != null)
					identity = c.ColumnIdentifier.Value;
				foreach (var k in c.Constraints)
					if (k is NullableConstraintDefinition n && !n.Nullable && c.IdentityOptions == null)
						sb.Append(" NOT NULL");
					else if (k is UniqueConstraintDefinition u)
						sb.Append(u.IsPrimaryKey ? " PRIMARY KEY" : " UNIQUE");
				if (c.DefaultConstraint != null)
					sb.Append(" DEFAULT (" + Render(c.DefaultConstraint.Expression, s) + ")");
				parts.Add(sb.ToString());
			}
			foreach (var k in t.Definition.TableConstraints.OfType<UniqueConstraintDefinition>())
				parts.Add((k.IsPrimaryKey ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", k.Columns.Select(x => "[" + x.Column.MultiPartIdentifier.Identifiers.Last().Value + "]")) + ")");
			Exec("CREATE TABLE [" + name + "] (" + string.Join(", ", parts) + ")");
			if (identity != null)
				Exec($"CREATE TRIGGER [{name}$identity] AFTER INSERT ON [{name}] WHEN NEW.[{identity}] IS NULL BEGIN UPDATE [{name}] SET [{identity}] = NEW.rowid WHERE rowid = NEW.rowid; END");
		}

		void Exec(string sql) => Lite(() => new SqliteCommand(sql, Db).ExecuteNonQuery());

		/// <summary>Runs on SQLite, its errors turned into SQL Server's; sysprocesses changed by the statement is read back.</summary>
		T Lite<T>(Func<T> run)
		{
			try
			{
				return run();
			}
			catch (SqliteException e)
			{
				string m = e.Message.Substring(e.Message.IndexOf('\n') + 1);
				Match x;
				if ((x = Regex.Match(m, @"no such table: (?:\w+\.)??(.+)")).Success)
					throw new SqlError(208, $"Invalid object name '{x.Groups[1].Value}'.");
				if ((x = Regex.Match(m, @"no such column: (.+)")).Success)
					throw new SqlError(207, $"Invalid column name '{x.Groups[1].Value}'.");
				if ((x = Regex.Match(m, @"no such function: (.+)")).Success)
					throw new SqlError(195, $"'{x.Groups[1].Value}' is not a recognized built-in function name.", 15);
				if ((x = Regex.Match(m, @"NOT NULL constraint failed: (.+)\.(.+)")).Success)
					throw new SqlError(515, $"Cannot insert the value NULL into column '{x.Groups[2].Value}', table '{Database}.{(x.Groups[1].Value.Contains(".") ? "" : "dbo.")}{x.Groups[1].Value}'; column does not allow nulls. INSERT fails.");
				if (m.StartsWith("UNIQUE constraint failed"))
					throw new SqlError(2627, "Violation of PRIMARY KEY constraint. Cannot insert duplicate key: " + m, 14);
				if (m.Contains("database is locked"))
					throw new SqlError(1222, "Lock request time out period exceeded.");
				throw new SqlError(m.Contains("syntax error") ? 102 : 50000, m, 15);
			}
			finally
			{
				if (_readBack)
				{
					_readBack = false;
					using (var r = new SqliteCommand("SELECT spid, hostname, program_name FROM temp.sysprocesses", Db).ExecuteReader())
						while (r.Read())
							lock (_server.Sessions)
								foreach (var session in _server.Sessions.Where(x => x.Spid == r.GetInt64(0)))
								{
									session.Host = Convert.ToString(r.GetValue(1));
									session.App = Convert.ToString(r.GetValue(2));
								}
				}
			}
		}

		/// <summary>Fills the catalogue view of that name, if it is one, from the server's state.</summary>
		internal void Touch(string name)
		{
			if (!Catalog.TryGetValue(name, out string columns))
				return;
			Exec($"CREATE TEMP TABLE IF NOT EXISTS [{name}] ({columns})");
			Exec($"DELETE FROM temp.[{name}]");
			var databases = _server.Databases;
			Session[] sessions;
			lock (_server.Sessions)
				sessions = _server.Sessions.ToArray();
			IEnumerable<object[]> rows;
			switch (name.ToLowerInvariant())
			{
				case "sys.databases":
					lock (_server.Trustworthy)
						rows = databases.Select((d, i) => new object[] { d, i + 1, "ONLINE", _server.Trustworthy.Contains(d) }).ToList();
					break;
				case "sysdatabases":
					rows = databases.Select((d, i) => new object[] { d, i + 1 });
					break;
				case "sys.dm_exec_connections":
					rows = sessions.Select(x => new object[] { x.Spid, x.PacketSize });
					break;
				case "sysprocesses":
					rows = sessions.Select(x => new object[] { x.Spid, x.Host, x.App, x.Login });
					break;
				case "sysfiles":
					rows = new[] { new object[] { 1, 1, new FileInfo(_server.PathOf(Database)).Length / 8192, Database, _server.PathOf(Database) }, new object[] { 2, 0, 0, Database + "_log", "" } };
					break;
				default:
					rows = new object[0][];
					Exec("INSERT INTO temp.[sys.columns] SELECT m.rowid, p.name, p.cid + 1 FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type IN ('table', 'view')");
					break;
			}
			foreach (var row in rows)
				Exec($"INSERT INTO temp.[{name}] VALUES ({string.Join(", ", row.Select(Lit))})");
			_readBack = name.Equals("sysprocesses", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>OBJECT_ID: the table's or view's SQLite rowid, a procedure's or function's plus 1000000; [db].S.X looks in database db.</summary>
		internal object ObjectId(string text)
		{
			var parts = Parts(text);
			string db = parts.Length > 2 ? Attach(parts[parts.Length - 3]) : "main", name = NameOf(text);
			if (db == null)
				return DBNull.Value;
			return new SqliteCommand("SELECT rowid FROM " + db + ".sqlite_master WHERE type IN ('table', 'view') AND name = " + Lit(name) + " COLLATE NOCASE UNION ALL SELECT rowid + 1000000 FROM " + db + ".__procs WHERE name = " + Lit(name), Db).ExecuteScalar() ?? DBNull.Value;
		}

		static string[] Parts(string text) => Regex.Matches(text, @"\[([^\]]*)\]|([^.\[\]]+)").Cast<Match>().Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value.Trim()).ToArray();

		/// <summary>The object a name in text stands for: X, dbo.X, [dbo].[X] name X; S.X, [S].[X], [S.X] name S.X.</summary>
		internal static string NameOf(string text)
		{
			var parts = Parts(text);
			return parts.Length > 1 ? Map(parts[parts.Length - 2], parts[parts.Length - 1]) : parts.FirstOrDefault() ?? "";
		}

		static string Name(SchemaObjectName n) => Map(n.SchemaIdentifier?.Value, n.BaseIdentifier.Value);

		static string Map(string schema, string name) => schema == null || schema.Equals("dbo", StringComparison.OrdinalIgnoreCase) ? name : schema + "." + name;

		internal static string Lit(object v)
		{
			switch (v)
			{
				case null: case DBNull _: return "NULL";
				case string s: return "'" + s.Replace("'", "''") + "'";
				case byte[] b: return "X'" + BitConverter.ToString(b).Replace("-", "") + "'";
				case bool b: return b ? "1" : "0";
				case DateTime d: return "'" + d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv) + "'";
				case Guid g: return "'" + g.ToString().ToUpperInvariant() + "'";
				case double d: return d.ToString("R", Inv);
				case float f: return ((double)f).ToString("R", Inv);
				default: return Convert.ToString(v, Inv);
			}
		}

		/// <summary>
		/// Rewrites one fragment into SQLite's SQL. Edits are collected after a node's children, so an edit of a node
		/// is built from its children's rewritten text and replaces their edits.
		/// </summary>
		sealed class Renderer : TSqlFragmentVisitor
		{
			readonly Session _session;
			readonly string _text;
			readonly Func<string, string> _variable;
			readonly List<(int Start, int End, string Text)> _edits = new List<(int, int, string)>();

			public Renderer(Session session, string text, Func<string, string> variable)
			{
				_session = session;
				_text = text;
				_variable = variable;
			}

			public string Of(TSqlFragment f)
			{
				f.Accept(this);
				// ScriptDom leaves the keyword out of an EXISTS predicate's span.
				return (f is ExistsPredicate ? "EXISTS " : "") + Text(f);
			}

			string Text(TSqlFragment f) => Text(f.StartOffset, f.StartOffset + f.FragmentLength);

			string Text(int from, int to)
			{
				var sb = new StringBuilder();
				int at = from;
				foreach (var e in _edits.Where(e => e.Start >= from && e.End <= to).OrderBy(e => e.Start).ThenByDescending(e => e.End))
					if (e.Start >= at)
					{
						sb.Append(_text, at, e.Start - at).Append(e.Text);
						at = e.End;
					}
				return sb.Append(_text, at, to - at).ToString();
			}

			void Edit(TSqlFragment f, string text) => _edits.Add((f.StartOffset, f.StartOffset + f.FragmentLength, text));

			public override void ExplicitVisit(SchemaObjectName node)
			{
				string name = Name(node);
				if (node.DatabaseIdentifier != null)
				{
					string db = _session.Attach(node.DatabaseIdentifier.Value) ?? throw new SqlError(208, $"Invalid object name '{Text(node)}'.");
					Edit(node, db + ".[" + name + "]");
					return;
				}
				_session.Touch(name);
				Edit(node, "[" + name + "]");
			}

			public override void ExplicitVisit(StringLiteral node)
			{
				if (node.IsNational)
					_edits.Add((node.StartOffset, node.StartOffset + 1, ""));
			}

			public override void ExplicitVisit(BinaryLiteral node) => Edit(node, "X'" + node.Value.Substring(2) + "'");

			public override void ExplicitVisit(VariableReference node) => Edit(node, _variable(node.Name));

			public override void ExplicitVisit(GlobalVariableExpression node)
			{
				switch (node.Name.ToUpperInvariant())
				{
					case "@@SPID": Edit(node, Lit(_session.Spid)); break;
					case "@@ROWCOUNT": Edit(node, Lit(_session.RowCount)); break;
					case "@@IDENTITY": Edit(node, "last_insert_rowid()"); break;
					case "@@TRANCOUNT": Edit(node, _session._transaction != 0 ? "1" : "0"); break;
					case "@@SERVERNAME": Edit(node, "'localhost'"); break;
					case "@@VERSION": Edit(node, "'SqlServer stand-in 11.0 on SQLite'"); break;
					default: throw new SqlError(137, $"Must declare the scalar variable \"{node.Name}\".");
				}
			}

			public override void ExplicitVisit(ParameterlessCall node)
			{
				Edit(node, node.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? "GETDATE()" : Lit(_session.Login));
			}

			public override void ExplicitVisit(FunctionCall node)
			{
				base.ExplicitVisit(node);
				if (node.CallTarget is MultiPartIdentifierCallTarget target)
				{
					Edit(node, Inline(Map(target.MultiPartIdentifier.Identifiers.Last().Value, node.FunctionName.Value), node.Parameters));
					return;
				}
				switch (node.FunctionName.Value.ToUpperInvariant())
				{
					case "ISNULL": Edit(node.FunctionName, "ifnull"); break;
					case "SCOPE_IDENTITY": Edit(node.FunctionName, "last_insert_rowid"); break;
					case "DB_NAME": Edit(node, Lit(_session.Database)); break;
					case "SUSER_SNAME": case "SUSER_NAME": Edit(node, Lit(_session.Login)); break;
					case "HOST_NAME": Edit(node, Lit(_session.Host)); break;
					case "APP_NAME": Edit(node, Lit(_session.App)); break;
				}
			}

			/// <summary>A scalar function's RETURN expression with its parameters replaced by the call's arguments.</summary>
			string Inline(string name, IList<ScalarExpression> args)
			{
				var f = (FunctionStatementBody)_session.Definition(name, "F", out string text) ?? throw new SqlError(4121, $"Cannot find the user-defined function \"{name}\".");
				var body = f.StatementList.Statements.SelectMany(x => x is BeginEndBlockStatement b ? b.StatementList.Statements : (IEnumerable<TSqlStatement>)new[] { x });
				var ret = body.OfType<ReturnStatement>().FirstOrDefault() ?? throw new SqlError(102, $"Function {name} holds more than RETURN (expression).");
				var values = f.Parameters.Select((p, i) => (p.VariableName.Value, i < args.Count ? "(" + Text(args[i]) + ")" : "NULL")).ToDictionary(p => p.Item1, p => p.Item2, StringComparer.OrdinalIgnoreCase);
				return "(" + new Renderer(_session, text, v => values.TryGetValue(v, out var a) ? a : throw new SqlError(137, $"Must declare the scalar variable \"{v}\".")).Of(ret.Expression) + ")";
			}

			public override void ExplicitVisit(CastCall node)
			{
				base.ExplicitVisit(node);
				Edit(node.DataType, Affinity(node.DataType));
			}

			public override void ExplicitVisit(ConvertCall node)
			{
				base.ExplicitVisit(node);
				Edit(node, "CAST(" + Text(node.Parameter) + " AS " + Affinity(node.DataType) + ")");
			}

			string Affinity(DataTypeReference type)
			{
				switch (TypeOf(type, _text)?.Kind)
				{
					case 'i': case 'b': return "INTEGER";
					case 'f': case 'd': return "REAL";
					case 'x': return "BLOB";
					default: return "TEXT";
				}
			}

			public override void ExplicitVisit(BinaryExpression node)
			{
				base.ExplicitVisit(node);
				if (node.BinaryExpressionType == BinaryExpressionType.Add)
					Edit(node, "TADD(" + Text(node.FirstExpression) + ", " + Text(node.SecondExpression) + ")");
			}

			public override void ExplicitVisit(QuerySpecification node)
			{
				base.ExplicitVisit(node);
				if (node.TopRowFilter == null)
					return;
				Edit(node.TopRowFilter, "");
				int end = node.StartOffset + node.FragmentLength;
				_edits.Add((end, end, " LIMIT " + Text(node.TopRowFilter.Expression)));
			}

			public override void ExplicitVisit(SelectSetVariable node)
			{
				base.ExplicitVisit(node);
				Edit(node, Text(node.Expression));
			}

			public override void ExplicitVisit(AssignmentSetClause node)
			{
				base.ExplicitVisit(node);
				if (node.Column != null)
					Edit(node.Column, "[" + node.Column.MultiPartIdentifier.Identifiers.Last().Value + "]");
			}
		}
	}
}
