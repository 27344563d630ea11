// Replacement of XPO criteria evaluation: criteria and view expressions computed over loaded objects.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    /// <summary>
    /// Computes criteria and expressions over loaded objects by walking the operator tree
    /// recursively. Fit counts a null criteria as a match and otherwise needs the result to be the
    /// boolean true. A path is split on dots and each step is read through GetMemberValue for
    /// persistent objects and through reflection for other objects. ValuesEqual and Compare first
    /// turn a persistent object that is compared with a non-object into its key value, and turn
    /// enums into Int64, then compare numbers as decimal or double. Integer arithmetic gives int or
    /// long, except division, which stays decimal. ValueConverter maps member values to column
    /// values and back, loading references through the session.
    /// </summary>
    internal static class Evaluator
    {
        public static bool Fit(CriteriaOperator criteria, object obj)
        {
            if (ReferenceEquals(criteria, null)) return true;
            return IsTrue(Evaluate(criteria, obj));
        }

        private static bool IsTrue(object v) { return v is bool && (bool)v; }

        public static object Evaluate(CriteriaOperator op, object obj)
        {
            if (ReferenceEquals(op, null)) return null;
            var prop = op as OperandProperty;
            if (prop != null) return GetPath(obj, prop.PropertyName);
            var val = op as OperandValue;
            if (val != null) return val.Value;
            var bin = op as BinaryOperator;
            if (bin != null) return Binary(bin.OperatorType, Evaluate(bin.LeftOperand, obj), Evaluate(bin.RightOperand, obj));
            var grp = op as GroupOperator;
            if (grp != null)
            {
                var ops = grp.Operands.Where(o => !ReferenceEquals(o, null));
                return grp.OperatorType == GroupOperatorType.And ? ops.All(o => Fit(o, obj)) : !ops.Any() || ops.Any(o => Fit(o, obj));
            }
            var inOp = op as InOperator;
            if (inOp != null)
            {
                object left = Evaluate(inOp.LeftOperand, obj);
                return inOp.Operands.Any(o => ValuesEqual(left, Evaluate(o, obj)));
            }
            var un = op as UnaryOperator;
            if (un != null)
            {
                object v = Evaluate(un.Operand, obj);
                switch (un.OperatorType)
                {
                    case UnaryOperatorType.Not: return !IsTrue(v);
                    case UnaryOperatorType.IsNull: return v == null;
                    case UnaryOperatorType.Minus: return v == null ? null : Binary(BinaryOperatorType.Minus, 0, v);
                    default: return v;
                }
            }
            var fn = op as FunctionOperator;
            if (fn != null)
            {
                var a = fn.Operands.Select(o => Evaluate(o, obj)).ToArray();
                switch (fn.OperatorType)
                {
                    case FunctionOperatorType.GetDate: return a[0] is DateTime ? (object)((DateTime)a[0]).Date : null;
                    case FunctionOperatorType.IsNullOrEmpty: return a[0] == null || (a[0] is string && (string)a[0] == string.Empty);
                    case FunctionOperatorType.IsNull: return a.Length == 1 ? a[0] == null : a[0] ?? a[1];
                    case FunctionOperatorType.Iif: return IsTrue(a[0]) ? a[1] : a[2];
                    case FunctionOperatorType.Upper: return a[0] == null ? null : a[0].ToString().ToUpperInvariant();
                    case FunctionOperatorType.Lower: return a[0] == null ? null : a[0].ToString().ToLowerInvariant();
                    case FunctionOperatorType.Trim: return a[0] == null ? null : a[0].ToString().Trim();
                    case FunctionOperatorType.Len: return a[0] == null ? null : (object)a[0].ToString().Length;
                }
            }
            throw new NotSupportedException("Criteria operator " + op.GetType().Name + " is not supported");
        }

        /// <summary>Значение пути вида "Org.Oid" у объекта; null, если звено пути пусто.</summary>
        public static object GetPath(object obj, string path)
        {
            object cur = obj;
            foreach (string part in path.Split('.'))
            {
                if (cur == null) return null;
                var xp = cur as XPBaseObject;
                if (xp != null) cur = xp.GetMemberValue(part);
                else
                {
                    var pi = cur.GetType().GetProperty(part);
                    if (pi == null) throw new InvalidOperationException("The '" + part + "' member is not found in " + cur.GetType());
                    cur = pi.GetValue(cur, null);
                }
            }
            return cur;
        }

        /// <summary>Тип значения выражения для класса (для колонок представления).</summary>
        public static Type GetExpressionType(CriteriaOperator op, XPClassInfo ci)
        {
            var prop = op as OperandProperty;
            if (prop != null)
            {
                Type t = null;
                var cur = ci;
                foreach (string part in prop.PropertyName.Split('.'))
                {
                    var m = cur == null ? null : cur.Hierarchy.Select(c => c.FindMember(part)).FirstOrDefault(x => x != null);
                    if (m == null) return typeof(object);
                    cur = m.ReferenceType;
                    t = cur != null ? cur.KeyProperty.MemberType : m.MemberType;
                }
                return Nullable.GetUnderlyingType(t) ?? t;
            }
            var val = op as OperandValue;
            if (val != null) return val.Value == null ? typeof(object) : val.Value.GetType();
            var bin = op as BinaryOperator;
            if (bin != null)
                return bin.OperatorType >= BinaryOperatorType.Plus ? GetExpressionType(bin.LeftOperand, ci) : typeof(bool);
            var fn = op as FunctionOperator;
            if (fn != null && fn.OperatorType == FunctionOperatorType.GetDate) return typeof(DateTime);
            if (fn != null && (fn.OperatorType == FunctionOperatorType.Upper || fn.OperatorType == FunctionOperatorType.Lower || fn.OperatorType == FunctionOperatorType.Trim)) return typeof(string);
            if (op is UnaryOperator && ((UnaryOperator)op).OperatorType == UnaryOperatorType.Minus) return GetExpressionType(((UnaryOperator)op).Operand, ci);
            return op is GroupOperator || op is InOperator || op is UnaryOperator || fn != null ? typeof(bool) : typeof(object);
        }

        private static object Binary(BinaryOperatorType t, object l, object r)
        {
            switch (t)
            {
                case BinaryOperatorType.Equal: return ValuesEqual(l, r);
                case BinaryOperatorType.NotEqual: return !ValuesEqual(l, r);
                case BinaryOperatorType.Like:
                    if (l == null || r == null) return false;
                    return System.Text.RegularExpressions.Regex.IsMatch(l.ToString(), "^" + System.Text.RegularExpressions.Regex.Escape(r.ToString()).Replace("%", ".*").Replace("_", ".") + "$",
                        System.Text.RegularExpressions.RegexOptions.Singleline);
            }
            if (t < BinaryOperatorType.Plus)
            {
                if (l == null || r == null) return false;
                int c = Compare(l, r);
                switch (t)
                {
                    case BinaryOperatorType.Greater: return c > 0;
                    case BinaryOperatorType.Less: return c < 0;
                    case BinaryOperatorType.GreaterOrEqual: return c >= 0;
                    default: return c <= 0;
                }
            }
            if (l == null || r == null) return null;
            if (t == BinaryOperatorType.Plus && (l is string || r is string)) return l.ToString() + r;
            if (l is double || r is double || l is float || r is float)
            {
                double a = Convert.ToDouble(l), b = Convert.ToDouble(r);
                switch (t)
                {
                    case BinaryOperatorType.Plus: return a + b;
                    case BinaryOperatorType.Minus: return a - b;
                    case BinaryOperatorType.Multiply: return a * b;
                    case BinaryOperatorType.Divide: return a / b;
                    default: return a % b;
                }
            }
            decimal x = Convert.ToDecimal(l), y = Convert.ToDecimal(r);
            object res;
            switch (t)
            {
                case BinaryOperatorType.Plus: res = x + y; break;
                case BinaryOperatorType.Minus: res = x - y; break;
                case BinaryOperatorType.Multiply: res = x * y; break;
                case BinaryOperatorType.Divide: res = x / y; break;
                default: res = x % y; break;
            }
            return l is decimal || r is decimal || t == BinaryOperatorType.Divide ? res : Convert.ChangeType(res, l.GetType() == typeof(long) || r.GetType() == typeof(long) ? typeof(long) : typeof(int));
        }

        private static object Normalize(object v, object other)
        {
            var xp = v as XPBaseObject;
            if (xp != null && !(other is XPBaseObject)) return xp.ClassInfo.KeyProperty.GetValue(xp);
            if (v is Enum) return Convert.ToInt64(v);
            return v;
        }

        private static bool IsNumber(object v)
        {
            return v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float || v is uint || v is ulong || v is ushort || v is sbyte;
        }

        public static bool ValuesEqual(object l, object r)
        {
            if (l == null || r == null) return l == null && r == null;
            object a = Normalize(l, r), b = Normalize(r, l);
            var xa = a as XPBaseObject;
            var xb = b as XPBaseObject;
            if (xa != null && xb != null)
                return ReferenceEquals(xa, xb) || (xa.ClassInfo.Root == xb.ClassInfo.Root && !xa.IsNewObject && !xb.IsNewObject
                    && Equals(xa.ClassInfo.KeyProperty.GetValue(xa), xb.ClassInfo.KeyProperty.GetValue(xb)));
            if (IsNumber(a) || IsNumber(b) || a is bool || b is bool) return Compare(a, b) == 0;
            if (a is byte[] && b is byte[]) return ((byte[])a).SequenceEqual((byte[])b);
            return a.Equals(b);
        }

        /// <summary>Сравнение значений для условий и сортировки (null меньше любого значения).</summary>
        public static int Compare(object l, object r)
        {
            if (l == null || r == null) return l == null ? (r == null ? 0 : -1) : 1;
            object a = Normalize(l, r), b = Normalize(r, l);
            if (a is bool) a = (bool)a ? 1 : 0;
            if (b is bool) b = (bool)b ? 1 : 0;
            if (IsNumber(a) && IsNumber(b))
            {
                if (a is double || b is double || a is float || b is float) return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
                return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            }
            if (a is string && b is string) return string.CompareOrdinal((string)a, (string)b);
            if (IsNumber(a) && b is string || a is string && IsNumber(b))
            {
                decimal d;
                if (decimal.TryParse((a as string) ?? (string)b, NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                    return a is string ? d.CompareTo(Convert.ToDecimal(b)) : Convert.ToDecimal(a).CompareTo(d);
                return string.CompareOrdinal(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture));
            }
            var ca = a as IComparable;
            if (ca != null && a.GetType() == b.GetType()) return ca.CompareTo(b);
            if (a.Equals(b)) return 0;
            return string.CompareOrdinal(a.ToString(), b.ToString());
        }
    }

    /// <summary>Преобразование значений между объектами и колонками SQLite.</summary>
    internal static class ValueConverter
    {
        public static object ToDb(object v, XPMemberInfo m)
        {
            if (v == null) return DBNull.Value;
            var xp = v as XPBaseObject;
            if (xp != null) return xp.IsNewObject ? DBNull.Value : xp.ClassInfo.KeyProperty.GetValue(xp);
            if (v is Enum) return Convert.ToInt64(v);
            if (v is Guid || v is TimeSpan || v is char) return v.ToString();
            if (m.MemberType == typeof(object)) return Convert.ToString(v, CultureInfo.InvariantCulture);
            return v;
        }

        public static bool DbEquals(object a, object b)
        {
            if (a is byte[] && b is byte[]) return ((byte[])a).SequenceEqual((byte[])b);
            return Equals(a, b);
        }

        /// <summary>Значение колонки к типу члена (ссылки разрешает сеанс).</summary>
        public static object ChangeType(object v, Type t, Session session = null, XPClassInfo refType = null)
        {
            if (v == null || v is DBNull)
                return t.IsValueType && Nullable.GetUnderlyingType(t) == null ? Activator.CreateInstance(t) : null;
            if (refType != null && !(v is XPBaseObject)) return session.GetObjectByKey(refType.ClassType, v);
            var u = Nullable.GetUnderlyingType(t) ?? t;
            if (u.IsInstanceOfType(v)) return v;
            if (u.IsEnum) return Enum.ToObject(u, Convert.ToInt64(v));
            if (u == typeof(Guid)) return Guid.Parse(v.ToString());
            if (u == typeof(TimeSpan)) return TimeSpan.Parse(v.ToString(), CultureInfo.InvariantCulture);
            if (u == typeof(DateTime) && v is string) return DateTime.Parse((string)v, CultureInfo.InvariantCulture);
            if (u == typeof(bool) && v is string) { long n; return long.TryParse((string)v, out n) ? n != 0 : bool.Parse((string)v); }
            return Convert.ChangeType(v, u, CultureInfo.InvariantCulture);
        }
    }
}
