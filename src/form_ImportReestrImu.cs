/*
 * Imports a property register from a DBF file or an Excel sheet for the holder and register type
 * picked on the form. For DBF, btnLoad_Click reads the rows into a DataTable and marks each one as
 * new, stored or missing from the file by matching id_mat and kodmat to the stored cards' old_id
 * and old_kod. It then binds the table to a grid that shows stored values above imported ones.
 * Save_Data, which btnSave_Click runs on a background thread, reads that bound table and,
 * depending on the add and update options, creates, rewrites or flags cards. The Excel path saves
 * new cards at once and shows nothing. The options persist in local settings.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel.DataAnnotations;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.Xpo;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.Utils.Drawing.Helpers;
using DevExpress.Data.Filtering;
using Excel = Microsoft.Office.Interop.Excel;
using DalvoTia.OutProject;

namespace DalvoTia
{
    public partial class form_ImportReestrImu : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Session for the UI thread: it fills the combo boxes, reads stored cards while the DBF
        /// table is built and supplies class info for Excel rows. Objects are created and saved in
        /// separate sessions, so this one does not itself save any import data.
        /// </summary>
        private Session session { get; }
        /// <summary>
        /// The value that stands for an empty date in DBF data; the cell-drawing handler shows
        /// cells holding it as empty text.
        /// </summary>
        private DateTime empty_foxpro_date = new DateTime(1899, 12, 30);

        public form_ImportReestrImu(int iDateSelect = 0)
        {
            InitializeComponent();
            // This session serves the form on the UI thread; the background save opens its own.
            session = BVVGlobal.oXpo.GetSessionThreadSafeDataLayer("", false);
        }

        private void RefreshForm()
        {
        }

        private void form_ImportReestrImu_Load(object sender, EventArgs e)
        {
            Form1 oForm1;

            // The form must be opened as an MDI child of Form1; any other parent, or none, makes
            // this step fail before the grid colours are set, outside the try block.
            oForm1 = (Form1)MdiParent;
            oForm1.SetRefreshChildForm(RefreshForm);

            // Rows are shaded alternately: even rows use grey 244, odd rows and the empty area use
            // 252, all with alpha 250.
            advBandedGridView1.OptionsView.EnableAppearanceOddRow = true;
            advBandedGridView1.Appearance.Row.BackColor = Color.FromArgb(250, 244, 244, 244);
            advBandedGridView1.Appearance.OddRow.BackColor = Color.FromArgb(250, 252, 252, 252);
            advBandedGridView1.Appearance.Empty.BackColor = Color.FromArgb(250, 252, 252, 252);

            try
            {
                // FillComboBoxBase fills the register types, and its return value becomes the
                // selected index; btnLoad_Click and Save_Data later cast SelectedItem to
                // set_TypeReestr.
                cmbTypeReestr.SelectedIndex = cls_BaseSpr.FillComboBoxBase<set_TypeReestr>(session, cmbTypeReestr, -1, 9);
                // Only counterparties flagged FlBalans that belong to BVVGlobal.oXpo.Org are
                // listed, sorted by Name in ascending order; Save_Data casts the selected item to
                // set_Kontragent.
                cls_BaseSpr.FillComboBoxBase<set_Kontragent>(session, cmbBalansoderjatel, -1, 4, CriteriaOperator.Parse("FlBalans = ? and Org.Oid = ?", true, BVVGlobal.oXpo.Org.Oid), new SortingCollection(new SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending)));

                // The first holder is preselected, so a load or save has a holder key even when
                // the user never opens this list.
                cmbBalansoderjatel.SelectedIndex = 0;

                // The order of these three items fixes the indexes btnLoad_Click tests: 0 selects
                // the DBF branch and 2 the Excel branch. cmbSource_SelectedIndexChanged compares
                // against the text of the third item.
                cmbSource.Properties.Items.Add("БСмета");
                cmbSource.Properties.Items.Add("Управление Имуществом");
                cmbSource.Properties.Items.Add("Файл Excel");

                // Saved options come from the local settings store through a short-lived session
                // that is disposed at the end of this block.
                using (Session session_local = BVVGlobal.oXpo.Get_SessionLocal())
                {
                    // The items are added above before this index is restored, so a stored 2 is
                    // valid. Changing the index from its initial state raises
                    // cmbSource_SelectedIndexChanged, which passes the value back to the settings
                    // and shows or hides the Excel settings button. The defaults are source 0,
                    // adding new objects switched on and update mode 0.
                    cmbSource.SelectedIndex = Convert.ToInt32(BVVGlobal.oFuncXpo.Get_LocalSettings_Param(session_local, "form_ImportReestrImu_cmbSource", "0"));
                    // Convert.ToBoolean parses the text that chkAddNewObject_CheckedChanged stores
                    // from Checked.ToString(), that is True or False.
                    chkAddNewObject.Checked = Convert.ToBoolean(BVVGlobal.oFuncXpo.Get_LocalSettings_Param(session_local, "form_ImportReestrImu_chkAddNewObject", "true"));

                    radioGroupUpdateFields.SelectedIndex = Convert.ToInt32(BVVGlobal.oFuncXpo.Get_LocalSettings_Param(session_local, "form_ImportReestrImu_radioGroupUpdateFields", "0"));
                    // The Excel column list is read directly from its set_LocalSettings record;
                    // when no record exists, the null-conditional leaves the memo with no text.
                    memoPropertyList.Text = session_local.FindObject<set_LocalSettings>(new BinaryOperator("Name", "form_ImportReestrImu_ExcelProperties"))?.Value1;
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere in loading is logged with its stack trace at debug level and
                // shown to the user; the form still opens with whatever was filled before the
                // failure.
                BVVGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
            }
        }

        private void form_ImportReestrImu_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Stores the current grid arrangement so that the next DBF load can restore it.
        /// </summary>
        private void btnSaveView_Click(object sender, EventArgs e)
        {
            ViewTableOnXml("save");
        }

        /// <summary>
        /// Saves or restores the grid layout in one XML file: an sAction of "save" writes it, and
        /// any other value restores it. On restore, a missing file is skipped, so the layout built
        /// in code stays.
        /// </summary>
        private void ViewTableOnXml(string sAction)
        {
            try
            {
                string path;

                // The file lives in a tmp folder under the program's start-up folder; a failed
                // write or read is logged and shown by the catch block below.
                path = Application.StartupPath + @"\tmp" + @"\view_imuimports.xml";

                if (sAction == "save")
                {
                    advBandedGridView1.SaveLayoutToXml(path);
                }
                else
                {
                    if (File.Exists(path))
                        advBandedGridView1.RestoreLayoutFromXml(path);
                }
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads the chosen source and either imports an Excel sheet straight into the database or
        /// builds the DBF comparison table and grid. The holder and register type keys are taken up
        /// front, with -1 used when a combo has no value.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            int l_TypeReestr = -1;
            if (cmbTypeReestr.EditValue != null)
                l_TypeReestr = ((set_TypeReestr)cmbTypeReestr.SelectedItem).Oid;
            int l_Balansoderjatel = -1;
            if (cmbBalansoderjatel.EditValue != null)
                l_Balansoderjatel = ((set_Kontragent)cmbBalansoderjatel.SelectedItem).Oid;
            int l_Source = cmbSource.SelectedIndex;

            // The grid is unbound first, so a cancelled dialog or a failed load leaves it empty,
            // and Save_Data then finds no table and writes nothing.
            gridControl1.DataSource = null;

            try
            {
                // Excel branch: every data row becomes a new card of the kind picked in radioType;
                // nothing is matched against stored cards and the grid stays empty.
                if (l_Source == 2) // Excel
                {
                    string path = string.Empty;
                    // Only .xls files are offered; cancelling the dialog ends the whole load with
                    // the grid already cleared.
                    OpenFileDialog dlg = new OpenFileDialog()
                    {
                        Filter = "XLS файлы (*.xls)|*.xls",
                        Title = "Выберите XLS-файл",
                        DefaultExt = "xls",
                        InitialDirectory = BVVGlobal.oApp.BaseDirectory
                    };
                    
                    if (dlg.ShowDialog() == DialogResult.OK)
                        path = dlg.FileName;
                    else
                        return;

                    // The sheet is read through Excel automation: the workbook is opened in a new
                    // Excel instance, and its first worksheet is selected so that the Cells and
                    // Selection calls below refer to it.
                    Excel.Application excelApp = new Excel.Application();
                    Excel._Workbook excelWorkbook = excelApp.Workbooks.Open(path);
                    Excel._Worksheet excelWorksheet = excelWorkbook.Worksheets[1];
                    excelWorksheet.Select();

                    object[,] saRet;
                    int start_row = 2;
                    int start_col = 1;
                    // Row 1 is treated as a heading, and reading starts at A2. The last row is the
                    // count returned for the current region around A2, plus that region's first
                    // row, minus one: a count of 11 with a region starting at row 1 gives row 11.
                    // The last column is found the same way.
                    int end_row = ((Excel.Range)excelApp.Cells[start_row, start_col]).CurrentRegion.EntireRow.Resize.Count
                        + ((Excel.Range)excelApp.Cells[start_row, start_col]).CurrentRegion.Row - 1;
                    int end_col = ((Excel.Range)excelApp.Cells[start_row, start_col]).CurrentRegion.EntireColumn.Resize.Count
                        + ((Excel.Range)excelApp.Cells[start_row, start_col]).CurrentRegion.Column - 1;

                    // Selecting the block and reading Selection.Value pulls every cell at once
                    // into a two-dimensional array whose indexes start at 1, which is why the row
                    // loop and the column lookup below both count from 1.
                    excelApp.Range[
                        excelApp.Cells[start_row, start_col],
                        excelApp.Cells[end_row, end_col]].Select();
                    saRet = (object[,])((Excel.Range)excelApp.Selection).Value;

                    // The workbook and Excel are closed before any database work, so from here on
                    // only saRet carries the data.
                    excelWorkbook.Close();
                    excelApp.Quit();

                    // Size_Row is the number of rows read starting from A2; each of them becomes
                    // one new card.
                    int Size_Row = saRet.GetLength(0);
                    // The status text is set and the progress bar started; the bar call is queued
                    // with BeginInvoke onto the form's thread.
                    Program._mainForm.SetFormInfo("Идет Импорт данных");
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        BVVGlobal.oApp.Progress_Start(0, Size_Row);
                    }));

                    // Maps each heading a user can put in the column list to the card property it
                    // fills and to the declared type name used for conversion: index 0 is the
                    // heading, 1 the property and 2 the type. A memo line must equal a heading
                    // here exactly, which holds for lines added from cmbPropertyList because all
                    // of its items appear in this list.
                    List<string[]> columns_not_add_to_view = new List<string[]>
                    {
                        new string[] { "Краткое наименование", "Name", "String" },
                        new string[] { "Наименование", "FullName", "String" },
                        new string[] { "Дата регистрации в реестре", "DateReestrIn", "DateTime?" },
                        new string[] { "Дата выбытия из реестра", "DateReestrOut", "DateTime?" },
                        new string[] { "Номер реестра", "NumReestr", "String" },
                        new string[] { "Комментарий", "Comment", "String" },
                        new string[] { "Сведения о зарегистрированных правах", "Svedeniya", "String" },
                        new string[] { "Обременение", "Obremenenie", "String" },
                        new string[] { "Основание приобретения", "OsnovaniePriobr", "String" },
                        new string[] { "Кадастровая стоимость", "CenaKadastr", "Decimal" },
                        new string[] { "Амортизация", "Depreciation", "Decimal" },
                        new string[] { "Балансовая стоимость", "CenaBalans", "Decimal" },
                        new string[] { "Остаточная стоимость", "CenaOstat", "Decimal" },
                        new string[] { "Подраздел имущества", "PodRazdelImu", "set_PodRazdelImu" },
                        new string[] { "Тип реестра", "TypeReestr", "set_TypeReestr" },
                        new string[] { "Балансодержатель", "Balansoderjatel", "set_Kontragent" },
                        new string[] { "Удельная стоимость", "UnitCost", "Decimal" },
                        new string[] { "Адрес", "Adres", "String" },
                        new string[] { "Площадь", "Area", "Decimal" },
                        new string[] { "Номер дома", "Dom", "String" },
                        new string[] { "Этажность", "Floor", "Int32" },
                        new string[] { "Инвентарный номер", "InventNumber", "String" },
                        new string[] { "Кадастровый номер", "KadastrNumber", "String" },
                        new string[] { "Дата постройки", "DateIzgotov", "DateTime" },
                        new string[] { "Дата ввода в эксплуатацию", "DateVvoda", "DateTime" },
                        new string[] { "Срок службы", "SrokIspolz", "Int32" },
                        new string[] { "Дата окончания срока службы", "DateIspolz", "DateTime" },
                        new string[] { "Дата регистрации в органах юстиции", "DataRegUsticia", "DateTime?" },
                        new string[] { "Материально ответственное лицо", "MOL", "set_MOL" },
                        new string[] { "Подразделение", "Podrazdelenie", "set_Podrazdelenie" },
                        new string[] { "Право использоваия", "PravoIspolz", "set_SprEnumeration" },
                        new string[] { "Количество", "Kolvo", "Int32" },
                        new string[] { "Марка", "Marka", "String" },
                        new string[] { "Паспорт", "Pasport", "String" },
                    };

                    XPObject o = null;
                    Type _Type = null;
                    // The first radioType item gives set_ImuNeDvij cards; any other selection
                    // gives set_ImuDvij cards.
                    if (radioType.SelectedIndex == 0)
                        _Type = typeof(set_ImuNeDvij);
                    else
                        _Type = typeof(set_ImuDvij);
                    string[] field = { };

                    // Cards are created and saved in this session; the form's session only
                    // supplies the class info.
                    using (Session session_thread = BVVGlobal.oXpo.GetSessionThreadSafeDataLayer("", false))
                    {
                        // New cards go to the chosen holder and register type and continue the
                        // register numbering, as the DBF save does.
                        object o_max_val = session_thread.ExecuteScalar("select max(cast(NumReestr as int)) from set_Imu");
                        // With a highest NumReestr of 120, the first row gets 121 and the next
                        // 122; an empty table starts at 1.
                        int i_max_val = o_max_val == null || o_max_val == DBNull.Value ? 0 : Convert.ToInt32(o_max_val);
                        for (int row = 1; row <= Size_Row; row++)
                        {
                            // Each row makes a fresh object with a new GUID and the next register
                            // number, tied to the holder and register type chosen on the form,
                            // both fetched by key in the saving session.
                            o = (XPObject)session.GetClassInfo(_Type).CreateNewObject(session_thread);
                            o.SetMemberValue("g_id", Guid.NewGuid().ToString());
                            o.SetMemberValue("NumReestr", (++i_max_val).ToString());
                            o.SetMemberValue("Balansoderjatel", session_thread.GetObjectByKey<set_Kontragent>(l_Balansoderjatel));
                            o.SetMemberValue("TypeReestr", session_thread.GetObjectByKey<set_TypeReestr>(l_TypeReestr));

                            // The memo lines are matched to columns by position: the i-th line
                            // names column i of the sheet. For example,
                            // "Адрес\r\nНаименование\r\n" splits into Адрес, Наименование and a
                            // trailing empty entry, so Наименование is read from saRet column 2.
                            // Empty entries are skipped but still count, so a blank line between
                            // two names shifts the later name one column to the right.
                            string[] mas = memoPropertyList.Text.Replace("\r\n", "*").Split('*');
                            foreach (var header in mas)
                            {
                                if (header != "")
                                {
                                    // Array.IndexOf returns the first match, so a heading listed
                                    // twice reads the same column both times. An empty cell
                                    // arrives as null, which Convert.ChangeType accepts for String
                                    // but not for value types such as Decimal or DateTime.
                                    field = columns_not_add_to_view.Find(x => x[0] == header);
                                    // The declared type name is prefixed with "System." and a
                                    // nullable date such as "DateTime?" is read as DateTime;
                                    // reference types like "set_MOL" resolve to null there, so
                                    // Convert.ChangeType cannot produce them.
                                    o.SetMemberValue(field[1], Convert.ChangeType(saRet[row, Array.IndexOf(mas, header) + 1], Type.GetType("System." + field[2].TrimEnd('?'))));
                                }
                            }

                            // Each card is saved as soon as its row is filled, so a failure on a
                            // later row leaves the earlier cards in the database and jumps to the
                            // catch block.
                            session_thread.Save(o);
                        }
                    }
                    // The progress bar and the status text are reset only after every row has been
                    // saved.
                    this.BeginInvoke(new MethodInvoker(() => BVVGlobal.oApp.Progress_Stop()));
                    Program._mainForm.SetFormInfo("Информация");
                }
                // DBF branch: loads the file, joins it with stored cards of both kinds for the
                // chosen holder and register type, and shows both side by side for review before
                // Save_Data writes anything.
                if (l_Source == 0) // БСмета
                {
                    string path = string.Empty;
                    OpenFileDialog dlg = new OpenFileDialog()
                    {
                        Filter = "DBF файлы (*.dbf)|*.dbf",
                        Title = "Выберите DBF-файл",
                        DefaultExt = "dbf",
                        InitialDirectory = BVVGlobal.oApp.BaseDirectory
                    };

                    if (dlg.ShowDialog() == DialogResult.OK)
                        path = dlg.FileName;
                    else
                        return;

                    // The Visual FoxPro OLE DB provider opens the file's folder as its data
                    // source, and the file name serves as the table name in the query.
                    string dir = BVVGlobal.oFunc.GetDirFromFullPath(path);
                    string file = BVVGlobal.oFunc.GetFileNameFromFullPath(path);
                    string sql_conn = string.Format("Provider=VFPOLEDB.1;Data Source={0}", BVVGlobal.oFunc.ADDBS(dir));
                    cls_SQLDbf oSql = new cls_SQLDbf(sql_conn);
                    oSql.connect();

                    // Every field of the file becomes a column named as in the DBF, such as
                    // id_mat, kodmat, immat and sch; the grid layout and Save_Data refer to these
                    // names.
                    DataTable dt = oSql.query_datatable(string.Format("SELECT * FROM \"{0}\" ", file));
                    if (dt != null)
                    {
                        // The columns added after the file's own hold the row's state and the
                        // stored card's values. i_status is 1 for a row found only in the file, 2
                        // for a row matched to a stored card and 0 for a stored card the file
                        // lacks. razdel holds the section and stays -1 until it is known. Dotted
                        // names such as MOL.FIO carry values of related objects.
                        dt.Columns.Add("i_status", typeof(int));
                        dt.Columns.Add("razdel", typeof(int));
                        dt.Columns.Add("Oid", typeof(int));
                        dt.Columns.Add("NumReestr", typeof(string));
                        dt.Columns.Add("old_id", typeof(int));
                        dt.Columns.Add("old_kod", typeof(string));
                        dt.Columns.Add("import", typeof(bool));
                        dt.Columns.Add("exist", typeof(bool));
                        dt.Columns.Add("g_id", typeof(string));
                        dt.Columns.Add("InventNumber", typeof(string));
                        dt.Columns.Add("Name", typeof(string));
                        dt.Columns.Add("FullName", typeof(string));
                        dt.Columns.Add("Comment", typeof(string));
                        dt.Columns.Add("Obremenenie", typeof(string));
                        dt.Columns.Add("CenaKadastr", typeof(decimal));
                        dt.Columns.Add("CenaBalans", typeof(decimal));
                        dt.Columns.Add("CenaOstat", typeof(decimal));
                        dt.Columns.Add("Adres", typeof(string));
                        dt.Columns.Add("KadastrNumber", typeof(string));
                        dt.Columns.Add("SrokIspolz", typeof(int));
                        dt.Columns.Add("Kolvo", typeof(int));
                        dt.Columns.Add("Marka", typeof(string));
                        dt.Columns.Add("Pasport", typeof(string));
                        dt.Columns.Add("RazdelImu.Oid", typeof(int));
                        dt.Columns.Add("RazdelImu.Name", typeof(string));
                        dt.Columns.Add("PodRazdelImu.Oid", typeof(int));
                        dt.Columns.Add("PodRazdelImu.Name", typeof(string));
                        dt.Columns.Add("Podrazdelenie.Oid", typeof(int));
                        dt.Columns.Add("Podrazdelenie.Name", typeof(string));
                        dt.Columns.Add("MOL.Oid", typeof(int));
                        dt.Columns.Add("MOL.FIO", typeof(string));
                        dt.Columns.Add("DateIspolz", typeof(DateTime));
                        dt.Columns.Add("DateVvoda", typeof(DateTime));
                        dt.Columns.Add("DateIzgotov", typeof(DateTime));
                        dt.Columns.Add("DocumentsImuIn.Oid", typeof(int));
                        dt.Columns.Add("DocumentsImuIn.Name", typeof(string));
                        dt.Columns.Add("DocumentsImuOut.Oid", typeof(int));
                        dt.Columns.Add("DocumentsImuOut.Name", typeof(string));
                        dt.Columns.Add("OKOF", typeof(string));

                        // Every file row starts as new with an unknown section; the matching loop
                        // below raises matched rows to status 2.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            dt.Rows[i]["i_status"] = 1; // новая запись
                            dt.Rows[i]["razdel"] = -1;
                        }

                        // в базе
                        GroupOperator filter_imu = new GroupOperator(
                            GroupOperatorType.And,
                            new BinaryOperator("Balansoderjatel.Oid", l_Balansoderjatel),
                            new BinaryOperator("TypeReestr.Oid", l_TypeReestr)
                            );

                        Type T = null;
                        // Two passes read the stored cards: pass 0 reads set_ImuNeDvij and pass 1
                        // reads set_ImuDvij, each filtered to the chosen holder and register type,
                        // so cards of other holders never enter the table.
                        for (int j = 0; j < 2; j++)
                        {
                            if (j == 0) T = typeof(set_ImuNeDvij);
                            else if (j == 1) T = typeof(set_ImuDvij);
                            XPCollection x_imu = new XPCollection(session, T, filter_imu);

                            int imu_old_id = -1;
                            string imu_old_kod = string.Empty;
                            DataRow dr = null;

                            foreach (set_Imu imu in x_imu)
                            {
                                imu_old_id = imu.old_id;
                                imu_old_kod = imu.old_kod;
                                // A stored card matches a file row when id_mat equals its old_id
                                // and kodmat equals its old_kod. Quotes in the code are doubled
                                // for the filter syntax, so O'K becomes 'O''K', and a null old_kod
                                // is matched as an empty string.
                                DataRow[] drs = dt.Select("id_mat = " + imu_old_id + " and kodmat = '" + (imu_old_kod ?? string.Empty).Replace("'", "''") + "'");

                                // Only the first matching row takes the stored card, and further
                                // rows with the same pair stay new. If two stored cards share a
                                // pair, both write into the same row and the later card's values
                                // remain.
                                if (drs != null && drs.Length > 0)
                                {
                                    dr = drs[0];
                                    dr["i_status"] = 2; // запись существует
                                }
                                else
                                {
                                    // A stored card with no file row gets an appended row whose
                                    // file columns are all empty; it is marked 0, and Save_Data
                                    // later flags the card as no longer present.
                                    dr = dt.NewRow();
                                    dt.Rows.Add(dr);
                                    dr = dt.Rows[dt.Rows.Count - 1];
                                    dr["i_status"] = 0; // запись была удалена
                                }

                                // The section comes from the card's subsection and that
                                // subsection's section, read without null checks, so each stored
                                // card is expected to have both. Setting it here also keeps the
                                // row out of the subsection lookup below.
                                dr["razdel"] = imu.PodRazdelImu.RazdelImu.EnumRazdelImu;

                                dr["Oid"] = imu.Oid;
                                dr["NumReestr"] = imu.NumReestr;
                                dr["old_id"] = imu.old_id;
                                dr["old_kod"] = imu.old_kod;
                                dr["import"] = imu.import;
                                dr["exist"] = imu.exist;
                                dr["g_id"] = imu.g_id;
                                dr["InventNumber"] = (string)((XPObject)imu).GetMemberValue("InventNumber");
                                dr["Name"] = imu.Name;
                                dr["FullName"] = imu.FullName;
                                dr["Comment"] = imu.Comment;
                                dr["Obremenenie"] = imu.Obremenenie;
                                dr["CenaKadastr"] = imu.CenaKadastr;
                                dr["CenaBalans"] = imu.CenaBalans;
                                dr["CenaOstat"] = imu.CenaOstat;
                                dr["OKOF"] = imu.OKOF;

                                dr["Adres"] = (string)((XPObject)imu).GetMemberValue("Adres");
                                // KadastrNumber is copied only in the set_ImuNeDvij pass, and
                                // Kolvo, Marka and Pasport only in the set_ImuDvij pass; rows of
                                // the other kind keep DBNull in those columns.
                                if (j == 0)
                                    dr["KadastrNumber"] = (string)((XPObject)imu).GetMemberValue("KadastrNumber");
                                dr["SrokIspolz"] = (int)((XPObject)imu).GetMemberValue("SrokIspolz");

                                if (j == 1)
                                    dr["Kolvo"] = (int)((XPObject)imu).GetMemberValue("Kolvo");

                                if (j == 1)
                                    dr["Marka"] = (string)((XPObject)imu).GetMemberValue("Marka");

                                if (j == 1)
                                    dr["Pasport"] = (string)((XPObject)imu).GetMemberValue("Pasport");

                                dr["RazdelImu.Oid"] = imu.PodRazdelImu.RazdelImu.Oid;
                                dr["RazdelImu.Name"] = imu.PodRazdelImu.RazdelImu.Name;
                                dr["PodRazdelImu.Oid"] = imu.PodRazdelImu.Oid;
                                dr["PodRazdelImu.Name"] = imu.PodRazdelImu.Name;

                                // Podrazdelenie and MOL are copied only when they are set, and so
                                // are the three dates; otherwise those columns stay DBNull.
                                if (((XPObject)imu).GetMemberValue("Podrazdelenie") != null)
                                {
                                    dr["Podrazdelenie.Oid"] = ((set_Podrazdelenie)((XPObject)imu).GetMemberValue("Podrazdelenie")).Oid;
                                    dr["Podrazdelenie.Name"] = ((set_Podrazdelenie)((XPObject)imu).GetMemberValue("Podrazdelenie")).Name;
                                }
                                if (((XPObject)imu).GetMemberValue("MOL") != null)
                                {
                                    dr["MOL.Oid"] = ((set_MOL)((XPObject)imu).GetMemberValue("MOL")).Oid;
                                    dr["MOL.FIO"] = ((set_MOL)((XPObject)imu).GetMemberValue("MOL")).FIO;
                                }
                                if (((XPObject)imu).GetMemberValue("DateIspolz") != null)
                                    dr["DateIspolz"] = (DateTime)((XPObject)imu).GetMemberValue("DateIspolz");
                                if (((XPObject)imu).GetMemberValue("DateVvoda") != null)
                                    dr["DateVvoda"] = (DateTime)((XPObject)imu).GetMemberValue("DateVvoda");
                                if (((XPObject)imu).GetMemberValue("DateIzgotov") != null)
                                    dr["DateIzgotov"] = (DateTime)((XPObject)imu).GetMemberValue("DateIzgotov");

                                // Of the card's linked documents, only those flagged FlMain are
                                // shown. The loop does not stop at the first one, so when there
                                // are several main documents the last one in the collection wins.
                                if (imu.DocumentsImuIn.Count > 0)
                                {
                                    for (int i = 0; i < imu.DocumentsImuIn.Count; i++)
                                        if (imu.DocumentsImuIn[i].FlMain)
                                        {
                                            dr["DocumentsImuIn.Oid"] = imu.DocumentsImuIn[i].Oid;
                                            dr["DocumentsImuIn.Name"] = imu.DocumentsImuIn[i].Name;
                                        }
                                }

                                if (imu.DocumentsImuOut.Count > 0)
                                {
                                    for (int i = 0; i < imu.DocumentsImuOut.Count; i++)
                                        if (imu.DocumentsImuOut[i].FlMain)
                                        {
                                            dr["DocumentsImuOut.Oid"] = imu.DocumentsImuOut[i].Oid;
                                            dr["DocumentsImuOut.Name"] = imu.DocumentsImuOut[i].Name;
                                        }
                                }
                            }
                        }

                        // This fallback subsection is used for file rows whose sch code matches no
                        // subsection; it is looked up once, before the loop.
                        set_PodRazdelImu x_pr = session.FindObject<set_PodRazdelImu>(new GroupOperator(
                            GroupOperatorType.And,
                            new BinaryOperator("EnumPodRazdelImu", 4),
                            new BinaryOperator("Kod", "7")));

                        // Rows still at razdel -1 exist only in the file, and their subsection is
                        // found from the DBF sch field. The trimmed code loses its fourth
                        // character and gets 000 appended, so 10134 becomes 1014000, which is
                        // compared with the subsection's Sch. The code must have at least four
                        // characters.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            int l_razdel = (int)dt.Rows[i]["razdel"];
                            if (l_razdel == -1)
                            {
                                string l_sch = ((string)dt.Rows[i]["Sch"]).Trim();
                                l_sch = l_sch.Remove(3, 1) + "000";
                                set_PodRazdelImu r_pr = session.FindObject<set_PodRazdelImu>(new BinaryOperator("Sch", l_sch));

                                // With no match the row falls back to x_pr. The section written
                                // here later decides, in Save_Data, which card class is created.
                                if (r_pr == null) r_pr = x_pr;

                                dt.Rows[i]["razdel"] = r_pr.RazdelImu.EnumRazdelImu;
                                dt.Rows[i]["RazdelImu.Oid"] = r_pr.RazdelImu.Oid;
                                dt.Rows[i]["RazdelImu.Name"] = r_pr.RazdelImu.Name;
                                dt.Rows[i]["PodRazdelImu.Oid"] = r_pr.Oid;
                                dt.Rows[i]["PodRazdelImu.Name"] = r_pr.Name;
                            }
                        }

                        // Binding the table makes the grid create one column per DataTable column,
                        // and the lines below then group those columns into bands by field name.
                        gridControl1.DataSource = dt;

                        // The designer's placeholder bands are replaced. Each band below pairs a
                        // stored value with the imported value it is compared to.
                        advBandedGridView1.Bands.Clear();
                        advBandedGridView1.GroupSummary.Clear();

                        GridBand band1 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "0" });
                        GridBand band2 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "Инвентарный" + Environment.NewLine + "номер" });
                        GridBand band3 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "Наименование" });
                        GridBand band4 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "Комментарий" });
                        GridBand band5 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "Обременения" });
                        GridBand band6 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "Цена" + Environment.NewLine + "кадастровая" });
                        GridBand band7 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "Цена" + Environment.NewLine + "Балансовая" });
                        GridBand band8 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "Цена" + Environment.NewLine + "Остаточная" });
                        GridBand band9 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "Адрес" });
                        GridBand band10 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "Номер" });
                        GridBand band11 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "Паспорт" });
                        GridBand band12 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "Срок" + Environment.NewLine + "Использования" });
                        GridBand band13 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "Количество" });
                        GridBand band14 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "Подраздел" + Environment.NewLine + "имущества" });
                        GridBand band15 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "Подразделение" });
                        GridBand band16 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "МОЛ" });
                        GridBand band17 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "Дата" + Environment.NewLine + "изготовления" });
                        GridBand band18 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "Дата" + Environment.NewLine + "ввода" });
                        GridBand band19 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "Дата" + Environment.NewLine + "выбытия" });
                        GridBand band20 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "Документ" + Environment.NewLine + "возникновения" + Environment.NewLine + "права" });
                        GridBand band21 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "Документ" + Environment.NewLine + "прекращения" + Environment.NewLine + "права" });
                        GridBand band22 = advBandedGridView1.Bands.Add(new GridBand() { Caption = "ОКОФ" });

                        // increase the band height
                        advBandedGridView1.BandPanelRowHeight = 46;

                        advBandedGridView1.Columns["old_kod"].OwnerBand = band1;
                        advBandedGridView1.Columns["kodmat"].OwnerBand = band1;

                        advBandedGridView1.Columns["InventNumber"].OwnerBand = band2;
                        advBandedGridView1.Columns["numinv"].OwnerBand = band2;

                        advBandedGridView1.Columns["Name"].OwnerBand = band3;
                        advBandedGridView1.Columns["FullName"].OwnerBand = band3;
                        advBandedGridView1.Columns["immat"].OwnerBand = band3;

                        advBandedGridView1.Columns["Comment"].OwnerBand = band4;
                        advBandedGridView1.Columns["prim1"].OwnerBand = band4;

                        advBandedGridView1.Columns["Obremenenie"].OwnerBand = band5;
                        advBandedGridView1.Columns["ogranich"].OwnerBand = band5;

                        advBandedGridView1.Columns["CenaKadastr"].OwnerBand = band6;
                        advBandedGridView1.Columns["kadastrcen"].OwnerBand = band6;

                        advBandedGridView1.Columns["CenaBalans"].OwnerBand = band7;
                        advBandedGridView1.Columns["cena_ok"].OwnerBand = band7;

                        advBandedGridView1.Columns["CenaOstat"].OwnerBand = band8;
                        advBandedGridView1.Columns["summ_ok"].OwnerBand = band8;

                        advBandedGridView1.Columns["Adres"].OwnerBand = band9;
                        advBandedGridView1.Columns["mesto"].OwnerBand = band9;

                        advBandedGridView1.Columns["KadastrNumber"].OwnerBand = band10;
                        advBandedGridView1.Columns["Marka"].OwnerBand = band10;
                        advBandedGridView1.Columns["zav_num"].OwnerBand = band10;

                        advBandedGridView1.Columns["Pasport"].OwnerBand = band11;
                        advBandedGridView1.Columns["model"].OwnerBand = band11;

                        advBandedGridView1.Columns["SrokIspolz"].OwnerBand = band12;
                        advBandedGridView1.Columns["mes_isp"].OwnerBand = band12;

                        advBandedGridView1.Columns["Kolvo"].OwnerBand = band13;
                        advBandedGridView1.Columns["kolm_ok"].OwnerBand = band13;

                        advBandedGridView1.Columns["PodRazdelImu.Name"].OwnerBand = band14;
                        advBandedGridView1.Columns["sch"].OwnerBand = band14;

                        advBandedGridView1.Columns["Podrazdelenie.Name"].OwnerBand = band15;
                        advBandedGridView1.Columns["imxr"].OwnerBand = band15;

                        advBandedGridView1.Columns["MOL.FIO"].OwnerBand = band16;
                        advBandedGridView1.Columns["immol"].OwnerBand = band16;

                        advBandedGridView1.Columns["DateIzgotov"].OwnerBand = band17;
                        advBandedGridView1.Columns["datizg"].OwnerBand = band17;

                        advBandedGridView1.Columns["DateVvoda"].OwnerBand = band18;
                        advBandedGridView1.Columns["datvvod"].OwnerBand = band18;

                        advBandedGridView1.Columns["DateIspolz"].OwnerBand = band19;
                        advBandedGridView1.Columns["date_out"].OwnerBand = band19;

                        advBandedGridView1.Columns["DocumentsImuIn.Name"].OwnerBand = band20;
                        advBandedGridView1.Columns["svedpost"].OwnerBand = band20;

                        advBandedGridView1.Columns["DocumentsImuOut.Name"].OwnerBand = band21;
                        advBandedGridView1.Columns["sved_out"].OwnerBand = band21;

                        advBandedGridView1.Columns["OKOF"].OwnerBand = band22;

                        // SetColumnPosition takes a row and a column index inside the owning band:
                        // stored values go on row 0 and imported ones on row 1. Name and FullName
                        // sit side by side on row 0, and so do KadastrNumber and Marka, because
                        // each of these stored pairs is compared with a single file field, immat
                        // or zav_num.
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["old_kod"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["kodmat"], 1, 0);

                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["InventNumber"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["numinv"], 1, 0);

                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["Name"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["FullName"], 0, 1);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["immat"], 1, 0);

                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["Comment"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["prim1"], 1, 0);

                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["Obremenenie"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["ogranich"], 1, 0);

                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["CenaKadastr"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["kadastrcen"], 1, 0);

                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["CenaBalans"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["cena_ok"], 1, 0);

                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["CenaOstat"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["summ_ok"], 1, 0);

                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["Adres"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["mesto"], 1, 0);

                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["KadastrNumber"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["Marka"], 0, 1);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["zav_num"], 1, 0);

                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["Pasport"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["model"], 1, 0);

                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["SrokIspolz"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["mes_isp"], 1, 0);

                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["Kolvo"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["kolm_ok"], 1, 0);

                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["PodRazdelImu.Name"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["sch"], 1, 0);

                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["Podrazdelenie.Name"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["imxr"], 1, 0);

                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["MOL.FIO"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["immol"], 1, 0);

                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["DateIzgotov"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["datizg"], 1, 0);

                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["DateVvoda"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["datvvod"], 1, 0);

                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["DateIspolz"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["date_out"], 1, 0);

                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["DocumentsImuIn.Name"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["svedpost"], 1, 0);

                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["DocumentsImuOut.Name"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["sved_out"], 1, 0);


                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["OKOF"], 0, 0);
                        advBandedGridView1.SetColumnPosition(advBandedGridView1.Columns["okof"], 1, 0);


                        // The captions mark which line of a band holds the stored value and which
                        // holds the file's value.
                        advBandedGridView1.Columns["InventNumber"].Caption = "В Базе";
                        advBandedGridView1.Columns["numinv"].Caption = "Импорт";

                        advBandedGridView1.Columns["Name"].Caption = "Краткое";
                        advBandedGridView1.Columns["FullName"].Caption = "Полное";
                        advBandedGridView1.Columns["immat"].Caption = "Импорт";
 
                        advBandedGridView1.Columns["Comment"].Caption = "В Базе";
                        advBandedGridView1.Columns["prim1"].Caption = "Импорт";

                        advBandedGridView1.Columns["Obremenenie"].Caption = "В Базе";
                        advBandedGridView1.Columns["ogranich"].Caption = "Импорт";

                        advBandedGridView1.Columns["CenaKadastr"].Caption = "В Базе";
                        advBandedGridView1.Columns["kadastrcen"].Caption = "Импорт";

                        advBandedGridView1.Columns["CenaBalans"].Caption = "В Базе";
                        advBandedGridView1.Columns["cena_ok"].Caption = "Импорт";

                        advBandedGridView1.Columns["CenaOstat"].Caption = "В Базе";
                        advBandedGridView1.Columns["summ_ok"].Caption = "Импорт";

                        advBandedGridView1.Columns["Adres"].Caption = "В Базе";
                        advBandedGridView1.Columns["mesto"].Caption = "Импорт";

                        advBandedGridView1.Columns["KadastrNumber"].Caption = "Кадастровый";
                        advBandedGridView1.Columns["Marka"].Caption = "Марка";
                        advBandedGridView1.Columns["zav_num"].Caption = "Импорт";

                        advBandedGridView1.Columns["Pasport"].Caption = "В Базе";
                        advBandedGridView1.Columns["model"].Caption = "Импорт";

                        advBandedGridView1.Columns["SrokIspolz"].Caption = "В Базе";
                        advBandedGridView1.Columns["mes_isp"].Caption = "Импорт";

                        advBandedGridView1.Columns["Kolvo"].Caption = "В Базе";
                        advBandedGridView1.Columns["kolm_ok"].Caption = "Импорт";

                        advBandedGridView1.Columns["PodRazdelImu.Name"].Caption = "В Базе";
                        advBandedGridView1.Columns["sch"].Caption = "Импорт";

                        advBandedGridView1.Columns["Podrazdelenie.Name"].Caption = "В Базе";
                        advBandedGridView1.Columns["imxr"].Caption = "Импорт";

                        advBandedGridView1.Columns["MOL.FIO"].Caption = "В Базе";
                        advBandedGridView1.Columns["immol"].Caption = "Импорт";

                        advBandedGridView1.Columns["DateIzgotov"].Caption = "В Базе";
                        advBandedGridView1.Columns["datizg"].Caption = "Импорт";

                        advBandedGridView1.Columns["DateVvoda"].Caption = "В Базе";
                        advBandedGridView1.Columns["datvvod"].Caption = "Импорт";

                        advBandedGridView1.Columns["DateIspolz"].Caption = "В Базе";
                        advBandedGridView1.Columns["date_out"].Caption = "Импорт";

                        advBandedGridView1.Columns["DocumentsImuIn.Name"].Caption = "В Базе";
                        advBandedGridView1.Columns["svedpost"].Caption = "Импорт";

                        advBandedGridView1.Columns["DocumentsImuOut.Name"].Caption = "В Базе";
                        advBandedGridView1.Columns["sved_out"].Caption = "Импорт";

                        advBandedGridView1.Columns["OKOF"].Caption = "В Базе";
                        advBandedGridView1.Columns["okof"].Caption = "Импорт";

                        // Date bands are 70 pixels wide and all other bands 90.
                        band1.Width = 90;
                        band2.Width = 90;
                        band3.Width = 90;
                        band4.Width = 90;
                        band5.Width = 90;
                        band6.Width = 90;
                        band7.Width = 90;
                        band8.Width = 90;
                        band9.Width = 90;
                        band10.Width = 90;
                        band11.Width = 90;
                        band12.Width = 90;
                        band13.Width = 90;
                        band14.Width = 90;
                        band15.Width = 90;
                        band16.Width = 90;
                        band17.Width = 70;
                        band18.Width = 70;
                        band19.Width = 70;
                        band20.Width = 90;
                        band21.Width = 90;
                        band22.Width = 90;

                        // Money columns on both sides show two decimals with group separators
                        // (format n2); the quantity columns below show three.
                        advBandedGridView1.Columns["CenaKadastr"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        advBandedGridView1.Columns["CenaKadastr"].DisplayFormat.FormatString = "n2";

                        advBandedGridView1.Columns["kadastrcen"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        advBandedGridView1.Columns["kadastrcen"].DisplayFormat.FormatString = "n2";

                        advBandedGridView1.Columns["CenaBalans"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        advBandedGridView1.Columns["CenaBalans"].DisplayFormat.FormatString = "n2";

                        advBandedGridView1.Columns["cena_ok"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        advBandedGridView1.Columns["cena_ok"].DisplayFormat.FormatString = "n2";

                        advBandedGridView1.Columns["CenaOstat"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        advBandedGridView1.Columns["CenaOstat"].DisplayFormat.FormatString = "n2";

                        advBandedGridView1.Columns["summ_ok"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        advBandedGridView1.Columns["summ_ok"].DisplayFormat.FormatString = "n2";

                        advBandedGridView1.Columns["Kolvo"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        advBandedGridView1.Columns["Kolvo"].DisplayFormat.FormatString = "n3";

                        advBandedGridView1.Columns["kolm_ok"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        advBandedGridView1.Columns["kolm_ok"].DisplayFormat.FormatString = "n3";

                        // The saved layout is restored only after the bands are built, so the
                        // user's saved arrangement replaces the default one set up above.
                        ViewTableOnXml("restore");
                        advBandedGridView1.Focus();
                    }
                }

                GC.Collect();
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Passes the new index to the local settings under the key that Load reads, and shows the
        /// Excel column button only while the third item is chosen. Hiding the button also hides
        /// the column panel through btnExcelSettings_VisibleChanged.
        /// </summary>
        private void cmbSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            BVVGlobal.oFuncXpo.Get_LocalSettings_Param(null, "form_ImportReestrImu_cmbSource", cmbSource.SelectedIndex.ToString(), true, true);

            if (cmbSource.Text == "Файл Excel")
                btnExcelSettings.Visible = true;
            else
                btnExcelSettings.Visible = false;
        }

        /// <summary>
        /// Keeps the add-new option in the local settings as True or False text, which Load parses
        /// back.
        /// </summary>
        private void chkAddNewObject_CheckedChanged(object sender, EventArgs e)
        {
            BVVGlobal.oFuncXpo.Get_LocalSettings_Param(null, "form_ImportReestrImu_chkAddNewObject", chkAddNewObject.Checked.ToString(), true, true);
        }

        /// <summary>
        /// Keeps the update mode in the local settings; Save_Data rewrites matched cards only when
        /// index 1 is chosen.
        /// </summary>
        private void radioGroupUpdateFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            BVVGlobal.oFuncXpo.Get_LocalSettings_Param(null, "form_ImportReestrImu_radioGroupUpdateFields", radioGroupUpdateFields.SelectedIndex.ToString(), true, true);
        }

        /// <summary>
        /// Blanks date cells on either side that hold DBNull, DateTime.MinValue or
        /// empty_foxpro_date, so that no placeholder date is shown. DBNull is tested first, so the
        /// DateTime casts only run on real values, and a null cell value returns before any check.
        /// </summary>
        private void advBandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue == null)
                return;
            try
            {
                if ((e.Column.FieldName == "datizg" || 
                     e.Column.FieldName == "datvvod" || 
                     e.Column.FieldName == "date_out" || 
                     e.Column.FieldName == "DateIzgotov" || 
                     e.Column.FieldName == "DateVvoda" || 
                     e.Column.FieldName == "DateIspolz") && ((e.CellValue.GetType() == typeof(DBNull) || 
                                                              (DateTime)e.CellValue == DateTime.MinValue) || 
                                                              (DateTime)e.CellValue == empty_foxpro_date))
                    e.DisplayText = string.Empty;
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Colours the first band by row state: light green for new rows, light yellow for matched
        /// rows and light red for cards missing from the file. For matched rows it also marks in
        /// light red the Comment, CenaBalans and CenaKadastr cells that differ from the file's
        /// value.
        /// </summary>
        private void advBandedGridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                BandedGridView view = sender as BandedGridView;
                // i_status is read for every cell, so every row of the bound table needs a value
                // there; the load sets one for all rows, including the appended ones.
                int status = (int)view.GetRowCellValue(e.RowHandle, "i_status");
                if (e.Column.FieldName == "old_kod" || e.Column.FieldName == "kodmat")
                {
                    if (status == 1)
                    {
                        e.Appearance.BackColor = Color.FromArgb(230, 255, 230);
                    }
                    else if (status == 2)
                    {
                        e.Appearance.BackColor = Color.FromArgb(255, 255, 230);
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.FromArgb(255, 240, 240);
                    }
                }
                // Differences are highlighted only for matched rows, where the stored value and
                // the file value sit in the same row.
                if (status == 2)
                {
                    if (e.Column.FieldName == "Comment")
                    {
                        // An empty comment on either side (DBNull) compares as empty text.
                        if (Convert.ToString(e.CellValue).Trim() != Convert.ToString(view.GetRowCellValue(e.RowHandle, "prim1")).Trim())
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 240, 240);
                        }
                    }
                    if (e.Column.FieldName == "CenaBalans")
                    {
                        if ((decimal)e.CellValue != (decimal)view.GetRowCellValue(e.RowHandle, "cena_ok"))
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 240, 240);
                        }
                    }
                    if (e.Column.FieldName == "CenaKadastr")
                    {
                        if ((decimal)e.CellValue != Convert.ToDecimal(view.GetRowCellValue(e.RowHandle, "kadastrcen")))
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 240, 240);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Asks for confirmation, with No as the default button, then runs Save_Data on a
        /// background thread kept in the shared BVVGlobal.oApp.AppWorkThread. While an earlier
        /// thread held there has not finished, a warning is shown and nothing starts.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show(" Сохранить Данные ?", " Подтверждение",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            if (BVVGlobal.oApp.AppWorkThread != null)
            {
                // An earlier thread counts as finished only when its state is exactly Stopped.
                if (BVVGlobal.oApp.AppWorkThread.ThreadState != ThreadState.Stopped)
                {
                    XtraMessageBox.Show("Уже запущен некоторый поток. 2-й запустить нет возможностей.", " Предупреждение",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            BVVGlobal.oApp.AppWorkThread = new Thread(Save_Data);
            // As a background thread, it does not keep the process alive if the program exits in
            // the middle of a save.
            BVVGlobal.oApp.AppWorkThread.IsBackground = true;
            BVVGlobal.oApp.AppWorkThread.Start();
        }

        /// <summary>
        /// Writes the reviewed DBF table to the database row by row on a worker thread. A new row
        /// creates a card when the add option is on. A matched row rewrites its fields that are
        /// enabled in the synchronisation settings when update mode is 1. A row missing from the
        /// file is flagged absent, and any other row is skipped.
        /// </summary>
        private void Save_Data()
        {
            try
            {
                // The save thread has its own session, so loading the grid meanwhile does not
                // share the form's session across threads.
                using Session session = BVVGlobal.oXpo.GetSessionThreadSafeDataLayer("", false);
                // The table comes straight from the grid's binding, so the save works on exactly
                // what the last DBF load produced; after an Excel load or a cancelled load it is
                // null and nothing is saved.
                DataTable dt = (DataTable)gridControl1.DataSource;
                if (dt != null)
                {
                    Program._mainForm.SetFormInfo("Идет сохранение Данных");

                    object o_max_val = session.ExecuteScalar("select max(cast(NumReestr as int)) from set_Imu");
                    int i_max_val = 0;
                    // On an empty table max returns a null or a database null.
                    if (o_max_val != null && o_max_val != DBNull.Value)
                        i_max_val = Convert.ToInt32(o_max_val);

                    int l_status = 0;
                    int l_id = -1;
                    XPObject o_o = null;
                    Type _Type = null;
                    // The holder and the register type are fetched again by key in this thread's
                    // session, so new cards reference objects of the session that saves them.
                    set_TypeReestr o_typereestr = session.GetObjectByKey<set_TypeReestr>((int)((set_TypeReestr)cmbTypeReestr.SelectedItem).Oid);
                    set_Kontragent o_balansoderjatel = session.GetObjectByKey<set_Kontragent>((int)((set_Kontragent)cmbBalansoderjatel.SelectedItem).Oid);
                    set_DocumentImuIn o_dii = null;
                    set_DocumentImuOut o_dio = null;
                    set_Podrazdelenie o_podr = null;
                    set_MOL o_mol = null;
                    string l_group_imu = string.Empty;

                    // The options are read once, before the loop, so changing them during the save
                    // does not affect it.
                    bool fl_add_new_objects = false;
                    bool fl_update_old_objects = false;
                    if (chkAddNewObject.Checked)
                        fl_add_new_objects = true;
                    if (radioGroupUpdateFields.SelectedIndex == 1)
                        fl_update_old_objects = true;

                    int num_objects = dt.Rows.Count;
                    // Progress runs from 0 to the last row index, matching the i passed at each
                    // step; calls to the UI are queued with BeginInvoke onto the form's thread.
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        BVVGlobal.oApp.Progress_Start(0, num_objects - 1);
                    }));

                    for (int i = 0; i < num_objects; i++)
                    {
                        l_status = (int)dt.Rows[i]["i_status"];

                        // razdel, which the load sets for every row, picks the card class:
                        // NeDvijImu gives set_ImuNeDvij, and any other section gives set_ImuDvij.
                        cls_App.EnumRazdelImu l_razdel = (cls_App.EnumRazdelImu)dt.Rows[i]["razdel"];

                        if (l_razdel == cls_App.EnumRazdelImu.NeDvijImu)
                            _Type = typeof(set_ImuNeDvij);
                        else
                            _Type = typeof(set_ImuDvij);

                        // Example: a matched row (status 2) is written only when update mode is 1.
                        // With mode 0 it falls to the else branch, which acts only on status 0, so
                        // the stored card is left untouched.
                        if ((l_status == 1 && fl_add_new_objects) || 
                            (l_status == 2 && fl_update_old_objects))
                        {
                            if (l_status == 1)
                                o_o = (XPObject)session.GetClassInfo(_Type).CreateNewObject(session);
                            else
                            {
                                l_id = (int)dt.Rows[i]["Oid"];
                                // Matched and absent rows reload the card by the Oid kept in the
                                // table, reading it from the database rather than from a cached
                                // copy. A card deleted since the load yields null, and its row is
                                // skipped.
                                o_o = session.GetObjectByKey(_Type, l_id, true) as XPObject;
                            }

                            if (o_o != null)
                            {
                                // Every card written here is marked present and stamped with the
                                // update time.
                                o_o.SetMemberValue("exist", true);
                                o_o.SetMemberValue("date_update", DateTime.Now);

                                // Only new cards get the import flag, the creation time and a
                                // GUID. They also get the DBF identity old_id and old_kod used to
                                // match them on the next load, plus a register number, holder and
                                // register type; stored cards keep their own values.
                                if (l_status == 1)
                                {
                                    o_o.SetMemberValue("import", true);
                                    o_o.SetMemberValue("date_create", DateTime.Now);
                                    o_o.SetMemberValue("g_id", Guid.NewGuid().ToString());
                                    o_o.SetMemberValue("old_id", (int)dt.Rows[i]["id_mat"]);
                                    o_o.SetMemberValue("old_kod", (string)dt.Rows[i]["kodmat"]);
                                    // Numbers are taken only by new rows: with a highest number of
                                    // 57 and three new rows among many matched ones, the new cards
                                    // get 58, 59 and 60.
                                    o_o.SetMemberValue("NumReestr", (++i_max_val).ToString());
                                    o_o.SetMemberValue("Balansoderjatel", o_balansoderjatel);
                                    o_o.SetMemberValue("TypeReestr", o_typereestr);
                                }
                                 
                                // The group name selects which synchronisation settings
                                // CheckUpdateField consults for this card's kind.
                                l_group_imu = string.Empty;
                                if (l_razdel == cls_App.EnumRazdelImu.NeDvijImu)
                                    l_group_imu = "ImuNedvij";
                                if (l_razdel == cls_App.EnumRazdelImu.DvijImu)
                                    l_group_imu = "ImuDvij";

                                // Each field follows the same rule: a new card always takes the
                                // file value, while a matched card takes it only when
                                // CheckUpdateField finds the field selected for its group. Name
                                // and FullName both come from the trimmed immat.
                                if ((l_status == 1) || 
                                    (l_status == 2 && CheckUpdateField(session, l_group_imu, "Name")))
                                    o_o.SetMemberValue("Name", ((string)dt.Rows[i]["Immat"]).Trim());
                                if ((l_status == 1) || 
                                    (l_status == 2 && CheckUpdateField(session, l_group_imu, "FullName")))
                                    o_o.SetMemberValue("FullName", ((string)dt.Rows[i]["Immat"]).Trim());
                                if ((l_status == 1) || 
                                    (l_status == 2 && CheckUpdateField(session, l_group_imu, "Comment")))
                                    o_o.SetMemberValue("Comment", ((string)dt.Rows[i]["prim1"]).Trim());
                                if ((l_status == 1) || 
                                    (l_status == 2 && CheckUpdateField(session, l_group_imu, "Obremenenie")))
                                    o_o.SetMemberValue("Obremenenie", ((string)dt.Rows[i]["ogranich"]).Trim());
                                // Money fields go through Convert.ToDecimal, so any numeric type
                                // the provider returns is accepted; a DBNull value here throws and
                                // ends the save in the catch block.
                                if ((l_status == 1) || 
                                    (l_status == 2 && CheckUpdateField(session, l_group_imu, "CenaKadastr")))
                                    o_o.SetMemberValue("CenaKadastr", Convert.ToDecimal(dt.Rows[i]["kadastrcen"]));
                                if ((l_status == 1) || 
                                    (l_status == 2 && CheckUpdateField(session, l_group_imu, "CenaBalans")))
                                    o_o.SetMemberValue("CenaBalans", Convert.ToDecimal(dt.Rows[i]["cena_ok"]));
                                if ((l_status == 1) || 
                                    (l_status == 2 && CheckUpdateField(session, l_group_imu, "CenaOstat")))
                                    o_o.SetMemberValue("CenaOstat", Convert.ToDecimal(dt.Rows[i]["summ_ok"]));
                                if ((l_status == 1) || 
                                    (l_status == 2 && CheckUpdateField(session, l_group_imu, "InventNumber")))
                                    o_o.SetMemberValue("InventNumber", ((string)dt.Rows[i]["numinv"]).Trim());
                                if ((l_status == 1) || 
                                    (l_status == 2 && CheckUpdateField(session, l_group_imu, "Adres")))
                                    o_o.SetMemberValue("Adres", ((string)dt.Rows[i]["mesto"]).Trim());
                                // mes_isp is unboxed straight to int, so this DBF field must
                                // arrive as an integer value.
                                if ((l_status == 1) || 
                                    (l_status == 2 && CheckUpdateField(session, l_group_imu, "SrokIspolz")))
                                    o_o.SetMemberValue("SrokIspolz", (int)dt.Rows[i]["mes_isp"]);
                                // The subsection set at load time, either the stored card's own or
                                // the one found from sch, is fetched by key in this session.
                                if ((l_status == 1) || 
                                    (l_status == 2 && CheckUpdateField(session, l_group_imu, "PodRazdelImu")))
                                    o_o.SetMemberValue("PodRazdelImu", session.GetObjectByKey<set_PodRazdelImu>(dt.Rows[i]["PodRazdelImu.Oid"]));
                                if ((l_status == 1) || 
                                    (l_status == 2 && CheckUpdateField(session, l_group_imu, "OKOF")))
                                    o_o.SetMemberValue("OKOF", ((string)dt.Rows[i]["okof"]).Trim());
                                // A date is copied only when the file has one: DBNull or the DBF
                                // empty date leaves the card's date as it was, so a blank never
                                // erases a stored date.
                                if (dt.Rows[i]["date_out"].GetType() != typeof(DBNull) && Convert.ToDateTime(dt.Rows[i]["date_out"]) != new DateTime(1899, 12, 30))
                                {
                                    if ((l_status == 1) || 
                                        (l_status == 2 && CheckUpdateField(session, l_group_imu, "DateIspolz")))
                                        o_o.SetMemberValue("DateIspolz", (DateTime)dt.Rows[i]["date_out"]);
                                }
                                if (dt.Rows[i]["datvvod"].GetType() != typeof(DBNull) && Convert.ToDateTime(dt.Rows[i]["datvvod"]) != new DateTime(1899, 12, 30))
                                {
                                    if ((l_status == 1) || 
                                        (l_status == 2 && CheckUpdateField(session, l_group_imu, "DateVvoda")))
                                        o_o.SetMemberValue("DateVvoda", (DateTime)dt.Rows[i]["datvvod"]);
                                }
                                if (dt.Rows[i]["datizg"].GetType() != typeof(DBNull) && Convert.ToDateTime(dt.Rows[i]["datizg"]) != new DateTime(1899, 12, 30))
                                {
                                    if ((l_status == 1) || 
                                        (l_status == 2 && CheckUpdateField(session, l_group_imu, "DateIzgotov")))
                                        o_o.SetMemberValue("DateIzgotov", (DateTime)dt.Rows[i]["datizg"]);
                                }
                                // A document named in svedpost is added when that field is not
                                // empty; for a matched card it is added only if no document with
                                // the same name is already linked, so repeated saves do not stack
                                // duplicates. The document is saved first and then added to the
                                // card's DocumentsImuIn.
                                if (((string)dt.Rows[i]["svedpost"]).Trim() != string.Empty &&
                                    ((l_status == 1) || 
                                    (l_status == 2 && CheckUpdateField(session, l_group_imu, "DocumentsImuIn"))))
                                {
                                    if ((l_status == 1) || (l_status == 2 &&
                                        session.FindObject<set_DocumentImuIn>(
                                        new GroupOperator(
                                        GroupOperatorType.And,
                                        new BinaryOperator("Imu.Oid", o_o.Oid),
                                        new BinaryOperator("Name", ((string)dt.Rows[i]["svedpost"]).Trim()))) == null))
                                    {
                                        o_dii = new set_DocumentImuIn(session)
                                        {
                                            g_id = Guid.NewGuid().ToString(),
                                            Name = ((string)dt.Rows[i]["svedpost"]).Trim()
                                        };
                                        o_dii.Save();

                                        ((set_Imu)o_o).DocumentsImuIn.Add(o_dii);
                                    }
                                }
                                // The same rule applies to the closing document, taken from
                                // sved_out and added to DocumentsImuOut.
                                if (((string)dt.Rows[i]["sved_out"]).Trim() != string.Empty &&
                                    ((l_status == 1) || 
                                    (l_status == 2 && CheckUpdateField(session, l_group_imu, "DocumentsImuOut"))))
                                {
                                    if ((l_status == 1) || (l_status == 2 &&
                                        session.FindObject<set_DocumentImuOut>(
                                        new GroupOperator(
                                        GroupOperatorType.And,
                                        new BinaryOperator("Imu.Oid", o_o.Oid),
                                        new BinaryOperator("Name", ((string)dt.Rows[i]["sved_out"]).Trim()))) == null))
                                    {
                                        o_dio = new set_DocumentImuOut(session)
                                        {
                                            g_id = Guid.NewGuid().ToString(),
                                            Name = ((string)dt.Rows[i]["sved_out"]).Trim()
                                        };
                                        o_dio.Save();

                                        ((set_Imu)o_o).DocumentsImuOut.Add(o_dio);
                                    }
                                }
                                // The department is looked up by its exact trimmed name and
                                // created when absent; it is saved before use, so a later row with
                                // the same name finds this record.
                                if (((string)dt.Rows[i]["imxr"]).Trim() != string.Empty &&
                                    ((l_status == 1) || 
                                    (l_status == 2 && CheckUpdateField(session, l_group_imu, "Podrazdelenie"))))
                                {

                                    o_podr = session.FindObject<set_Podrazdelenie>(
                                        new BinaryOperator("Name", ((string)dt.Rows[i]["imxr"]).Trim()));
                                    if (o_podr == null)
                                    {
                                        o_podr = new set_Podrazdelenie(session)
                                        {
                                            g_id = Guid.NewGuid().ToString(),
                                            Name = ((string)dt.Rows[i]["imxr"]).Trim(),
                                        };
                                        o_podr.Save();
                                    }

                                    o_o.SetMemberValue("Podrazdelenie", o_podr);
                                }
                                // The responsible person is matched on FIO in the same way and
                                // created when missing.
                                if (((string)dt.Rows[i]["immol"]).Trim() != string.Empty &&
                                    ((l_status == 1) || 
                                    (l_status == 2 && CheckUpdateField(session, l_group_imu, "MOL"))))
                                {

                                    o_mol = session.FindObject<set_MOL>(
                                        new BinaryOperator("FIO", ((string)dt.Rows[i]["immol"]).Trim()));
                                    if (o_mol == null)
                                    {
                                        o_mol = new set_MOL(session)
                                        {
                                            g_id = Guid.NewGuid().ToString(),
                                            FIO = ((string)dt.Rows[i]["immol"]).Trim()
                                        };
                                        o_mol.Save();
                                    }

                                    o_o.SetMemberValue("MOL", o_mol);
                                }
                                // zav_num fills KadastrNumber on set_ImuNeDvij cards and Marka on
                                // set_ImuDvij cards, following the same pairing as the grid.
                                if (l_razdel == cls_App.EnumRazdelImu.NeDvijImu)
                                {
                                    if ((l_status == 1) || 
                                        (l_status == 2 && CheckUpdateField(session, l_group_imu, "KadastrNumber")))
                                        o_o.SetMemberValue("KadastrNumber", ((string)dt.Rows[i]["zav_num"]).Trim());
                                }
                                if (l_razdel == cls_App.EnumRazdelImu.DvijImu)
                                {
                                    // Convert.ToInt32 rounds a fractional quantity to the nearest
                                    // whole number, with halves going to the even number, so 2.5
                                    // becomes 2 and 3.5 becomes 4.
                                    if ((l_status == 1) || 
                                        (l_status == 2 && CheckUpdateField(session, l_group_imu, "Kolvo")))
                                        o_o.SetMemberValue("Kolvo", Convert.ToInt32(dt.Rows[i]["kolm_ok"]));
                                    if ((l_status == 1) || 
                                        (l_status == 2 && CheckUpdateField(session, l_group_imu, "Marka")))
                                        o_o.SetMemberValue("Marka", ((string)dt.Rows[i]["zav_num"]).Trim());
                                    if ((l_status == 1) || 
                                        (l_status == 2 && CheckUpdateField(session, l_group_imu, "Pasport")))
                                        o_o.SetMemberValue("Pasport", ((string)dt.Rows[i]["model"]).Trim());
                                }

                                // The card is saved once, after all its fields are set; earlier
                                // rows stay saved if a later row fails.
                                o_o.Save();
                            }
                        }
                        else
                        {
                            // Among rows outside both write cases, only absent cards (status 0)
                            // are touched: they are flagged as not existing and given a new update
                            // time. Skipped new or matched rows change nothing.
                            if (l_status == 0)
                            {
                                l_id = (int)dt.Rows[i]["Oid"];
                                o_o = session.GetObjectByKey(_Type, l_id, true) as XPObject;

                                if (o_o != null)
                                {
                                    o_o.SetMemberValue("date_update", DateTime.Now);
                                    o_o.SetMemberValue("exist", false);

                                    o_o.Save();
                                }
                            }
                        }
                        // Progress moves on after every row, whichever branch ran.
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            BVVGlobal.oApp.Progress_Position(i, true);
                        }));
                    }
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        BVVGlobal.oApp.Progress_Stop();
                    }));

                    XtraMessageBox.Show("Загрузка завершена!", " Сообщение",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Program._mainForm.SetFormInfo("Информация");

                    // The grid is unbound after the save, so saving again needs a fresh load.
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        gridControl1.DataSource = null;
                    }));
                }
            }
            catch (Exception ex)
            {
                // A failure stops the loop at the row where it happened; rows already saved are
                // not undone.
                BVVGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Tells whether a field of a stored card may be overwritten: true only when a
        /// set_SynchronizationFields record exists with this group, this field name and fl_sel set.
        /// For example, a selected record for ImuDvij and Marka lets matched set_ImuDvij cards take
        /// Marka from the file, while set_ImuNeDvij cards are unaffected. Each call runs one query,
        /// so there is one query per field per matched row.
        /// </summary>
        private bool CheckUpdateField(Session session, string l_group_imu, string l_field_name)
        {
            bool is_sync_field = false;
            if (session.FindObject<set_SynchronizationFields>(
                new GroupOperator(GroupOperatorType.And,
                new BinaryOperator("Group", l_group_imu),
                new BinaryOperator("FieldName", l_field_name),
                new BinaryOperator("fl_sel", true))) != null)
                is_sync_field = true;

            return is_sync_field;
        }

        /// <summary>
        /// Toggles the Excel column panel: closing it stores the memo text in the set_LocalSettings
        /// record, and opening it loads that text into the memo and fills the heading picker.
        /// </summary>
        private void btnExcelSettings_Click(object sender, EventArgs e)
        {
            try
            {
                using (Session session_local = BVVGlobal.oXpo.Get_SessionLocal())
                {
                    // The record is created and saved on first use, so both directions of the
                    // toggle have a record to read or write.
                    set_LocalSettings l_s = session_local.FindObject<set_LocalSettings>(
                        new BinaryOperator("Name", "form_ImportReestrImu_ExcelProperties"));
                    if (l_s == null)
                        l_s = new set_LocalSettings(session_local)
                        {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "form_ImportReestrImu_ExcelProperties",
                            Value1 = ""
                        };
                    l_s.Save();

                    if (panelExcelProperties.Visible)
                    {
                        panelExcelProperties.Visible = false;

                        // The list is saved only when the panel is closed with this button; the
                        // Excel load reads the memo text itself, so unsaved edits still apply to
                        // the current import.
                        l_s.Value1 = memoPropertyList.Text;
                        session_local.Save(l_s);
                    }
                    else
                    {
                        // The panel is 307 pixels tall but sits inside a 135-pixel top panel, so
                        // it is moved onto the form itself and brought to the front to show over
                        // the grid.
                        panelExcelProperties.Parent = this;
                        panelExcelProperties.BringToFront();
                        panelExcelProperties.Visible = true;

                        // Opening reloads the stored list, which replaces any edits made since the
                        // last save.
                        memoPropertyList.Text = l_s.Value1;

                        List<string> list_columns = new List<string>
                        {
                            "Адрес",
                            "Дата ввода в эксплуатацию",
                            "Инвентарный номер",
                            "Кадастровая стоимость",
                            "Наименование",
                            "Площадь",
                            "Сведения о зарегистрированных правах",
                        };

                        // Items are added only while the picker is empty, so reopening the panel
                        // does not duplicate them.
                        if (cmbPropertyList.Properties.Items.Count == 0)
                        {
                            foreach (string list_columns_text in list_columns)
                                cmbPropertyList.Properties.Items.Add(list_columns_text);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Keeps the memo to whole lines picked from cmbPropertyList, so nothing can be typed in.
        /// Because Delete also takes two more characters, after a click has selected a line,
        /// pressing Delete on Площадь in Адрес\r\nПлощадь\r\n removes Площадь\r\n and leaves
        /// Адрес\r\n.
        /// </summary>
        private void memoPropertyList_KeyDown(object sender, KeyEventArgs e)
        {
            // allow only Delete and Return keys
            if (e.KeyCode != Keys.Delete && e.KeyCode != Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            // Delete linebreak instead simple character
            if (e.KeyCode == Keys.Delete)
                memoPropertyList.MaskBox.MaskBoxSelectionLength += 2;
        }

        /// <summary>
        /// Each pick appends the heading and a line break, so the memo order, which sets the column
        /// order for the Excel import, is the order in which headings were picked.
        /// </summary>
        private void cmbPropertyList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPropertyList.EditValue != null)
            {
                memoPropertyList.Text += cmbPropertyList.Text + "\r\n";
            }
        }

        private void memoPropertyList_MouseDown(object sender, MouseEventArgs e)
        {
            // A click selects the whole line under the caret, ready for Delete in
            // memoPropertyList_KeyDown. The line is located again by IndexOf, so when a heading
            // occurs twice the first copy is selected.
            string current_line = memoPropertyList.Lines[memoPropertyList.MaskBox.GetLineFromCharIndex(memoPropertyList.MaskBox.MaskBoxSelectionStart)];

            memoPropertyList.MaskBox.MaskBoxSelectionStart = memoPropertyList.Text.IndexOf(current_line);
            memoPropertyList.MaskBox.MaskBoxSelectionLength = current_line.Length;
        }

        /// <summary>
        /// Hiding the button, as happens when another source is chosen, also hides the panel
        /// without saving the memo text to the settings.
        /// </summary>
        private void btnExcelSettings_VisibleChanged(object sender, EventArgs e)
        {
            if (!btnExcelSettings.Visible)
                panelExcelProperties.Visible = false;
        }
    }
}
