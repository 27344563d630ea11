/*
 * Runs SQL through an OLE DB connection for the cls_DB base, sharing one connection, one optional
 * transaction and one command object across all calls. BeginTransaction, which needs the
 * connection already opened by connect, creates the transaction and a command bound to it.
 * query_reader, query_cmd and query_exec then reuse that command by only swapping its text, and
 * EndTransaction commits or rolls back depending on fl_error. Failures in connect and in the query
 * methods are handed to do_error_log instead of being thrown.
 */
namespace DalvoTia.OutProject
{
    using TelbeViaBase;
    using System;
    using System.Data.Common;
    using System.Data.OleDb;

    public class cls_SQLDbf : cls_DB
    {
        private OleDbConnection connector;
        private OleDbTransaction tran;
        private OleDbCommand command;

        public cls_SQLDbf(string connection_str) : base(connection_str)
        {
            // The connection is only created here; connect must open it before any query or
            // transaction.
            connector = new OleDbConnection(connection_str);
        }

        public override void BeginTransaction()
        {
            Clear_Error();

            // Start a local transaction 
            tran = connector.BeginTransaction();
            // Must assign both transaction object and connection 
            // to Command object for a pending local transaction 
            command = connector.CreateCommand();
            command.Transaction = tran;
        }

        public override bool EndTransaction()
        {
            // Rolls back when any error was recorded since BeginTransaction cleared the flag; the
            // returned fl_error is therefore true when the work was rolled back.
            if (fl_error) tran.Rollback();
            else tran.Commit();
            tran.Dispose();
            command.Dispose();

            return fl_error;
        }

        public override DbConnection connect(bool flag = false)
        {
            // The flag is not used; the connection is opened and handed back.
            this.connect();
            return connector;
        }

        public override void connect()
        {
            try
            {
                this.connector.Open();
            }
            catch (OleDbException oex)
            {
                do_error_log(oex, "Connect");
            }
            catch (Exception ex)
            {
                do_error_log(ex, "Connect");
            }
        }

        public override DbDataReader query_reader(string query)
        {
            OleDbDataReader dataReader = null;
            try
            {
                // The shared command is created on first use and attached to any active
                // transaction; later calls keep its connection and transaction and replace only
                // CommandText.
                if (command == null)
                {
                    command = new OleDbCommand(query, connector);
                    if (tran != null) command.Transaction = tran;
                }
                else
                {
                    if (command.Connection == null) command.Connection = connector;
                    command.CommandText = query;
                }
                dataReader = command.ExecuteReader();
            }
            catch (OleDbException oex)
            {
                do_error_log(oex, query);
            }
            catch (Exception ex)
            {
                do_error_log(ex, query);
            }
            // Null is returned when the query failed and was logged.
            return dataReader;
        }

        public override DbCommand query_cmd(string query)
        {
            try
            {
                if (command == null)
                {
                    command = new OleDbCommand(query, connector);
                    if (tran != null) command.Transaction = tran;
                }
                else
                {
                    if (command.Connection == null) command.Connection = connector;
                    command.CommandText = query;
                }
            }
            catch (OleDbException oex)
            {
                do_error_log(oex, query);
            }
            catch (Exception ex)
            {
                do_error_log(ex, query);
            }

            // The command is returned prepared but not executed; the caller runs it.
            return command;
        }

        public override void query_exec(string query)
        {
            try
            {
                if (command == null)
                {
                    command = new OleDbCommand(query, connector);
                    if (tran != null) command.Transaction = tran;
                }
                else
                {
                    if (command.Connection == null) command.Connection = connector;
                    command.CommandText = query;
                }
                // ExecuteScalar's result is discarded; the call serves only to run the statement.
                command.ExecuteScalar();
            }
            catch (OleDbException oex)
            {
                do_error_log(oex, query);
            }
            catch (Exception ex)
            {
                do_error_log(ex, query);
            }
        }

        public override void close()
        {
            // The transaction and command are disposed before the connection is closed and
            // disposed.
            if (tran != null) tran.Dispose();
            if (command != null) command.Dispose();
            connector.Close();
            connector.Dispose();
        }
    }
}
