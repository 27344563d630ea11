/*
 * Reads every set_ImuHistory row whose imu.Oid equals the key from the constructor, sorted oldest
 * first by the query itself, and copies date, user, field and caption into a DataTable that is
 * bound to the grid after the session is closed.
 */
using System;
using System.Data;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// История изменений карточки имущества: дата, пользователь, поле, значение
    /// </summary>
    public partial class form_ImuHistory : XtraForm
    {
        private int _ImuId;

        public form_ImuHistory(int imuId)
        {
            InitializeComponent();
            _ImuId = imuId;
        }

        private void form_ImuHistory_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("Дата", typeof(DateTime));
                dt.Columns.Add("Пользователь", typeof(string));
                dt.Columns.Add("Поле", typeof(string));
                dt.Columns.Add("Значение", typeof(string));

                using (Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                {
                    XPCollection<set_ImuHistory> history = new XPCollection<set_ImuHistory>(sess,
                        new BinaryOperator("imu.Oid", _ImuId), new SortProperty("date", DevExpress.Xpo.DB.SortingDirection.Ascending));

                    // The field column uses GetFieldName() and falls back to the raw fieldname
                    // only when that returns an empty string; a null caption leaves the value cell
                    // empty.
                    foreach (set_ImuHistory item in history)
                        dt.Rows.Add(item.date, item.user,
                            item.GetFieldName() == string.Empty ? item.fieldname : item.GetFieldName(),
                            item.caption?.ToString());

                    sess.Disconnect();
                }

                gridControlHistory.DataSource = dt;
                gridViewHistory.Columns["Дата"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                // Only the day is shown, so several changes on one day differ only by their order
                // in the grid.
                gridViewHistory.Columns["Дата"].DisplayFormat.FormatString = "dd.MM.yyyy";
            }
            catch (Exception ex)
            {
                // On any failure the grid keeps no data source, and the error is logged and shown.
                SOLRILIAGlobal._logger.Debug($"{ex.Message}\r\n                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
