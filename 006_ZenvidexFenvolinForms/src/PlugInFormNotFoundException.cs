/*
 * Exception type for a plug-in form type that cannot be resolved; marked serializable and hidden
 * from COM, with only the deserialization constructor here.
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
        protected PlugInFormNotFoundException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
        }
    }
}
