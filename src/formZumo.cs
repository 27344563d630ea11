/*
 * Shows land plot records in a read-only grid and runs the actions on them: add, edit, delete,
 * print, history and map. LoadGrid reads set_UchZumo rows through an XPView into a DataTable, then
 * fills a computed owner-count column from set_VladZumo. Add, edit, double-click and Enter all go
 * through EditZumo, which opens a modal editor and reloads the grid when it closes. Delete also
 * reloads the grid. Each handler opens its own XPO session from SOLRILIAGlobal.oXpo. Each handler
 * also catches every exception, logs its message and stack trace, and shows the message to the
 * user.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DalvoTia
{
    public partial class formZumo : DevExpress.XtraEditors.XtraForm
    {
        //--------------------------------
        private int iUch; // Участок для редактирования
        //--------------------------------
        //
        public formZumo()
        {
            InitializeComponent();
        }
        //
        private void formZumo_Load(object sender, EventArgs e)
        {
            // LoadGrid opens a session of its own, so this outer session is not passed to it and
            // is only disconnected afterwards.
            using (DevExpress.Xpo.Session session = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(
                    String.Empty, false))
            {
                LoadGrid();
                session.Disconnect();
            }
        }//

        //--------------------------------
        private void LoadGrid()
        {
            try
            {
                using (DevExpress.Xpo.Session WorkSession = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(String.Empty,
                            false))
                {
                    // Clearing the data source first means that an empty query result leaves the
                    // grid empty instead of showing the previous rows.
                    gridControlZumo.DataSource = null;
                    //--------------------------------------------------------
                    // set_UchZumo
                    DevExpress.Xpo.XPView dataView =
                                            new DevExpress.Xpo.XPView(WorkSession,
                                                typeof(set_UchZumo), "Oid;kadnum;adres.name;katzem.name;kadstoim;zempl;zemedizm.name", null);
                    // Adds two constant one-space string expressions. They give the result table a
                    // "vlad" column, which the loop below fills with owner counts, and a column
                    // with a blank name.
                    dataView.AddProperty("vlad","' '");
                    dataView.AddProperty(" ", "' '");
                    //--------------------------------------------------------
                    if (dataView != null && dataView.Count > 0)
                    {
                        // The grid binds to a DataTable copy of the view rows, and the owner-count
                        // loop below writes into that table through the grid view.
                        gridControlZumo.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(dataView);

                        // Loads every set_VladZumo record once. For each grid row it then counts
                        // the records whose uch.Oid equals that row's Oid, so the work grows with
                        // rows times records. For example, a row with Oid 5 and three matching
                        // records gets "3", stored as text.
                        DevExpress.Xpo.XPCollection<set_VladZumo> listZumo = new DevExpress.Xpo.XPCollection<set_VladZumo>(WorkSession);
                        for (int i = 0; i < gridViewZumo.RowCount; i++)
                        {
                            gridViewZumo.SetRowCellValue(i, "vlad", listZumo.Count(o_v => o_v.uch.Oid == (Int32)gridViewZumo.GetRowCellValue(i, "Oid")).ToString());//Count
                        }

                        // These keys must match the property paths in the XPView list above,
                        // including the dotted ones, plus the added "vlad" column.
                        gridViewZumo.Columns["Oid"].Caption = "№";
                        gridViewZumo.Columns["kadnum"].Caption = "Кадастровый номер";
                        gridViewZumo.Columns["adres.name"].Caption = "Адрес";
                        gridViewZumo.Columns["katzem.name"].Caption = "Категория земли";
                        gridViewZumo.Columns["kadstoim"].Caption = "Кадастровая стоимость";
                        gridViewZumo.Columns["zempl"].Caption = "Площадь";
                        gridViewZumo.Columns["zemedizm.name"].Caption = " ";
                        gridViewZumo.Columns["vlad"].Caption = "Количество владельцев";
                        
                        // Sizes and locks the width of every column except the last one in the
                        // view's column list, which keeps its default width.
                        for (Int32 i = 0; i < gridViewZumo.Columns.Count - 1; i++)
                        {
                            gridViewZumo.Columns[i].BestFit();
                            gridViewZumo.Columns[i].OptionsColumn.FixedWidth = true;
                        }
                    }
                    WorkSession.Disconnect();
                }
            }
            catch (Exception error)
            {
                // If the error happens after the data source was cleared, the grid stays empty
                // until the next successful load.
                SOLRILIAGlobal._logger.Debug(
                    String.Format("{0}\r\n                         {1}",
                   error.Message, error.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(error.Message);
            }
        }
        //--------------------------------
        private void EditZumo(int id = -1)
        {
            try
            {
                int iRow = gridViewZumo.FocusedRowHandle;
                // An id of -1 comes from the new-record button; any other value is the Oid of the
                // chosen row. The second argument is passed as is. The grid is reloaded after the
                // dialog closes, whatever the user did in it.
                formEdit_Zumo fr = new formEdit_Zumo(id, 0);
                fr.ShowDialog();
                LoadGrid();
            }
            catch (Exception error)
            {
                SOLRILIAGlobal._logger.Debug(
                    String.Format("{0}\r\n                         {1}",
                   error.Message, error.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(error.Message);
            }
        }//
        //--------------------------------
        private void btnZumoNew_Click(object sender, EventArgs e)
        {
            EditZumo(-1);
        }
        //--------------------------------
        private void btnZumoEdit_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, so nothing opens.
            int iRow = gridViewZumo.FocusedRowHandle;
            if (iRow > -1)
                EditZumo((Int32)gridViewZumo.GetRowCellValue(iRow, "Oid"));
        }
        //
        private void btnZumoDelete_Click(object sender, EventArgs e)
        {
            // There is no check for a negative handle here. If no row is focused, reading the cell
            // fails and the catch below reports the error.
            int iRow = gridViewZumo.FocusedRowHandle;
            try
            {
                Int32 Oid = (Int32)gridViewZumo.GetRowCellValue(iRow, "Oid");
                string name = (String)gridViewZumo.GetRowCellValue(iRow, "kadnum");
                // The second button (No) is the default, so pressing Enter on the prompt does not
                // delete.
                if (DevExpress.XtraEditors.XtraMessageBox.Show(
                        "Действительно удалить участок: \"" + name + "\"", " Сообщение",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    using (DevExpress.Xpo.Session WorkSession = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(String.Empty,
                            false))
                    {
                        // The record is fetched by key in a fresh session. LoadGrid then runs
                        // inside this block with its own session.
                        set_UchZumo delUch = WorkSession.GetObjectByKey<set_UchZumo>(Oid);
                        delUch.Delete();
                        // Обновление списка
                        LoadGrid();
                        WorkSession.Disconnect();
                    }
                }
            }
            catch (Exception error)
            {
                SOLRILIAGlobal._logger.Debug(
                    String.Format("{0}\r\n                         {1}",
                   error.Message, error.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(error.Message);
            }
        }//

        private void gridViewZumo_DoubleClick(object sender, EventArgs e)
        {
            // Converts the mouse position to grid coordinates so that only a double-click on a
            // row, not on a header or empty space, opens the editor.
            Point pt = gridControlZumo.PointToClient(Control.MousePosition);
            GridHitInfo info = gridViewZumo.CalcHitInfo(pt);
            if (info.InRow)
            {
                int iRow = gridViewZumo.FocusedRowHandle;
                if (iRow > -1)
                    EditZumo((Int32)gridViewZumo.GetRowCellValue(iRow, "Oid"));
            }
        }//

        private void chkbtnFind_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every change of the check state, in either direction.
            gridViewZumo.ShowFindPanel();
        }//

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                using (DevExpress.Xpo.Session WorkSession = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(String.Empty,
                        false))
                {
                    // The report is built only when the license check passes; otherwise the click
                    // does nothing.
                    if (SOLRILIAGlobal.oFuncXpo.CheckLicense(null, "License ZUMO", true))
                    {
                        int RowsCount = gridViewZumo.RowCount;

                        // This object is only a starting value; the loop below replaces it with
                        // the record for each row.
                        set_UchZumo Uch = new set_UchZumo(WorkSession);
                        // Наборы данных таблиц для 1-го шаблона !!!!!
                        System.Data.DataTable TableA = new System.Data.DataTable();
                        DataRow rowA;

                        // Заполнение номерами
                        String[] ColName = { "Oid", "kadnum", "adres", "zempl", "kadstoim" };
                        // The table is built in two passes. First the Oid column is added and
                        // filled, one row per grid data row. Then the remaining names from ColName
                        // are added, starting at index 1 because index 0 is Oid.
                        TableA.Columns.Add("Oid");
                        // Для заполнения простых записей
                        // Заполнение номерами
                        for (int i = 0; i < gridViewZumo.DataRowCount; i++)
                        {
                            rowA = TableA.NewRow();
                            rowA["Oid"] = gridViewZumo.GetRowCellValue(i, "Oid");
                            TableA.Rows.Add(rowA);
                        }
                        // Сами столбцы
                        for (Int32 i = 1; i < ColName.Count(); i++)
                        {
                            TableA.Columns.Add(ColName[i]);
                        }
                        for (Int32 j = 0; j < TableA.Rows.Count; ++j)
                        {
                            // Each row is filled from the stored record rather than from the grid
                            // cells. A missing address becomes an empty string. The area is joined
                            // to its unit's string form with a space, so 12.5 with a unit whose
                            // text is "X" gives "12.5 X".
                            Uch = WorkSession.GetObjectByKey<set_UchZumo>(Convert.ToInt32(TableA.Rows[j]["Oid"]));
                            TableA.Rows[j]["kadnum"] = Uch.kadnum;
                            TableA.Rows[j]["adres"] = Uch.adres == null ? string.Empty : Uch.adres.ToString();
                            TableA.Rows[j]["zempl"] = Uch.zempl.ToString() + " " + Uch.zemedizm.ToString();
                            TableA.Rows[j]["kadstoim"] = Uch.kadstoim;
                        }// for TableA
                        DataSet dsData = new DataSet();
                        dsData.Tables.Add(TableA);

                        // The exporter gets the template name, the current time and the template
                        // and output folders from the application parameters.
                        String TemplateName = "ЗУМО.xlt";

                        DalvoTia.OutProject.cls_MSExcel_VFP oXLS =
                                new DalvoTia.OutProject.cls_MSExcel_VFP(
                                TemplateName, DateTime.Now,
                                SOLRILIAGlobal.oApp.AppParam.TemplatesDir, SOLRILIAGlobal.oApp.AppParam.OutDir);

                        // The whole DataSet is exported; the two false flags are passed as is.
                        oXLS.ExportTablesToExcel(dsData, false, false);
                        // Окончание вывода для первого шаблона
                        //-------------------------------------
                    }

                }
            }//
            catch (Exception error)
            {
                SOLRILIAGlobal._logger.Debug(
                    String.Format("{0}\r\n                         {1}",
                   error.Message, error.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(error.Message);
            }
        }//

        private void btnHistory_Click(object sender, EventArgs e)
        {
            try
            {
                using (DevExpress.Xpo.Session WorkSession = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(String.Empty,
                        false))
                {
                    // If no row is focused, Convert.ToInt32 of a null cell value gives 0, and that
                    // 0 is passed to the history form. The second argument is passed as is.
                    form_HistoryZumo frmH = new form_HistoryZumo(Convert.ToInt32(gridViewZumo.GetFocusedRowCellValue("Oid")), -1);
                    frmH.ShowDialog();
                }
            }
            catch (Exception error)
            {
                SOLRILIAGlobal._logger.Debug(
                    String.Format("{0}\r\n                         {1}",
                   error.Message, error.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(error.Message);
            }
        }//

        private void formZumo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                using (DevExpress.Xpo.Session WorkSession = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(String.Empty,
                        false))
                {
                    // The Down key moves focus one row forward; the Return key opens the editor
                    // for the focused row.
                    if (e.KeyCode == Keys.Down)
                    {
                        DevExpress.XtraGrid.Views.Grid.GridView attendView = gridViewZumo;
                        int dr = attendView.FocusedRowHandle;
                        attendView.FocusedRowHandle = dr + 1;
                    }
                    if (e.KeyCode == Keys.Return)
                        EditZumo((Int32)gridViewZumo.GetRowCellValue(gridViewZumo.FocusedRowHandle, "Oid"));
                }
            }
            catch (Exception error)
            {
                SOLRILIAGlobal._logger.Debug(
                    String.Format("{0}\r\n                         {1}",
                   error.Message, error.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(error.Message);
            }
        }//

        private void btnMap_Click(object sender, EventArgs e)
        {
            try
            {
                using (DevExpress.Xpo.Session WorkSession = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(String.Empty,
                        false))
                {
                    // Reads the cadastral number from the focused row. A null value would make the
                    // Trim call below throw, and the catch would then report the error.
                    int iRow = gridViewZumo.FocusedRowHandle;
                    String kadnum = (String)gridViewZumo.GetRowCellValue(iRow, "kadnum");
                    //--------------------------------

                    if (kadnum != String.Empty)
                    {
                        // Only a non-empty number opens the browser form. It receives flag 3, a
                        // web search address that embeds the trimmed number, and the number
                        // itself, and it is shown maximized and modal.
                        int BrowseFlag = 3;
                        String BrowseTopics = "http://pkk5.rosreestr.ru/#x=&y=&z=&text=" +
                                              kadnum.Trim() + "&type=1&app=search&opened=1";
                        formBrowse formB = new formBrowse(BrowseFlag, BrowseTopics, kadnum);
                        formB.WindowState = FormWindowState.Maximized;
                        formB.ShowDialog();
                    }
                }
            }
            catch (Exception error)
            {
                // Browser and dialog failures are logged and shown like the other handlers'
                // errors.
                SOLRILIAGlobal._logger.Debug(
                    String.Format("{0}\r\n                         {1}",
                   error.Message, error.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(error.Message);
            }
        }
    }
}
