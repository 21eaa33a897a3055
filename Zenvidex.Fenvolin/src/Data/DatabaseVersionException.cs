/*
 * Reports a mismatch between the client version and the database version, and exposes both
 * versions as read-only properties. A static helper builds the message text from the two versions.
 */
using System;
using System.Runtime.Serialization;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>Исключение, которое генерируется если версия клиента не соответствует версии БД.</summary>
	[Serializable]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class DatabaseVersionException : UpdateRequiredException
	{
		private DatabaseVersionException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
		
		public DatabaseVersionException(object sender, Version clientVersion, Version databaseVersion)
			: base(sender, UpdateMode.Required, GetErrorMessage((string)(Translate)LangId.DatabaseVersionRequiredBut, clientVersion, databaseVersion), ErrorCode.IncorrectDatabaseVersion)
		{
			m_clientVersion = clientVersion;
			m_databaseVersion = databaseVersion;
		}

		
		/// <summary>
		/// Both versions are rendered by ProductVersion.GetVersionName, with the client name as {0}
		/// and the database name as {1}. For example, format "client {0}, db {1}" yields the two
		/// names in that order.
		/// </summary>
		public static string GetErrorMessage(string format, Version clientVersion, Version databaseVersion)
		{
			string clientV = ProductVersion.GetVersionName(clientVersion);
			string databaseV = ProductVersion.GetVersionName(databaseVersion);
			return string.Format(format, clientV, databaseV);
		}
		
		public Version DatabaseVersion { get { return m_databaseVersion; } }
		
		public Version ClientVersion { get { return m_clientVersion; } }
		
		private readonly Version m_clientVersion;
		private readonly Version m_databaseVersion;
	}
}
