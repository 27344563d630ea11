/*
 * Runs the memo text as a raw SQL statement on the main database through ExecuteQueryWithMetadata,
 * on the Run button or F5. The result appears in a read-only grid, and the status label shows
 * either the row count or the error.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DalvoTia
{
    /// <summary>
    /// Консоль запросов ("CharpShell"): текст запроса выполняется на основной базе через сессию, строки - в таблице
    /// </summary>
    public class form_RunQuery : XtraForm
    {
        private readonly MemoEdit txtQuery = new MemoEdit();
        private readonly SimpleButton btnRun = new SimpleButton();
        private readonly GridControl gridControlResult = new GridControl();
        private readonly GridView gridViewResult = new GridView();
        private readonly LabelControl lblStatus = new LabelControl();

        /// <param name="id">номер запроса (-1 - новый)</param>
        public form_RunQuery(int id)
        {
            txtQuery.Dock = DockStyle.Top;
            txtQuery.Height = 120;
            btnRun.Text = "Выполнить (F5)";
            btnRun.Dock = DockStyle.Top;
            btnRun.Click += btnRun_Click;
            gridControlResult.Dock = DockStyle.Fill;
            gridControlResult.MainView = gridViewResult;
            gridViewResult.OptionsBehavior.Editable = false;
            lblStatus.Dock = DockStyle.Bottom;
            // WinForms docks from the last added control back, so the query box takes the top, the
            // button sits below it, the status label takes the bottom and the grid fills the rest;
            // reordering these calls moves the controls.
            Controls.Add(gridControlResult);
            Controls.Add(lblStatus);
            Controls.Add(btnRun);
            Controls.Add(txtQuery);
            ClientSize = new Size(800, 520);
            KeyPreview = true;
            // KeyPreview lets F5 reach the form even while the memo has focus.
            KeyDown += (s, e) => { if (e.KeyCode == Keys.F5) btnRun_Click(s, e); };
            StartPosition = FormStartPosition.CenterParent;
            Text = " CharpShell Danger !!!";
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            // Clearing first means a failed query leaves an empty grid rather than the previous
            // result.
            gridControlResult.DataSource = null;
            gridViewResult.Columns.Clear();
            try
            {
                DataTable table = new DataTable();
                using (Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                {
                    // The first result set describes the columns, one row each with the name as
                    // its first value, and the second holds the data rows with values in the same
                    // order. Duplicate column names make Columns.Add throw, which ends in the red
                    // error text.
                    SelectedData data = sess.ExecuteQueryWithMetadata(txtQuery.Text);
                    foreach (SelectStatementResultRow col in data.ResultSet[0].Rows)
                        table.Columns.Add(Convert.ToString(col.Values[0]), typeof(object));
                    foreach (SelectStatementResultRow row in data.ResultSet[1].Rows)
                        table.Rows.Add(row.Values);
                }
                gridControlResult.DataSource = table;
                lblStatus.ForeColor = SystemColors.ControlText;
                lblStatus.Text = "Строк: " + table.Rows.Count;
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(ex.Message + "\r\n                         " + ex.StackTrace);
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = "Ошибка: " + ex.Message;
            }
        }
    }
}
