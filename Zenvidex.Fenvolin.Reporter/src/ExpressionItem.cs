/*
 * Turns a cell's expression text into a Rule plus parsed settings, then produces the cell's text
 * when asked. Setting Expression or Rule on an item built from a BlankItem runs PrepareRule. Its
 * per-rule parsers strip keywords, look up user queries, calculated values and options, and fill
 * the private fields. GetValue later dispatches on the same Rule and reads the Reporter's current
 * records, counters and flags, or runs a query and flattens its table into one string. Picture
 * rules wrap another rule and route its result through a file writer. The XML constructor and
 * ToXml persist only the fields each rule uses.
 */
using System;
using System.Collections;
using System.Data;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using System.IO;
using System.Runtime.InteropServices;
using System.Data.OleDb;

namespace Zenvidex.Fenvolin.Reporter {
	/// <summary>
	/// One template cell's expression. Items created with a BlankItem parse eagerly in the setters.
	/// Items read from XML skip parsing and use the stored fields, so for any rule the two
	/// constructors must leave the same fields populated.
	/// </summary>
	[ComVisible(false)]
	internal class ExpressionItem : IXmlAware {
		/// <summary>
		/// Owning template. It gives access to the sheet name for error text, the user queries,
		/// connections and calculated values, and, through Blanks, the Reporter.
		/// </summary>
		private readonly BlankItem _blank;
		private string _expression;
		private Rule _rule;
		private Query _query;
		private string _queryNotation;
		/// <summary>
		/// Text put between non-blank query rows in place of Tools.NewRowCode. It is cleared
		/// whenever a value number is chosen or a picture rule is prepared.
		/// </summary>
		private string _separator;
		/// <summary>
		/// Zero-based row of the query result to show; -1 means join all non-blank rows.
		/// </summary>
		private int _valueNumber;
		private readonly ParameterList _parameters;
		private UserQueryItem _userQuery;
		private string _connectionStringName;
		/// <summary>
		/// Picture scaling mode. It is Stretch unless the expression names #AsIs or
		/// #OnlyMiniaturize.
		/// </summary>
		private Rule _zoom;
		/// <summary>
		/// Inner rule that a Picture expression wraps; GetValue_Picture dispatches on it.
		/// </summary>
		private Rule _pictureRule;
		private Rule _pictureFileRule;
		/// <summary>
		/// While true, ReadPropValue writes cell bytes to a file and returns its path instead of
		/// the text. Only GetValue_Picture raises it.
		/// </summary>
		private bool _flgReadPicture;
		private CalculatedValueItem _calculatedValue;
		/// <summary>
		/// For field rules, a zero-based column index, or -1 when _fieldName is used instead. For
		/// the Numeric rule, the literal number.
		/// </summary>
		private int _numeric;
		private string _fieldName;
		public CharDictionary CharDictionary;
		/// <summary>
		/// True only for items built from a BlankItem; it gates the re-parsing done by the Rule and
		/// Expression setters.
		/// </summary>
		private readonly bool _flgPrepareRule;
		private int _mergeAreaRowsCount;
		private int _mergeAreaColumnsCount;
		private float _columnWidth;
		private int _stringCount;
		/// <summary>
		/// Starts with Rule.None and an empty expression, so no parser runs until both Expression
		/// and Rule are set.
		/// </summary>
		public ExpressionItem(BlankItem blank) {
			_flgPrepareRule = true;
			_blank = blank;
			_rule = Rule.None;
			_expression = "";
			_parameters = new ParameterList(blank);
			_flgReadPicture = false;
			_valueNumber = -1;
			_separator = "";
			_queryNotation = "";
			_connectionStringName = "";
		}
		/// <summary>
		/// Normalises CR LF pairs in the computed text to a bare LF, so "a\r\nb" becomes "a\nb".
		/// Lone CR characters are left as they are.
		/// </summary>
		public String Value {
			get { return GetValue().Replace(Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString(), Convert.ToChar(10).ToString()); }
		}
		public Reporter Reporter {
			get { return _blank.Blanks.Reporter; }
		}
		public BlankItem Blank {
			get { return _blank; }
		}
		/// <summary>
		/// Filled lazily by FindQuery the first time a Query rule is evaluated, then reused on
		/// later evaluations.
		/// </summary>
		public Query Query {
			get { return _query; }
		}
		public String QueryNotation {
			get { return _queryNotation; }
			set {
				if(_queryNotation==value) return;
				_queryNotation=value;
			}
		}
		public UserQueryItem UserQuery {
			get { return _userQuery; }
		}
		public String ConnectionStringName {
			get { return _connectionStringName; }
		}
		public Rule Zoom {
			get { return _zoom; }
		}
		/// <summary>
		/// Each assignment re-parses the current expression with the current rule. An empty
		/// expression parses nothing, so whichever of Expression and Rule is assigned second does
		/// the parsing.
		/// </summary>
		public Rule Rule {
			get { return _rule; }
			set {
				_rule=value;
				if(_flgPrepareRule) PrepareRule(_rule);
			}
		}
		/// <summary>
		/// Picture and PictureFile parsing overwrite _expression with the wrapped part. Reading
		/// Expression afterwards returns that inner text, not the text that was set.
		/// </summary>
		public String Expression {
			get { return _expression; }
			set {
				_expression=value;
				if(_flgPrepareRule) PrepareRule(_rule);
			}
		}
		public ParameterList Parameters {
			get { return _parameters; }
		}
		public int MergeAreaRowsCount {
			get { return _mergeAreaRowsCount; }
			set { _mergeAreaRowsCount=value; }
		}
		public int MergeAreaColumnsCount {
			get { return _mergeAreaColumnsCount; }
			set { _mergeAreaColumnsCount=value; }
		}
		public float ColumnWidth {
			get { return _columnWidth; }
			set { _columnWidth=value; }
		}
		public int StringCount {
			get { return _stringCount; }
			set { _stringCount=value; }
		}
		/// <summary>
		/// Runs only for a non-empty expression. Rules without a case here, such as the counters or
		/// Text, need no parsing and are handled entirely in GetValue.
		/// </summary>
		private void PrepareRule(Rule rule) {
			if(_expression.Length>0)
				switch(rule) {
					case Rule.Query:
						PrepareRule_Query();
						break;
					case Rule.UserQuery:
						PrepareRule_UserQuery();
						break;
					case Rule.GeneralUserQuery:
						PrepareRule_GeneralUserQuery();
						break;
					case Rule.Picture:
						PrepareRule_Picture();
						break;
					case Rule.PictureFile:
						PrepareRule_PictureFile();
						break;
					case Rule.CalculatedValue:
						PrepareRule_CalculatedValue();
						break;
					case Rule.Numeric:
						PrepareRule_Numeric();
						break;
					case Rule.MinusFieldDS:
						PrepareRule_MinusFieldDS();
						break;
					case Rule.PlusFieldDS:
						PrepareRule_PlusFieldDS();
						break;
					case Rule.FieldDS:
						PrepareRule_FieldDS();
						break;
					case Rule.MinusFieldDCS:
						PrepareRule_MinusFieldDCS();
						break;
					case Rule.PlusFieldDCS:
						PrepareRule_PlusFieldDCS();
						break;
					case Rule.FieldDCS:
						PrepareRule_FieldDCS();
						break;
				}
		}
		/// <summary>
		/// The text after the two-character prefix names the field: a non-negative integer is a
		/// column index, and anything else is a column name. A suffix of "3" gives _numeric 3,
		/// while "Price" gives _fieldName "Price" and _numeric -1. A negative number or an empty
		/// suffix throws with the sheet name and the expression.
		/// </summary>
		private void PrepareRule_MinusFieldDS() {
			int number;
			String amount=Tools.Mid(_expression, 2);
			if(int.TryParse(amount, out number)) {
				if(number>=0) {
					_numeric=number;
					_fieldName="";
					return;
				} else throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+String.Format(Translate.Key(845), Tools.NewRowCode)+_expression);
			}
			if(amount.Length>0) {
				_fieldName=amount;
				_numeric=-1;
				return;
			} else throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+String.Format(Translate.Key(845), Tools.NewRowCode)+_expression);
		}
		/// <summary>
		/// Same parsing as PrepareRule_MinusFieldDS; the Plus variant differs only in which record
		/// GetValue reads.
		/// </summary>
		private void PrepareRule_PlusFieldDS() {
			int number;
			String amount=Tools.Mid(_expression, 2);
			if(int.TryParse(amount, out number)) {
				if(number>=0) {
					_numeric=number;
					_fieldName="";
					return;
				} else throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+String.Format(Translate.Key(845), Tools.NewRowCode)+_expression);
			}
			if(amount.Length>0) {
				_fieldName=amount;
				_numeric=-1;
				return;
			} else throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+String.Format(Translate.Key(845), Tools.NewRowCode)+_expression);
		}
		/// <summary>
		/// Same parsing as the two-character variants, but the prefix here is one character long.
		/// </summary>
		private void PrepareRule_FieldDS() {
			int number;
			String amount=Tools.Mid(_expression, 1);
			if(int.TryParse(amount, out number)) {
				if(number>=0) {
					_numeric=number;
					_fieldName="";
					return;
				} else throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+String.Format(Translate.Key(845), Tools.NewRowCode)+_expression);
			}
			if(amount.Length>0) {
				_fieldName=amount;
				_numeric=-1;
				return;
			} else throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+String.Format(Translate.Key(845), Tools.NewRowCode)+_expression);
		}
		/// <summary>
		/// Same parsing for DataConsource fields; only the rule value tells the two sources apart
		/// later.
		/// </summary>
		private void PrepareRule_MinusFieldDCS() {
			int number;
			String amount=Tools.Mid(_expression, 2);
			if(int.TryParse(amount, out number)) {
				if(number>=0) {
					_numeric=number;
					_fieldName="";
					return;
				} else throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+String.Format(Translate.Key(845), Tools.NewRowCode)+_expression);
			}
			if(amount.Length>0) {
				_fieldName=amount;
				_numeric=-1;
				return;
			} else throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+String.Format(Translate.Key(845), Tools.NewRowCode)+_expression);
		}
		/// <summary>
		/// Same parsing as PrepareRule_MinusFieldDCS; GetValue reads the next record instead.
		/// </summary>
		private void PrepareRule_PlusFieldDCS() {
			int number;
			String amount=Tools.Mid(_expression, 2);
			if(int.TryParse(amount, out number)) {
				if(number>=0) {
					_numeric=number;
					_fieldName="";
					return;
				} else throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+String.Format(Translate.Key(845), Tools.NewRowCode)+_expression);
			}
			if(amount.Length>0) {
				_fieldName=amount;
				_numeric=-1;
				return;
			} else throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+String.Format(Translate.Key(845), Tools.NewRowCode)+_expression);
		}
		/// <summary>
		/// One-character prefix, otherwise parsed like the other field rules.
		/// </summary>
		private void PrepareRule_FieldDCS() {
			int number;
			String amount=Tools.Mid(_expression, 1);
			if(int.TryParse(amount, out number)) {
				if(number>=0) {
					_numeric=number;
					_fieldName="";
					return;
				} else throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+String.Format(Translate.Key(845), Tools.NewRowCode)+_expression);
			}
			if(amount.Length>0) {
				_fieldName=amount;
				_numeric=-1;
				return;
			} else throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+String.Format(Translate.Key(845), Tools.NewRowCode)+_expression);
		}
		/// <summary>
		/// The whole expression must parse as an integer, sign allowed. Otherwise an exception
		/// carrying the sheet name and the expression is thrown.
		/// </summary>
		private void PrepareRule_Numeric() {
			int number;
			if(int.TryParse(_expression, out number)) _numeric=number;
			else throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+Translate.Key(1536)+Tools.NewRowCode+_expression);
		}
		/// <summary>
		/// The number after #Calculation is a one-based position in the blank's CalculatedValues,
		/// so "#Calculation2" selects element 1. int.Parse throws on a non-numeric suffix, and a
		/// number above the count throws the translated error.
		/// </summary>
		private void PrepareRule_CalculatedValue() {
			int position=int.Parse(Tools.Mid(_expression, "#Calculation".Length));
			if(position<=_blank.CalculatedValues.Count) _calculatedValue=_blank.CalculatedValues[position-1];
			else throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+Translate.Key(1520)+Tools.NewRowCode+_expression);
		}
		/// <summary>
		/// Strips #PictureFile and an optional zoom keyword, matched ignoring case with Stretch as
		/// the default, then classifies the rest. The inner rule must be known and rank before
		/// Rule.Picture in the enum, which admits CalculatedValue. The expression is then replaced
		/// by the inner text and parsed recursively, so the inner rule's fields are set while _rule
		/// stays PictureFile.
		/// </summary>
		private void PrepareRule_PictureFile() {
			string exp=Tools.Mid(_expression, "#PictureFile".Length).TrimStart();
			if(Tools.Left(exp, "#Stretch".Length).ToUpper()=="#STRETCH") {
				_zoom=Rule.Stretch;
				exp=Tools.Mid(exp, "#Stretch".Length).TrimStart();
			} else if(Tools.Left(exp, "#AsIs".Length).ToUpper()=="#ASIS") {
				_zoom=Rule.AsIs;
				exp=Tools.Mid(exp, "#AsIs".Length).TrimStart();
			} else if(Tools.Left(exp, "#OnlyMiniaturize".Length).ToUpper()=="#ONLYMINIATURIZE") {
				_zoom=Rule.OnlyMiniaturize;
				exp=Tools.Mid(exp, "#OnlyMiniaturize".Length).TrimStart();
			} else _zoom=Rule.Stretch;
			_pictureFileRule=Tools.GetRule(exp);
			if(_pictureFileRule==Rule.None||_pictureFileRule>=Rule.Picture) {
				throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+String.Format(Translate.Key(845), Tools.NewRowCode)+_expression);
			} else {
				_expression=exp;
				PrepareRule(_pictureFileRule);
			}
		}
		/// <summary>
		/// Like PrepareRule_PictureFile, but the inner rule must rank before Rule.CalculatedValue.
		/// The separator is cleared after the inner parse, so the rows of a multi-row picture
		/// result are joined with Tools.NewRowCode.
		/// </summary>
		private void PrepareRule_Picture() {
			string exp=Tools.Mid(_expression, "#Picture".Length).TrimStart();
			if(Tools.Left(exp, "#Stretch".Length).ToUpper()=="#STRETCH") {
				_zoom=Rule.Stretch;
				exp=Tools.Mid(exp, "#Stretch".Length).TrimStart();
			} else if(Tools.Left(exp, "#AsIs".Length).ToUpper()=="#ASIS") {
				_zoom=Rule.AsIs;
				exp=Tools.Mid(exp, "#AsIs".Length).TrimStart();
			} else if(Tools.Left(exp, "#OnlyMiniaturize".Length).ToUpper()=="#ONLYMINIATURIZE") {
				_zoom=Rule.OnlyMiniaturize;
				exp=Tools.Mid(exp, "#OnlyMiniaturize".Length).TrimStart();
			} else _zoom=Rule.Stretch;
			_pictureRule=Tools.GetRule(exp);
			if(_pictureRule==Rule.None||_pictureRule>=Rule.CalculatedValue) {
				throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+String.Format(Translate.Key(845), Tools.NewRowCode)+_expression);
			} else {
				_expression=exp;
				PrepareRule(_pictureRule);
				_separator="";
			}
		}
		/// <summary>
		/// Expects "#UserQuery name:options". The text up to the first colon is the query name,
		/// compared exactly against the blank's user queries; the first match wins. Anything after
		/// the colon goes to InterpretationAuxPart. An empty name or an unmatched one throws.
		/// </summary>
		private void PrepareRule_UserQuery() {
			string exp=Tools.Mid(_expression, "#UserQuery".Length).TrimStart();
			if(exp.Length==0) throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+Translate.Key(1544)+Tools.NewRowCode+_expression);
			int index=exp.IndexOf(":");
			String queryName;
			if(index==-1) {
				queryName=exp;
				exp="";
			} else {
				queryName=Tools.Left(exp, index);
				exp=Tools.Mid(exp, index+1);
			}
			for(int i=0; i<_blank.UserQueries.Count; i++) {
				if(_blank.UserQueries[i].Name==queryName) {
					_userQuery=_blank.UserQueries[i];
					break;
				}
			}
			if(_userQuery==null) throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+Translate.Key(1552)+Tools.NewRowCode+_expression);
			InterpretationAuxPart(exp);
		}
		/// <summary>
		/// Binds to the blank's user query named "#" and passes any text after the leading # to the
		/// option parser. Throws when no such query exists.
		/// </summary>
		private void PrepareRule_GeneralUserQuery() {
			for(int i=0; i<_blank.UserQueries.Count; i++) {
				if(_blank.UserQueries[i].Name=="#") {
					_userQuery=_blank.UserQueries[i];
					break;
				}
			}
			if(_userQuery==null) throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+Translate.Key(1552)+Tools.NewRowCode+_expression);
			string exp=Tools.Mid(_expression, "#".Length).TrimStart();
			if(exp.Length>0) InterpretationAuxPart(exp);
		}
		/// <summary>
		/// Expects "#SQL notation:options". Only the notation is stored here; the Query object is
		/// looked up by FindQuery when the value is first computed.
		/// </summary>
		private void PrepareRule_Query() {
			string exp=Tools.Mid(_expression, "#SQL".Length).TrimStart();
			if(exp.Length==0) throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+Translate.Key(1560)+Tools.NewRowCode+_expression);
			int index=exp.IndexOf(":");
			String qn;
			if(index==-1) {
				qn=exp;
				exp="";
			} else {
				qn=Tools.Left(exp, index);
				exp=Tools.Mid(exp, index+1);
			}
			_queryNotation=qn;
			InterpretationAuxPart(exp);
		}
		/// <summary>
		/// Searches the reporter's saved queries by notation with a limit argument of 1. Exactly
		/// one result is required; zero results or more than one throw with the expression text.
		/// </summary>
		internal void FindQuery() {
			BizObject[] objs=Reporter.Queries.QuickSearch(new string[]{Query.NotationAttribute}, new object[]{_queryNotation}, 1);
			if(objs.Length==0) throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+Translate.Key(1568)+Tools.NewRowCode+_expression);
			if(objs.Length>1) throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+Translate.Key(1576)+Tools.NewRowCode+_expression);
			_query=(Query)objs[0];
		}
		/// <summary>
		/// Finds each option keyword anywhere in the text, ignoring case, and passes it the text
		/// that follows, up to the next keyword of any kind. For example,
		/// "#Parameters(a=1)#Separator; " gives the parameter parser "(a=1)" and the separator ";
		/// ". The options are handled in a fixed order, so a valid #ValueNumber clears any
		/// separator wherever the two appear in the text.
		/// </summary>
		private void InterpretationAuxPart(String str) {
			if(str.Length>0) {
				String cut;
				int ind=str.ToUpper().IndexOf("#PARAMETERS");
				if(ind>-1) {
					cut=Tools.Mid(str, ind+"#PARAMETERS".Length);
					cut=CutAuxPart(cut);
					InterpretationParameters(cut);
				}
				ind=str.ToUpper().IndexOf("#CONNECTIONSTRING");
				if(ind>-1) {
					cut=Tools.Mid(str, ind+"#CONNECTIONSTRING".Length);
					cut=CutAuxPart(cut);
					InterpretationConnectionString(cut);
				}
				ind=str.ToUpper().IndexOf("#SEPARATOR");
				if(ind>-1) {
					cut=Tools.Mid(str, ind+"#SEPARATOR".Length);
					cut=CutAuxPart(cut);
					InterpretationSeparator(cut);
				}
				ind=str.ToUpper().IndexOf("#VALUENUMBER");
				if(ind>-1) {
					cut=Tools.Mid(str, ind+"#VALUENUMBER".Length);
					cut=CutAuxPart(cut);
					InterpretationValueNumber(cut);
				}
			}
		}
		/// <summary>
		/// Cuts the text at each option keyword still present, leaving only what precedes the
		/// earliest one, so a keyword's text never runs into the next option.
		/// </summary>
		private static String CutAuxPart(String cut) {
			int ind=cut.ToUpper().IndexOf("#PARAMETERS");
			if(ind>-1) cut=Tools.Left(cut, ind);
			ind=cut.ToUpper().IndexOf("#CONNECTIONSTRING");
			if(ind>-1) cut=Tools.Left(cut, ind);
			ind=cut.ToUpper().IndexOf("#SEPARATOR");
			if(ind>-1) cut=Tools.Left(cut, ind);
			ind=cut.ToUpper().IndexOf("#VALUENUMBER");
			if(ind>-1) cut=Tools.Left(cut, ind);
			return cut;
		}
		/// <summary>
		/// Expects a parenthesised, comma-separated list such as "(p1= 5, p2= Price)". The name is
		/// taken from before each equals sign, and the value from two characters after it. A list
		/// that is missing its parentheses or is empty throws.
		/// </summary>
		private void InterpretationParameters(String str) {
			if(str.Length>0) {
				str=str.Trim();
				if(Tools.Left(str, 1)=="(" && Tools.Right(str, 1)==")") {
					str=Tools.Mid(str, 1);
					str=Tools.Left(str, str.Length-1).Trim();
					ArrayList list=Tools.FillArray(str, ",");
					if(list.Count==0) throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+Translate.Key(1584)+Tools.NewRowCode+_expression);
					for(int i=0; i<list.Count; i++) {
						ParameterItem param=new ParameterItem(_parameters);
						str=(String)list[i];
						int index=str.IndexOf("=");
						if(index>-1) {
							param.ParameterName=Tools.Left(str, index).Trim();
							str=Tools.Mid(str, index+2);
						}
						param.Expression=str;
						param.Rule=Tools.GetRule(param.Expression);
						// A non-empty value that names no rule, or is a plain number, is kept as
						// literal text; for example "5" becomes Text rather than Numeric.
						if(param.Expression.Length>0)
							if(param.Rule==Rule.None||param.Rule==Rule.Numeric) {
								param.Rule=Rule.Text;
								continue;
							}
						// The allowed rules are the six record-field rules, Numeric through
						// EndCurNode, and PreviousItemWrapped through OnNextItemForRecord. These
						// ranges follow the enum order, so reordering Rule changes which values
						// pass.
						if((param.Rule<Rule.MinusFieldDS||param.Rule>Rule.FieldDCS)&&
							(param.Rule<Rule.Numeric||param.Rule>Rule.EndCurNode)&&
							(param.Rule<Rule.PreviousItemWrapped||param.Rule>Rule.OnNextItemForRecord)) throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+Translate.Key(1584)+Tools.NewRowCode+_expression);
					}
				} else throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+Translate.Key(1584)+Tools.NewRowCode+_expression);
			}
		}
		/// <summary>
		/// Kept untrimmed, so surrounding spaces become part of the name matched against the
		/// blank's connections.
		/// </summary>
		private void InterpretationConnectionString(String str) {
			_connectionStringName=str.Length>0 ? str : "";
		}
		/// <summary>
		/// Stored untrimmed; any spaces around the separator text appear in the output.
		/// </summary>
		private void InterpretationSeparator(String str) {
			_separator=str.Length>0 ? str : "";
		}
		/// <summary>
		/// int.TryParse accepts surrounding whitespace, so " 2" selects row 2. Choosing a row
		/// clears the separator, since only one row is shown. Empty text resets the value to -1,
		/// meaning all rows.
		/// </summary>
		private void InterpretationValueNumber(String str) {
			if(str.Length>0) {
				int number;
				if(int.TryParse(str, out number)) {
					_valueNumber=number;
					_separator="";
				} else throw new Exception(String.Format(Translate.Key(869), _blank.Sheet==null ? _blank.ExcelSheet.Name : _blank.Sheet.Name)+Tools.NewRowCode+Translate.Key(1520)+Tools.NewRowCode+_expression);
			} else _valueNumber=-1;
		}
		/// <summary>
		/// Dispatches on the prepared rule. Rules without a case here yield an empty string.
		/// </summary>
		private String GetValue() {
			switch(_rule) {
				case Rule.Query:
					return GetValue_Query();
				case Rule.UserQuery:
					return GetValue_UserQuery();
				case Rule.MinusFieldDS:
					return GetValue_MinusFieldDS();
				case Rule.PlusFieldDS:
					return GetValue_PlusFieldDS();
				case Rule.FieldDS:
					return GetValue_FieldDS();
				case Rule.MinusFieldDCS:
					return GetValue_MinusFieldDCS();
				case Rule.PlusFieldDCS:
					return GetValue_PlusFieldDCS();
				case Rule.FieldDCS:
					return GetValue_FieldDCS();
				case Rule.CalculatedValue:
					return GetValue_CalculatedValue();
				case Rule.Picture:
					return GetValue_Picture();
				case Rule.PictureFile:
					return GetValue_PictureFile();
				case Rule.PageNumber:
					return GetValue_PageNumber();
				case Rule.BlankPageNumber:
					return GetValue_BlankPageNumber();
				case Rule.DocRowNumber:
					return GetValue_DocRowNumber();
				case Rule.ItemNumber:
					return GetValue_ItemNumber();
				case Rule.PageRowNumber:
					return GetValue_PageRowNumber();
				case Rule.DataSourceRecord:
					return GetValue_DataSourceRecord();
				case Rule.DataConsourceRecord:
					return GetValue_DataConsourceRecord();
				case Rule.DataSourceRecordCount:
					return GetValue_DataSourceRecordCount();
				case Rule.DataConsourceRecordCount:
					return GetValue_DataConsourceRecordCount();
				case Rule.FormNumber:
					return GetValue_FormNumber();
				case Rule.PreviousItemWrapped:
					return GetValue_PreviousItemWrapped();
				case Rule.OnWrap:
					return GetValue_OnWrap();
				case Rule.OnNextItemForRecord:
					return GetValue_OnNextItemForRecord();
				case Rule.Numeric:
					return _numeric.ToString();
				case Rule.Text:
					return _expression;
			}
			return "";
		}
		/// <summary>
		/// Runs the saved query and fills its parameters first when any exist. A single parameter
		/// named "#" means the values come from the form; otherwise they come from this item's
		/// list. Any failure, including the lookup, is rethrown as a plain Exception whose message
		/// is the original message followed by the expression text.
		/// </summary>
		private String GetValue_Query() {
			try {
				if(_query==null) FindQuery();
				SqlQuery sqlQuery=_query.SqlQuery;
				if(_parameters.Count>0) {
					if(_parameters.Count==1 && _parameters[0].ParameterName=="#") Reporter.SetSqlQueryParametersFromForm(sqlQuery, this);
					else Reporter.SetSqlQueryParameters(sqlQuery, this);
				}
				DataTable dt=Reporter.FenvolinApplication.ExecuteReportSqlQuery(sqlQuery);
				return GetValue_DataTable(dt);
			} catch(Exception exception) {
				throw new Exception(exception.Message+Tools.NewRowCode+Tools.NewRowCode+Translate.Key(1592)+Tools.NewRowCode+Tools.NewRowCode+_expression);
			}
		}
		/// <summary>
		/// Without a connection name, the query goes through the application, with no parameters,
		/// with form values for a single "#" parameter, or with values from
		/// Tools.GetQueryParameters. When the form supplies no values, dt stays null and the result
		/// is empty. With a connection name, the blank's first connection of exactly that name is
		/// used through OLE DB.
		/// </summary>
		private String GetValue_UserQuery() {
			DataTable dt=null;
			try {
				if(_connectionStringName.Length==0) {
					if(_parameters.Count==0) dt=Reporter.FenvolinApplication.ExecuteReportQuery(_userQuery.SQL);
					else if(_parameters.Count==1 && _parameters[0].ParameterName=="#") {
						object[] param=Reporter.GetQueryParametersFromForm(this, null);
						if(param!=null) dt=Reporter.FenvolinApplication.ExecuteReportQuery(_userQuery.SQL, param);
					} else {
						object[] param=Tools.GetQueryParameters(_parameters);
						dt=Reporter.FenvolinApplication.ExecuteReportQuery(_userQuery.SQL, param);
					}
				} else {
					OleDbDataAdapter adapter=null;
					for(int i=0; i<_blank.Connections.Count; i++) {
						if(_blank.Connections[i].Name==_connectionStringName) {
							adapter=new OleDbDataAdapter(_userQuery.SQL, _blank.Connections[i].Connect.Connection);
							break;
						}
					}
					if(adapter==null) throw new Exception(String.Format(Translate.Key(845), _connectionStringName));
					// A CommandTimeout of 0 lets the command run without a time limit.
					adapter.SelectCommand.CommandTimeout=0;
					// The OLE DB provider binds parameters by position, so the list order must
					// match the placeholders in the SQL.
					if(_parameters.Count>0)
						for(int i=0; i<_parameters.Count; i++) adapter.SelectCommand.Parameters.AddWithValue(_parameters[i].ParameterName, _parameters[i].Value);
					DataSet ds=new DataSet();
					adapter.Fill(ds);
					// Only the first result table is read.
					dt=ds.Tables[0];
				}
				return GetValue_DataTable(dt);
			} catch(Exception exception) {
				throw new Exception(exception.Message+Tools.NewRowCode+Tools.NewRowCode+Translate.Key(1592)+Tools.NewRowCode+Tools.NewRowCode+_expression);
			}
		}
		/// <summary>
		/// A null or empty table gives "". With a value number set, only that zero-based row is
		/// returned, or "" when it lies past the end. Otherwise blank rows are skipped and the rest
		/// are joined by Tools.NewRowCode; rows "A", " ", "B" with separator "; " become "A; B".
		/// </summary>
		private String GetValue_DataTable(DataTable dataTable) {
			if(dataTable==null) return "";
			if(dataTable.Rows.Count>0) {
				if(_valueNumber>-1) {
					if(_valueNumber>=dataTable.Rows.Count) return "";
					else return ReadTableRow(dataTable, _valueNumber);
				} else {
					String res="";
					for(int i=0; i<dataTable.Rows.Count; i++) {
						String val=ReadTableRow(dataTable, i);
						if(val.Trim().Length>0) {
							if(res.Trim().Length>0) res+=Tools.NewRowCode;
							res+=val;
						}
					}
					// The replacement also applies to line breaks inside values; with a single
					// row, the value's own line breaks are kept.
					if(dataTable.Rows.Count>1 && _separator.Length>0) res=res.Replace(Tools.NewRowCode, _separator);
					return res;
				}
			} else return "";
		}
		/// <summary>
		/// Concatenates every column of the row with no delimiter, so "12" and "kg" give "12kg".
		/// Picture reads require a single column and throw otherwise. An all-blank row returns ""
		/// so the joiner skips it.
		/// </summary>
		private String ReadTableRow(DataTable dataTable, int row) {
			int i;
			String res="";
			if(_flgReadPicture && dataTable.Columns.Count>1) throw new Exception(Translate.Key(1624));
			for(i=0; i<dataTable.Columns.Count; i++) {
				object prop=dataTable.Rows[row][i];
				res+=ReadPropValue(prop);
			}
			if(res.Trim().Length>0) return res;
			else return "";
		}
		/// <summary>
		/// Null and DBNull become ":" in both text and picture mode, so no file is written for a
		/// missing value.
		/// </summary>
		private String ReadPropValue(object prop) {
			if(prop==null || prop==DBNull.Value) return ":";
			if(_flgReadPicture) return SavePictureToFile(prop);
			else return prop.ToString();
		}
		/// <summary>
		/// Writes the raw bytes to a file named Picture plus the reporter's Counter in the
		/// workbook's folder and returns the full path. FileMode.Create replaces any existing file.
		/// The cell value must be a byte array; any other type makes the cast throw
		/// InvalidCastException.
		/// </summary>
		private String SavePictureToFile(object prop) {
			String fileName=Path.Combine(_blank.Sheet.Workbook.Path, "Picture"+Reporter.Counter);
			using(FileStream file=new FileStream(fileName, FileMode.Create, FileAccess.Write)) {
				byte[] data=(byte[])prop;
				file.Write(data, 0, data.Length);
				file.Flush();
			}
			return fileName;
		}
		/// <summary>
		/// Reads the record at DataSourceRecord plus the offset, by column name when _numeric is -1
		/// and by zero-based index otherwise. An unknown name, or an index past the last column,
		/// gives "". Callers check that the record exists before calling.
		/// </summary>
		private String FieldDS_Value(int remove) {
			if(_numeric==-1) {
				if(Reporter.DataSource.Columns.Contains(_fieldName)) {
					object prop=Reporter.DataSource.Rows[Reporter.DataSourceRecord+remove][_fieldName];
					return ReadPropValue(prop);
				} else return "";
			} else {
				if(_numeric<Reporter.DataSource.Columns.Count) {
					object prop=Reporter.DataSource.Rows[Reporter.DataSourceRecord+remove][_numeric];
					return ReadPropValue(prop);
				} else return "";
			}
		}
		/// <summary>
		/// Needs a previous record: at record 0 the result is "", and at record 3 it reads record
		/// 2.
		/// </summary>
		private String GetValue_MinusFieldDS() {
			if(Reporter.DataSourceRecord-1>=0) return FieldDS_Value(-1);
			else return "";
		}
		/// <summary>
		/// Needs a next record: with 5 records, record 4 gives "" and record 3 reads record 4.
		/// </summary>
		private String GetValue_PlusFieldDS() {
			if(Reporter.DataSourceRecord+1<Reporter.DataSourceRecordCount) return FieldDS_Value(+1);
			else return "";
		}
		/// <summary>
		/// Gives "" once the current record has moved past the last one.
		/// </summary>
		private String GetValue_FieldDS() {
			if(Reporter.DataSourceRecord<Reporter.DataSourceRecordCount) return FieldDS_Value(0);
			else return "";
		}
		/// <summary>
		/// Same lookup as FieldDS_Value, made against DataConsource and its current record.
		/// </summary>
		private String FieldDCS_Value(int remove) {
			if(_numeric==-1) {
				if(Reporter.DataConsource.Columns.Contains(_fieldName)) {
					object prop=Reporter.DataConsource.Rows[Reporter.DataConsourceRecord+remove][_fieldName];
					return ReadPropValue(prop);
				} else return "";
			} else {
				if(_numeric<Reporter.DataConsource.Columns.Count) {
					object prop=Reporter.DataConsource.Rows[Reporter.DataConsourceRecord+remove][_numeric];
					return ReadPropValue(prop);
				} else return "";
			}
		}
		/// <summary>
		/// Checks for an empty source first, then that a previous record exists.
		/// </summary>
		private String GetValue_MinusFieldDCS() {
			if(Reporter.DataConsourceRecordCount==0) return "";
			if(Reporter.DataConsourceRecord-1<0) return "";
			return FieldDCS_Value(-1);
		}
		/// <summary>
		/// Needs a record after the current one; otherwise it gives "".
		/// </summary>
		private String GetValue_PlusFieldDCS() {
			if(Reporter.DataConsourceRecordCount==0) return "";
			if(Reporter.DataConsourceRecord+1>=Reporter.DataConsourceRecordCount) return "";
			return FieldDCS_Value(+1);
		}
		/// <summary>
		/// Gives "" when the source is empty or the current record lies past its end.
		/// </summary>
		private String GetValue_FieldDCS() {
			if(Reporter.DataConsourceRecordCount==0) return "";
			if(Reporter.DataConsourceRecord>=Reporter.DataConsourceRecordCount) return "";
			return FieldDCS_Value(0);
		}
		/// <summary>
		/// Returns the current value of the calculated value bound at parse or load time.
		/// </summary>
		private String GetValue_CalculatedValue() {
			return _calculatedValue.CurCalcValue;
		}
		/// <summary>
		/// Evaluates the wrapped rule with the picture flag raised, so query and field reads write
		/// each cell's bytes to a file and return its path. With several rows, the paths are joined
		/// by line breaks. The flag is lowered after the inner evaluation returns.
		/// </summary>
		private String GetValue_Picture() {
			_flgReadPicture=true;
			String res;
			switch(_pictureRule) {
				case Rule.Query:
					res=GetValue_Query();
					break;
				case Rule.UserQuery:
					res=GetValue_UserQuery();
					break;
				case Rule.MinusFieldDS:
					res=GetValue_MinusFieldDS();
					break;
				case Rule.PlusFieldDS:
					res=GetValue_PlusFieldDS();
					break;
				case Rule.FieldDS:
					res=GetValue_FieldDS();
					break;
				case Rule.MinusFieldDCS:
					res=GetValue_MinusFieldDCS();
					break;
				case Rule.PlusFieldDCS:
					res=GetValue_PlusFieldDCS();
					break;
				case Rule.FieldDCS:
					res=GetValue_FieldDCS();
					break;
				default:
					res="";
					break;
			}
			_flgReadPicture=false;
			return res.Trim();
		}
		/// <summary>
		/// Evaluates the wrapped rule as plain text and trims it. Unlike GetValue_Picture, it also
		/// accepts CalculatedValue and raises no picture flag.
		/// </summary>
		private String GetValue_PictureFile() {
			String res;
			switch(_pictureFileRule) {
				case Rule.Query:
					res=GetValue_Query();
					break;
				case Rule.UserQuery:
					res=GetValue_UserQuery();
					break;
				case Rule.MinusFieldDS:
					res=GetValue_MinusFieldDS();
					break;
				case Rule.PlusFieldDS:
					res=GetValue_PlusFieldDS();
					break;
				case Rule.FieldDS:
					res=GetValue_FieldDS();
					break;
				case Rule.MinusFieldDCS:
					res=GetValue_MinusFieldDCS();
					break;
				case Rule.PlusFieldDCS:
					res=GetValue_PlusFieldDCS();
					break;
				case Rule.FieldDCS:
					res=GetValue_FieldDCS();
					break;
				case Rule.CalculatedValue:
					res=GetValue_CalculatedValue();
					break;
				default:
					res="";
					break;
			}
			return res.Trim();
		}
		/// <summary>
		/// Counters are read from the reporter at call time, so the result depends on when in the
		/// run the cell is evaluated.
		/// </summary>
		private String GetValue_PageNumber() {
			return Reporter.PageNumber.ToString();
		}
		/// <summary>
		/// Page number kept by this blank, separate from the reporter's PageNumber.
		/// </summary>
		private String GetValue_BlankPageNumber() {
			return _blank.PageNumber.ToString();
		}
		private String GetValue_DocRowNumber() {
			return Reporter.DocRowNumber.ToString();
		}
		private String GetValue_ItemNumber() {
			return Reporter.ItemNumber.ToString();
		}
		private String GetValue_PageRowNumber() {
			return Reporter.PageRowNumber.ToString();
		}
		private String GetValue_DataSourceRecord() {
			return Reporter.DataSourceRecord.ToString();
		}
		private String GetValue_DataConsourceRecord() {
			return Reporter.DataConsourceRecord.ToString();
		}
		private String GetValue_DataSourceRecordCount() {
			return Reporter.DataSourceRecordCount.ToString();
		}
		private String GetValue_DataConsourceRecordCount() {
			return Reporter.DataConsourceRecordCount.ToString();
		}
		/// <summary>
		/// Current form number of this blank.
		/// </summary>
		private String GetValue_FormNumber() {
			return _blank.CurFormNumber.ToString();
		}
		/// <summary>
		/// Flag rules render as the literal strings True or False.
		/// </summary>
		private String GetValue_PreviousItemWrapped() {
			if(!Reporter.PreviousItemWrapped) return "False"; else return "True";
		}
		private String GetValue_OnWrap() {
			if(!Reporter.OnWrap) return "False"; else return "True";
		}
		private String GetValue_OnNextItemForRecord() {
			if(!Reporter.OnNextItemForRecord) return "False"; else return "True";
		}
		/// <summary>
		/// Reads back only the keys ToXml wrote for the stored rule, counting the inner rule of
		/// Picture and PictureFile in each test. The conditions must stay identical to those in
		/// ToXml, or the two will disagree on which keys exist. Parsing is disabled, so the stored
		/// expression, already stripped for picture rules, is kept as it is.
		/// </summary>
		protected ExpressionItem(XmlInfo info) {
			_flgPrepareRule=false;
			_flgReadPicture=false;
			_blank=(BlankItem)info.GetValue("_blank");
			_rule=(Rule)info.GetEnum("_rule", typeof(Rule));
			_expression=info.GetString("_expression");
			// Inner rules are read only for their wrapper; otherwise they keep their default
			// value, which the later tests compare against.
			if(_rule==Rule.Picture) _pictureRule=(Rule)info.GetEnum("_pictureRule", typeof(Rule));
			if(_rule==Rule.PictureFile) _pictureFileRule=(Rule)info.GetEnum("_pictureFileRule", typeof(Rule));
			if(_rule==Rule.Picture||_rule==Rule.PictureFile) _zoom=(Rule)info.GetEnum("_zoom", typeof(Rule));
			if(_rule==Rule.Query||_pictureRule==Rule.Query||_pictureFileRule==Rule.Query) _queryNotation=info.GetString("_queryNotation");
			else _queryNotation="";
			if(_rule==Rule.UserQuery||_rule==Rule.GeneralUserQuery||_pictureRule==Rule.UserQuery||_pictureFileRule==Rule.UserQuery) _userQuery=(UserQueryItem)info.GetValue("_userQuery");
			if(_rule==Rule.Query||_pictureRule==Rule.Query||_pictureFileRule==Rule.Query||
				_rule==Rule.UserQuery||_pictureRule==Rule.UserQuery||_pictureFileRule==Rule.UserQuery) {
				_separator=info.GetString("_separator");
				_valueNumber=info.GetInt("_valueNumber");
			} else {
				_separator="";
				_valueNumber=-1;
			}
			// Rules outside these tests get a fresh empty list, so Parameters is never null.
			if(_rule==Rule.Query||_pictureRule==Rule.Query||_pictureFileRule==Rule.Query||
				_rule==Rule.UserQuery||_rule==Rule.GeneralUserQuery||_pictureRule==Rule.UserQuery||_pictureFileRule==Rule.UserQuery)
				_parameters=(ParameterList)info.GetValue("_parameters");
			else _parameters=new ParameterList(_blank);
			if(_rule==Rule.MinusFieldDS||_rule==Rule.PlusFieldDS||_rule==Rule.FieldDS||
				_rule==Rule.MinusFieldDCS||_rule==Rule.PlusFieldDCS||_rule==Rule.FieldDCS||
				_pictureRule==Rule.MinusFieldDS||_pictureRule==Rule.PlusFieldDS||_pictureRule==Rule.FieldDS||
				_pictureRule==Rule.MinusFieldDCS||_pictureRule==Rule.PlusFieldDCS||_pictureRule==Rule.FieldDCS||
				_pictureFileRule==Rule.MinusFieldDS||_pictureFileRule==Rule.PlusFieldDS||_pictureFileRule==Rule.FieldDS||
				_pictureFileRule==Rule.MinusFieldDCS||_pictureFileRule==Rule.PlusFieldDCS||_pictureFileRule==Rule.FieldDCS||
				_rule==Rule.Numeric) {
				_numeric=info.GetInt("_numeric");
				_fieldName=info.GetString("_fieldName");
			}
			if(_rule==Rule.CalculatedValue||_pictureFileRule==Rule.CalculatedValue) _calculatedValue=(CalculatedValueItem)info.GetValue("_calculatedValue");
			_mergeAreaRowsCount=info.GetInt("_mergeAreaRowsCount");
			_mergeAreaColumnsCount=info.GetInt("_mergeAreaColumnsCount");
			_columnWidth=info.GetFloat("_columnWidth");
			_stringCount=info.GetInt("_stringCount");
			// The stored length only signals that a dictionary is present. The keys read are those
			// of a fresh CharDictionary, each taken from the entry named CharDictionary plus the
			// character code.
			int charDictionaryLength=info.GetInt("_charDictionaryLength");
			if(charDictionaryLength>0) {
				CharDictionary=new CharDictionary();
				foreach(char charDictionary in new CharDictionary().Charset.Keys) CharDictionary.Charset[charDictionary]=info.GetFloat("CharDictionary"+(int)charDictionary);
			}
			// Stored whatever the rule.
			_connectionStringName=info.GetString("_connectionStringName");
		}
		/// <summary>
		/// Explicit interface member that forwards to the protected method.
		/// </summary>
		void IXmlAware.ToXml(XmlInfo info) { ToXml(info); }
		/// <summary>
		/// Writes the fields that the current rule and its wrapped rule use; the XML constructor
		/// performs the matching reads.
		/// </summary>
		protected void ToXml(XmlInfo info) {
			info.AddValue(_blank, "_blank");
			info.AddString(_rule.ToString(), "_rule");
			info.AddString(_expression, "_expression");
			if(_rule==Rule.Picture) info.AddString(_pictureRule.ToString(), "_pictureRule");
			if(_rule==Rule.PictureFile) info.AddString(_pictureFileRule.ToString(), "_pictureFileRule");
			if(_rule==Rule.Picture||_rule==Rule.PictureFile) info.AddString(_zoom.ToString(), "_zoom");
			if(_rule==Rule.Query||_pictureRule==Rule.Query||_pictureFileRule==Rule.Query) info.AddString(_queryNotation, "_queryNotation");
			if(_rule==Rule.UserQuery||_rule==Rule.GeneralUserQuery||_pictureRule==Rule.UserQuery||_pictureFileRule==Rule.UserQuery) info.AddValue(_userQuery, "_userQuery");
			if(_rule==Rule.Query||_pictureRule==Rule.Query||_pictureFileRule==Rule.Query||
				_rule==Rule.UserQuery||_pictureRule==Rule.UserQuery||_pictureFileRule==Rule.UserQuery) {
				info.AddString(_separator, "_separator");
				info.AddInt(_valueNumber, "_valueNumber");
			}
			if(_rule==Rule.Query||_pictureRule==Rule.Query||_pictureFileRule==Rule.Query||
				_rule==Rule.UserQuery||_rule==Rule.GeneralUserQuery||_pictureRule==Rule.UserQuery||_pictureFileRule==Rule.UserQuery)
				info.AddValue(_parameters, "_parameters");
			if(_rule==Rule.MinusFieldDS||_rule==Rule.PlusFieldDS||_rule==Rule.FieldDS||
				_rule==Rule.MinusFieldDCS||_rule==Rule.PlusFieldDCS||_rule==Rule.FieldDCS||
				_pictureRule==Rule.MinusFieldDS||_pictureRule==Rule.PlusFieldDS||_pictureRule==Rule.FieldDS||
				_pictureRule==Rule.MinusFieldDCS||_pictureRule==Rule.PlusFieldDCS||_pictureRule==Rule.FieldDCS||
				_pictureFileRule==Rule.MinusFieldDS||_pictureFileRule==Rule.PlusFieldDS||_pictureFileRule==Rule.FieldDS||
				_pictureFileRule==Rule.MinusFieldDCS||_pictureFileRule==Rule.PlusFieldDCS||_pictureFileRule==Rule.FieldDCS||
				_rule==Rule.Numeric) {
				info.AddInt(_numeric, "_numeric");
				info.AddString(_fieldName, "_fieldName");
			}
			if(_rule==Rule.CalculatedValue||_pictureFileRule==Rule.CalculatedValue) info.AddValue(_calculatedValue, "_calculatedValue");
			info.AddInt(_mergeAreaRowsCount, "_mergeAreaRowsCount");
			info.AddInt(_mergeAreaColumnsCount, "_mergeAreaColumnsCount");
			info.AddFloat(_columnWidth, "_columnWidth");
			info.AddInt(_stringCount, "_stringCount");
			// A dictionary is saved as its entry count plus one float per character. A count of 0
			// tells the loader there is none.
			if(CharDictionary!=null) {
				info.AddInt(CharDictionary.Charset.Count, "_charDictionaryLength");
				foreach(char charDictionary in CharDictionary.Charset.Keys)
					info.AddFloat(CharDictionary.Charset[charDictionary], "CharDictionary"+(int)charDictionary);
			} else info.AddInt(0, "_charDictionaryLength");
			info.AddString(_connectionStringName, "_connectionStringName");
		}
	}
}
