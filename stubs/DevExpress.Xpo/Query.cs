// Replacement of XPO's direct queries: Session.ExecuteQueryWithMetadata on the session's SQLite store (column names, then rows).
using System.Collections.Generic;
using DevExpress.Xpo.DB;

namespace DevExpress.Xpo.DB
{
    public class SelectStatementResultRow
    {
        public SelectStatementResultRow(object[] values) { Values = values; }
        public object[] Values { get; private set; }
    }

    public class SelectStatementResult
    {
        public SelectStatementResult(SelectStatementResultRow[] rows) { Rows = rows; }
        public SelectStatementResultRow[] Rows { get; private set; }
    }

    public class SelectedData
    {
        public SelectedData(params SelectStatementResult[] resultSet) { ResultSet = resultSet; }
        public SelectStatementResult[] ResultSet { get; private set; }
    }
}

namespace DevExpress.Xpo
{
    public static class SessionQueryExtensions
    {
        /// <summary>Выполняет запрос: ResultSet[0] - колонки (имя, тип), ResultSet[1] - строки (NULL как null).</summary>
        public static SelectedData ExecuteQueryWithMetadata(this Session session, string sql)
        {
            // Runs the SQL only through a SQLite store and throws for any other provider; real XPO
            // sends it to whatever provider the data layer uses.
            return session.Store.Use(c =>
            {
                var columns = new List<SelectStatementResultRow>();
                var rows = new List<SelectStatementResultRow>();
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = sql;
                    using (var r = cmd.ExecuteReader())
                    {
                        for (int i = 0; i < r.FieldCount; i++)
                            columns.Add(new SelectStatementResultRow(new object[] { r.GetName(i), r.GetDataTypeName(i) }));
                        while (r.Read())
                        {
                            var values = new object[r.FieldCount];
                            for (int i = 0; i < values.Length; i++) values[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                            rows.Add(new SelectStatementResultRow(values));
                        }
                    }
                }
                return new SelectedData(new SelectStatementResult(columns.ToArray()), new SelectStatementResult(rows.ToArray()));
            });
        }
    }
}
