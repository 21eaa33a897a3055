/*
 * Stand-in for SQL Server and the product's database server, which can't be had here: one client
 * connection in TDS 7.4 as System.Data.SqlClient speaks it. PRELOGIN answers encryption required, the TLS
 * handshake travels in PRELOGIN packets and then TLS carries the whole session; LOGIN7 is checked against
 * the one login; then SQL batches, RPCs (sp_executesql and stored procedures by name, OUTPUT parameters
 * as RETURNVALUE) and transaction requests are answered with result sets, DONE and ERROR tokens.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Text;
using Mono.Data.Sqlite;

namespace SqlServer
{
	/// <summary>An error with SQL Server's number, sent to the client as an ERROR token.</summary>
	sealed class SqlError : Exception
	{
		public readonly int Number;
		public readonly byte Class;

		public SqlError(int number, string message, byte cls = 16) : base(message)
		{
			Number = number;
			Class = cls;
		}
	}

	/// <summary>A column or parameter type as sent in TDS: i int (Size bytes), b bit, f float, d decimal, t datetime, g guid, s nvarchar, x varbinary.</summary>
	sealed class Col
	{
		public string Name = "";
		public char Kind;
		public byte Size = 4, Scale;

		public Col(char kind, byte size = 4, byte scale = 0)
		{
			Kind = kind;
			Size = size;
			Scale = scale;
		}

		/// <summary>The type a T-SQL type name stands for, or null for none (an expression's column).</summary>
		public static Col Of(string type)
		{
			string t = (type ?? "").ToLowerInvariant();
			if (t.StartsWith("bigint")) return new Col('i', 8);
			if (t.StartsWith("int")) return new Col('i', 4);
			if (t.StartsWith("smallint")) return new Col('i', 2);
			if (t.StartsWith("tinyint")) return new Col('i', 1);
			if (t.StartsWith("bit")) return new Col('b');
			if (t.StartsWith("float") || t.StartsWith("real")) return new Col('f');
			if (t.StartsWith("decimal") || t.StartsWith("numeric"))
			{
				var scale = System.Text.RegularExpressions.Regex.Match(t, @",\s*(\d+)");
				return new Col('d', 17, scale.Success ? byte.Parse(scale.Groups[1].Value) : (byte)0);
			}
			if (t.Contains("money")) return new Col('d', 17, 4);
			if (t.StartsWith("date") || t.StartsWith("smalldatetime")) return new Col('t');
			if (t.StartsWith("uniqueidentifier")) return new Col('g');
			if (t.Contains("char") || t.Contains("text") || t.StartsWith("sysname") || t.StartsWith("xml")) return new Col('s');
			if (t.Contains("binary") || t.StartsWith("image")) return new Col('x');
			return null;
		}

		/// <summary>The type of an expression's column, from the values it holds.</summary>
		public static Col Infer(IEnumerable<object> values)
		{
			object v = values.FirstOrDefault(x => !(x is DBNull) && x != null);
			switch (v)
			{
				case long _: case int _: case short _: case byte _:
					return new Col('i', values.Any(x => x is long l && (l > int.MaxValue || l < int.MinValue)) ? (byte)8 : (byte)4);
				case double _: case float _: return new Col('f');
				case decimal _: return new Col('d', 17, 4);
				case string _: return new Col('s');
				case byte[] _: return new Col('x');
				case bool _: return new Col('b');
				case DateTime _: return new Col('t');
				case Guid _: return new Col('g');
				default: return new Col('i');
			}
		}
	}

	/// <summary>An RPC or EXEC argument; Param is the procedure's parameter it went to.</summary>
	sealed class Arg
	{
		public string Name, Param;
		public object Value;
		public bool Output;
		public Col Type;
	}

	/// <summary>Carries the TLS handshake inside TDS PRELOGIN packets, then passes the TLS records through.</summary>
	sealed class TdsTls : Stream
	{
		readonly Stream _inner;
		byte[] _packet = new byte[0];
		int _at;
		public bool Handshake = true;

		public TdsTls(Stream inner)
		{
			_inner = inner;
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (!Handshake)
				return _inner.Read(buffer, offset, count);
			if (_at == _packet.Length)
			{
				var header = Session.ReadExactly(_inner, 8);
				_packet = Session.ReadExactly(_inner, (header[2] << 8 | header[3]) - 8);
				_at = 0;
			}
			int n = Math.Min(count, _packet.Length - _at);
			Array.Copy(_packet, _at, buffer, offset, n);
			_at += n;
			return n;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (!Handshake)
				_inner.Write(buffer, offset, count);
			else
				Session.WritePackets(_inner, 0x12, 0, 4096, buffer, offset, count);
		}

		public override void Flush() => _inner.Flush();
		public override bool CanRead => true;
		public override bool CanWrite => true;
		public override bool CanSeek => false;
		public override long Length => throw new NotSupportedException();
		public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
		public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
		public override void SetLength(long value) => throw new NotSupportedException();
	}

	sealed partial class Session : IDisposable
	{
		static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		readonly Server _server;
		readonly TcpClient _client;
		Stream _stream;
		readonly MemoryStream _out = new MemoryStream();
		readonly BinaryWriter W;
		long _transaction, _transactions;
		bool _failed;

		internal readonly short Spid;
		internal string Database, Login, Host = "", App = "";
		internal int PacketSize = 4096;
		internal SqliteConnection Db;
		const string Procs = "__procs (name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT, text TEXT)";
		readonly HashSet<string> _attached = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		public Session(Server server, TcpClient client, short spid)
		{
			_server = server;
			_client = client;
			Spid = spid;
			W = new BinaryWriter(_out, Encoding.Unicode);
		}

		public void Run()
		{
			Current = this;
			lock (_server.Sessions)
				_server.Sessions.Add(this);
			try
			{
				_stream = _client.GetStream();
				Read();
				PreLogin();
				var tls = new TdsTls(_stream);
				var ssl = new SslStream(tls);
				ssl.AuthenticateAsServer(_server.Certificate, false, SslProtocols.Tls12, false);
				tls.Handshake = false;
				_stream = ssl;
				if (!LogIn(Read().Data))
					return;
				for (var m = Read(); m.Data != null; m = Read())
					Request(m.Type, m.Data);
			}
			catch (IOException)
			{
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
			}
			finally
			{
				lock (_server.Sessions)
					_server.Sessions.Remove(this);
				Dispose();
			}
		}

		public void Dispose()
		{
			Db?.Dispose();
			_client?.Close();
		}

		internal static byte[] ReadExactly(Stream stream, int count)
		{
			var b = new byte[count];
			for (int n = 0, r; n < count; n += r)
				if ((r = stream.Read(b, n, count - n)) == 0)
					throw new EndOfStreamException();
			return b;
		}

		internal static void WritePackets(Stream stream, byte type, short spid, int size, byte[] data, int offset, int count)
		{
			byte id = 1;
			do
			{
				int n = Math.Min(count, size - 8);
				stream.Write(new byte[] { type, (byte)(n == count ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), (byte)(spid >> 8), (byte)spid, id++, 0 }, 0, 8);
				stream.Write(data, offset, n);
				offset += n;
				count -= n;
			}
			while (count > 0);
			stream.Flush();
		}

		/// <summary>One message, reassembled from its packets; Data is null at the end of the stream.</summary>
		(byte Type, byte[] Data) Read()
		{
			var message = new MemoryStream();
			byte[] header;
			do
			{
				try
				{
					header = ReadExactly(_stream, 8);
				}
				catch (EndOfStreamException)
				{
					return (0, null);
				}
				message.Write(ReadExactly(_stream, (header[2] << 8 | header[3]) - 8), 0, (header[2] << 8 | header[3]) - 8);
			}
			while ((header[1] & 1) == 0);
			return (header[0], message.ToArray());
		}

		void Send()
		{
			WritePackets(_stream, 0x04, Spid, PacketSize, _out.GetBuffer(), 0, (int)_out.Length);
			_out.SetLength(0);
		}

		void PreLogin()
		{
			// VERSION 11.0, ENCRYPTION required (a client that asks for none encrypts all the same), INSTOPT, THREADID, MARS off.
			W.Write(new byte[] { 0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF, 11, 0, 0x0C, 0x38, 0, 0, 3, 0, 0 });
			Send();
		}

		bool LogIn(byte[] d)
		{
			string Text(int at) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, at), BitConverter.ToUInt16(d, at + 2) * 2);
			var password = new byte[BitConverter.ToUInt16(d, 46) * 2];
			for (int i = 0; i < password.Length; i++)
			{
				int b = d[BitConverter.ToUInt16(d, 44) + i] ^ 0xA5;
				password[i] = (byte)(b << 4 | b >> 4);
			}
			Host = Text(36);
			Login = Text(40);
			App = Text(48);
			string database = Text(68);
			if (Login != _server.Login || Encoding.Unicode.GetString(password) != _server.Password)
				return Refuse(18456, $"Login failed for user '{Login}'.", 14);
			string found = _server.Find(database.Length == 0 ? "master" : database);
			if (found == null)
				return Refuse(4060, $"Cannot open database \"{database}\" requested by the login. The login failed.", 11);
			Open(found);
			EnvChange(1, Database, "master");
			EnvChange(7, Collation, new byte[0]);
			Token(0xAD, () =>
			{
				W.Write((byte)1);
				W.Write(new byte[] { 0x74, 0, 0, 4 });
				BVarChar("SqlServer stand-in");
				W.Write(new byte[] { 11, 0, 0x0C, 0x38 });
			});
			int size = BitConverter.ToInt32(d, 8);
			EnvChange(4, size.ToString(Inv), PacketSize.ToString(Inv));
			Done(0xFD, 0, 0);
			Send();
			PacketSize = size;
			return true;
		}

		bool Refuse(int number, string message, byte cls)
		{
			Message(number, message, cls);
			Done(0xFD, 2, 0);
			Send();
			return false;
		}

		internal void Open(string database)
		{
			Db?.Dispose();
			Db = new SqliteConnection("Data Source=" + _server.PathOf(database));
			Db.Open();
			Database = database;
			_attached.Clear();
			Exec("CREATE TABLE IF NOT EXISTS " + Procs);
		}

		/// <summary>The SQLite schema of a database named in a three-part name (attached to this connection), or null for none.</summary>
		internal string Attach(string database)
		{
			string found = _server.Find(database);
			if (found == null || found.Equals(Database, StringComparison.OrdinalIgnoreCase))
				return found == null ? null : "main";
			if (_attached.Add(found))
			{
				Exec("ATTACH DATABASE " + Lit(_server.PathOf(found)) + " AS [" + found + "]");
				Exec("CREATE TABLE IF NOT EXISTS [" + found + "]." + Procs);
			}
			return "[" + found + "]";
		}

		void Request(byte type, byte[] d)
		{
			_failed = false;
			if (type == 6)
			{
				Done(0xFD, 0x20, 0);
				Send();
				return;
			}
			int at = BitConverter.ToInt32(d, 0);
			try
			{
				if (type == 1)
				{
					string text = Encoding.Unicode.GetString(d, at, d.Length - at);
					RunBatch(text, new Scope(text) { NoCount = _noCount });
					Done(0xFD, (ushort)(_failed ? 2 : 0), 0);
				}
				else if (type == 3)
					Rpc(new BinaryReader(new MemoryStream(d, at, d.Length - at)));
				else if (type == 14)
					TransactionRequest(BitConverter.ToUInt16(d, at));
			}
			catch (SqlError e)
			{
				Message(e.Number, e.Message, e.Class);
				Done((byte)(type == 3 ? 0xFE : 0xFD), 2, 0);
			}
			Send();
		}

		void Rpc(BinaryReader r)
		{
			int length = r.ReadUInt16();
			string proc = length == 0xFFFF ? (r.ReadUInt16() == 10 ? null : throw new SqlError(2812, "Only sp_executesql is served by id.")) : Encoding.Unicode.GetString(r.ReadBytes(length * 2));
			r.ReadUInt16();
			var args = new List<Arg>();
			while (r.BaseStream.Position < r.BaseStream.Length)
			{
				var arg = new Arg { Name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2)) };
				arg.Output = (r.ReadByte() & 1) != 0;
				arg.Value = ReadValue(r, out arg.Type);
				if (arg.Name.Length > 0 && arg.Name[0] != '@')
					arg.Name = "@" + arg.Name;
				args.Add(arg);
			}
			Scope scope;
			if (proc == null)
			{
				string text = (string)args[0].Value;
				scope = new Scope(text) { InProc = true, NoCount = _noCount };
				foreach (var a in args.Skip(2))
					scope.Declare(a.Param = a.Name, a.Type, a.Value);
				RunBatch(text, scope);
			}
			else
				scope = Call(NameOf(proc), args, _noCount);
			W.Write((byte)0x79);
			W.Write(scope.Status);
			for (int i = 0; i < args.Count; i++)
				if (args[i].Output)
				{
					W.Write((byte)0xAC);
					W.Write((ushort)i);
					BVarChar(args[i].Name);
					W.Write((byte)1);
					W.Write(0);
					W.Write((ushort)1);
					WriteType(args[i].Type);
					WriteValue(args[i].Type, scope.Vars[args[i].Param]);
				}
			Done(0xFE, (ushort)(_failed ? 2 : 0), 0);
		}

		void TransactionRequest(int request)
		{
			byte[] id = BitConverter.GetBytes(_transaction), none = new byte[0];
			if (request == 5)
			{
				Exec("BEGIN");
				_transaction = ++_transactions;
				EnvChange(8, BitConverter.GetBytes(_transaction), none);
			}
			else if (request == 7 || request == 8)
			{
				_transaction = 0;
				Exec(request == 7 ? "COMMIT" : "ROLLBACK");
				EnvChange((byte)(request == 7 ? 9 : 10), none, id);
			}
			Done(0xFD, 0, 0);
		}

		/// <summary>One parameter's TYPE_INFO and value as SqlClient sends them.</summary>
		static object ReadValue(BinaryReader r, out Col type)
		{
			byte t = r.ReadByte(), scale = 0;
			int max = 0;
			switch (t)
			{
				case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
					max = r.ReadByte();
					break;
				case 0x6A: case 0x6C:
					max = r.ReadByte();
					r.ReadByte();
					scale = r.ReadByte();
					break;
				case 0x28:
					break;
				case 0xA5: case 0xAD:
					max = r.ReadUInt16();
					break;
				case 0xA7: case 0xAF: case 0xE7: case 0xEF:
					max = r.ReadUInt16();
					r.ReadBytes(5);
					break;
				default:
					throw new SqlError(8016, $"The parameter type 0x{t:X2} is not supported here.");
			}
			type = t == 0x26 ? new Col('i', (byte)max) : t == 0x68 ? new Col('b') : t == 0x6D ? new Col('f') : t == 0x24 ? new Col('g')
				: t == 0x6F || t == 0x28 ? new Col('t') : t == 0x6A || t == 0x6C || t == 0x6E ? new Col('d', 17, t == 0x6E ? (byte)4 : scale)
				: t == 0xA5 || t == 0xAD ? new Col('x') : new Col('s');
			byte[] b;
			if (t >= 0xA5 && max == 0xFFFF)
			{
				if (r.ReadUInt64() == ulong.MaxValue)
					return null;
				var chunks = new MemoryStream();
				for (uint n; (n = r.ReadUInt32()) != 0;)
					chunks.Write(r.ReadBytes((int)n), 0, (int)n);
				b = chunks.ToArray();
			}
			else
			{
				int n = t >= 0xA5 ? r.ReadUInt16() : r.ReadByte();
				if (n == 0xFFFF || (n == 0 && t < 0xA5))
					return null;
				b = r.ReadBytes(n);
			}
			switch (t)
			{
				case 0xE7: case 0xEF: return Encoding.Unicode.GetString(b);
				case 0xA7: case 0xAF: return Encoding.GetEncoding(1252).GetString(b);
				case 0xA5: case 0xAD: return b;
				case 0x26: return b.Length == 1 ? b[0] : b.Length == 2 ? BitConverter.ToInt16(b, 0) : b.Length == 4 ? BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0);
				case 0x68: return b[0] != 0;
				case 0x6D: return b.Length == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
				case 0x6E: return (b.Length == 4 ? BitConverter.ToInt32(b, 0) : (long)BitConverter.ToInt32(b, 0) << 32 | BitConverter.ToUInt32(b, 4)) / 10000m;
				case 0x6A: case 0x6C:
					Array.Resize(ref b, 17);
					return new decimal(BitConverter.ToInt32(b, 1), BitConverter.ToInt32(b, 5), BitConverter.ToInt32(b, 9), b[0] == 0, scale);
				case 0x6F:
					return b.Length == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
						: new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3));
				case 0x28: return new DateTime(1, 1, 1).AddDays(b[0] | b[1] << 8 | b[2] << 16);
				default: return new Guid(b);
			}
		}

		void BVarChar(string s)
		{
			W.Write((byte)s.Length);
			W.Write(Encoding.Unicode.GetBytes(s));
		}

		/// <summary>A token with a USHORT length before its body.</summary>
		void Token(byte token, Action body)
		{
			W.Write(token);
			long at = _out.Position;
			W.Write((ushort)0);
			body();
			long end = _out.Position;
			_out.Position = at;
			W.Write((ushort)(end - at - 2));
			_out.Position = end;
		}

		void EnvChange(byte type, string value, string old) => Token(0xE3, () => { W.Write(type); BVarChar(value); BVarChar(old); });

		void EnvChange(byte type, byte[] value, byte[] old) => Token(0xE3, () => { W.Write(type); W.Write((byte)value.Length); W.Write(value); W.Write((byte)old.Length); W.Write(old); });

		internal void Message(int number, string text, byte cls = 16)
		{
			_failed |= cls > 10;
			Token((byte)(cls > 10 ? 0xAA : 0xAB), () =>
			{
				W.Write(number);
				W.Write((byte)1);
				W.Write(cls);
				W.Write((ushort)text.Length);
				W.Write(Encoding.Unicode.GetBytes(text));
				BVarChar("localhost");
				BVarChar("");
				W.Write(1);
			});
		}

		/// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF); status 0x01 more, 0x02 error, 0x10 count.</summary>
		void Done(byte token, ushort status, long count)
		{
			W.Write(token);
			W.Write(status);
			W.Write((ushort)0);
			W.Write(count);
		}

		void ResultSet(IList<Col> cols, List<object[]> rows)
		{
			W.Write((byte)0x81);
			W.Write((ushort)cols.Count);
			foreach (var c in cols)
			{
				W.Write(0);
				W.Write((ushort)1);
				WriteType(c);
				BVarChar(c.Name);
			}
			foreach (var row in rows)
			{
				W.Write((byte)0xD1);
				for (int i = 0; i < cols.Count; i++)
					WriteValue(cols[i], row[i]);
			}
		}

		void WriteType(Col c)
		{
			switch (c.Kind)
			{
				case 'i': W.Write(new byte[] { 0x26, c.Size }); break;
				case 'b': W.Write(new byte[] { 0x68, 1 }); break;
				case 'f': W.Write(new byte[] { 0x6D, 8 }); break;
				case 'd': W.Write(new byte[] { 0x6A, 17, 38, c.Scale }); break;
				case 't': W.Write(new byte[] { 0x6F, 8 }); break;
				case 'g': W.Write(new byte[] { 0x24, 16 }); break;
				case 's': W.Write(new byte[] { 0xE7, 0xFF, 0xFF }); W.Write(Collation); break;
				default: W.Write(new byte[] { 0xA5, 0xFF, 0xFF }); break;
			}
		}

		void WriteValue(Col c, object v)
		{
			if (v == null || v is DBNull)
			{
				if (c.Kind == 's' || c.Kind == 'x')
					W.Write(ulong.MaxValue);
				else
					W.Write((byte)0);
				return;
			}
			switch (c.Kind)
			{
				case 'i':
					long l = Convert.ToInt64(v, Inv);
					W.Write(c.Size);
					W.Write(BitConverter.GetBytes(l), 0, c.Size);
					break;
				case 'b':
					W.Write((byte)1);
					W.Write(Convert.ToBoolean(v, Inv));
					break;
				case 'f':
					W.Write((byte)8);
					W.Write(Convert.ToDouble(v, Inv));
					break;
				case 'd':
					var bits = decimal.GetBits(decimal.Truncate(Math.Round(Convert.ToDecimal(v, Inv), c.Scale) * (decimal)Math.Pow(10, c.Scale)));
					W.Write((byte)17);
					W.Write((byte)(bits[3] < 0 ? 0 : 1));
					W.Write(bits[0]);
					W.Write(bits[1]);
					W.Write(bits[2]);
					W.Write(0);
					break;
				case 't':
					var t = v is DateTime dt ? dt : DateTime.Parse(Convert.ToString(v, Inv), Inv);
					W.Write((byte)8);
					W.Write((t.Date - new DateTime(1900, 1, 1)).Days);
					W.Write((uint)Math.Round(t.TimeOfDay.TotalMilliseconds * 0.3));
					break;
				case 'g':
					W.Write((byte)16);
					W.Write((v is Guid g ? g : new Guid(v.ToString())).ToByteArray());
					break;
				default:
					var b = c.Kind == 's' ? Encoding.Unicode.GetBytes(Convert.ToString(v, Inv)) : (byte[])v;
					W.Write((ulong)b.Length);
					if (b.Length > 0)
					{
						W.Write(b.Length);
						W.Write(b);
					}
					W.Write(0);
					break;
			}
		}
	}
}
