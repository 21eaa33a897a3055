/*
 * Holds one report element's layout options (word wrap, recreate-on-wrap, text-only output and
 * target column) and reads and writes them through XmlInfo, next to the inherited expression data.
 */
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using Zenvidex.Fenvolin.Reporter.OpenXml;

namespace Zenvidex.Fenvolin.Reporter
{
	[System.Runtime.InteropServices.ComVisible(false)]
    class ElementItem: ExpressionItem, IXmlAware 
	{		
		public int Column;

		public bool WordWrap = false;

        public bool RecreateOnWordWrap = false;

        public float PageTotal = 0;

        public string ValueForWordWrap;

		public bool OnlyText = false;
        public ElementItem(ElementList elements)
            : base(elements.Blank)
        {
            ValueForWordWrap = "";
            elements.Add(this);
        }

        /// <summary>
        /// Builds an element from stored XML; ValueForWordWrap starts empty.
        /// </summary>
        private ElementItem(XmlInfo info)
            : base(info)
        {

			WordWrap = info.GetBool(GlobalVars.ELEMENT_WORDWRAP);

            RecreateOnWordWrap = info.GetBool(GlobalVars.ELEMENT_RECREATEONWORDWRAP);

			OnlyText = info.GetBool(GlobalVars.ELEMENT_ONLYTEXT);

			Column = info.GetInt(GlobalVars.ELEMENT_COLUMN);

            ValueForWordWrap = "";
        }

        void IXmlAware.ToXml(XmlInfo info)
        {
            // The inherited data is written first, then the four options under the same keys the
            // constructor reads; PageTotal and ValueForWordWrap are not saved.
            ToXml(info);

            info.AddBool(WordWrap, GlobalVars.ELEMENT_WORDWRAP);

            info.AddBool(RecreateOnWordWrap, GlobalVars.ELEMENT_RECREATEONWORDWRAP);

            info.AddBool(OnlyText, GlobalVars.ELEMENT_ONLYTEXT);

            info.AddInt(Column, GlobalVars.ELEMENT_COLUMN);            
        }
	}
}
