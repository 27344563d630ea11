// Replacement of XPO sessions and data layers: identity map, loads, saves, deferred deletion on SQLite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public enum LockingOption { None, Optimistic }

    public interface IDataLayer : IDisposable
    {
        XPDictionary Dictionary { get; }
        IDataStore ConnectionProvider { get; }
    }

    public abstract class BaseDataLayer : IDataLayer
    {
        protected BaseDataLayer(XPDictionary dictionary, IDataStore provider)
        {
            Dictionary = dictionary ?? XPDictionary.Default;
            ConnectionProvider = provider;
        }
        public XPDictionary Dictionary { get; private set; }
        public IDataStore ConnectionProvider { get; private set; }
        /// <summary>Соединение общее на файл, поэтому слой ничего не держит: сеансы над ним работают и после Dispose.</summary>
        public void Dispose() { }
    }

    public class SimpleDataLayer : BaseDataLayer
    {
        public SimpleDataLayer(IDataStore provider) : base(null, provider) { }
        public SimpleDataLayer(XPDictionary dictionary, IDataStore provider) : base(dictionary, provider) { }
    }

    /// <summary>
    /// This class adds no locking of its own and behaves like SimpleDataLayer, while XPO's
    /// ThreadSafeDataLayer is built to be shared by sessions on several threads.
    /// </summary>
    public class ThreadSafeDataLayer : BaseDataLayer
    {
        public ThreadSafeDataLayer(XPDictionary dictionary, IDataStore provider) : base(dictionary, provider) { }
    }

    public static class XpoDefault
    {
        private static Session _session;

        public static Session Session
        {
            // The session created here has no data layer, so any read or write through it throws
            // InvalidOperationException from Store. XPO instead builds a default data layer when
            // none has been set.
            get { return _session ?? (_session = new Session()); }
        }

        public static IDataStore GetConnectionProvider(string connectionString, AutoCreateOption autoCreateOption)
        {
            return ConnectionStrings.CreateProvider(connectionString, autoCreateOption);
        }

        public static IDataLayer GetDataLayer(string connectionString, AutoCreateOption autoCreateOption)
        {
            return new SimpleDataLayer(GetConnectionProvider(connectionString, autoCreateOption));
        }
    }

    /// <summary>
    /// Сеанс: карта загруженных объектов и запись изменений сразу в базу. Таблица на класс, подкласс
    /// хранит свои члены в своей таблице с тем же Oid; удаление отложенное (GCRecord) до PurgeDeletedObjects.
    /// </summary>
    public class Session : IDisposable
    {
        internal const string GCRecordColumn = "GCRecord";
        internal const string ObjectTypeColumn = "ObjectType";
        private static readonly Random _gc = new Random();
        private IDataLayer _layer;
        private readonly Dictionary<string, XPBaseObject> _objects = new Dictionary<string, XPBaseObject>();
        private readonly List<Tuple<XPBaseObject, XPMemberInfo, object>> _pendingRefs = new List<Tuple<XPBaseObject, XPMemberInfo, object>>();
        private readonly List<XPBaseObject> _justLoaded = new List<XPBaseObject>();
        private bool _resolving;

        public Session() : this(null) { }
        public Session(IDataLayer layer)
        {
            _layer = layer;
            IsConnected = true;
            LockingOption = LockingOption.Optimistic;
        }

        public IDataLayer DataLayer { get { return _layer; } }
        public XPDictionary Dictionary { get { return DataLayer != null ? DataLayer.Dictionary : XPDictionary.Default; } }
        public bool IsConnected { get; private set; }
        /// <summary>
        /// The option is stored but never read: updates here check nothing against the row in the
        /// database. In XPO, Optimistic locking compares a lock field and throws when another
        /// session has changed the row.
        /// </summary>
        public LockingOption LockingOption { get; set; }
        public bool TrackPropertiesModifications { get; set; }

        public void Connect() { IsConnected = true; }
        public void Disconnect() { IsConnected = false; }
        public void Dispose() { IsConnected = false; }

        internal SQLiteConnectionProvider Store
        {
            get
            {
                var layer = DataLayer;
                if (layer == null) throw new InvalidOperationException("The session has no data layer");
                var store = layer.ConnectionProvider as SQLiteConnectionProvider;
                // Only the SQLite provider works here, and any other IDataStore gives
                // NotSupportedException at the first load or save. XPO sessions work with any of
                // its providers.
                if (store == null) throw new NotSupportedException("Data store " + layer.ConnectionProvider.GetType().Name + " is not available here");
                IsConnected = true;
                return store;
            }
        }

        public XPClassInfo GetClassInfo(Type classType) { return Dictionary.GetClassInfo(classType); }
        public XPClassInfo GetClassInfo(object theObject) { return Dictionary.GetClassInfo(theObject); }

        #region Чтение
        private static string MapKey(XPClassInfo ci, object key) { return ci.Root.TableName + ":" + key; }

        private object NormalizeKey(XPClassInfo ci, object key)
        {
            if (key == null || key is DBNull) return null;
            var xp = key as XPBaseObject;
            if (xp != null) key = xp.ClassInfo.KeyProperty.GetValue(xp);
            return ValueConverter.ChangeType(key, ci.KeyProperty.MemberType);
        }

        public object GetObjectByKey(Type classType, object id) { return GetObjectByKey(classType, id, false); }

        public object GetObjectByKey(Type classType, object id, bool alwaysGetFromDb)
        {
            var ci = GetClassInfo(classType);
            id = NormalizeKey(ci, id);
            if (id == null) return null;
            XPBaseObject o;
            if (alwaysGetFromDb || !_objects.TryGetValue(MapKey(ci, id), out o))
            {
                LoadByKeys(ci.Root, new List<object> { id }, alwaysGetFromDb);
                _objects.TryGetValue(MapKey(ci, id), out o);
            }
            return o != null && classType.IsInstanceOfType(o) ? o : null;
        }

        public T GetObjectByKey<T>(object id) { return (T)GetObjectByKey(typeof(T), id, false); }
        public T GetObjectByKey<T>(object id, bool alwaysGetFromDb) { return (T)GetObjectByKey(typeof(T), id, alwaysGetFromDb); }
        /// <summary>
        /// The lookup runs on the calling thread before the task is returned, so the task is
        /// already complete, while XPO's async methods load without blocking the caller;
        /// FindObjectAsync below works the same way.
        /// </summary>
        public Task<T> GetObjectByKeyAsync<T>(object id) { return Task.FromResult(GetObjectByKey<T>(id)); }

        public object FindObject(Type classType, CriteriaOperator criteria) { return FindObject(classType, criteria, false); }
        public object FindObject(Type classType, CriteriaOperator criteria, bool selectDeleted)
        {
            return LoadObjects(GetClassInfo(classType), criteria, selectDeleted).FirstOrDefault();
        }
        public T FindObject<T>(CriteriaOperator criteria) { return (T)FindObject(typeof(T), criteria, false); }
        public T FindObject<T>(CriteriaOperator criteria, bool selectDeleted) { return (T)FindObject(typeof(T), criteria, selectDeleted); }
        public Task<T> FindObjectAsync<T>(CriteriaOperator criteria) { return Task.FromResult(FindObject<T>(criteria)); }

        /// <summary>Объекты класса и подклассов, удовлетворяющие условию (простые равенства отбираются в SQL, всё условие — в памяти).</summary>
        internal List<XPBaseObject> LoadObjects(XPClassInfo ci, CriteriaOperator criteria, bool selectDeleted)
        {
            var store = Store;
            store.EnsureSchema(ci);
            var prms = new List<object>();
            string where = SqlFilter.ToSql(criteria, ci, prms);
            var result = new List<XPBaseObject>();
            foreach (var c in ci.Hierarchy) result.AddRange(LoadRows(c, where, prms, selectDeleted, false));
            ResolveReferences();
            if (result.Count > 1 && ci.Hierarchy.Skip(1).Any()) result = result.OrderBy(o => o.ClassInfo.KeyProperty.GetValue(o)).ToList();
            return result.Where(o => Evaluator.Fit(criteria, o)).ToList();
        }

        internal static List<XPBaseObject> Sort(IEnumerable<XPBaseObject> objects, SortingCollection sorting, Func<object, string, object> valueOf)
        {
            var list = objects.ToList();
            if (sorting == null || sorting.Count == 0) return list;
            IOrderedEnumerable<XPBaseObject> q = null;
            foreach (SortProperty sp in sorting)
            {
                var p = sp;
                Func<XPBaseObject, object> key = o => Evaluator.Evaluate(p.Property, o);
                var cmp = Comparer<object>.Create(Evaluator.Compare);
                if (q == null) q = p.Direction == SortingDirection.Ascending ? list.OrderBy(key, cmp) : list.OrderByDescending(key, cmp);
                else q = p.Direction == SortingDirection.Ascending ? q.ThenBy(key, cmp) : q.ThenByDescending(key, cmp);
            }
            return q.ToList();
        }

        private void LoadByKeys(XPClassInfo root, List<object> keys, bool refresh)
        {
            var store = Store;
            store.EnsureSchema(root);
            string k = SQLiteConnectionProvider.Q(root.KeyProperty.Name);
            for (int i = 0; i < keys.Count; i += 500)
            {
                var chunk = keys.Skip(i).Take(500).ToList();
                string inList = string.Join(",", chunk.Select((x, n) => "@p" + n));
                var rows = store.Query("SELECT " + SQLiteConnectionProvider.Q(ObjectTypeColumn) + " FROM " + SQLiteConnectionProvider.Q(root.TableName)
                    + " WHERE " + k + " IN (" + inList + ") GROUP BY " + SQLiteConnectionProvider.Q(ObjectTypeColumn), chunk);
                foreach (var row in rows)
                {
                    var c = (row[0] as string == null ? null : Dictionary.FindClassByName((string)row[0])) ?? root;
                    store.EnsureSchema(c);
                    LoadRows(c, "t0." + k + " IN (" + inList + ")", chunk, true, refresh);
                }
            }
            ResolveReferences();
        }

        /// <summary>Читает строки точного класса c (соединение таблиц цепочки по Oid).</summary>
        private List<XPBaseObject> LoadRows(XPClassInfo c, string where, List<object> prms, bool selectDeleted, bool refresh)
        {
            var chain = c.Chain;
            var key = c.KeyProperty;
            var cols = new List<XPMemberInfo>();
            var sql = new System.Text.StringBuilder("SELECT t0." + SQLiteConnectionProvider.Q(key.Name) + ", t0." + SQLiteConnectionProvider.Q(GCRecordColumn));
            for (int i = 0; i < chain.Count; i++)
                foreach (var m in chain[i].OwnMembers)
                    if (m != key) { cols.Add(m); sql.Append(", t" + i + "." + SQLiteConnectionProvider.Q(m.Name)); }
            sql.Append(" FROM " + SQLiteConnectionProvider.Q(chain[0].TableName) + " t0");
            for (int i = 1; i < chain.Count; i++)
                sql.Append(" JOIN " + SQLiteConnectionProvider.Q(chain[i].TableName) + " t" + i + " ON t" + i + "." + SQLiteConnectionProvider.Q(key.Name) + " = t0." + SQLiteConnectionProvider.Q(key.Name));
            var p = new List<object>(prms);
            p.Add(c.FullName);
            sql.Append(" WHERE t0." + SQLiteConnectionProvider.Q(ObjectTypeColumn) + " = @p" + (p.Count - 1));
            if (!selectDeleted) sql.Append(" AND t0." + SQLiteConnectionProvider.Q(GCRecordColumn) + " IS NULL");
            if (where != null) sql.Append(" AND (" + where + ")");
            sql.Append(" ORDER BY t0." + SQLiteConnectionProvider.Q(key.Name));
            var result = new List<XPBaseObject>();
            foreach (var row in Store.Query(sql.ToString(), p))
            {
                object id = ValueConverter.ChangeType(row[0], key.MemberType);
                XPBaseObject o;
                // Объект из карты перечитывается, если в нём нет несохранённых изменений (только что прочитанные не трогаются).
                if (_objects.TryGetValue(MapKey(c, id), out o) && !refresh && (o.Snapshot == null || !IsUnchanged(o))) { result.Add(o); continue; }
                if (o == null)
                {
                    o = (XPBaseObject)c.CreateNewObject(this);
                    key.SetValue(o, id);
                    _objects[MapKey(c, id)] = o;
                }
                o.GCRecordValue = row[1] is DBNull ? (int?)null : Convert.ToInt32(row[1]);
                for (int i = 0; i < cols.Count; i++)
                {
                    if (cols[i].ReferenceType != null)
                    {
                        cols[i].SetValue(o, null);
                        if (!(row[i + 2] is DBNull)) _pendingRefs.Add(Tuple.Create(o, cols[i], row[i + 2]));
                    }
                    else cols[i].SetValue(o, ValueConverter.ChangeType(row[i + 2], cols[i].MemberType));
                }
                _justLoaded.Add(o);
                result.Add(o);
            }
            return result;
        }

        /// <summary>Подставляет объекты в ссылки прочитанных строк (пакетами по классу) и снимает снимки значений.</summary>
        private void ResolveReferences()
        {
            if (_resolving) return;
            _resolving = true;
            try
            {
                while (_pendingRefs.Count > 0)
                {
                    var batch = _pendingRefs.ToList();
                    _pendingRefs.Clear();
                    foreach (var g in batch.GroupBy(t => t.Item2.ReferenceType.Root))
                    {
                        var missing = g.Select(t => NormalizeKey(g.Key, t.Item3)).Distinct().Where(id => !_objects.ContainsKey(MapKey(g.Key, id))).ToList();
                        if (missing.Count > 0) LoadByKeys(g.Key, missing, false);
                        foreach (var t in g)
                        {
                            XPBaseObject target;
                            _objects.TryGetValue(MapKey(g.Key, NormalizeKey(g.Key, t.Item3)), out target);
                            if (target != null && t.Item2.MemberType.IsInstanceOfType(target)) t.Item2.SetValue(t.Item1, target);
                        }
                    }
                }
                // Сначала все прочитанные помечаются сохранёнными, иначе ссылка на ещё не помеченный объект попала бы в снимок как NULL.
                foreach (var o in _justLoaded) o.Snapshot = o.Snapshot ?? new Dictionary<string, object>();
                foreach (var o in _justLoaded) o.Snapshot = Values(o);
                _justLoaded.Clear();
            }
            finally { _resolving = false; }
        }

        public void Reload(object theObject)
        {
            var o = (XPBaseObject)theObject;
            if (!o.IsNewObject) GetObjectByKey(o.GetType(), o.ClassInfo.KeyProperty.GetValue(o), true);
        }
        #endregion

        #region Запись
        private static bool IsUnchanged(XPBaseObject o)
        {
            return Values(o).All(v => ValueConverter.DbEquals(v.Value, o.Snapshot[v.Key]));
        }

        private static Dictionary<string, object> Values(XPBaseObject o)
        {
            return o.ClassInfo.PersistentProperties.ToDictionary(m => m.Name, m => ValueConverter.ToDb(m.GetValue(o), m));
        }

        public void Save(object theObject)
        {
            var col = theObject as ICollection;
            if (col != null && !(theObject is XPBaseObject)) { Save(col); return; }
            SaveObject((XPBaseObject)theObject, new HashSet<XPBaseObject>());
        }

        public void Save(ICollection objects)
        {
            var visited = new HashSet<XPBaseObject>();
            var xc = objects as XPBaseCollection;
            var list = (xc != null ? xc.Materialized : objects.Cast<object>()).ToList();
            if (list.Count > 0) Store.InTransaction(() => { foreach (var o in list) SaveObject((XPBaseObject)o, visited); });
        }

        internal void SaveObject(XPBaseObject o, HashSet<XPBaseObject> visited)
        {
            if (o == null || !visited.Add(o) || o.IsDeleted) return;
            if (o.Session != this && !o.IsNewObject && o.Session != null) { o.Session.SaveObject(o, visited); return; }
            o.AttachSession(this);
            var ci = o.ClassInfo;
            var store = Store;
            store.EnsureSchema(ci);
            foreach (var m in ci.PersistentProperties.Where(m => m.ReferenceType != null))
            {
                var r = m.GetValue(o) as XPBaseObject;
                if (r != null && r.IsNewObject) SaveObject(r, visited);
            }
            var values = Values(o);
            var key = ci.KeyProperty;
            var chain = ci.Chain;
            store.InTransaction(() =>
            {
                if (o.IsNewObject)
                {
                    for (int i = 0; i < chain.Count; i++)
                    {
                        var names = new List<string>();
                        var prms = new List<object>();
                        bool autoKey = i == 0 && key.IsAutoGenerate && Equals(values[key.Name], ValueConverter.ChangeType(null, key.MemberType));
                        if (!autoKey) { names.Add(key.Name); prms.Add(values[key.Name]); }
                        foreach (var m in chain[i].OwnMembers.Where(m => m != key)) { names.Add(m.Name); prms.Add(values[m.Name]); }
                        if (i == 0) { names.Add(ObjectTypeColumn); prms.Add(ci.FullName); }
                        store.Execute("INSERT INTO " + SQLiteConnectionProvider.Q(chain[i].TableName) + " (" + string.Join(", ", names.Select(SQLiteConnectionProvider.Q))
                            + ") VALUES (" + string.Join(", ", prms.Select((x, n) => "@p" + n)) + ")", prms.ToArray());
                        if (autoKey)
                        {
                            key.SetValue(o, ValueConverter.ChangeType(store.Scalar("SELECT last_insert_rowid()"), key.MemberType));
                            values[key.Name] = key.GetValue(o);
                        }
                    }
                }
                else
                {
                    foreach (var c in chain)
                    {
                        var changed = c.OwnMembers.Where(m => m != key && !ValueConverter.DbEquals(values[m.Name], o.Snapshot[m.Name])).ToList();
                        if (changed.Count == 0) continue;
                        var prms = changed.Select(m => values[m.Name]).ToList();
                        prms.Add(values[key.Name]);
                        store.Execute("UPDATE " + SQLiteConnectionProvider.Q(c.TableName) + " SET " + string.Join(", ", changed.Select((m, n) => SQLiteConnectionProvider.Q(m.Name) + " = @p" + n))
                            + " WHERE " + SQLiteConnectionProvider.Q(key.Name) + " = @p" + changed.Count, prms.ToArray());
                    }
                }
            });
            o.Snapshot = values;
            _objects[MapKey(ci, key.GetValue(o))] = o;
            foreach (var coll in o.LoadedCollections)
                foreach (XPBaseObject item in coll.Materialized.ToList())
                    if (item.IsNewObject || !IsUnchanged(item)) SaveObject(item, visited);
        }

        /// <summary>Помечает объект удалённым (GCRecord); строка остаётся до PurgeDeletedObjects.</summary>
        public void Delete(object theObject)
        {
            var col = theObject as ICollection;
            if (col != null && !(theObject is XPBaseObject)) { Delete(col); return; }
            var o = (XPBaseObject)theObject;
            if (o.IsDeleted) return;
            int gc;
            lock (_gc) gc = _gc.Next(1, int.MaxValue);
            if (!o.IsNewObject)
            {
                var root = o.ClassInfo.Root;
                Store.Execute("UPDATE " + SQLiteConnectionProvider.Q(root.TableName) + " SET " + SQLiteConnectionProvider.Q(GCRecordColumn) + " = @p0 WHERE "
                    + SQLiteConnectionProvider.Q(root.KeyProperty.Name) + " = @p1", gc, o.ClassInfo.KeyProperty.GetValue(o));
            }
            o.GCRecordValue = gc;
            DeleteCount++;
        }

        /// <summary>Счётчик удалений: коллекции сеанса после удаления перестают показывать удалённые объекты.</summary>
        internal int DeleteCount { get; private set; }

        public void Delete(ICollection objects)
        {
            foreach (var o in objects.Cast<object>().ToList()) Delete(o);
            var xc = objects as XPBaseCollection;
            if (xc != null) xc.RemoveDeleted();
        }

        /// <summary>Окончательно удаляет строки, помеченные удалёнными, из всех таблиц.</summary>
        public void PurgeDeletedObjects()
        {
            var store = Store;
            var tables = store.ExistingTables();
            store.InTransaction(() =>
            {
                foreach (var root in Dictionary.Classes.Where(c => c.BaseClass == null && tables.Contains(c.TableName)))
                {
                    string sub = "SELECT " + SQLiteConnectionProvider.Q(root.KeyProperty.Name) + " FROM " + SQLiteConnectionProvider.Q(root.TableName)
                        + " WHERE " + SQLiteConnectionProvider.Q(GCRecordColumn) + " IS NOT NULL";
                    foreach (var c in root.Hierarchy.Where(c => c != root && tables.Contains(c.TableName)))
                        store.Execute("DELETE FROM " + SQLiteConnectionProvider.Q(c.TableName) + " WHERE " + SQLiteConnectionProvider.Q(root.KeyProperty.Name) + " IN (" + sub + ")");
                    store.Execute("DELETE FROM " + SQLiteConnectionProvider.Q(root.TableName) + " WHERE " + SQLiteConnectionProvider.Q(GCRecordColumn) + " IS NOT NULL");
                }
            });
            foreach (var k in _objects.Where(p => p.Value.IsDeleted).Select(p => p.Key).ToList()) _objects.Remove(k);
        }
        #endregion

        #region Схема и SQL
        /// <summary>Создаёт недостающие таблицы и колонки (все постоянные классы, если типы не заданы).</summary>
        public void UpdateSchema(params Type[] types)
        {
            var store = Store;
            foreach (var ci in types == null || types.Length == 0 ? Dictionary.Classes : types.Select(GetClassInfo).ToList()) store.EnsureSchema(ci);
        }

        /// <summary>Тип объекта хранится в колонке ObjectType корневой таблицы; создаёт таблицы всех классов с этой колонкой.</summary>
        public void CreateObjectTypeRecords() { UpdateSchema(); }

        public object ExecuteScalar(string sql)
        {
            object r = Store.Scalar(sql);
            return r is DBNull ? null : r;
        }

        #endregion
    }

    /// <summary>Перевод простых равенств условия в SQL с параметрами (предварительный отбор строк).</summary>
    internal static class SqlFilter
    {
        public static string ToSql(CriteriaOperator op, XPClassInfo ci, List<object> prms)
        {
            var grp = op as GroupOperator;
            if (grp != null && grp.OperatorType == GroupOperatorType.And)
            {
                var parts = grp.Operands.Select(o => ToSql(o, ci, prms)).Where(s => s != null).ToList();
                return parts.Count == 0 ? null : string.Join(" AND ", parts);
            }
            var bin = op as BinaryOperator;
            if (bin != null && bin.OperatorType == BinaryOperatorType.Equal && bin.LeftOperand is OperandProperty && bin.RightOperand is OperandValue)
            {
                XPMemberInfo m;
                string col = Column(((OperandProperty)bin.LeftOperand).PropertyName, ci, out m);
                object v = col == null ? null : DbValue(((OperandValue)bin.RightOperand).Value, m);
                if (v == null) return null;
                prms.Add(v);
                return col + " = @p" + (prms.Count - 1);
            }
            var inOp = op as InOperator;
            if (inOp != null && inOp.LeftOperand is OperandProperty && inOp.Operands.Count > 0 && inOp.Operands.Count < 500 && inOp.Operands.All(o => o is OperandValue))
            {
                XPMemberInfo m;
                string col = Column(((OperandProperty)inOp.LeftOperand).PropertyName, ci, out m);
                if (col == null) return null;
                var vals = inOp.Operands.Select(o => DbValue(((OperandValue)o).Value, m)).ToList();
                if (vals.Any(v => v == null)) return null;
                var names = vals.Select(v => { prms.Add(v); return "@p" + (prms.Count - 1); });
                return col + " IN (" + string.Join(",", names) + ")";
            }
            return null;
        }

        private static string Column(string path, XPClassInfo ci, out XPMemberInfo member)
        {
            var parts = path.Split('.');
            member = ci.PersistentProperties.FirstOrDefault(x => x.Name == parts[0]);
            if (member == null || parts.Length > 2) return null;
            if (parts.Length == 2 && (member.ReferenceType == null || parts[1] != member.ReferenceType.KeyProperty.Name)) return null;
            int depth = member.IsKey ? 0 : member.Owner.Chain.Count - 1;
            return "t" + depth + "." + SQLiteConnectionProvider.Q(member.Name);
        }

        private static object DbValue(object v, XPMemberInfo m)
        {
            if (v == null) return null;
            var t = m.ReferenceType != null ? m.ReferenceType.KeyProperty.MemberType : (Nullable.GetUnderlyingType(m.MemberType) ?? m.MemberType);
            var xp = v as XPBaseObject;
            if (xp != null) return m.ReferenceType != null && !xp.IsNewObject ? xp.ClassInfo.KeyProperty.GetValue(xp) : null;
            if (t == typeof(string)) return v as string;
            if (t == typeof(bool)) return v is bool ? v : null;
            bool integral = t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte) || t.IsEnum;
            if (integral && (v is int || v is long || v is short || v is byte || v is Enum)) return Convert.ToInt64(v);
            return null;
        }
    }
}
