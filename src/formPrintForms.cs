/*
 * Lists visible print forms whose print place is Free, sorted by name, and prints the chosen one.
 * The Print button and a double-click on a row both reach PrintForm with the focused row's Oid.
 * Each step opens its own short-lived session inside a using block. PrintForm passes the current
 * organization to cls_PrintSettings, then exports the filled data set to Word or Excel.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DalvoTia
{
    /// <summary>
    /// Отчеты: печатные формы места печати "Free" (cls_PrintSettings.EnumPrintPlace.Free) по текущей Организации
    /// </summary>
    public partial class formPrintForms : XtraForm
    {
        public formPrintForms()
        {
            InitializeComponent();
        }

        private void formPrintForms_Load(object sender, EventArgs e)
        {
            try
            {
                using (Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(""))
                {
                    // Both conditions must hold: the print place is Free and fl_visible is true.
                    XPView view = new XPView(sess, typeof(set_PrintMenu), "Oid;Name;Template",
                        new GroupOperator(GroupOperatorType.And, new BinaryOperator("PrintPlace.EnumPrintPlace", (int)cls_PrintSettings.EnumPrintPlace.Free), new BinaryOperator("fl_visible", true)));
                    view.Sorting.Add(new SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending));

                    gridControlPrintMenu.DataSource = view;

                    // Oid is hidden but still read by btnPrint_Click to find the form.
                    gridViewPrintMenu.Columns["Oid"].Visible = false;
                    gridViewPrintMenu.Columns["Name"].Caption = "Наименование";
                    gridViewPrintMenu.Columns["Template"].Caption = "Шаблон";
                    sess.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            int focusedRowhandle = gridViewPrintMenu.FocusedRowHandle;
            // A negative handle means no data row is focused, so nothing is printed.
            if (focusedRowhandle < 0)
                return;

            // The unboxing cast requires the Oid cell to hold a boxed int.
            PrintForm((int)gridViewPrintMenu.GetRowCellValue(focusedRowhandle, "Oid"));
        }

        private void gridViewPrintMenu_DoubleClick(object sender, EventArgs e)
        {
            // The cursor's screen position is converted to grid coordinates. Only hits on a row or
            // cell print, so double-clicking a header or an empty area does nothing.
            GridHitInfo info = gridViewPrintMenu.CalcHitInfo(gridControlPrintMenu.PointToClient(Cursor.Position));
            if (info.InRow || info.InRowCell)
                btnPrint_Click(null, null);
        }

        /// <summary>
        /// Печать формы через cls_PrintSettings: шаблон и набор полей формы, значения - по текущей Организации
        /// </summary>
        private void PrintForm(int id)
        {
            try
            {
                using (Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(""))
                {
                    // An unknown key prints nothing; the session is still disconnected below.
                    set_PrintMenu menu = sess.GetObjectByKey<set_PrintMenu>(id);
                    if (menu != null)
                    {
                        cls_PrintSettings prov = new cls_PrintSettings(menu);
                        // The organization is attached only when one is current, and it is
                        // reloaded through this session rather than taken from the global object.
                        if (SOLRILIAGlobal.oXpo.Org != null)
                            prov.AddObject(SOLRILIAGlobal.oXpo.GetOrgBySession(sess));

                        prov.CreatePrintProgram(0);

                        // The data set produced here is what both export calls below receive.
                        DataSet dataSet = prov.FillTegParameters();

                        // When prov.Excel is null the data set goes to Word; otherwise it goes to
                        // Excel.
                        if (prov.Excel == null)
                            prov.Word.ExportToWord(dataSet, "", "", true, false);
                        else
                            prov.Excel.ExportTablesToExcel(dataSet, false, false);
                    }
                    sess.Disconnect();
                }
            }
            catch (Exception ex)
            {
                // Any failure while building or exporting is logged and shown; the dialog stays
                // open.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
