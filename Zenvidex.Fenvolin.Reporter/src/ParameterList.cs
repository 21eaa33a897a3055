/*
 * Collection of ParameterItem, built either from a BlankItem or from stored XML.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Reporter
{
	[System.Runtime.InteropServices.ComVisible(false)]
    class ParameterList: BaseCollection<ParameterItem>
	{
		public ParameterList(BlankItem blank)
            : base(blank)
		{
		}

		private ParameterList(XmlInfo info)
            : base(info)
        {
        }
	}
}
