/*
 * Looks up the set_Zumo object by the key passed to the constructor. When that object exists and
 * has a guid, it fills a hand-built DataTable with every set_UchZumoHistory row carrying that
 * guid, sorted by date in memory after loading. Load binds the table to the grid, with the Oid
 * column hidden but kept as the row key. The Open button and a double-click on a data row both
 * pass that Oid with mode 1 to a modal formEdit_Zumo. Errors in either step go to the debug log
 * and to a message box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace DalvoTia
{
    /// <summary>
    /// История участка: снимки set_UchZumoHistory с guid участка, новые сверху; снимок открывается
    /// только для просмотра в formEdit_Zumo (режим 1).
    /// </summary>
    public class form_HistoryZumo : XtraForm
    {
        /// <summary>
        /// Set once by the constructor before Load runs. Load reads it as the set_Zumo key, so a
        /// key with no object gives an empty list, not an error.
        /// </summary>
        private int _UchOid;
        private GridControl gridControlHistory;
        private GridView gridViewHistory;
        private SimpleButton btnOpen, btnClose;

        /// <summary>uchOid - ключ участка (ключ снимка тоже годится: у него guid участка); x вызывающие передают -1.</summary>
        public form_HistoryZumo(int uchOid, int x = -1)
        {
            InitializeComponent();
            this._UchOid = uchOid;
        }

        private void form_HistoryZumo_Load(object sender, EventArgs e)
        {
            try
            {
                using (Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                {
                    DataTable table = new DataTable();
                    table.Columns.Add("Oid", typeof(int));
                    table.Columns.Add("date", typeof(DateTime));
                    table.Columns.Add("user");
                    table.Columns.Add("kadnum");
                    table.Columns.Add("adres");
                    set_Zumo uch = sess.GetObjectByKey<set_Zumo>(this._UchOid);
                    // The columns are added before this check, so an unknown key or a null guid
                    // still binds an empty table with all five columns, and the caption setup
                    // below does not fail. A null user or address shows as empty text.
                    if (uch != null && uch.guid != null)
                        foreach (set_UchZumoHistory h in new XPCollection<set_UchZumoHistory>(sess, new BinaryOperator("guid", uch.guid)).OrderByDescending(h => h.date))
                            table.Rows.Add(h.Oid, h.date, h.user == null ? string.Empty : h.user.Name, h.kadnum, h.adres == null ? string.Empty : h.adres.name);
                    this.gridControlHistory.DataSource = table;
                    this.gridViewHistory.Columns["Oid"].Visible = false;
                    this.gridViewHistory.Columns["date"].Caption = "Дата изменения";
                    this.gridViewHistory.Columns["user"].Caption = "Пользователь";
                    this.gridViewHistory.Columns["kadnum"].Caption = "Кадастровый номер";
                    this.gridViewHistory.Columns["adres"].Caption = "Адрес";
                    this.gridViewHistory.Columns["date"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    this.gridViewHistory.Columns["date"].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
                    sess.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>Снимок в карточке участка только для просмотра.</summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // A negative handle means no data row has focus, as in an empty grid, so nothing
                // opens.
                if (this.gridViewHistory.FocusedRowHandle < 0) return;
                formEdit_Zumo form = new formEdit_Zumo(Convert.ToInt32(this.gridViewHistory.GetFocusedRowCellValue("Oid")), 1);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void gridViewHistory_DoubleClick(object sender, EventArgs e)
        {
            Point pt = this.gridControlHistory.PointToClient(Control.MousePosition);
            // The hit test keeps double-clicks on headers or empty space from opening the focused
            // row.
            if (this.gridViewHistory.CalcHitInfo(pt).InRow)
                btnOpen_Click(sender, e);
        }

        private void InitializeComponent()
        {
            this.gridControlHistory = new GridControl();
            this.gridViewHistory = new GridView();
            this.btnOpen = new SimpleButton();
            this.btnClose = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHistory)).BeginInit();
            this.SuspendLayout();
            this.gridControlHistory.Location = new Point(2, 2);
            this.gridControlHistory.MainView = this.gridViewHistory;
            this.gridControlHistory.Name = "gridControlHistory";
            this.gridControlHistory.Size = new Size(676, 380);
            this.gridControlHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewHistory });
            this.gridViewHistory.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.gridViewHistory.GridControl = this.gridControlHistory;
            this.gridViewHistory.Name = "gridViewHistory";
            this.gridViewHistory.OptionsBehavior.Editable = false;
            this.gridViewHistory.OptionsView.ShowGroupPanel = false;
            this.gridViewHistory.DoubleClick += new EventHandler(this.gridViewHistory_DoubleClick);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(522, 386);
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "Закрыть";
            this.btnOpen.Location = new Point(603, 386);
            this.btnOpen.Size = new Size(75, 23);
            this.btnOpen.Text = "Открыть";
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(680, 412);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gridControlHistory);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "form_HistoryZumo";
            this.Text = "История изменений участка";
            this.Load += new EventHandler(this.form_HistoryZumo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHistory)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
