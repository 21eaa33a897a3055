/*
 * Converts between spreadsheet column letters, column numbers and cell or range references, offers
 * Visual Basic style string slicing, and sorts the text of template cells into Rule values that
 * drive report building. GetColumnIndex and GetColumnName are inverse base-26 conversions with no
 * zero digit, where A is 1 and Z is 26, and the offset overload of GetColumnName chains the two.
 * RowFromReference relies on ConvertToUint and dd to turn the digit tail of a reference into a row
 * number. GetRule and LineFolding build on Left and Mid, and every member is static with no shared
 * state.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Reporter {
	/// <summary>
	/// Инструменты отчетника: перевод чисел в строку, формат вывода чисел и так далее. 
	/// </summary>
	[ComVisible(false)]
	#region ObfuscationAttribute
	[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
	#endregion
	internal class Tools {

		/// <summary>
		/// Line break put between the parts of a message or a multi-row value.
		/// </summary>
		internal const string NewRowCode = "\n";

		#region Имена ячеек, номера столбцов и строк

		/// <summary>
		/// Получить наименование ячейки по стартовому наименованию и сдвигу.
		/// </summary>
		/// <param name="start">Стартовое наименование.</param>
		/// <param name="increment">Сдвиг.</param>
		/// <returns></returns>
		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		public static string GetColumnName(string start, int increment) {
			// Turns the letters in start into a number, such as "Z" = 26, adds increment and
			// writes the sum back in letters; 26 + 1 = 27 gives remainder 1 and quotient 1, hence
			// "AA". start must hold only letters A to Z because GetColumnIndex throws otherwise,
			// and a sum of zero or less yields an empty string.
			int newIndex;

			// get the base 1 numeral for the start
			int baseOne = Tools.GetColumnIndex(start);

			baseOne += increment;
			string result = "";
			while (baseOne > 0) {
				baseOne = Math.DivRem(baseOne, 26, out newIndex);
				// A zero remainder stands for Z, not for an empty place, so the quotient is
				// lowered by one to borrow it back; 26 gives quotient 1 and remainder 0, so "Z",
				// then quotient 0 ends the loop.
				if (newIndex == 0) {
					result = "Z" + result;
					baseOne--;
				}
				else
					result = ((char)('A' + (newIndex - 1))).ToString() + result;
			}

			return result;
		}

		/// <summary>
		/// Получение наименования колонки по ее номеру.
		/// </summary>
		/// <param name="columnIndex">Номер колонки.</param>
		/// <returns></returns>
		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		public static string GetColumnName(int columnIndex)
			{
				// Runs the same loop as the offset overload directly on a 1-based column number:
				// 28 gives remainder 2 ("B") and quotient 1 ("A"), hence "AB"; 0 or a negative
				// number gives an empty string.
				int newIndex;
				// get the base 1 numeral for the start
				int baseOne = columnIndex;

				string result = "";
				while (baseOne > 0)
				{
					baseOne = Math.DivRem(baseOne, 26, out newIndex);
					if (newIndex == 0)
					{
						result = "Z" + result;
						baseOne--;
					}
					else
						result = ((char)('A' + (newIndex - 1))).ToString() + result;
				}

				return result;
			}

		/// <summary>
		/// Получение номера колонки по ее наименованию.
		/// </summary>
		/// <param name="column">Наименование колонки.</param>
		/// <returns></returns>
		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		public static int GetColumnIndex(string column) {
			// Reads the letters from right to left with place weights 1, 26, 676 and so on, so
			// "AB" is 2 + 1 × 26 = 28. Any character outside upper-case A to Z, including '$',
			// digits and lower case, raises ApplicationException, and an empty string returns 0.
			char[] c = column.ToCharArray();
			int result = 0;
			int n = 0;
			for (int index = c.Length - 1; index >= 0; index--) {
				// char '@' is ascii code 64 so it's our reference pt of zero for col index 0
				// i.e. 1=='A', 2=='B' etc.
				// therefore for any 'letter' part of our column ref we can get the number from the char
				int m = (int)c[index] - 64;

				if (m < 1 || m > 26) {
					throw new ApplicationException(string.Format("Cannot convert '{0}' to column number",column));
				}
				// if n==0 then it means we are the right most and don't have to make the current number bigger
				if (n == 0) {
					result = m; // gives us either Col A, B , C etc in the range 1..26
					n = 26; // force next element to be offset by multiple of 26, i.e multipler == 1 for elements > 'Z'
				}
				else {
					// offset result with current multiple and add in
					result += (m * n);
					// next multiplier is increased by a factor of 26
					n *= 26;
				}
			}
			return result;
		}

		/// <summary>
		/// Получение наименования колонки по ссылке.
		/// </summary>
		/// <param name="cellReference">Ссылка</param>
		/// <returns></returns>
		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		public static string ColumnFromReference(string cellReference) {
			// Skips one leading '$' and takes the run of upper-case letters after it, stopping at
			// the first other character: "$AB$12" gives "AB" and "C7" gives "C". When no letter
			// follows, as with a lower-case reference, the result is an empty string.
			char[] c = cellReference.ToCharArray() ;
			int n ;
			int p = 0;
			if( c[0] == '$' ) {
				p = 1 ;
			}
			n = p;
			for( ; n <c.Length ; n++ ) {
				 if( c[n] < 'A' || c[n] > 'Z') {
					 break ;
				 }
			}
			if( n - p == 0 ) {
				return "" ;
			}
			return cellReference.Substring(p, n - p) ;
		}

		/// <summary>
		/// Получение номера строки по ссылке.
		/// </summary>
		/// <param name="cellReference">Ссылка</param>
		/// <returns></returns>
		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		public static uint RowFromReference( string cellReference ) {
			int n ;
			// Finds the first digit anywhere in the reference and passes the characters from there
			// on to ConvertToUint, so "$C$17" gives 17; with no digit the start equals the length
			// and the result is 0.
			char[] c = cellReference.ToCharArray() ;
			n = 0;
			for( ; n <c.Length ; n++ ) {
				 if( c[n] >= '0' && c[n] <= '9') {
					 break ;
				 }
			}
			return ConvertToUint(c, n) ;
		}

		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		public static uint ConvertToUint(char[] chars, int start) {
			// Builds the number from the last character backwards, weighting the i-th character
			// from the right by dd(i); for "B12" from start 1 this is 2 × 1 + 1 × 10 = 12.
			// Characters other than 1 to 9, including '0', add nothing.
			uint cn ;
			uint u = 0 ;
			for(int i = 1 ; i <= chars.Length - start ; i++ ) {
				cn = dd(i) ;
				switch( chars[chars.Length - i] ) {
					case '1' : u += cn ;
						break ;
					case '2' : u += 2*cn ;
						break ;
					case '3' : u += 3*cn ;
						break ;
					case '4' : u += 4*cn ;
						break ;
					case '5' : u += 5*cn ;
						break ;
					case '6' : u += 6*cn ;
						break ;
					case '7' : u += 7*cn ;
						break ;
					case '8' : u += 8*cn ;
						break ;
					case '9' : u += 9*cn ;
						break ;
				}
			}
			return u ;
		}

		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		private static uint dd(int cn) {
			// Place value of a digit counted from the right, 1 for the units; positions beyond the
			// sixth return 0, so only the six rightmost digits count in ConvertToUint.
			switch( cn ) {
				case 1 : return 1 ;
				case 2 : return 10 ;
				case 3 : return 100 ;
				case 4 : return 1000 ;
				case 5 : return 10000 ;
				case 6 : return 100000 ;
				default : return 0 ;
			}
		}
	
		/// <summary>
		/// Получение наименования первой ячейки по ссылки на диапазон ячеек.
		/// </summary>
		/// <param name="range">Ссылка на диапазон.</param>
		/// <returns></returns>
		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		public static string FirstReferenceFromRange(string range) {
			// Takes the text between the sheet separator '!' and the colon, or up to the end when
			// there is no colon: "Sheet1!A1:B5" gives "A1". Without '!' sheetEnd is -1, so the substring
			// starts at 0 and "A1" alone gives "A1".
			int sheetEnd = range.IndexOf( '!' ) ;
			int firstEnd = range.IndexOf( ':' ) ;
			if(firstEnd == -1) {
				firstEnd = range.Length ;
			}
			return range.Substring(sheetEnd+1, firstEnd-sheetEnd-1) ;
		}

		/// <summary>
		/// Получение наименования последней ячейки по ссылки на диапазон ячеек.
		/// </summary>
		/// <param name="range">Ссылка на диапазон.</param>
		/// <returns></returns>
		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		public static string LastReferenceFromRange(string range) {
			// Returns everything after the first colon, so "Sheet1!A1:B5" gives "B5"; a reference
			// without a colon gives an empty string.
			int n = range.IndexOf( ':' ) ;
			if( n == -1 ) {
				return "" ;
			}
			return range.Substring(n+1) ;
		}
		#endregion

		#region Функции для работы со строками стиля Visual Basic (вспомогательные функции)

		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		internal static string Left( string str, int len ) {
			// A zero length returns an empty string and a length past the end returns the whole
			// string, so callers may ask for a prefix longer than the text.
			if ( len == 0 ) {
				return "" ;
			}
			if ( len > str.Length ) {
				return str ;
			}
			return str.Substring( 0, len ) ;
		}

		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		internal static string Right( string str, int len ) {
			if ( len == 0 ) {
				return "" ;
			}
			if ( len > str.Length ) {
				return str ;
			}
			return str.Substring( str.Length - len ) ;
		}

		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		internal static string Mid( string str, int start ) {
			// Start is zero-based; a start at or past the end gives an empty string instead of an
			// exception.
			if ( start < str.Length ) {
				return str.Substring( start ) ;
			}
			return "" ;
		}

		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		internal static string Mid( string str, int start, int length ) {
			// Clips the length at the end of the string, so Mid("abc", 1, 5) gives "bc".
			if ( start >= str.Length ) {
				return "" ;
			}
			if ( start + length > str.Length ) {
				return str.Substring( start ) ;
			}
			return str.Substring( start, length ) ;
		}

		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		internal static ArrayList FillArray( string str, string separChar ) {
			// Splits at every occurrence, keeping empty pieces and always adding the remainder
			// last: "a;;b;" with ";" gives "a", "", "b", "". Mid(str, n + 1) drops one character
			// after each piece, which matches a one-character separator.
			ArrayList parts = new ArrayList() ;
			for (int n = str.IndexOf( separChar ) ; n > -1 ; n = str.IndexOf( separChar ) ) {
				parts.Add( Left(str, n)) ;
				str = Mid( str, n + 1 ) ;
			}
			parts.Add(str) ;
			return parts ;
		}
		#endregion

		#region Проверка условия
		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		internal static bool CheckCondition(ExpressionItem expr) {
			// A condition without a rule always passes. Otherwise the expression's Value must read
			// TRUE or FALSE in any letter case, or equal exactly one of the localized words from
			// Translate; any other value throws an exception that names the blank's sheet and
			// quotes the expression.
			if( expr.Rule == Rule.None ) {
				return true ;
			}
			string checkValue = expr.Value ;
			if( checkValue.ToUpper() == "TRUE" || checkValue == Translate.Key_1eb9c9f93fcc4f2498e60981e9d3b813/*"Истина"*/ ) {
				return true ;
			}
			if( checkValue.ToUpper() == "FALSE" || checkValue == Translate.Key_36361ab162db4ef9bf7414614eb80a7f/*"Ложь"*/ ) {
				return false ;
			}
			throw new Exception(string.Format((string)(Translate)Translate.Key_caffed7b7f244a5b8c91e8f03181d8c2/*"Лист ""{0}"": Неизвестное значение"*/, expr.Blank.Sheet.Name) + "\n" + (string)(Translate)Translate.Key_a4df0a2fdbff49f3a793c3729b39ec5d/*"Условие для выполнения"*/ + "\n" + expr.Expression) ;
		}
		#endregion

		#region Преобразует список параметров в набор параметров для запросов
		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		internal static object[] GetQueryParameters(ParameterList parameters) {
			// Flattens the list into name and value pairs, each name prefixed with '@': parameters
			// a = 1 and b = 2 give { "@a", 1, "@b", 2 }. An empty list gives an empty array.
			object[] obj = new object[parameters.Count* 2] ;
			for(int i = 0 ; i < parameters.Count ; i++ ) {
				obj[i*2] = "@" + parameters[i].ParameterName ;
				obj[i*2+1] = parameters[i].Value ;
			}
			return obj ;
		}
		#endregion
	
		#region JSL_Excel_Processor functions
		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		internal static Rule GetRule(string elExpression) {
			int p ;
			// Trims the cell text and tests it against each marker in a fixed order, returning the
			// first match; prefix markers are matched on the leading characters and the rest on
			// the whole upper-cased text. Because the checks run top to bottom, text that fits
			// several markers gets the earliest one.
			string s = elExpression.Trim() ;
			if(Left(s,Const.QueryTag.Length).ToUpper() == Const.QueryTag) {
				return Rule.Query ;
			}
			if(Left(s,Const.UserQueryTag.Length).ToUpper() == Const.UserQueryTag) {
				return Rule.UserQuery ;
			}
			if(Left(s,2) == "-/") {
				return Rule.MinusFieldDS ;
			}
			if(Left(s,2) == "+/") {
				return Rule.PlusFieldDS ;
			}
			if(Left(s,1) == "/") {
				return Rule.FieldDS ;
			}
			if(Left(s,2) == "-&") {
				return Rule.MinusFieldDCS ;
			}
			if(Left(s,2) == "+&") {
				return Rule.PlusFieldDCS ;
			}
			if(Left(s,1) == "&") {
				return Rule.FieldDCS ;
			}
			if(Left(s,Const.CalculatedValueTag.Length).ToUpper() == Const.CalculatedValueTag.ToUpper()) {
				// The calculated value marker counts only when an integer follows it directly;
				// otherwise the text falls through to the later checks.
				if(int.TryParse(Mid(s, Const.CalculatedValueTag.Length), out p)) {
					return Rule.CalculatedValue ;
				}
			}
			if(Left(s,Const.PictureFileTag.Length).ToUpper() == Const.PictureFileTag) {
				return Rule.PictureFile ;
			}
			if(Left(s,Const.PictureTag.Length).ToUpper() == Const.PictureTag) {
				return Rule.Picture ;
			}
			if(s.ToUpper() == Const.PageNumberTag) {
				return Rule.PageNumber ;
			}
			if(s.ToUpper() == Const.PagesTotalTag) {
				return Rule.PagesTotal ;
			}
			if(s.ToUpper() == Const.BlankPageNumberTag) {
				return Rule.BlankPageNumber ;
			}
			if(s.ToUpper() == Const.BlankPagesTotalTag) {
				return Rule.BlankPagesTotal ;
			}
			#region Информация по документу
			if(s.ToUpper() == Const.DocRowNumberTag) {
				return Rule.DocRowNumber ;
			}
			if(s.ToUpper() == Const.ItemNumberTag) {
				return Rule.ItemNumber ;
			}
			if(s.ToUpper() == Const.PageRowNumberTag) {
				return Rule.PageRowNumber ;
			}
			#endregion
			#region Информация по запроса
			if(s.ToUpper() == Const.DataSourceRecordTag) {
				return Rule.DataSourceRecord ;
			}
			if(s.ToUpper() == Const.DataConsourceRecordTag) {
				return Rule.DataConsourceRecord ;
			}
			if(s.ToUpper() == Const.DataSourceRecordCountTag) {
				return Rule.DataSourceRecordCount ;
			}
			if(s.ToUpper() == Const.DataConsourceRecordCountTag) {
				return Rule.DataConsourceRecordCount ;
			}
			#endregion
			if(s.ToUpper() == Const.FormNumberTag) {
				return Rule.FormNumber ;
			}
			if(s.ToUpper() == Const.PreviousItemWrappedTag) {
				return Rule.PreviousItemWrapped ;
			}
			if(s.ToUpper() == Const.OnWrapTag) {
				return Rule.OnWrap ;
			}
			if(s.ToUpper() == Const.OnNextItemForRecordTag) {
				return Rule.OnNextItemForRecord ;
			}
			if(Left(s,Const.GroupChangeTag.Length).ToUpper() == Const.GroupChangeTag.ToUpper()) {
				if(int.TryParse(Mid(s, Const.GroupChangeTag.Length), out p)) {
					// A group marker followed by an integer of zero or less returns None at once
					// without trying the later markers, while a non-integer suffix falls through
					// to them.
					if(p <= 0) {
						return Rule.None ;
					}
					return Rule.GroupChange ;
				}
			}
			if(Left(s,Const.GroupStartTag.Length).ToUpper() == Const.GroupStartTag.ToUpper()) {
				if(int.TryParse(Mid(s, Const.GroupStartTag.Length), out p)) {
					if(p <= 0) {
						return Rule.None ;
					}
					return Rule.GroupStart ;
				}
			}
			if(Left(s,Const.GroupEndTag.Length).ToUpper() == Const.GroupEndTag.ToUpper()) {
				if(int.TryParse(Mid(s, Const.GroupEndTag.Length), out p)) {
					if(p <= 0) {
						return Rule.None ;
					}
					return Rule.GroupEnd ;
				}
			}
			if(s.ToUpper() == Const.EmptyRowTag) {
				return Rule.EmptyRow ;
			}
			if(s.ToUpper() == Const.EndOfDocTag) {
				return Rule.EndOfDoc ;
			}
			if( s.ToUpper() == Const.PagesTotalTag ) {
				return Rule.PageTotal ;
			}
			// Any other text that parses as a whole Int32 counts as a plain number; everything
			// still unmatched is None.
			if(int.TryParse(s, out p)) {
				return Rule.Numeric ;
			}
			return Rule.None ;
		}
	
		/// <summary>
		/// Разбивка текста по разделителям - переносу на новую строку и разделителям переноса строк
		/// </summary>
		/// <param name="str">Входной текст</param>
		/// <param name="charLineFolding">Строка с разделителями переноса</param>
		/// <param name="lenStr">Длина входной строки</param>
		/// <param name="ln">Ширина бланка</param>
		/// <returns></returns>
		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		internal static int LineFolding( string str, string charLineFolding, int lenStr, int ln) { 
			// Returns how many characters of str go on the next line of width ln. A newline before
			// position ln ends the line just after it, so "ab\ncd" with ln 10 gives 3. When the
			// newline is at or past ln, or there is none and lenStr exceeds ln, the first ln
			// characters are scanned backwards for the last folding character and the line ends
			// just after it: "abc def" with a space as folding character and ln 5 gives 4, "abc ".
			// With no such character after the first position, the cut falls at ln. Text no longer
			// than ln returns lenStr whole.
			if( lenStr > 0 ) {
				int lineFeed = str.IndexOf( Convert.ToChar(10) ) ;
				if( lineFeed > -1 ) {
					if ( lineFeed >= ln ) {
						string tmpStr1 = Left(str, ln) ;
						for( int n = ln ; n >= 2 ; n-- ) {
							string ch = Mid( tmpStr1, n-1, 1 ) ;
							if ( charLineFolding.IndexOf(ch) > -1 ) {
								return n ;
							}
						}
						return ln ;
					}
					return lineFeed + 1 ;
				}
			}
			if( lenStr <= ln ) {
				return lenStr ;
			}
			string tmpStr = Left(str, ln) ;
			for( int n = ln ; n >= 2 ; n-- ) {
				string ch = Mid( tmpStr, n-1, 1 ) ;
				if ( charLineFolding.IndexOf(ch) > -1 ) {
					return n ;
				}
			}
			return ln ;
		}
		#endregion
	}
}
