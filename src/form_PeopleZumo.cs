/*
 * Shows people in a read-only grid and works in one of two modes. In mode 0 the user can add, edit
 * and delete people; in mode 1 the user picks one person and their linked land plots are exported
 * to an Excel template. LoadGrid rebuilds the grid from a new session when the form loads and
 * after every edit or delete. The chosen person's Oid is kept in _Id, which callers read through
 * Id after the form closes. Each action logs any exception and shows it in a message box instead
 * of rethrowing it.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data;

namespace DalvoTia
{
    public partial class form_PeopleZumo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Oid of the chosen person; it changes only in btnSave_Click or when the edit form reports
        /// Select.
        /// </summary>
        int _Id;
        int _Mode; //0-справочник, 1-выбор

        public form_PeopleZumo(int mode = 0)//Mode: 0-справочник, 1-выбор
        {
            InitializeComponent();
            // -1 means no person has been chosen, which is what Id returns if the form is
            // cancelled.
            _Id = -1;
            _Mode = mode;
        }

        public int Id
        {
            get
            {
                return _Id;
            }
        }

        private void form_PeopleZumo_Load(object sender, EventArgs e)
        {
            // Mode 1 hides the add, edit and delete buttons and relabels the Save button, so the
            // form can only choose and print.
            if (_Mode == 1) //Выбор
            {
                btnAddPeopleZumo.Visible = false;
                btnEditPeopleZumo.Visible = false;
                btnDeletePeopleZumo.Visible = false;
                btnSave.Text = "Печать";
            }
            LoadGrid();
        }

        private void LoadGrid()
        {
            try
            {
                using (Session oUnitOfWork = BVVGlobal.oXpo.GetSessionThreadSafeDataLayer())
                {
                    // The property list becomes the grid's column names, and "adres.name" reads
                    // through the address reference; the caption lines below look columns up by
                    // these exact strings, so both places must change together.
                    XPView xView = new XPView(oUnitOfWork, typeof(set_PeopleZumo), "Oid;inn;names;namef;namet;adres.name");
                    if (xView != null)
                    {
                        gridControlPeopleZumo.DataSource = xView;

                        gridViewPeopleZumo.Columns["Oid"].Visible = false;
                        gridViewPeopleZumo.Columns["inn"].Caption = "ИНН";
                        gridViewPeopleZumo.Columns["names"].Caption = "Фамилия";
                        gridViewPeopleZumo.Columns["namef"].Caption = "Имя";
                        gridViewPeopleZumo.Columns["namet"].Caption = "Отчечтво";
                        gridViewPeopleZumo.Columns["adres.name"].Caption = "Адрес";
                        // The loop stops before the last column, so each column except the last is
                        // fitted to its content and then fixed in width.
                        for (int i = 0; i < gridViewPeopleZumo.Columns.Count - 1; i++)
                        {
                            gridViewPeopleZumo.Columns[i].BestFit();
                            gridViewPeopleZumo.Columns[i].OptionsColumn.FixedWidth = true;
                        }
                    }
                    oUnitOfWork.Disconnect();
                }
            }
            catch (Exception exc)
            {
                // The stack trace goes on an indented second line under the message.
                BVVGlobal._logger.Debug(string.Format(
                         "{0}\r\n" + "                         {1}",
                         exc.Message, exc.StackTrace));
                XtraMessageBox.Show(exc.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Returns null when no data row is focused, for example on an empty grid; the form
            // then closes and _Id keeps its previous value.
            object focusedOid = gridViewPeopleZumo.GetRowCellValue(gridViewPeopleZumo.FocusedRowHandle, "Oid");
            if (focusedOid == null)
            {
                this.Close();
                return;
            }
            // This is an unboxing cast, so the Oid column must hold an int.
            _Id= (int)focusedOid;

            if (_Mode == 1) //Выбор-печать
            {
                //Печатаем
                try
                {
                    using (Session oUnitOfWork = BVVGlobal.oXpo.GetSessionThreadSafeDataLayer())
                    {
                        DataSet dsArm1 = new DataSet();

                        DataTable dt = new DataTable();
                        // Columns of the exported table, in the order they are added.
                        string[] arr = { "Oid", "kadnum", "adres", "zempl", "kadstoim" };
                        for (int j = 0; j < arr.Length; j++)
                        {
                            dt.Columns.Add(arr[j]);
                        }
                        DataRow newrow;

                        // Loads every set_VladZumo whose p reference has this person's Oid; each
                        // record contributes one row built from its uch plot.
                        XPCollection<set_VladZumo> xpc = new XPCollection<set_VladZumo>(oUnitOfWork, new BinaryOperator("p.Oid", _Id));
                        set_UchZumo o_uchZumo;
                        foreach (set_VladZumo vz in xpc)
                        {
                            o_uchZumo = vz.uch;
                            newrow = dt.NewRow();
                            newrow["Oid"] = o_uchZumo.Oid;
                            newrow["kadnum"] = o_uchZumo.kadnum;
                            newrow["adres"] = o_uchZumo.adres == null ? string.Empty : o_uchZumo.adres.ToString();
                            // Area and unit are joined with a space, for example 12.5 and unit
                            // "ha" give "12.5 ha"; a null unit gives "12.5 " with a trailing
                            // space.
                            newrow["zempl"] = o_uchZumo.zempl.ToString() + " " + ((o_uchZumo.zemedizm == null) ? string.Empty : o_uchZumo.zemedizm.ToString());
                            newrow["kadstoim"] = o_uchZumo.kadstoim;
                            dt.Rows.Add(newrow);

                        }

                        dsArm1.Tables.Add(dt);

                        OutProject.cls_MSExcel_VFP excelReestr = new OutProject.cls_MSExcel_VFP("ЗУМО.xlt", DateTime.Now, BVVGlobal.oApp.AppParam.TemplatesDir, BVVGlobal.oApp.AppParam.OutDir);
                        // Text item 1 of the template receives the person's string form before the
                        // table is exported.
                        excelReestr.SetText(1, ((set_PeopleZumo)oUnitOfWork.GetObjectByKey(typeof(set_PeopleZumo), _Id)).ToString());
                        excelReestr.ExportTablesToExcel(dsArm1,false,false);
                    }
                }
                catch (Exception exc)
                {
                    BVVGlobal._logger.Debug(string.Format(
                             "{0}\r\n" + "                         {1}",
                             exc.Message, exc.StackTrace));
                    XtraMessageBox.Show(exc.Message);
                }
            }
            // The form closes in both modes; in mode 0 choosing only sets _Id.
            this.Close();
        }

        private void btnAddPeopleZumo_Click(object sender, EventArgs e)
        {
            // An id of -1 asks the edit form for a new person.
            EditPeople(-1);
        }

        private void btnEditPeopleZumo_Click(object sender, EventArgs e)
        {
            int FocusRow = gridViewPeopleZumo.FocusedRowHandle;
            // A negative handle means no data row is focused, so nothing is edited.
            if (FocusRow > -1)
                EditPeople((int)gridViewPeopleZumo.GetRowCellValue(FocusRow, "Oid"));
        }

        private void EditPeople(int id = -1)
        {
            try
            {
                formEdit_PeopleZumo f = new formEdit_PeopleZumo(id);
                f.ShowDialog();
                // When the edit form reports Select, its Id becomes this form's result and the
                // form closes; LoadGrid still runs after Close.
                if (f.Select)
                {
                    _Id = f.Id;
                    Close();
                }
                LoadGrid();
            }

            catch (Exception exc)
            {
                BVVGlobal._logger.Debug(string.Format(
                         "{0}\r\n" + "                         {1}",
                         exc.Message, exc.StackTrace));
                XtraMessageBox.Show(exc.Message);
            }
        }

        private void btnDeletePeopleZumo_Click(object sender, EventArgs e)
        {
            int FocusRow = gridViewPeopleZumo.FocusedRowHandle;
            try
            {
                // With no focused row, the cell value is null and this cast throws; the catch
                // below reports the error.
                int Oid = (int)gridViewPeopleZumo.GetRowCellValue(FocusRow, "Oid");
                string names = (string)gridViewPeopleZumo.GetRowCellValue(FocusRow, "names");
                string namef = (string)gridViewPeopleZumo.GetRowCellValue(FocusRow, "namef");
                string namet = (string)gridViewPeopleZumo.GetRowCellValue(FocusRow, "namet");
                // No is the default button, so pressing Enter does not delete.
                if (XtraMessageBox.Show("Действительно удалить человека: \"" + names + " " + namef + " " + namet + "\"", " Сообщение",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)

                {
                    using (Session oUnitOfWork = BVVGlobal.oXpo.GetSessionThreadSafeDataLayer())
                    {
                        // The object is deleted in this session, and LoadGrid then reloads the
                        // grid through its own separate session.
                        set_PeopleZumo oPeopleZumo = oUnitOfWork.GetObjectByKey<set_PeopleZumo>(Oid);
                        oPeopleZumo.Delete();
                        LoadGrid();
                        oUnitOfWork.Disconnect();
                    }
                }
            }
            catch (Exception exc)
            {
                BVVGlobal._logger.Debug(string.Format(
                         "{0}\r\n" + "                         {1}",
                         exc.Message, exc.StackTrace));
                XtraMessageBox.Show(exc.Message);
            }
        }

        private void gridViewPeopleZumo_DoubleClick(object sender, EventArgs e)
        {
            // The screen mouse position is converted into grid coordinates for the hit test, so
            // double-clicks on headers or empty space are ignored.
            Point pt = gridControlPeopleZumo.PointToClient(System.Windows.Forms.Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gridViewPeopleZumo.CalcHitInfo(pt);
            if (info.InRow)
            {
                int FocusRow = gridViewPeopleZumo.FocusedRowHandle;
                // In mode 0 the editor opens; in any other mode the click takes the same path as
                // the Save button, which does not use its null arguments.
                if (FocusRow > -1)
                    if (_Mode == 0) //Справочник
                        EditPeople((int)gridViewPeopleZumo.GetRowCellValue(FocusRow, "Oid"));
                    else
                        btnSave_Click(null, null);
            }
        }
    }
}
