/*
 * An exception for the foreign key violation error code, which the error map picks up through its
 * SqlErrorCode attribute. It takes a key name from the message under "constraint". When a
 * translation exists for that name, it reports the translation as its message.
 */
#region Using Directives

using System;
using System.Data.SqlClient;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

#endregion

namespace Zenvidex.Fenvolin.Data {
	[Serializable]
	[SqlErrorCode(SqlErrorCode.ForeignKeyViolation)]
	[ComVisible(false)]
	public class ForeignKeyViolationException : SqlServerException {
		private readonly String keyName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected ForeignKeyViolationException(SerializationInfo info, StreamingContext context):base(info, context) {
			keyName = info.GetString("KeyName");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context) {
			base.GetObjectData(info, context);
			info.AddValue("KeyName", keyName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ForeignKeyViolationException(Object sender, SqlException sourceException, SqlErrorInfo errorInfo):base(sender, sourceException, errorInfo) {
			keyName = ParseKeyName(errorInfo.Message, "constraint");
		}

		public String KeyName { [MethodImpl(MethodImplOptions.NoInlining)] get { return keyName; } }

		public override String Message {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				String value = TranslateHelper.GetValue(KeyName);
				// An unchanged result counts as "no translation", so the server's own message is
				// kept.
				if (value == KeyName)
					return base.Message;
				return value;
			}
		}
	}
}
