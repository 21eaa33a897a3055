/*
 * Raised when a plug-in changes a toolbar or status-bar item it does not own.
 */
using System;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	[Serializable]
	public class ToolBarAccessDeniedException : ToolBarException
	{
		public ToolBarAccessDeniedException(object sender)
			: base(sender, new TranslateHelper(LangId.AccessDenied, true, LangId.AccessDenied).Value)
		{
		}

		protected ToolBarAccessDeniedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
