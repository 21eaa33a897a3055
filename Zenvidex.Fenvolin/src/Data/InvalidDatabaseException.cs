/*
 * Exception carrying a sender and message, tagged ErrorCode.InvalidDatabaseException; its internal
 * constructor limits creation to this assembly.
 */
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data.Properties;
using Zenvidex.Fenvolin.Platform;

namespace Zenvidex.Fenvolin.Data
{
	public class InvalidDatabaseException : CustomException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal InvalidDatabaseException(object sender, string message)
			: base(sender, message, ErrorCode.InvalidDatabaseException)
		{
		}
	}
}
