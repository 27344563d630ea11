namespace TelbeViaBase
{
    using System;
    using System.Data;
    using System.Data.Common;
    using DalvoTia.OutProject;

    /// <summary>
    /// Основа классов доступа к базам через ADO.NET: строка подключения, флаг ошибки и журнал
    /// ошибок; наследник задаёт подключение, транзакции и выполнение запросов.
    /// </summary>
    public abstract class cls_DB
    {
        protected readonly string connection_str;
        protected bool fl_error;
        private readonly cls_SimpleLog log = new cls_SimpleLog();

        protected cls_DB(string connection_str)
        {
            this.connection_str = connection_str;
        }

        public void Clear_Error()
        {
            fl_error = false;
            log.Clear_Error();
        }

        /// <summary>Отмечает ошибку и пишет её в журнал.</summary>
        public void do_error_log(Exception e, string some_text = "")
        {
            fl_error = true;
            log.do_simple_log(e, some_text);
        }

        public abstract void BeginTransaction();
        public abstract bool EndTransaction();
        public abstract DbConnection connect(bool flag = false);
        public abstract void connect();
        public abstract DbDataReader query_reader(string query);
        public abstract DbCommand query_cmd(string query);
        public abstract void query_exec(string query);
        public abstract void close();

        /// <summary>Результат запроса таблицей; null при ошибке (она в журнале).</summary>
        public DataTable query_datatable(string query)
        {
            DbDataReader reader = query_reader(query);
            if (reader == null) return null;
            try
            {
                DataTable dt = new DataTable();
                dt.Load(reader);
                return dt;
            }
            catch (Exception ex)
            {
                do_error_log(ex, query);
                return null;
            }
            finally
            {
                reader.Dispose();
            }
        }
    }
}
