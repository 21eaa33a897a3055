/*
 * Report parameter that adds a parameter name to the inherited expression data; the name is loaded
 * from and saved to XmlInfo under one key.
 */
using System.Text;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using Zenvidex.Fenvolin.Reporter.OpenXml;

namespace Zenvidex.Fenvolin.Reporter
{
	[System.Runtime.InteropServices.ComVisible(false)]
    class ParameterItem: ExpressionItem, IXmlAware 
	{
		private string _parameterName = "";
        public string ParameterName
        {
            get { return _parameterName; }
            set { _parameterName = value; }
        }

		public ParameterItem(ParameterList parameters)
            : base(parameters.Blank)
		{
			parameters.Add(this);
		}

		private ParameterItem(XmlInfo info)
            : base(info)
        {
            _parameterName = info.GetString(GlobalVars.PARAMETERITEM_PARAMETERNAME);
        }

        void IXmlAware.ToXml(XmlInfo info)
        {
            // The inherited data is written before the name, the same order the constructor uses
            // when loading.
            ToXml(info);        
            
            info.AddString(_parameterName, GlobalVars.PARAMETERITEM_PARAMETERNAME);
        }
	}
}
