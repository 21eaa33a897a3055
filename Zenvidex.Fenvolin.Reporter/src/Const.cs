/*
 * Names the reporter's own code reads: the cell keywords Tools.GetRule matches (upper case, as
 * the text is upper-cased before it is compared), and the XML keys the element and parameter
 * items are stored under. Each value is written from its name.
 */
namespace Zenvidex.Fenvolin.Reporter
{
	[System.Runtime.InteropServices.ComVisible(false)]
	internal static class Const
	{
		public const string QueryTag = "QUERY";
		public const string UserQueryTag = "USERQUERY";
		public const string CalculatedValueTag = "CALCULATEDVALUE";
		public const string PictureFileTag = "PICTUREFILE";
		public const string PictureTag = "PICTURE";
		public const string PageNumberTag = "PAGENUMBER";
		public const string PagesTotalTag = "PAGESTOTAL";
		public const string BlankPageNumberTag = "BLANKPAGENUMBER";
		public const string BlankPagesTotalTag = "BLANKPAGESTOTAL";
		public const string DocRowNumberTag = "DOCROWNUMBER";
		public const string ItemNumberTag = "ITEMNUMBER";
		public const string PageRowNumberTag = "PAGEROWNUMBER";
		public const string DataSourceRecordTag = "DATASOURCERECORD";
		public const string DataConsourceRecordTag = "DATACONSOURCERECORD";
		public const string DataSourceRecordCountTag = "DATASOURCERECORDCOUNT";
		public const string DataConsourceRecordCountTag = "DATACONSOURCERECORDCOUNT";
		public const string FormNumberTag = "FORMNUMBER";
		public const string PreviousItemWrappedTag = "PREVIOUSITEMWRAPPED";
		public const string OnWrapTag = "ONWRAP";
		public const string OnNextItemForRecordTag = "ONNEXTITEMFORRECORD";
		public const string GroupChangeTag = "GROUPCHANGE";
		public const string GroupStartTag = "GROUPSTART";
		public const string GroupEndTag = "GROUPEND";
		public const string EmptyRowTag = "EMPTYROW";
		public const string EndOfDocTag = "ENDOFDOC";
	}

	[System.Runtime.InteropServices.ComVisible(false)]
	internal static class GlobalVars
	{
		public const string ELEMENT_WORDWRAP = "WordWrap";
		public const string ELEMENT_RECREATEONWORDWRAP = "RecreateOnWordWrap";
		public const string ELEMENT_ONLYTEXT = "OnlyText";
		public const string ELEMENT_COLUMN = "Column";
		public const string PARAMETERITEM_PARAMETERNAME = "ParameterName";
	}
}
