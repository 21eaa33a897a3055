/*
 * Exception type for a plug-in form type that cannot be resolved; marked serializable and hidden
 * from COM; the message names the form type.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    [Serializable()]
	[ComVisible(false)]
    public class PlugInFormNotFoundException : CustomException
    {
        public PlugInFormNotFoundException(object sender, string message) :
            base(sender, message, ErrorCode.Generic)
        {
        }

        protected PlugInFormNotFoundException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
        }
    }
}
