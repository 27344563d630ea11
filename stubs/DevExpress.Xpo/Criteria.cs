// Replacement of XPO criteria (DevExpress.Data.Filtering): operator tree, parser and in-memory evaluation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// Defines criteria trees built from property, value, binary, group, in, unary and function
    /// nodes, and a recursive-descent parser that turns criteria text into such a tree. The parser
    /// binds each '?' to the next positional argument. Precedence runs from or, through and, not,
    /// comparison, + and -, then * / %, then unary minus, down to literals, bracketed paths, bare
    /// names and function calls. A chain of the same and/or operator is flattened into one
    /// GroupOperator.
    /// </summary>
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like, Plus, Minus, Multiply, Divide, Modulo }
    public enum GroupOperatorType { And, Or }
    public enum UnaryOperatorType { Not, IsNull, Minus, Plus }
    public enum FunctionOperatorType { GetDate, IsNullOrEmpty, IsNull, Iif, Upper, Lower, Trim, Len }

    /// <summary>Узел условия отбора.</summary>
    public abstract class CriteriaOperator
    {
        public static CriteriaOperator Parse(string criteria, params object[] parameters)
        {
            return new CriteriaParser(criteria, parameters).ParseAll();
        }

        /// <summary>
        /// No &amp; | ! operator overloads or Equals override are defined here, while XPO's
        /// CriteriaOperator has those operators and compares trees by content; nodes in this stub
        /// compare by reference.
        /// </summary>
        public static CriteriaOperator And(params CriteriaOperator[] operands) { return GroupOperator.Combine(GroupOperatorType.And, operands); }
    }

    public class CriteriaOperatorCollection : List<CriteriaOperator>
    {
        public CriteriaOperatorCollection() { }
        public CriteriaOperatorCollection(IEnumerable<CriteriaOperator> items) : base(items) { }
    }

    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }
        public override string ToString() { return "[" + PropertyName + "]"; }
    }

    public class OperandValue : CriteriaOperator
    {
        public OperandValue(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() { return Value is string ? "'" + Value + "'" : Convert.ToString(Value, CultureInfo.InvariantCulture) ?? "null"; }
    }

    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type = BinaryOperatorType.Equal)
            : this(new OperandProperty(propertyName), value as CriteriaOperator ?? new OperandValue(value), type) { }
        public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType type)
        {
            LeftOperand = leftOperand; RightOperand = rightOperand; OperatorType = type;
        }
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }
        /// <summary>
        /// The text uses enum names, as in "([A] Equal 1)", so unlike XPO's ToString it is not
        /// criteria syntax that Parse reads back. UnaryOperator and InOperator override nothing and
        /// keep the default object text.
        /// </summary>
        public override string ToString() { return "(" + LeftOperand + " " + OperatorType + " " + RightOperand + ")"; }
    }

    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator(params CriteriaOperator[] operands) : this(GroupOperatorType.And, operands) { }
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) : this(type, (IEnumerable<CriteriaOperator>)operands) { }
        public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = type;
            Operands = new CriteriaOperatorCollection();
            if (operands != null) Operands.AddRange(operands);
        }
        public GroupOperatorType OperatorType { get; set; }
        public CriteriaOperatorCollection Operands { get; private set; }

        public static CriteriaOperator Combine(GroupOperatorType type, params CriteriaOperator[] operands)
        {
            var list = new List<CriteriaOperator>();
            foreach (var o in operands ?? new CriteriaOperator[0]) if (!ReferenceEquals(o, null)) list.Add(o);
            if (list.Count == 0) return null;
            return list.Count == 1 ? list[0] : new GroupOperator(type, list);
        }
        public override string ToString()
        {
            var parts = new List<string>();
            foreach (var o in Operands) if (!ReferenceEquals(o, null)) parts.Add(o.ToString());
            return "(" + string.Join(" " + OperatorType + " ", parts) + ")";
        }
    }

    public class InOperator : CriteriaOperator
    {
        public InOperator(string propertyName, IEnumerable values) : this(new OperandProperty(propertyName), ToOperands(values)) { }
        public InOperator(CriteriaOperator leftOperand, params CriteriaOperator[] operands)
        {
            LeftOperand = leftOperand;
            Operands = new CriteriaOperatorCollection(operands);
        }
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperatorCollection Operands { get; private set; }

        private static CriteriaOperator[] ToOperands(IEnumerable values)
        {
            var list = new List<CriteriaOperator>();
            if (values != null) foreach (object v in values) list.Add(v as CriteriaOperator ?? new OperandValue(v));
            return list.ToArray();
        }
    }

    public class UnaryOperator : CriteriaOperator
    {
        public UnaryOperator(UnaryOperatorType type, CriteriaOperator operand) { OperatorType = type; Operand = operand; }
        public UnaryOperator(UnaryOperatorType type, string propertyName) : this(type, new OperandProperty(propertyName)) { }
        public UnaryOperatorType OperatorType { get; set; }
        public CriteriaOperator Operand { get; set; }
    }

    public class NullOperator : UnaryOperator
    {
        public NullOperator(string propertyName) : base(UnaryOperatorType.IsNull, propertyName) { }
    }

    public class NotOperator : UnaryOperator
    {
        public NotOperator(CriteriaOperator operand) : base(UnaryOperatorType.Not, operand) { }
    }

    public class FunctionOperator : CriteriaOperator
    {
        public FunctionOperator(FunctionOperatorType type, params CriteriaOperator[] operands)
        {
            OperatorType = type;
            Operands = new CriteriaOperatorCollection(operands);
        }
        public FunctionOperatorType OperatorType { get; set; }
        public CriteriaOperatorCollection Operands { get; private set; }
        public override string ToString() { return OperatorType + "(" + string.Join(", ", Operands) + ")"; }
    }

    /// <summary>Ошибка разбора строки условия.</summary>
    public class CriteriaParserException : Exception
    {
        public CriteriaParserException(string message) : base(message) { }
    }

    /// <summary>Разбор строки условия: пути, ?, литералы, = == <> != < > <= >=, + - * / %, and/or/not, функции.</summary>
    internal class CriteriaParser
    {
        private readonly string _s;
        private readonly object[] _prms;
        private int _pos, _prm;

        public CriteriaParser(string s, object[] prms) { _s = s ?? string.Empty; _prms = prms ?? new object[0]; }

        public CriteriaOperator ParseAll()
        {
            SkipWs();
            if (_pos >= _s.Length) return null;
            var r = ParseOr();
            SkipWs();
            if (_pos < _s.Length) throw Error("unexpected '" + _s.Substring(_pos) + "'");
            return r;
        }

        private Exception Error(string what) { return new CriteriaParserException("Criteria \"" + _s + "\": " + what); }
        private void SkipWs() { while (_pos < _s.Length && char.IsWhiteSpace(_s[_pos])) _pos++; }

        private bool Word(string w)
        {
            SkipWs();
            if (string.Compare(_s, _pos, w, 0, w.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
            int end = _pos + w.Length;
            if (end < _s.Length && (char.IsLetterOrDigit(_s[end]) || _s[end] == '_')) return false;
            _pos = end;
            return true;
        }

        private bool Sym(string sym)
        {
            SkipWs();
            if (string.CompareOrdinal(_s, _pos, sym, 0, sym.Length) != 0) return false;
            _pos += sym.Length;
            return true;
        }

        private CriteriaOperator ParseOr()
        {
            var l = ParseAnd();
            while (Word("or") || Sym("||")) l = Join(GroupOperatorType.Or, l, ParseAnd());
            return l;
        }

        private CriteriaOperator ParseAnd()
        {
            var l = ParseNot();
            while (Word("and") || Sym("&&")) l = Join(GroupOperatorType.And, l, ParseNot());
            return l;
        }

        private static CriteriaOperator Join(GroupOperatorType t, CriteriaOperator l, CriteriaOperator r)
        {
            var g = l as GroupOperator;
            if (g != null && g.OperatorType == t) { g.Operands.Add(r); return g; }
            return new GroupOperator(t, l, r);
        }

        private CriteriaOperator ParseNot()
        {
            if (Word("not")) return new NotOperator(ParseNot());
            SkipWs();
            if (_pos < _s.Length && _s[_pos] == '!' && !(_pos + 1 < _s.Length && _s[_pos + 1] == '=')) { _pos++; return new NotOperator(ParseNot()); }
            return ParseCompare();
        }

        private CriteriaOperator ParseCompare()
        {
            var l = ParseAdd();
            if (Word("is"))
            {
                bool not = Word("not");
                if (!Word("null")) throw Error("'null' expected");
                CriteriaOperator isNull = new UnaryOperator(UnaryOperatorType.IsNull, l);
                return not ? new NotOperator(isNull) : isNull;
            }
            BinaryOperatorType t;
            if (Sym("==") || Sym("=")) t = BinaryOperatorType.Equal;
            else if (Sym("<>") || Sym("!=")) t = BinaryOperatorType.NotEqual;
            else if (Sym("<=")) t = BinaryOperatorType.LessOrEqual;
            else if (Sym(">=")) t = BinaryOperatorType.GreaterOrEqual;
            else if (Sym("<")) t = BinaryOperatorType.Less;
            else if (Sym(">")) t = BinaryOperatorType.Greater;
            else if (Word("like")) t = BinaryOperatorType.Like;
            else return l;
            return new BinaryOperator(l, ParseAdd(), t);
        }

        private CriteriaOperator ParseAdd()
        {
            var l = ParseMul();
            while (true)
            {
                if (Sym("+")) l = new BinaryOperator(l, ParseMul(), BinaryOperatorType.Plus);
                else if (Sym("-")) l = new BinaryOperator(l, ParseMul(), BinaryOperatorType.Minus);
                else return l;
            }
        }

        private CriteriaOperator ParseMul()
        {
            var l = ParseUnary();
            while (true)
            {
                if (Sym("*")) l = new BinaryOperator(l, ParseUnary(), BinaryOperatorType.Multiply);
                else if (Sym("/")) l = new BinaryOperator(l, ParseUnary(), BinaryOperatorType.Divide);
                else if (Sym("%")) l = new BinaryOperator(l, ParseUnary(), BinaryOperatorType.Modulo);
                else return l;
            }
        }

        private CriteriaOperator ParseUnary()
        {
            if (Sym("-")) return new UnaryOperator(UnaryOperatorType.Minus, ParseUnary());
            return ParsePrimary();
        }

        /// <summary>
        /// XPO's parser also reads #date# literals, In and Between and collection aggregates such
        /// as [Items][condition]; here each of these ends in a CriteriaParserException ("unexpected
        /// ...").
        /// </summary>
        private CriteriaOperator ParsePrimary()
        {
            SkipWs();
            if (_pos >= _s.Length) throw Error("unexpected end");
            char c = _s[_pos];
            if (c == '(')
            {
                _pos++;
                var e = ParseOr();
                if (!Sym(")")) throw Error("')' expected");
                return e;
            }
            if (c == '?')
            {
                _pos++;
                if (_prm >= _prms.Length) throw Error("not enough parameters");
                object v = _prms[_prm++];
                return v as CriteriaOperator ?? new OperandValue(v);
            }
            if (c == '\'')
            {
                var sb = new StringBuilder();
                _pos++;
                while (true)
                {
                    if (_pos >= _s.Length) throw Error("unterminated string");
                    if (_s[_pos] == '\'')
                    {
                        if (_pos + 1 < _s.Length && _s[_pos + 1] == '\'') { sb.Append('\''); _pos += 2; continue; }
                        _pos++;
                        break;
                    }
                    sb.Append(_s[_pos++]);
                }
                return new OperandValue(sb.ToString());
            }
            if (char.IsDigit(c))
            {
                int st = _pos;
                while (_pos < _s.Length && (char.IsDigit(_s[_pos]) || _s[_pos] == '.')) _pos++;
                string num = _s.Substring(st, _pos - st);
                if (_pos < _s.Length && (_s[_pos] == 'm' || _s[_pos] == 'M')) { _pos++; return new OperandValue(decimal.Parse(num, CultureInfo.InvariantCulture)); }
                if (num.Contains(".")) return new OperandValue(double.Parse(num, CultureInfo.InvariantCulture));
                long l = long.Parse(num, CultureInfo.InvariantCulture);
                return new OperandValue(l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l);
            }
            if (c == '[')
            {
                int end = _s.IndexOf(']', _pos);
                if (end < 0) throw Error("']' expected");
                string name = _s.Substring(_pos + 1, end - _pos - 1);
                _pos = end + 1;
                return new OperandProperty(name);
            }
            if (char.IsLetter(c) || c == '_')
            {
                int st = _pos;
                while (_pos < _s.Length && (char.IsLetterOrDigit(_s[_pos]) || _s[_pos] == '_' || _s[_pos] == '.' || _s[_pos] == '^')) _pos++;
                string name = _s.Substring(st, _pos - st);
                string low = name.ToLowerInvariant();
                if (low == "true") return new OperandValue(true);
                if (low == "false") return new OperandValue(false);
                if (low == "null") return new OperandValue(null);
                if (Sym("("))
                {
                    FunctionOperatorType ft;
                    if (!Enum.TryParse(name, true, out ft)) throw Error("unknown function " + name);
                    var args = new List<CriteriaOperator>();
                    if (!Sym(")"))
                    {
                        do args.Add(ParseOr()); while (Sym(","));
                        if (!Sym(")")) throw Error("')' expected");
                    }
                    return new FunctionOperator(ft, args.ToArray());
                }
                return new OperandProperty(name);
            }
            throw Error("unexpected '" + c + "'");
        }
    }
}
