// Stands in for DevExpress (DevExpress.Data, DevExpress.Data.Filtering): criteria operator trees, their text form and a parser for it.
// Text form: [Prop] = 'text' And ([N] > 5 Or Not [B]), [P] Is Null, [P] In (1, 2), [P] Between (1, 5), Contains([P], 'x'), Sum([P]);
// parameters are written @Name and read back as a property of that name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum ColumnFilterMode { Value, DisplayText }
}

namespace DevExpress.Data.PivotGrid
{
    public enum PivotSummaryType { Count, Sum, Min, Max, Average, StdDev, StdDevp, Var, Varp, Custom, CountDistinct, Median, Mode }
}

namespace DevExpress.Data.Filtering.Helpers
{
    public enum FilterColumnClauseClass { Generic, String, DateTime, Blob, Lookup }
}

namespace DevExpress.Data.Filtering
{
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like, BitwiseAnd, BitwiseOr, BitwiseXor, Divide, Modulo, Multiply, Plus, Minus }
    public enum GroupOperatorType { And, Or }
    public enum UnaryOperatorType { BitwiseNot, Plus, Minus, Not, IsNull }
    public enum Aggregate { Exists, Count, Max, Min, Avg, Sum, Single, Custom }
    public enum FunctionOperatorType
    {
        None, Custom, CustomNonDeterministic, Iif, IsNull, IsNullOrEmpty, Trim, Len, Substring, Upper, Lower, Concat, Ascii, Char, ToStr, Replace,
        Reverse, Insert, CharIndex, Remove, Abs, Sqr, Cos, Sin, Atn, Exp, Log, Rnd, Tan, Power, Sign, Round, Ceiling, Floor, Max, Min, Acos, Asin,
        Atn2, BigMul, Cosh, Log10, Sinh, Tanh, PadLeft, PadRight, StartsWith, EndsWith, Contains, ToInt, ToLong, ToFloat, ToDouble, ToDecimal,
        LocalDateTimeToday, LocalDateTimeNow, Now, Today, GetDate, GetYear, GetMonth, GetDay, GetHour, GetMinute, GetSecond, AddDays, AddMonths, AddYears
    }

    public class CriteriaParseException : Exception
    {
        public CriteriaParseException(string message, int position) : base(message + " (at " + position + ")") { Position = position; }
        public int Position { get; }
    }

    /// <summary>A node of a criteria tree; ToString gives its text, Parse/TryParse read it back.</summary>
    public abstract class CriteriaOperator
    {
        public static CriteriaOperator Parse(string criteria, params object[] parameters) =>
            string.IsNullOrWhiteSpace(criteria) ? null : new CriteriaParser(criteria, parameters).ParseAll();
        /// <summary>Like Parse, but gives null where the text does not parse.</summary>
        public static CriteriaOperator TryParse(string criteria, params object[] parameters)
        {
            try { return Parse(criteria, parameters); } catch (CriteriaParseException) { return null; }
        }
        public static string ToString(CriteriaOperator criteria) => ReferenceEquals(criteria, null) ? string.Empty : criteria.ToString();
        public static bool ReferenceEquals(CriteriaOperator a, CriteriaOperator b) => object.ReferenceEquals(a, b);
        public static CriteriaOperator And(params CriteriaOperator[] operands) => GroupOperator.Combine(GroupOperatorType.And, operands);
        public static CriteriaOperator Or(params CriteriaOperator[] operands) => GroupOperator.Combine(GroupOperatorType.Or, operands);
        public string LegacyToString() => ToString();
        public abstract override string ToString();
        internal abstract int Priority { get; }
        internal string Wrap(int parentPriority) => Priority > parentPriority ? "(" + ToString() + ")" : ToString();
        public override bool Equals(object obj) => obj is CriteriaOperator c && c.GetType() == GetType() && c.ToString() == ToString();
        public override int GetHashCode() => ToString().GetHashCode();
        public static bool operator ==(CriteriaOperator a, CriteriaOperator b) => object.ReferenceEquals(a, null) ? object.ReferenceEquals(b, null) : a.Equals(b);
        public static bool operator !=(CriteriaOperator a, CriteriaOperator b) => !(a == b);
        public static CriteriaOperator operator &(CriteriaOperator a, CriteriaOperator b) => And(a, b);
        public static CriteriaOperator operator |(CriteriaOperator a, CriteriaOperator b) => Or(a, b);
        public static CriteriaOperator operator !(CriteriaOperator a) => new UnaryOperator(UnaryOperatorType.Not, a);
    }

    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty() { }
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }
        internal override int Priority => 0;
        public override string ToString() => PropertyName != null && PropertyName.StartsWith("@") ? PropertyName : "[" + PropertyName + "]";
    }

    public class OperandValue : CriteriaOperator
    {
        public OperandValue() { }
        public OperandValue(object value) { Value = value; }
        public virtual object Value { get; set; }
        internal override int Priority => 0;
        public override string ToString() => FormatValue(Value);
        internal static string FormatValue(object v)
        {
            switch (v)
            {
                case null: case DBNull _: return "null";
                case string s: return "'" + s.Replace("'", "''") + "'";
                case char c: return "'" + (c == '\'' ? "''" : c.ToString()) + "'c";
                case bool b: return b ? "True" : "False";
                case DateTime d: return "#" + d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "#";
                case Guid g: return "{" + g + "}";
                case decimal m: return m.ToString(CultureInfo.InvariantCulture) + "m";
                case double d: return d.ToString("R", CultureInfo.InvariantCulture) + (d == Math.Floor(d) && !double.IsInfinity(d) ? ".0" : "");
                case float f: return f.ToString("R", CultureInfo.InvariantCulture) + "f";
                case long l: return l.ToString(CultureInfo.InvariantCulture) + "L";
                case Enum e: return Convert.ToInt64(e).ToString(CultureInfo.InvariantCulture);
                case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
                default: return "'" + v.ToString().Replace("'", "''") + "'";
            }
        }
    }
    public class ConstantValue : OperandValue
    {
        public ConstantValue() { }
        public ConstantValue(object value) : base(value) { }
    }
    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator() { }
        public BinaryOperator(CriteriaOperator left, CriteriaOperator right, BinaryOperatorType type) { LeftOperand = left; RightOperand = right; OperatorType = type; }
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type) : this(new OperandProperty(propertyName), value as CriteriaOperator ?? new OperandValue(value), type) { }
        public BinaryOperator(string propertyName, object value) : this(propertyName, value, BinaryOperatorType.Equal) { }
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }
        internal static readonly Dictionary<BinaryOperatorType, string> Symbols = new Dictionary<BinaryOperatorType, string>
        {
            [BinaryOperatorType.Equal] = "=", [BinaryOperatorType.NotEqual] = "<>", [BinaryOperatorType.Greater] = ">", [BinaryOperatorType.Less] = "<",
            [BinaryOperatorType.LessOrEqual] = "<=", [BinaryOperatorType.GreaterOrEqual] = ">=", [BinaryOperatorType.Like] = "Like",
            [BinaryOperatorType.BitwiseAnd] = "&", [BinaryOperatorType.BitwiseOr] = "|", [BinaryOperatorType.BitwiseXor] = "^",
            [BinaryOperatorType.Divide] = "/", [BinaryOperatorType.Modulo] = "%", [BinaryOperatorType.Multiply] = "*", [BinaryOperatorType.Plus] = "+", [BinaryOperatorType.Minus] = "-",
        };
        internal static int PriorityOf(BinaryOperatorType t)
        {
            switch (t)
            {
                case BinaryOperatorType.Multiply: case BinaryOperatorType.Divide: case BinaryOperatorType.Modulo: return 2;
                case BinaryOperatorType.Plus: case BinaryOperatorType.Minus: return 3;
                case BinaryOperatorType.BitwiseAnd: case BinaryOperatorType.BitwiseXor: case BinaryOperatorType.BitwiseOr: return 4;
                default: return 5;
            }
        }
        internal override int Priority => PriorityOf(OperatorType);
        // Left-associative: a right operand of the same priority keeps its parentheses.
        public override string ToString() => LeftOperand.Wrap(Priority) + " " + Symbols[OperatorType] + " " + RightOperand.Wrap(Priority - 1);
    }

    public class UnaryOperator : CriteriaOperator
    {
        public UnaryOperator() { }
        public UnaryOperator(UnaryOperatorType type, CriteriaOperator operand) { OperatorType = type; Operand = operand; }
        public UnaryOperator(UnaryOperatorType type, string propertyName) : this(type, new OperandProperty(propertyName)) { }
        public CriteriaOperator Operand { get; set; }
        public UnaryOperatorType OperatorType { get; set; }
        internal override int Priority => OperatorType == UnaryOperatorType.IsNull ? 5 : OperatorType == UnaryOperatorType.Not ? 6 : 1;
        public override string ToString()
        {
            switch (OperatorType)
            {
                case UnaryOperatorType.IsNull: return Operand.Wrap(4) + " Is Null";
                case UnaryOperatorType.Not:
                    if (Operand is UnaryOperator u && u.OperatorType == UnaryOperatorType.IsNull) return u.Operand.Wrap(4) + " Is Not Null";
                    return "Not " + Operand.Wrap(6);
                case UnaryOperatorType.Minus: return "-" + Operand.Wrap(1);
                case UnaryOperatorType.Plus: return "+" + Operand.Wrap(1);
                default: return "~" + Operand.Wrap(1);
            }
        }
    }

    public class CriteriaOperatorCollection : List<CriteriaOperator>
    {
        public CriteriaOperatorCollection() { }
        public CriteriaOperatorCollection(IEnumerable<CriteriaOperator> items) : base(items) { }
    }

    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator() { }
        public GroupOperator(params CriteriaOperator[] operands) : this(GroupOperatorType.And, operands) { }
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) : this(type, (IEnumerable<CriteriaOperator>)operands) { }
        public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands) { OperatorType = type; Operands.AddRange(operands.Where(o => !object.ReferenceEquals(o, null))); }
        public GroupOperatorType OperatorType { get; set; }
        public CriteriaOperatorCollection Operands { get; } = new CriteriaOperatorCollection();
        /// <summary>Joins operands, skipping nulls and merging groups of the same type; one operand is returned as it is.</summary>
        public static CriteriaOperator Combine(GroupOperatorType type, params CriteriaOperator[] operands)
        {
            var list = new List<CriteriaOperator>();
            foreach (var o in operands ?? new CriteriaOperator[0])
                if (o is GroupOperator g && g.OperatorType == type) list.AddRange(g.Operands);
                else if (!object.ReferenceEquals(o, null)) list.Add(o);
            return list.Count == 0 ? null : list.Count == 1 ? list[0] : new GroupOperator(type, list);
        }
        internal override int Priority => OperatorType == GroupOperatorType.And ? 7 : 8;
        public override string ToString() =>
            string.Join(OperatorType == GroupOperatorType.And ? " And " : " Or ", Operands.Select(o => o is GroupOperator ? "(" + o + ")" : o.Wrap(Priority)));
    }

    public class InOperator : CriteriaOperator
    {
        public InOperator() { }
        public InOperator(CriteriaOperator left, IEnumerable<CriteriaOperator> operands) { LeftOperand = left; Operands.AddRange(operands); }
        public InOperator(CriteriaOperator left, params CriteriaOperator[] operands) : this(left, (IEnumerable<CriteriaOperator>)operands) { }
        public InOperator(string propertyName, System.Collections.IEnumerable values)
        { LeftOperand = new OperandProperty(propertyName); foreach (var v in values) Operands.Add(v as CriteriaOperator ?? new OperandValue(v)); }
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperatorCollection Operands { get; } = new CriteriaOperatorCollection();
        internal override int Priority => 5;
        public override string ToString() => LeftOperand.Wrap(4) + " In (" + string.Join(", ", Operands.Select(o => o.ToString())) + ")";
    }

    public class BetweenOperator : CriteriaOperator
    {
        public BetweenOperator() { }
        public BetweenOperator(CriteriaOperator test, CriteriaOperator begin, CriteriaOperator end) { TestExpression = test; BeginExpression = begin; EndExpression = end; }
        public BetweenOperator(string propertyName, object begin, object end)
            : this(new OperandProperty(propertyName), begin as CriteriaOperator ?? new OperandValue(begin), end as CriteriaOperator ?? new OperandValue(end)) { }
        public CriteriaOperator TestExpression { get; set; }
        public CriteriaOperator BeginExpression { get; set; }
        public CriteriaOperator EndExpression { get; set; }
        internal override int Priority => 5;
        public override string ToString() => TestExpression.Wrap(4) + " Between (" + BeginExpression + ", " + EndExpression + ")";
    }

    public class FunctionOperator : CriteriaOperator
    {
        public FunctionOperator() { }
        public FunctionOperator(FunctionOperatorType type, params CriteriaOperator[] operands) : this(type, (IEnumerable<CriteriaOperator>)operands) { }
        public FunctionOperator(FunctionOperatorType type, IEnumerable<CriteriaOperator> operands) { OperatorType = type; Operands.AddRange(operands); }
        public FunctionOperator(string customName, params CriteriaOperator[] operands) { OperatorType = FunctionOperatorType.Custom; Operands.Add(new OperandValue(customName)); Operands.AddRange(operands); }
        public FunctionOperatorType OperatorType { get; set; }
        public CriteriaOperatorCollection Operands { get; } = new CriteriaOperatorCollection();
        internal override int Priority => 0;
        public override string ToString()
        {
            if (OperatorType == FunctionOperatorType.Custom || OperatorType == FunctionOperatorType.CustomNonDeterministic)
                return Convert.ToString(((OperandValue)Operands[0]).Value) + "(" + string.Join(", ", Operands.Skip(1).Select(o => o.ToString())) + ")";
            return OperatorType + "(" + string.Join(", ", Operands.Select(o => o.ToString())) + ")";
        }
    }

    public class AggregateOperand : CriteriaOperator
    {
        public AggregateOperand() { }
        public AggregateOperand(OperandProperty collectionProperty, CriteriaOperator aggregatedExpression, Aggregate type, CriteriaOperator condition)
        { CollectionProperty = collectionProperty; AggregatedExpression = aggregatedExpression; AggregateType = type; Condition = condition; }
        public AggregateOperand(string collectionProperty, CriteriaOperator aggregatedExpression, Aggregate type)
            : this(collectionProperty == null ? null : new OperandProperty(collectionProperty), aggregatedExpression, type, null) { }
        public OperandProperty CollectionProperty { get; set; }
        public CriteriaOperator AggregatedExpression { get; set; }
        public Aggregate AggregateType { get; set; }
        public CriteriaOperator Condition { get; set; }
        public bool IsTopLevel => object.ReferenceEquals(CollectionProperty, null);
        internal override int Priority => 0;
        public override string ToString()
        {
            var head = IsTopLevel ? "" : CollectionProperty + (object.ReferenceEquals(Condition, null) ? "" : "[" + Condition + "]") + ".";
            return head + AggregateType + "(" + (object.ReferenceEquals(AggregatedExpression, null) ? "" : AggregatedExpression.ToString()) + ")";
        }
    }

    /// <summary>Recursive-descent reader of the criteria text (see the file comment).</summary>
    internal class CriteriaParser
    {
        private readonly string _s;
        private readonly object[] _params;
        private int _p, _paramIndex;
        public CriteriaParser(string s, object[] parameters) { _s = s; _params = parameters ?? new object[0]; }

        public CriteriaOperator ParseAll()
        {
            var r = ParseOr();
            Skip();
            if (_p < _s.Length) throw Error("Unexpected '" + _s[_p] + "'");
            return r;
        }
        private CriteriaParseException Error(string m) => new CriteriaParseException(m, _p);
        private void Skip() { while (_p < _s.Length && char.IsWhiteSpace(_s[_p])) _p++; }
        private bool Sym(string sym)
        {
            Skip();
            if (string.CompareOrdinal(_s, _p, sym, 0, sym.Length) != 0) return false;
            _p += sym.Length; return true;
        }
        private bool Word(string word)
        {
            Skip();
            if (_p + word.Length > _s.Length || string.Compare(_s, _p, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
            if (_p + word.Length < _s.Length && (char.IsLetterOrDigit(_s[_p + word.Length]) || _s[_p + word.Length] == '_')) return false;
            _p += word.Length; return true;
        }
        private void Expect(string sym) { if (!Sym(sym)) throw Error("'" + sym + "' expected"); }

        private CriteriaOperator ParseOr()
        {
            var left = ParseAnd();
            var list = new List<CriteriaOperator> { left };
            while (Word("Or") || Sym("||")) list.Add(ParseAnd());
            return list.Count == 1 ? left : new GroupOperator(GroupOperatorType.Or, list);
        }
        private CriteriaOperator ParseAnd()
        {
            var left = ParseNot();
            var list = new List<CriteriaOperator> { left };
            while (Word("And") || Sym("&&")) list.Add(ParseNot());
            return list.Count == 1 ? left : new GroupOperator(GroupOperatorType.And, list);
        }
        private CriteriaOperator ParseNot()
        {
            if (Word("Not") || (Peek('!') && !PeekAt(1, '=') && Sym("!"))) return new UnaryOperator(UnaryOperatorType.Not, ParseNot());
            return ParseComparison();
        }
        private bool Peek(char c) { Skip(); return _p < _s.Length && _s[_p] == c; }
        private bool PeekAt(int offset, char c) => _p + offset < _s.Length && _s[_p + offset] == c;

        private CriteriaOperator ParseComparison()
        {
            var left = ParseBitwise();
            int save = _p;
            if (Word("Is"))
            {
                bool not = Word("Not");
                if (!Word("Null")) throw Error("'Null' expected");
                var isNull = new UnaryOperator(UnaryOperatorType.IsNull, left);
                return not ? new UnaryOperator(UnaryOperatorType.Not, isNull) : (CriteriaOperator)isNull;
            }
            bool negate = false;
            if (Word("Not")) negate = true;
            CriteriaOperator r = null;
            if (Word("Like")) r = new BinaryOperator(left, ParseBitwise(), BinaryOperatorType.Like);
            else if (Word("In"))
            {
                Expect("(");
                var items = new List<CriteriaOperator>();
                if (!Sym(")")) { do items.Add(ParseOr()); while (Sym(",")); Expect(")"); }
                r = new InOperator(left, items);
            }
            else if (Word("Between"))
            {
                if (Sym("("))
                {
                    var b = ParseOr(); Expect(","); var e = ParseOr(); Expect(")");
                    r = new BetweenOperator(left, b, e);
                }
                else { var b = ParseBitwise(); if (!Word("And")) throw Error("'And' expected"); r = new BetweenOperator(left, b, ParseBitwise()); }
            }
            if (r != null) return negate ? new UnaryOperator(UnaryOperatorType.Not, r) : r;
            if (negate) { _p = save; return left; }
            BinaryOperatorType? t = null;
            if (Sym("<>") || Sym("!=")) t = BinaryOperatorType.NotEqual;
            else if (Sym("<=")) t = BinaryOperatorType.LessOrEqual;
            else if (Sym(">=")) t = BinaryOperatorType.GreaterOrEqual;
            else if (Sym("==") || Sym("=")) t = BinaryOperatorType.Equal;
            else if (Sym("<")) t = BinaryOperatorType.Less;
            else if (Sym(">")) t = BinaryOperatorType.Greater;
            return t == null ? left : new BinaryOperator(left, ParseBitwise(), t.Value);
        }
        private CriteriaOperator ParseBitwise()
        {
            var left = ParseAdditive();
            while (true)
            {
                Skip();
                if (Peek('&') && !PeekAt(1, '&')) { _p++; left = new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.BitwiseAnd); }
                else if (Peek('|') && !PeekAt(1, '|')) { _p++; left = new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.BitwiseOr); }
                else if (Sym("^")) left = new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.BitwiseXor);
                else return left;
            }
        }
        private CriteriaOperator ParseAdditive()
        {
            var left = ParseMultiplicative();
            while (true)
            {
                if (Sym("+")) left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.Plus);
                else if (Sym("-")) left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.Minus);
                else return left;
            }
        }
        private CriteriaOperator ParseMultiplicative()
        {
            var left = ParseUnary();
            while (true)
            {
                if (Sym("*")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Multiply);
                else if (Sym("/")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Divide);
                else if (Sym("%")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Modulo);
                else return left;
            }
        }
        private CriteriaOperator ParseUnary()
        {
            if (Sym("-")) { var o = ParseUnary(); return o is OperandValue v && Negate(v.Value) is object n ? new OperandValue(n) : new UnaryOperator(UnaryOperatorType.Minus, o); }
            if (Sym("+")) return new UnaryOperator(UnaryOperatorType.Plus, ParseUnary());
            if (Sym("~")) return new UnaryOperator(UnaryOperatorType.BitwiseNot, ParseUnary());
            return ParsePrimary();
        }
        private static object Negate(object v)
        {
            switch (v) { case int i: return -i; case long l: return -l; case double d: return -d; case decimal m: return -m; case float f: return -f; default: return null; }
        }

        private CriteriaOperator ParsePrimary()
        {
            Skip();
            if (_p >= _s.Length) throw Error("Unexpected end of criteria");
            char c = _s[_p];
            if (c == '(') { _p++; var inner = ParseOr(); Expect(")"); return inner; }
            if (c == '[') return ParseProperty(ReadBracketed());
            if (c == '\'') return ParseString();
            if (c == '#') return ParseDate();
            if (c == '{') { int end = _s.IndexOf('}', _p); if (end < 0) throw Error("'}' expected"); var g = new Guid(_s.Substring(_p + 1, end - _p - 1)); _p = end + 1; return new OperandValue(g); }
            if (c == '?') { _p++; return new OperandValue(_paramIndex < _params.Length ? _params[_paramIndex++] : null); }
            if (c == '@') { _p++; return new OperandProperty("@" + ReadIdentifier()); }
            if (char.IsDigit(c) || c == '.') return ParseNumber();
            if (char.IsLetter(c) || c == '_')
            {
                int start = _p;
                var name = ReadIdentifier();
                if (name.Equals("null", StringComparison.OrdinalIgnoreCase)) return new OperandValue(null);
                if (name.Equals("true", StringComparison.OrdinalIgnoreCase)) return new OperandValue(true);
                if (name.Equals("false", StringComparison.OrdinalIgnoreCase)) return new OperandValue(false);
                if (Peek('(')) return ParseFunction(name);
                while (Peek('.') && _p + 1 < _s.Length && (char.IsLetter(_s[_p + 1]) || _s[_p + 1] == '_')) { _p++; name += "." + ReadIdentifier(); }
                return ParseProperty(name);
            }
            throw Error("Unexpected '" + c + "'");
        }
        private string ReadIdentifier()
        {
            int start = _p;
            while (_p < _s.Length && (char.IsLetterOrDigit(_s[_p]) || _s[_p] == '_')) _p++;
            if (_p == start) throw Error("Name expected");
            return _s.Substring(start, _p - start);
        }
        private string ReadBracketed()
        {
            var sb = new StringBuilder();
            _p++;
            while (true)
            {
                if (_p >= _s.Length) throw Error("']' expected");
                char c = _s[_p++];
                if (c == '\\' && _p < _s.Length) { sb.Append(_s[_p++]); continue; }
                if (c == ']') break;
                sb.Append(c);
            }
            return sb.ToString();
        }
        /// <summary>A property, then [.Name] or [.[Name]] parts, and an optional aggregate: [Items][cond].Sum([X]).</summary>
        private CriteriaOperator ParseProperty(string name)
        {
            CriteriaOperator condition = null;
            if (Peek('[') && !(_s.Length > _p + 1 && _s[_p + 1] == ']')) { int save = _p; try { _p++; condition = ParseOr(); Expect("]"); } catch (CriteriaParseException) { _p = save; condition = null; } }
            while (Peek('.'))
            {
                _p++;
                Skip();
                if (Peek('[')) { name += "." + ReadBracketed(); continue; }
                var part = ReadIdentifier();
                if (Peek('(') && Enum.TryParse(part, true, out Aggregate agg)) return ParseAggregate(new OperandProperty(name), agg, condition);
                name += "." + part;
            }
            return new OperandProperty(name);
        }
        private CriteriaOperator ParseAggregate(OperandProperty collection, Aggregate type, CriteriaOperator condition)
        {
            Expect("(");
            CriteriaOperator expr = Sym(")") ? null : ParseOr();
            if (!object.ReferenceEquals(expr, null)) Expect(")");
            return new AggregateOperand(collection, expr, type, condition);
        }
        private CriteriaOperator ParseFunction(string name)
        {
            if (Enum.TryParse(name, true, out Aggregate agg) && agg != Aggregate.Custom && !Enum.IsDefined(typeof(FunctionOperatorType), name))
                return ParseAggregate(null, agg, null);
            Expect("(");
            var args = new List<CriteriaOperator>();
            if (!Sym(")")) { do args.Add(ParseOr()); while (Sym(",")); Expect(")"); }
            if (Enum.TryParse(name, true, out FunctionOperatorType f) && f != FunctionOperatorType.Custom && f != FunctionOperatorType.None && !int.TryParse(name, out _))
                return new FunctionOperator(f, args);
            if (Enum.TryParse(name, true, out Aggregate a2) && args.Count <= 1) return new AggregateOperand(null, args.FirstOrDefault(), a2, null);
            return new FunctionOperator(name, args.ToArray());
        }
        private CriteriaOperator ParseString()
        {
            var sb = new StringBuilder();
            _p++;
            while (true)
            {
                if (_p >= _s.Length) throw Error("Unterminated string");
                char c = _s[_p++];
                if (c == '\'') { if (_p < _s.Length && _s[_p] == '\'') { sb.Append('\''); _p++; continue; } break; }
                sb.Append(c);
            }
            if (_p < _s.Length && _s[_p] == 'c' && sb.Length == 1 && (_p + 1 >= _s.Length || !char.IsLetterOrDigit(_s[_p + 1]))) { _p++; return new OperandValue(sb[0]); }
            return new OperandValue(sb.ToString());
        }
        private CriteriaOperator ParseDate()
        {
            int end = _s.IndexOf('#', _p + 1);
            if (end < 0) throw Error("'#' expected");
            var text = _s.Substring(_p + 1, end - _p - 1);
            if (!DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)) throw Error("Invalid date");
            _p = end + 1;
            return new OperandValue(d);
        }
        private CriteriaOperator ParseNumber()
        {
            int start = _p;
            while (_p < _s.Length && (char.IsDigit(_s[_p]) || _s[_p] == '.' || ((_s[_p] == 'e' || _s[_p] == 'E') && _p + 1 < _s.Length && (char.IsDigit(_s[_p + 1]) || _s[_p + 1] == '-' || _s[_p + 1] == '+'))))
            { if (_s[_p] == 'e' || _s[_p] == 'E') _p++; _p++; }
            var text = _s.Substring(start, _p - start);
            var inv = CultureInfo.InvariantCulture;
            char suffix = _p < _s.Length ? char.ToLowerInvariant(_s[_p]) : '\0';
            try
            {
                switch (suffix)
                {
                    case 'm': _p++; return new OperandValue(decimal.Parse(text, NumberStyles.Float, inv));
                    case 'f': _p++; return new OperandValue(float.Parse(text, NumberStyles.Float, inv));
                    case 'd': _p++; return new OperandValue(double.Parse(text, NumberStyles.Float, inv));
                    case 'l': _p++; return new OperandValue(long.Parse(text, inv));
                }
                if (text.IndexOfAny(new[] { '.', 'e', 'E' }) >= 0) return new OperandValue(double.Parse(text, NumberStyles.Float, inv));
                if (int.TryParse(text, NumberStyles.Integer, inv, out var i)) return new OperandValue(i);
                return new OperandValue(long.Parse(text, inv));
            }
            catch (FormatException) { throw Error("Invalid number '" + text + "'"); }
            catch (OverflowException) { return new OperandValue(decimal.Parse(text, inv)); }
        }
    }
}
