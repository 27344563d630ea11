// Replacement of XPO connection providers: SQLite files through Mono.Data.Sqlite (values always bound as parameters).
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using DevExpress.Xpo.Metadata;
using Mono.Data.Sqlite;

namespace DevExpress.Xpo.DB
{
    /// <summary>
    /// Only None is defined in this stub. XPO's AutoCreateOption also has DatabaseAndSchema,
    /// SchemaOnly and SchemaAlreadyExists.
    /// </summary>
    public enum AutoCreateOption { None = 2 }
    public enum SortingDirection { Ascending, Descending }

    /// <summary>Хранилище данных сеанса.</summary>
    public interface IDataStore
    {
        AutoCreateOption AutoCreateOption { get; }
    }

    /// <summary>Файл SQLite. Одно соединение на файл, общее для всех сеансов процесса.</summary>
    public class SQLiteConnectionProvider : IDataStore
    {
        public const string XpoProviderTypeString = "SQLite";

        /// <summary>Общее состояние файла базы: соединение, проверенные классы, глубина транзакции.</summary>
        private class FileState
        {
            public SqliteConnection Conn;
            public readonly HashSet<string> Done = new HashSet<string>();
            public int TranDepth;
        }

        private static readonly Dictionary<string, FileState> _files = new Dictionary<string, FileState>();
        private readonly FileState _state;
        private SqliteConnection _conn { get { return _state.Conn; } }
        private HashSet<string> _done { get { return _state.Done; } }
        private int _tranDepth { get { return _state.TranDepth; } set { _state.TranDepth = value; } }

        public static string GetConnectionString(string database)
        {
            return "XpoProvider=" + XpoProviderTypeString + ";Data Source=" + database;
        }

        public SQLiteConnectionProvider(string database, AutoCreateOption autoCreateOption)
        {
            AutoCreateOption = autoCreateOption;
            if (Path.DirectorySeparatorChar == '/') database = database.Replace('\\', '/');
            FileName = Path.GetFullPath(database);
            lock (_files)
            {
                if (!_files.TryGetValue(FileName, out _state))
                {
                    _state = new FileState { Conn = new SqliteConnection("Data Source=" + FileName + ";Version=3") };
                    _files[FileName] = _state;
                }
            }
        }

        public AutoCreateOption AutoCreateOption { get; private set; }
        public string FileName { get; private set; }

        internal T Use<T>(Func<SqliteConnection, T> action)
        {
            lock (_conn)
            {
                // Файл удалён (например, база пересоздана): соединение открывается заново, схема проверяется снова.
                if (_conn.State == System.Data.ConnectionState.Open && _tranDepth == 0 && !File.Exists(FileName))
                {
                    _conn.Close();
                    lock (_done) _done.Clear();
                }
                if (_conn.State != System.Data.ConnectionState.Open) _conn.Open();
                return action(_conn);
            }
        }

        private SqliteCommand Command(SqliteConnection c, string sql, IList<object> prms)
        {
            var cmd = c.CreateCommand();
            cmd.CommandText = sql;
            if (prms != null)
                for (int i = 0; i < prms.Count; i++) cmd.Parameters.AddWithValue("@p" + i, prms[i] ?? DBNull.Value);
            return cmd;
        }

        internal object Scalar(string sql, params object[] prms)
        {
            return Use(c => { using (var cmd = Command(c, sql, prms)) return cmd.ExecuteScalar(); });
        }

        internal int Execute(string sql, params object[] prms)
        {
            return Use(c => { using (var cmd = Command(c, sql, prms)) return cmd.ExecuteNonQuery(); });
        }

        internal List<object[]> Query(string sql, IList<object> prms)
        {
            return Use(c =>
            {
                var rows = new List<object[]>();
                using (var cmd = Command(c, sql, prms))
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        var row = new object[r.FieldCount];
                        r.GetValues(row);
                        rows.Add(row);
                    }
                return rows;
            });
        }

        /// <summary>Выполняет действие в одной транзакции (вложенные вызовы входят во внешнюю).</summary>
        internal void InTransaction(Action action)
        {
            lock (_conn)
            {
                bool outer = _tranDepth == 0;
                if (outer) Execute("BEGIN");
                _tranDepth++;
                try
                {
                    action();
                    _tranDepth--;
                    if (outer) Execute("COMMIT");
                }
                catch
                {
                    _tranDepth--;
                    if (outer) Execute("ROLLBACK");
                    throw;
                }
            }
        }

        internal static string Q(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

        internal HashSet<string> ExistingTables()
        {
            return new HashSet<string>(Query("SELECT name FROM sqlite_master WHERE type='table'", null).Select(r => (string)r[0]));
        }

        /// <summary>Создаёт недостающие таблицы и колонки класса, его предков и подклассов.</summary>
        internal void EnsureSchema(XPClassInfo ci)
        {
            // This stub creates missing tables and columns whatever AutoCreateOption holds. In
            // XPO, AutoCreateOption.None leaves the schema unchanged.
            lock (_done) if (_done.Contains(ci.FullName)) return;
            foreach (var c in ci.Chain.Concat(ci.Hierarchy).Distinct()) EnsureTable(c);
            lock (_done) _done.Add(ci.FullName);
        }

        private void EnsureTable(XPClassInfo c)
        {
            var cols = new List<KeyValuePair<string, string>>();
            var key = c.KeyProperty;
            bool root = c.BaseClass == null;
            string keyDecl = Q(key.Name) + " INTEGER PRIMARY KEY" + (root && key.IsAutoGenerate ? " AUTOINCREMENT" : "");
            foreach (var m in c.OwnMembers) if (m != key) cols.Add(new KeyValuePair<string, string>(m.Name, SqlType(m)));
            if (root)
            {
                cols.Add(new KeyValuePair<string, string>(Session.GCRecordColumn, "INTEGER"));
                // This stub stores the object type as TEXT in the ObjectType column. XPO keeps an
                // integer there that points to a row of its XPObjectType table.
                cols.Add(new KeyValuePair<string, string>(Session.ObjectTypeColumn, "TEXT"));
            }
            Execute("CREATE TABLE IF NOT EXISTS " + Q(c.TableName) + " (" + string.Join(", ", new[] { keyDecl }.Concat(cols.Select(p => Q(p.Key) + " " + p.Value))) + ")");
            var have = new HashSet<string>(Query("PRAGMA table_info(" + Q(c.TableName) + ")", null).Select(r => (string)r[1]), StringComparer.OrdinalIgnoreCase);
            foreach (var p in cols.Where(p => !have.Contains(p.Key)))
                Execute("ALTER TABLE " + Q(c.TableName) + " ADD COLUMN " + Q(p.Key) + " " + p.Value);
        }

        private static string SqlType(XPMemberInfo m)
        {
            if (m.ReferenceType != null) return "INTEGER";
            var t = Nullable.GetUnderlyingType(m.MemberType) ?? m.MemberType;
            if (t == typeof(bool)) return "BOOLEAN";
            if (t.IsEnum || t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte) || t == typeof(sbyte)
                || t == typeof(uint) || t == typeof(ushort) || t == typeof(ulong)) return "INTEGER";
            if (t == typeof(decimal)) return "NUMERIC";
            if (t == typeof(double) || t == typeof(float)) return "DOUBLE";
            if (t == typeof(DateTime)) return "DATETIME";
            if (t == typeof(byte[])) return "BLOB";
            return "TEXT";
        }
    }

    /// <summary>Строка подключения MS Access (провайдер OLE DB под Mono недоступен).</summary>
    public static class AccessConnectionProvider
    {
        public const string XpoProviderTypeString = "MSAccess";
        public static string GetConnectionString(string database)
        {
            return "XpoProvider=" + XpoProviderTypeString + ";Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + database;
        }
    }

    internal static class ConnectionStrings
    {
        public static IDataStore CreateProvider(string connectionString, AutoCreateOption option)
        {
            if (string.IsNullOrEmpty(connectionString)) throw new ArgumentException("Connection string is empty");
            var b = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object prov, source;
            b.TryGetValue("XpoProvider", out prov);
            if (!b.TryGetValue("Data Source", out source)) b.TryGetValue("DataSource", out source);
            // A string with no XpoProvider key is treated as SQLite. Every other provider throws,
            // whereas XPO supports many database providers.
            if ((prov == null || string.Equals((string)prov, SQLiteConnectionProvider.XpoProviderTypeString, StringComparison.OrdinalIgnoreCase)) && source != null)
                return new SQLiteConnectionProvider((string)source, option);
            throw new NotSupportedException("Only SQLite databases are available here: " + (prov ?? connectionString));
        }
    }
}
