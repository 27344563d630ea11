/*
 * Windows form that lets the user pick one of seven land-plot reports, tick plots or focus an
 * owner in a grid, and produce the chosen report. The combo index becomes _Mode, and Load_Grid
 * rebuilds the grid for that mode. btnSave_Click gathers the ticked Oid values into _Check, then
 * either fills a DataTable for cls_MSExcel_VFP (modes 0 and 1) or builds lists of
 * placeholder/value pairs for Print_Word (modes 2 to 6). Print_Word pastes a Word template once
 * per list into a document based on new.dot, replaces the placeholders, and saves the result under
 * a time-stamped name in the output directory. Signer, tax-office and contact fields sit on a
 * hidden panel; they are read from set_LocalSettings on load and written back when the settings
 * button is released.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Utils;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DalvoTia.OutProject;

namespace DalvoTia
{
    /// <summary>
    /// _Mode, _Check, _Org, _Uch, _Sep and the path fields are shared by the event handlers.
    /// Print_Word works only through local Word objects and leaves the Word window open for the
    /// user when it returns.
    /// </summary>
    public class formOtchetZumo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Index into the seven comboBoxEdit1 items, 0 to 6. The same value picks the grid layout
        /// in Load_Grid and the report branch in btnSave_Click, so the order of the items added in
        /// formOtchetZumo_Load must match the case numbers.
        /// </summary>
        private int _Mode;
        //контейнер для хранения распознанных объектов
        public List<int> _Check;
        // экземпляр word запущенного отчета
        private Microsoft.Office.Interop.Word.Document _Document;
        // экземпляр word загрузки тестового отчета
        private Microsoft.Office.Interop.Word.Document _TempDoc;
        // экземпляр word запущенного процесса
        private Microsoft.Office.Interop.Word._Application _Application;
        //экземпляр организации
        private set_Org _Org;
        //экземпляр учетной записи
        private set_UchZumo _Uch;
        //разделительный символ
        private char _Sep;
        //основной шаблон word
        private string _MainTemplate;
        //загружаемый шаблон word
        private string _Template;
        //каталог для сохранения основного документа
        private string _MainDirectory;
        //каталог для сохранения вспомогательного документа
        private string _TempDirectory;

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.CheckButton chkbtnFind;
        private DevExpress.Utils.ImageCollection imageCollectionB;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        /// <summary>
        /// Report chooser; its SelectedIndex is copied into _Mode each time it changes.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        /// <summary>
        /// Toggles panelControl4. Releasing it writes every field on that panel back to
        /// set_LocalSettings.
        /// </summary>
        private DevExpress.XtraEditors.CheckButton checkButton1;
        /// <summary>
        /// Settings panel placed over the grid and hidden on load. Its fields feed the placeholders
        /// of mode 2 and part of mode 5.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl4;
        /// <summary>
        /// Tax office code. In mode 2 its first four characters fill [21] to [24], so a non-empty
        /// value needs at least four characters.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtNalkod;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// Tax office name, written to [nal] in mode 2.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtNal;
        /// <summary>
        /// Subject code. In mode 2 its first two characters fill [41] and [42]. Mode 5 uses it for
        /// [107] and [108] only when it is exactly two characters long.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSubkod;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Subject name, written to [sub] in mode 2 and to [region] in mode 5.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSub;
        /// <summary>
        /// Signing date. Mode 2 spreads it as ddmmyyyy over [51] to [58].
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit txtKod;
        private DevExpress.XtraEditors.TextEdit txtFax;
        private DevExpress.XtraEditors.TextEdit txtTel;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtIsp;
        private DevExpress.XtraEditors.TextEdit txtDolj;
        private DevExpress.XtraEditors.TextEdit txtDoljFIO;
        private DevExpress.XtraEditors.SimpleButton btnCheckAll;
        private DevExpress.XtraEditors.SimpleButton bntCheckNone;
        /// <summary>
        /// Shown by Print_Word and advanced once per page list.
        /// </summary>
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        /// <summary>
        /// Page-numbering switch, stored under the setting zumo_strnum. btnSave_Click reads it back
        /// from the database, not from this control, so a change takes effect only after the
        /// settings panel has been closed.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// mode is the report index shown first. It must be a valid combo index (0 to 6), because
        /// formOtchetZumo_Load assigns it to SelectedIndex.
        /// </summary>
        public formOtchetZumo(int mode)
        {
            this.InitializeComponent();
            _Mode = mode;
            _Check = new List<int>();
            _Org = new set_Org();
            _Uch = new set_UchZumo();
            _Sep = ',';
            // The output file name joins hour, minute, second, day, month and year with no zero
            // padding; for example 9 h 5 min 7 s gives the prefix "957". btnSave_Click recomputes
            // it, so each print uses the time of the click and not the time the form was opened.
            _MainDirectory = SOLRILIAGlobal.oApp.AppParam.OutDir + "\\Zem " + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Year.ToString() + ".doc";
            _TempDirectory = SOLRILIAGlobal.oApp.AppParam.OutDir + "\\temp.doc";
            // Base template for every Word report. Each page of a report is a copy of a second,
            // mode-specific template pasted into a new document created from this one.
            _MainTemplate = SOLRILIAGlobal.oApp.AppParam.TemplatesDir + "\\new.dot";
            _Template = SOLRILIAGlobal.oApp.AppParam.TemplatesDir + "\\temp.doc";
        }

        /// <summary>
        /// Fills the report chooser, selects the starting mode and loads the saved report settings
        /// into the panel fields. Any exception is logged and shown, and the form stays open.
        /// </summary>
        private void formOtchetZumo_Load(object sender, EventArgs e)
        {
            try
            {
                comboBoxEdit1.Properties.Items.Add("Список земельных участков");
                comboBoxEdit1.Properties.Items.Add("Наличие земельных участков у одного владельца");
                comboBoxEdit1.Properties.Items.Add("Информация по МО");
                comboBoxEdit1.Properties.Items.Add("Сведения о земельном участке");
                comboBoxEdit1.Properties.Items.Add("Сведения о земельном участке, по территории которого проходят границы нескольких муниципальных образований");
                comboBoxEdit1.Properties.Items.Add("Сведения о правообладателе земельного участка");
                comboBoxEdit1.Properties.Items.Add("Сведения о земельных участках, в отношении которых в течение прошлого налогового периода информация не изменялась");
                // Assigning the index raises SelectedIndexChanged when the index changes, and that
                // handler calls Load_Grid; the grid is filled this way and not by a direct call.
                comboBoxEdit1.SelectedIndex = _Mode;
                // The settings panel overlaps the grid, so it starts hidden and is shown only
                // while checkButton1 is pressed.
                panelControl4.Visible = false;

                // Each handler opens its own short-lived session, and XPO objects are not kept
                // between handlers. Only the Value1 text of each setting is copied into a control.
                using (Session session = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(String.Empty, false))
                {
                    set_LocalSettings o;
                    o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_date"));
                    if (o != null) dateEdit1.Text = o.Value1;
                    o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_sub"));
                    if (o != null) txtSub.Text = o.Value1;
                    o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_subkod"));
                    if (o != null) txtSubkod.Text = o.Value1;
                    o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_dolj"));
                    if (o != null) txtDolj.Text = o.Value1;
                    o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_doljfio"));
                    if (o != null) txtDoljFIO.Text = o.Value1;
                    o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_nal"));
                    if (o != null) txtNal.Text = o.Value1;
                    o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_nalkod"));
                    if (o != null) this.txtNalkod.Text = o.Value1;
                    o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_kod"));
                    if (o != null) this.txtKod.Text = o.Value1;
                    o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_tel"));
                    if (o != null) txtTel.Text = o.Value1;
                    o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_fax"));
                    if (o != null) txtFax.Text = o.Value1;
                    o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_isp"));
                    if (o != null) txtIsp.Text = o.Value1;
                    o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_strnum"));
                    // Convert.ToBoolean accepts "True" or "False" in any letter case, which
                    // matches what checkButton1_CheckedChanged stores from the check box value.
                    if (o != null) this.checkEdit1.EditValue = Convert.ToBoolean(o.Value1);
                }
            }
            catch (System.Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The grid always shows the rows of the report picked last, and btnSave_Click reads _Mode,
        /// so both stay in step with the combo.
        /// </summary>
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            _Mode = comboBoxEdit1.SelectedIndex;
            Load_Grid();
        }


        /// <summary>
        /// Builds the selection grid for the current report. Modes 0, 3, 4, 5 and 6 list plots with
        /// a "check" column. Mode 1 lists owners without one. Mode 2 and a view with no rows leave
        /// the grid empty.
        /// </summary>
        private void Load_Grid()
        {
            try
            {
                // Clearing the data source first means that mode 2, which has no case below, and
                // any view with no rows leave the grid empty instead of showing the previous
                // mode's rows.
                gridControl1.DataSource = null;
                using (Session session = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(String.Empty, false))
                {
                    XPView rl;
                    switch (_Mode)
                    {
                        case 0:
                            gridView1.Columns.Clear();
                            // The view selects the key, cadastral number and address name. Two
                            // constant columns are added: "check" for the tick box and a blank " "
                            // column.
                            rl = new XPView(session, typeof(set_UchZumo), "Oid;kadnum;adres.name", null);
                            // The constant "false" starts every row unticked. btnSave_Click casts
                            // this cell to bool for each row when it builds _Check.
                            rl.AddProperty("check", "false");
                            rl.AddProperty(" ", "' '");
                            if (rl != null && rl.Count > 0)
                            {
                                gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(rl);
                                // Moves the tick box to the left edge and gives it a blank
                                // caption. The other captions are Russian labels for number,
                                // cadastral number and address.
                                gridView1.Columns["check"].VisibleIndex = 0;
                                gridView1.Columns["check"].Caption = " ";
                                gridView1.Columns["Oid"].Caption = "№";
                                gridView1.Columns["kadnum"].Caption = "Кадастровый номер";
                                gridView1.Columns["adres.name"].Caption = "Адрес";
                                // Every column except the last in the collection (the blank " "
                                // column added last) is sized to its content and frozen at that
                                // width.
                                for (int i = 0; i < gridView1.Columns.Count - 1; i++)
                                {
                                    gridView1.Columns[i].BestFit();
                                    gridView1.Columns[i].OptionsColumn.FixedWidth = true;
                                }
                            }
                            break;
                        case 1:
                            gridView1.Columns.Clear();
                            // Owners list: INN, the parts of the name and the fizur flag. A
                            // constant name_full column is added and filled row by row below.
                            rl = new XPView(session, typeof(set_PeopleZumo), "Oid;inn;name;namef;names;namet;fizur", null);
                            rl.AddProperty("name_full", "' '");
                            rl.AddProperty(" ", "' '");
                            if (rl != null && rl.Count > 0)
                            {
                                gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(rl);
                                set_PeopleZumo p = new set_PeopleZumo();
                                // Each owner is loaded by its Oid. When fizur is true, name_full
                                // becomes names, namef and namet joined by spaces; otherwise it is
                                // the single name field. The raw name parts and the flag are then
                                // hidden.
                                for (int i = 0; i < gridView1.RowCount; i++)
                                {
                                    p = session.GetObjectByKey<set_PeopleZumo>((Int32)gridView1.GetRowCellValue(i, "Oid"));
                                    gridView1.SetRowCellValue(i, "name_full", p.fizur ? p.names + " " + p.namef + " " + p.namet : p.name);
                                }
                                gridView1.Columns["name"].Visible = false;
                                gridView1.Columns["namef"].Visible = false;
                                gridView1.Columns["names"].Visible = false;
                                gridView1.Columns["namet"].Visible = false;
                                gridView1.Columns["fizur"].Visible = false;
                                gridView1.Columns["Oid"].Caption = "№";
                                gridView1.Columns["inn"].Caption = "ИНН";
                                gridView1.Columns["name_full"].Caption = "Полное имя / наименование";
                                for (int i = 0; i < gridView1.Columns.Count - 1; i++)
                                {
                                    gridView1.Columns[i].BestFit();
                                    gridView1.Columns[i].OptionsColumn.FixedWidth = true;
                                }
                            }
                            break;
                        case 3:
                            gridView1.Columns.Clear();
                            rl = new XPView(session, typeof(set_UchZumo), "Oid;kadnum;adres.name", null);
                            rl.AddProperty("check", "false");
                            rl.AddProperty(" ", "' '");
                            if (rl != null && rl.Count > 0)
                            {
                                gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(rl);
                                gridView1.Columns["check"].VisibleIndex = 0;
                                gridView1.Columns["check"].Caption = " ";
                                gridView1.Columns["Oid"].Caption = "№";
                                gridView1.Columns["kadnum"].Caption = "Кадастровый номер";
                                gridView1.Columns["adres.name"].Caption = "Адрес";
                                for (int i = 0; i < gridView1.Columns.Count - 1; i++)
                                {
                                    gridView1.Columns[i].BestFit();
                                    gridView1.Columns[i].OptionsColumn.FixedWidth = true;
                                }
                            }
                            break;
                        case 4:
                            gridView1.Columns.Clear();
                            // Same plot view as mode 0, restricted to plots whose form.name equals
                            // the text of combo item 4. The text must match the stored name
                            // exactly for a plot to appear.
                            rl = new XPView(session, typeof(set_UchZumo), "Oid;kadnum;adres.name", new BinaryOperator("form.name", "Сведения о земельном участке, по территории которого проходят границы нескольких муниципальных образований"));
                            rl.AddProperty("check", "false");
                            rl.AddProperty(" ", "' '");
                            if (rl != null && rl.Count > 0)
                            {
                                gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(rl);
                                gridView1.Columns["check"].VisibleIndex = 0;
                                gridView1.Columns["check"].Caption = " ";
                                gridView1.Columns["Oid"].Caption = "№";
                                gridView1.Columns["kadnum"].Caption = "Кадастровый номер";
                                gridView1.Columns["adres.name"].Caption = "Адрес";
                                for (int i = 0; i < gridView1.Columns.Count - 1; i++)
                                {
                                    gridView1.Columns[i].BestFit();
                                    gridView1.Columns[i].OptionsColumn.FixedWidth = true;
                                }
                            }
                            break;
                        case 5:
                            gridView1.Columns.Clear();
                            rl = new XPView(session, typeof(set_UchZumo), "Oid;kadnum;adres.name", null);
                            rl.AddProperty("check", "false");
                            rl.AddProperty(" ", "' '");
                            if (rl != null && rl.Count > 0)
                            {
                                gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(rl);
                                gridView1.Columns["check"].VisibleIndex = 0;
                                gridView1.Columns["check"].Caption = " ";
                                gridView1.Columns["Oid"].Caption = "№";
                                gridView1.Columns["kadnum"].Caption = "Кадастровый номер";
                                gridView1.Columns["adres.name"].Caption = "Адрес";
                                for (int i = 0; i < gridView1.Columns.Count - 1; i++)
                                {
                                    gridView1.Columns[i].BestFit();
                                    gridView1.Columns[i].OptionsColumn.FixedWidth = true;
                                }
                            }
                            break;
                        case 6:
                            gridView1.Columns.Clear();
                            // Restricted to plots whose form.name equals the text of combo item 6.
                            // The same text is counted in the mode 2 page total.
                            rl = new XPView(session, typeof(set_UchZumo), "Oid;kadnum;adres.name", new BinaryOperator("form.name", "Сведения о земельных участках, в отношении которых в течение прошлого налогового периода информация не изменялась"));
                            rl.AddProperty("check", "false");
                            rl.AddProperty(" ", "' '");
                            if (rl != null && rl.Count > 0)
                            {
                                gridControl1.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(rl);
                                gridView1.Columns["check"].VisibleIndex = 0;
                                gridView1.Columns["check"].Caption = " ";
                                gridView1.Columns["Oid"].Caption = "№";
                                gridView1.Columns["kadnum"].Caption = "Кадастровый номер";
                                gridView1.Columns["adres.name"].Caption = "Адрес";
                                for (int i = 0; i < gridView1.Columns.Count - 1; i++)
                                {
                                    gridView1.Columns[i].BestFit();
                                    gridView1.Columns[i].OptionsColumn.FixedWidth = true;
                                }
                            }
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows or hides the grid's built-in search panel to match the toggle.
        /// </summary>
        private void chkbtnFind_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbtnFind.Checked) gridView1.ShowFindPanel();
            else gridView1.HideFindPanel();
        }

        /// <summary>
        /// Builds and runs the report for _Mode. Any exception during data gathering, export or
        /// Word automation is caught, logged and shown as a message box.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                using (Session session = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(String.Empty, false))
                {
                    //формируем контейнер распознанных строк
                    if (_Mode != 1)
                    {
                        // _Check is rebuilt from the ticked rows for every mode except 1, which
                        // works from the focused owner row. In mode 2 the grid is empty, so _Check
                        // ends empty.
                        _Check.Clear();
                        for (int i = 0; i < gridView1.RowCount; i++)
                            if ((bool)gridView1.GetRowCellValue(i, "check"))
                                _Check.Add((Int32)gridView1.GetRowCellValue(i, "Oid"));
                    }
                    //контейнер для шаблонов word 
                    List<List<String[]>> parametrs = new List<List<String[]>>();
                    // Recomputed here so that each click writes to a file named after the click
                    // time.
                    _MainDirectory = SOLRILIAGlobal.oApp.AppParam.OutDir + "\\Zem " + DateTime.Now.Hour.ToString() +
                        DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Day.ToString() +
                        DateTime.Now.Month.ToString() + DateTime.Now.Year.ToString() + ".doc";
                    switch (_Mode)
                    {
                        // Excel list of the ticked plots: Oid, cadastral number, address text,
                        // area with its unit, and cadastral value, one DataTable row per plot.
                        case 0:
                            //формируем таблицу для записи в строки
                            DataSet exceltables = new DataSet();
                            DataTable tab = new DataTable();
                            String[] columns1 = new String[] { "Oid", "kadnum", "adres", "zempl", "kadstoim" };
                            for (int i = 0; i < columns1.Length; i++) tab.Columns.Add(columns1[i]);
                            // Plots are fetched by an IN filter over the collected Oid values;
                            // they are not read from the grid cells.
                            XPCollection<set_UchZumo> distall = new XPCollection<set_UchZumo>(session, new InOperator("Oid", _Check));
                            foreach (set_UchZumo dt in distall)
                            {
                                DataRow excelrow = tab.NewRow();
                                excelrow["Oid"] = dt.Oid;
                                excelrow["kadnum"] = dt.kadnum;
                                excelrow["adres"] = dt.adres.ToString();
                                // A missing unit leaves the area followed by a single space.
                                excelrow["zempl"] = dt.zempl.ToString() + " " + (dt.zemedizm == null ? String.Empty : dt.zemedizm.ToString());
                                excelrow["kadstoim"] = dt.kadstoim;
                                tab.Rows.Add(excelrow);
                            }
                            exceltables.Tables.Add(tab);
                            // The table set is handed to cls_MSExcel_VFP with the template name,
                            // current time, template directory and output directory.
                            cls_MSExcel_VFP ClassRUEx0 = new cls_MSExcel_VFP("ЗУМО.xlt", DateTime.Now, SOLRILIAGlobal.oApp.AppParam.TemplatesDir,
                                SOLRILIAGlobal.oApp.AppParam.OutDir);
                            ClassRUEx0.ExportTablesToExcel(exceltables, false, false);
                            break;
                        // Same columns as mode 0, but for every plot linked through set_VladZumo
                        // to the owner in the focused grid row; ticks play no part here.
                        case 1:
                            DataSet exceltables1 = new DataSet();
                            DataTable tab1 = new DataTable();
                            String[] columns2 = new String[] { "Oid", "kadnum", "adres", "zempl", "kadstoim" };
                            for (int i = 0; i < columns2.Length; i++) tab1.Columns.Add(columns2[i]);
                            // The filter compares p.Oid with the Oid of the focused row, so the
                            // user must focus an owner before printing.
                            XPCollection<set_VladZumo> distall1 = new XPCollection<set_VladZumo>(session, new BinaryOperator("p.Oid", gridView1.GetFocusedRowCellValue("Oid")));
                            DataRow excelrow1 = tab1.NewRow();
                            foreach (set_VladZumo dt in distall1)
                            {
                                excelrow1 = tab1.NewRow();
                                excelrow1["Oid"] = dt.uch.Oid;
                                excelrow1["kadnum"] = dt.uch.kadnum;
                                excelrow1["adres"] = dt.uch.adres.ToString();
                                excelrow1["zempl"] = dt.uch.zempl.ToString() + " " + (dt.uch.zemedizm == null ? String.Empty : dt.uch.zemedizm.ToString());
                                excelrow1["kadstoim"] = dt.uch.kadstoim;
                                tab1.Rows.Add(excelrow1);
                            }
                            exceltables1.Tables.Add(tab1);
                            // Besides the table, SetText(1, ...) receives the focused owner's
                            // ToString text before the export.
                            cls_MSExcel_VFP ClassRUEx01 = new cls_MSExcel_VFP("ЗУМО.xlt", DateTime.Now, SOLRILIAGlobal.oApp.AppParam.TemplatesDir,
                                SOLRILIAGlobal.oApp.AppParam.OutDir); ClassRUEx01.SetText(1, session.GetObjectByKey(typeof(set_PeopleZumo), gridView1.GetFocusedRowCellValue("Oid")).ToString());
                            ClassRUEx01.ExportTablesToExcel(exceltables1, false, false);
                            break;
                        // Summary cover page: a single page list filled with organisation codes,
                        // signer data, a total page count and the signing date, printed with
                        // zumo_1.dot.
                        case 2:
                            //сведения о плательщике
                            String _INN, _NUM;
                            // _INN is unused in this branch; _NUM carries each string that is
                            // split into single-character cells.
                            _INN = _NUM = string.Empty;
                            // Mode 2 always produces exactly one page, parametrs[0].
                            parametrs.Add(new List<string[]>());
                            // INN, KPP and OKTMO are split one character per cell into [1] to
                            // [10], [11] to [19] and [31] to [38]. A null or empty value blanks
                            // those cells; a non-empty value must be at least 10, 9 and 8
                            // characters long, or Substring throws. The page-number cells [61] to
                            // [63] get "001" when zumo_strnum is true and three spaces otherwise,
                            // including when the setting is absent, since a null string converts
                            // to false.
                            _Org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                            //ИНН
                            for (int i = 0; i < 10; i++) parametrs[0].Add(new string[] { "[" + (i + 1).ToString() + "]", ((_Org.INN == null) || (_Org.INN == String.Empty)) ? String.Empty : _Org.INN.Substring(i, 1) });
                            //КПП
                            for (int i = 0; i < 9; i++) parametrs[0].Add(new string[] { "[" + (i + 11).ToString() + "]", ((_Org.KPP == null) || (_Org.KPP == String.Empty)) ? String.Empty : _Org.KPP.Substring(i, 1) });
                            // OKTMO
                            for (int i = 0; i < 8; i++) parametrs[0].Add(new string[] { "[" + (i + 31).ToString() + "]", ((_Org.OKTMO == null) || (_Org.OKTMO == String.Empty)) ? String.Empty : _Org.OKTMO.Substring(i, 1) });
                            // определяем Страницы нумеруется или только номер телефона
                            _NUM = Convert.ToBoolean(session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_strnum"))?.Value1) ? "001" : "   ";
                            //Страницы нумеруется или только номер телефона
                            parametrs[0].Add(new string[] { "[61]", _NUM.Substring(0, 1) });
                            parametrs[0].Add(new string[] { "[62]", _NUM.Substring(1, 1) });
                            parametrs[0].Add(new string[] { "[63]", _NUM.Substring(2, 1) });
                            // Reset so that _NUM can hold the next split string. [y2] keeps the
                            // last two digits of the four-digit current year.
                            _NUM = String.Empty;
                            //полное название 
                            parametrs[0].Add(new string[] { "[name]", _Org.FullName });
                            //год
                            parametrs[0].Add(new string[] { "[y2]", DateTime.Now.Year.ToString().Substring(2, 2) });
                            //налоговый орган
                            parametrs[0].Add(new string[] { "[nal]", this.txtNal.Text });
                            // код налогового органа
                            for (int i = 0; i < 4; i++) parametrs[0].Add(new string[] { "[" + (i + 21).ToString() + "]", txtNalkod.Text == String.Empty ? String.Empty : txtNalkod.Text.Substring(i, 1) });
                            //страницы
                            int _cString = 1;
                            //Кадастр
                            _cString += new XPCollection<set_UchZumo>(session).Count;
                            //КЗУ без координат 
                            _cString += new XPCollection<set_UchZumo>(session, new BinaryOperator("form.name", "Сведения о земельном участке, по территории которого проходят границы нескольких муниципальных образований")).Count;
                            //КЗУ количество строк 
                            _cString += new XPCollection<set_UchZumo>(session, new BinaryOperator("form.name", "Сведения о земельных участках, в отношении которых в течение прошлого налогового периода информация не изменялась")).Count;
                            //Владельцы
                            _cString += new XPCollection<set_VladZumo>(session).Count;
                            // Declared page total: 1 + all plots + plots of the item 4 form +
                            // plots of the item 6 form + all owner links. For example, 10 plots
                            // with 2 and 3 of those forms and 12 links give 1 + 10 + 2 + 3 + 12 =
                            // 28.
                            parametrs[0].Add(new string[] { "[str]", _cString.ToString() });
                            //субъект
                            parametrs[0].Add(new string[] { "[sub]", txtSub.Text });
                            //код субъекта
                            parametrs[0].Add(new string[] { "[41]", txtSubkod.Text == String.Empty ? String.Empty : txtSubkod.Text.Substring(0, 1) });
                            // A non-empty subject code needs at least two characters, because both
                            // of its first two positions are read.
                            parametrs[0].Add(new string[] { "[42]", txtSubkod.Text == String.Empty ? String.Empty : txtSubkod.Text.Substring(1, 1) });
                            //фио руководителя
                            parametrs[0].Add(new string[] { "[doljfio]", this.txtDoljFIO.Text });
                            //должность
                            parametrs[0].Add(new string[] { "[dolj]", txtDolj.Text });
                            //исполнитель
                            parametrs[0].Add(new string[] { "[isp]", this.txtIsp.Text });
                            //код подразделения
                            parametrs[0].Add(new string[] { "[kod]", this.txtKod.Text });
                            //телефон
                            parametrs[0].Add(new string[] { "[tel]", this.txtTel.Text });
                            //телекс/факс
                            parametrs[0].Add(new string[] { "[fax]", this.txtFax.Text });
                            //дата
                            _NUM = dateEdit1.DateTime.Day.ToString();
                            // Builds ddmmyyyy. Day 5 becomes "05"; appending month 3 gives "053",
                            // whose length of 3 triggers the fix to "0503"; a four-digit year then
                            // makes eight characters, which fill [51] to [58].
                            if (_NUM.Length == 1) _NUM = "0" + _NUM;
                            _NUM = _NUM + dateEdit1.DateTime.Month.ToString();
                            if (_NUM.Length == 3) _NUM = _NUM.Substring(0, 2) + "0" + _NUM.Substring(2, 1);
                            _NUM = _NUM + dateEdit1.DateTime.Year.ToString();
                            // A one-digit year leaves five characters, padded to "0101" + "000" +
                            // "1". This only happens for year 1, the DateTime default, which the
                            // owner branch later blanks out.
                            if (_NUM.Length == 5) _NUM = _NUM.Substring(0, 4) + "000" + _NUM.Substring(4, 1);
                            for (int i = 0; i < 8; i++) parametrs[0].Add(new string[] { "[" + (i + 51).ToString() + "]", _NUM.Substring(i, 1) });
                            // Cell [39] is always filled with "0".
                            parametrs[0].Add(new string[] { "[39]", "0" });
                            // One page list, so the zumo_1.dot template is pasted once into the
                            // new.dot-based document and saved to _MainDirectory.
                            Print_Word(parametrs, _MainTemplate, SOLRILIAGlobal.oApp.AppParam.TemplatesDir + "\\zumo_1.dot", _MainDirectory);
                            break;
                        // One page per ticked plot, in grid row order, printed with zumo_2.dot.
                        // Each page repeats the organisation codes and adds the plot's location,
                        // use, rate, area and land category.
                        case 3:
                            //сведения о плательщике
                            for (int j = 0; j < _Check.Count; j++)
                            {
                                // The list at index j belongs to the plot _Check[j]; both are
                                // indexed by j throughout the loop.
                                parametrs.Add(new List<string[]>());
                                // The organisation is fetched again on each pass. The INN, KPP and
                                // OKTMO rules are the same as in mode 2.
                                _Org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                                //ИНН
                                for (int i = 0; i < 10; i++) parametrs[j].Add(new string[] { "[" + (i + 1).ToString() + "]", (_Org.INN == null) || (_Org.INN == String.Empty) ? String.Empty : _Org.INN.Substring(i, 1) });
                                //КПП
                                for (int i = 0; i < 9; i++) parametrs[j].Add(new string[] { "[" + (i + 11).ToString() + "]", (_Org.KPP == null) || (_Org.KPP == String.Empty) ? String.Empty : _Org.KPP.Substring(i, 1) });
                                // OKTMO
                                for (int i = 0; i < 8; i++) parametrs[j].Add(new string[] { "[" + (i + 31).ToString() + "]", (_Org.OKTMO == null) || (_Org.OKTMO == String.Empty) ? String.Empty : _Org.OKTMO.Substring(i, 1) });
                                //год
                                parametrs[j].Add(new string[] { "[y1]", DateTime.Now.Year.ToString() });
                                // Page number j+1 left-padded with zeros to three characters: j =
                                // 0 gives "001", j = 11 gives "012". When zumo_strnum is off,
                                // three spaces replace it.
                                _NUM = (j + 1).ToString();
                                while (_NUM.Length < 3) _NUM = "0" + _NUM;
                                //Страницы нумеруется или только номер телефона
                                if (!Convert.ToBoolean(session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_strnum"))?.Value1)) _NUM = "   ";
                                //Страницы нумеруется или только номер телефона
                                for (int i = 0; i < 3; i++) parametrs[j].Add(new string[] { "[" + (i + 61).ToString() + "]", _NUM.Substring(i, 1) });
                                // _Uch is reloaded by key from the session for each plot; the
                                // value left in the field after the loop is the last plot.
                                _Uch = session.GetObjectByKey<set_UchZumo>(_Check[j]);
                                // The address name is split on _Sep (a comma). A plot with no
                                // address uses ",,,,", which gives five empty parts. Indices 1 to
                                // 3 are read below, so an address name needs at least four
                                // comma-separated parts.
                                String[] _adres = _Uch.adres == null ? ",,,,".Split(_Sep) : _Uch.adres.name.Split(_Sep);
                                // When part 1 starts with " г ", it is treated as a town: part 2
                                // moves to the street slot and the settlement slot is cleared. For
                                // "A, г B, C, D" this gives city " г B", street " C" and empty
                                // district and settlement; for "A, B, C, D" it gives district "
                                // B", settlement " C" and street " D".
                                if (_adres[1].StartsWith(" г "))
                                {
                                    _adres[3] = _adres[2];
                                    _adres[2] = String.Empty;
                                }
                                // Plot fields go in as stored. A null reference list value
                                // (permitted use, direction, unit) becomes an empty string instead
                                // of throwing.
                                parametrs[j].Add(new string[] { "[kadnum]", _Uch.kadnum });   // кадастровый номер
                                parametrs[j].Add(new string[] { "[razr]", _Uch.razr == null ? String.Empty : _Uch.razr.name });   // разрешенное использование
                                // The two flags print a space and a tick mark when set, and
                                // nothing otherwise.
                                parametrs[j].Add(new string[] { "[jil]", _Uch.jilstr ? " ✓" : String.Empty });  // не жилая
                                parametrs[j].Add(new string[] { "[ind]", _Uch.indstr ? " ✓" : String.Empty });  //иная категория не указана
                                parametrs[j].Add(new string[] { "[stavka]", _Uch.stavka.ToString() });  //ставка 
                                // District and city are exclusive: part 1 goes to [rayon] when a
                                // settlement (part 2) exists, and to [gorod] when it does not.
                                parametrs[j].Add(new string[] { "[rayon]", _adres[2] == String.Empty ? String.Empty : _adres[1] });  // район
                                parametrs[j].Add(new string[] { "[gorod]", _adres[2] != String.Empty ? String.Empty : _adres[1] });  // город
                                parametrs[j].Add(new string[] { "[naspunkt]", _adres[2] });   // нас пункт      
                                parametrs[j].Add(new string[] { "[ulica]", _adres[3] });  // улица
                                parametrs[j].Add(new string[] { "[dom]", _Uch.adres == null ? String.Empty : _Uch.adres.house }); // дом
                                parametrs[j].Add(new string[] { "[orientir]", _Uch.orname }); // ориентир
                                parametrs[j].Add(new string[] { "[rast]", _Uch.orrast.ToString() + " " + (_Uch.oredizm == null ? String.Empty : _Uch.oredizm.info) }); // расстояние
                                parametrs[j].Add(new string[] { "[napr]", _Uch.ornapr == null ? String.Empty : _Uch.ornapr.info });  // напроавление
                                parametrs[j].Add(new string[] { "[dkk]", _Uch.dkk });   // дкк
                                parametrs[j].Add(new string[] { "[pl]", _Uch.zempl.ToString() });  // площадь
                                // The area unit's info is right-aligned in three cells [71] to
                                // [73] by left-padding with spaces: "ab" becomes " ab". A missing
                                // unit gives three blanks, and only the first three characters of
                                // a longer value are used.
                                _NUM = _Uch.zemedizm == null ? "   "  : _Uch.zemedizm.info;
                                while (_NUM.Length < 3) _NUM = " " + _NUM;
                                for (int i = 0; i < 3; i++) parametrs[j].Add(new string[] { "[" + (i + 71).ToString() + "]", _NUM.Substring(i, 1) });  //ед измер площадь
                                // Land category code fills 12 cells, [41] to [52]. A missing
                                // category gives 12 spaces; a present code must have at least 12
                                // characters.
                                _NUM = _Uch.katzem == null ? "            " : _Uch.katzem.kod;
                                for (int i = 0; i < 12; i++) parametrs[j].Add(new string[] { "[" + (i + 41).ToString() + "]", _NUM.Substring(i, 1) });  // кат земель
                            }
                            // Each page list becomes one pasted copy of zumo_2.dot, in _Check
                            // order.
                            Print_Word(parametrs, _MainTemplate, SOLRILIAGlobal.oApp.AppParam.TemplatesDir + "\\zumo_2.dot", _MainDirectory);
                            break;
                        // One page per ticked plot, printed with zumo_3.dot. It uses the same
                        // header and page numbering as mode 3 but only cadastral number, rate,
                        // area, unit and land category.
                        case 4:
                            //сведения о плательщике
                            for (int j = 0; j < _Check.Count; j++)
                            {
                                parametrs.Add(new List<string[]>());
                                _Org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                                //ИНН
                                for (int i = 0; i < 10; i++) parametrs[j].Add(new string[] { "[" + (i + 1).ToString() + "]", (_Org.INN == null) || (_Org.INN == String.Empty) ? String.Empty : _Org.INN.Substring(i, 1) });
                                //КПП
                                for (int i = 0; i < 9; i++) parametrs[j].Add(new string[] { "[" + (i + 11).ToString() + "]", (_Org.KPP == null) || (_Org.KPP == String.Empty) ? String.Empty : _Org.KPP.Substring(i, 1) });
                                // OKTMO
                                for (int i = 0; i < 8; i++) parametrs[j].Add(new string[] { "[" + (i + 31).ToString() + "]", (_Org.OKTMO == null) || (_Org.OKTMO == String.Empty) ? String.Empty : _Org.OKTMO.Substring(i, 1) });
                                //год
                                parametrs[j].Add(new string[] { "[y1]", DateTime.Now.Year.ToString() });
                                // Same three-digit page number as mode 3. The placeholder names
                                // "[6" + (i+1) + "]" come out as [61] to [63], as in the other
                                // modes.
                                _NUM = (j + 1).ToString();
                                while (_NUM.Length < 3) _NUM = "0" + _NUM;
                                //Страницы нумеруется или только номер телефона
                                if (!Convert.ToBoolean(session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_strnum"))?.Value1)) _NUM = "   ";
                                //Страницы нумеруется или только номер телефона
                                for (int i = 0; i < 3; i++) parametrs[j].Add(new string[] { "[6" + (i + 1).ToString() + "]", _NUM.Substring(i, 1) });
                                // Plot fields use the same padding rules as mode 3: three cells
                                // for the unit and twelve for the category code.
                                _Uch = session.GetObjectByKey<set_UchZumo>(_Check[j]);
                                parametrs[j].Add(new string[] { "[kadnum]", _Uch.kadnum });   // кадастровый номер
                                parametrs[j].Add(new string[] { "[stavka]", _Uch.stavka.ToString() });  //ставка 
                                parametrs[j].Add(new string[] { "[pl]", _Uch.zempl.ToString() });  // площадь
                                _NUM = _Uch.zemedizm == null ? "   " : _Uch.zemedizm.info;
                                while (_NUM.Length < 3) _NUM = " " + _NUM;
                                for (int i = 0; i < 3; i++) parametrs[j].Add(new string[] { "[" + (i + 71).ToString() + "]", _NUM.Substring(i, 1) });  //ед измер площадь
                                _NUM = _Uch.katzem == null ? "            " : _Uch.katzem.kod;
                                for (int i = 0; i < 12; i++) parametrs[j].Add(new string[] { "[" + (i + 41).ToString() + "]", _NUM.Substring(i, 1) });  // кат земель
                            }
                            // Pasted once per ticked plot from zumo_3.dot.
                            Print_Word(parametrs, _MainTemplate, SOLRILIAGlobal.oApp.AppParam.TemplatesDir + "\\zumo_3.dot", _MainDirectory);
                            break;
                        // One page per owner link of each ticked plot, printed with zumo_4.dot. _c
                        // counts pages across all plots, so numbering continues from plot to plot.
                        case 5:
                            int _c = 0;
                            for (int j = 0; j < _Check.Count; j++)
                            {
                                // All set_VladZumo records whose uch points at this plot; a ticked
                                // plot with no owner links adds no page.
                                XPCollection<set_VladZumo> _vl = new XPCollection<set_VladZumo>(session, new BinaryOperator("uch.Oid", _Check[j]));
                                set_PeopleZumo p;
                                foreach (set_VladZumo v in _vl)
                                {
                                    // The new list is always the last one, so c_par is its index;
                                    // j cannot be used here because one plot may add several
                                    // pages.
                                    parametrs.Add(new List<string[]>());
                                    int c_par = parametrs.Count - 1;
                                    _Org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                                    //ИНН
                                    for (int i = 0; i < 10; i++) parametrs[c_par].Add(new string[] { "[" + (i + 1).ToString() + "]", (_Org.INN == null) || (_Org.INN == String.Empty) ? String.Empty : _Org.INN.Substring(i, 1) });
                                    //КПП
                                    for (int i = 0; i < 9; i++) parametrs[c_par].Add(new string[] { "[" + (i + 11).ToString() + "]", (_Org.KPP == null) || (_Org.KPP == String.Empty) ? String.Empty : _Org.KPP.Substring(i, 1) });
                                    // OKTMO
                                    for (int i = 0; i < 8; i++) parametrs[c_par].Add(new string[] { "[" + (i + 31).ToString() + "]", (_Org.OKTMO == null) || (_Org.OKTMO == String.Empty) ? String.Empty : _Org.OKTMO.Substring(i, 1) });
                                    //год
                                    parametrs[c_par].Add(new string[] { "[y1]", DateTime.Now.Year.ToString() });
                                    // Two owners of the first plot and one of the second give
                                    // pages "001", "002" and "003". When zumo_strnum is off, all
                                    // of them are blank.
                                    _c += 1;
                                    _NUM = _c.ToString();
                                    while (_NUM.Length < 3) _NUM = "0" + _NUM;
                                    //Страницы нумеруется или только номер телефона
                                    if (!Convert.ToBoolean(session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_strnum"))?.Value1)) _NUM = "   ";
                                    //Страницы нумеруется или только номер телефона
                                    parametrs[c_par].Add(new string[] { "[61]", _NUM.Substring(0, 1) });
                                    parametrs[c_par].Add(new string[] { "[62]", _NUM.Substring(1, 1) });
                                    parametrs[c_par].Add(new string[] { "[63]", _NUM.Substring(2, 1) });
                                    // Cadastral number comes from the link's plot; the owner data
                                    // that follows comes from v.p.
                                    parametrs[c_par].Add(new string[] { "[kadnum]", v.uch.kadnum });  // кадастровый номер
                                    p = v.p;
                                    // The owner's ToString text is written as the name, and the
                                    // passport type as its ToString text.
                                    parametrs[c_par].Add(new string[] { "[name]", p.ToString() });   // ФИО
                                    parametrs[c_par].Add(new string[] { "[docvid]", p.pasport == null ? String.Empty : p.pasport.ToString() }); // Вид документа
                                    parametrs[c_par].Add(new string[] { "[docnum]", p.pasnum });      //Серия и номер док-та
                                    parametrs[c_par].Add(new string[] { "[dockem]", p.paskem });      // Кем  выдан
                                    // Owner INN fills 12 cells [41] to [52]. Blanks are used when
                                    // it is empty. A shorter INN, such as an organisation's
                                    // 10-digit one, fills the cells from the left.
                                    _NUM = p.inn == null || p.inn == String.Empty ? "            " : p.inn.PadRight(12);
                                    for (int i = 0; i < 12; i++) parametrs[c_par].Add(new string[] { "[" + (i + 41).ToString() + "]", _NUM.Substring(i, 1) }); // ИНН
                                    // The owner's KPP fills [71] to [79]. Empty gives nine spaces;
                                    // a present value needs at least nine characters.
                                    _NUM = p.kpp == null || p.kpp == String.Empty ? "         " : p.kpp;
                                    for (int i = 0; i < 9; i++) parametrs[c_par].Add(new string[] { "[" + (i + 71).ToString() + "]", _NUM.Substring(i, 1) }); // КПП
                                    // The document type code fills [81] and [82] and must have at
                                    // least two characters when a passport type is set.
                                    _NUM = p.pasport == null ? "  " : p.pasport.kod;
                                    parametrs[c_par].Add(new string[] { "[81]", _NUM.Substring(0, 1) });
                                    parametrs[c_par].Add(new string[] { "[82]", _NUM.Substring(1, 1) });  // Код вида документа
                                    // Issuing unit code fills seven cells, [83] to [89]. Empty
                                    // gives spaces; a present value needs at least seven
                                    // characters.
                                    _NUM = p.podr == null || p.podr == String.Empty ? "       " : p.podr;
                                    for (int i = 0; i < 7; i++) parametrs[c_par].Add(new string[] { "[" + (i + 83).ToString() + "]", _NUM.Substring(i, 1) });  // Код учреждения
                                    // Passport date in ddmmyyyy form, built as in mode 2, fills
                                    // [91] to [98].
                                    _NUM = p.pasdate.Day.ToString();
                                    if (_NUM.Length == 1) _NUM = "0" + _NUM;
                                    _NUM = _NUM + p.pasdate.Month.ToString();
                                    if (_NUM.Length == 3) _NUM = _NUM.Substring(0, 2) + "0" + _NUM.Substring(2, 1);
                                    _NUM = _NUM + p.pasdate.Year.ToString();
                                    if (_NUM.Length == 5) _NUM = _NUM.Substring(0, 4) + "000" + _NUM.Substring(4, 1);
                                    // "01010001" is what the padding produces for the DateTime
                                    // default (day 1, month 1, year 1), so an unset date prints as
                                    // eight blanks.
                                    if (_NUM == "01010001")
                                        _NUM = "        ";
                                    for (int i = 0; i < 8; i++) parametrs[c_par].Add(new string[] { "[" + (i + 91).ToString() + "]", _NUM.Substring(i, 1) });   //дата док-та  
                                    // Cells [101] to [106] are always blank.
                                    _NUM = "      ";
                                    for (int i = 0; i < 6; i++) parametrs[c_par].Add(new string[] { "[" + (i + 101).ToString() + "]", _NUM.Substring(i, 1) });
                                    // The owner's address is split and the " г " town rule applied
                                    // exactly as for plots in mode 3, with the same need for at
                                    // least four parts.
                                    String[] _adres = p.adres == null ? ",,,,".Split(_Sep) : p.adres.name.Split(_Sep);
                                    if (_adres[1].StartsWith(" г "))
                                    {
                                        _adres[3] = _adres[2];
                                        _adres[2] = String.Empty;
                                    }
                                    parametrs[c_par].Add(new string[] { "[rayon]", _adres[2] == String.Empty ? String.Empty : _adres[1] });  // район
                                    parametrs[c_par].Add(new string[] { "[gorod]", _adres[2] != String.Empty ? String.Empty : _adres[1] });  // город
                                    parametrs[c_par].Add(new string[] { "[naspunkt]", _adres[2] });   // нас пункт      
                                    parametrs[c_par].Add(new string[] { "[street]", _adres[3] });  // улица
                                    parametrs[c_par].Add(new string[] { "[dom]", p.adres == null ? String.Empty : p.adres.house }); // дом
                                    // Missing owner address leaves house and flat empty.
                                    parametrs[c_par].Add(new string[] { "[flat]", p.adres == null ? String.Empty : p.adres.flat }); // квартира
                                    //Адрес
                                    parametrs[c_par].Add(new string[] { "[region]", this.txtSub.Text });
                                    //Код адреса для владельцев земли
                                    _NUM = txtSubkod.Text.Length != 2 ? "  " : txtSubkod.Text;
                                    // The subject code fills [107] and [108] only when it has
                                    // exactly two characters; any other length gives two blanks.
                                    parametrs[c_par].Add(new string[] { "[107]", _NUM.Substring(0, 1) });
                                    parametrs[c_par].Add(new string[] { "[108]", _NUM.Substring(1, 1) });
                                    // права
                                    _NUM = v.regdate.Day.ToString();
                                    // Registration date of the right, same ddmmyyyy build and
                                    // blanking of the default date, into [111] to [118].
                                    if (_NUM.Length == 1) _NUM = "0" + _NUM;
                                    _NUM = _NUM + v.regdate.Month.ToString();
                                    if (_NUM.Length == 3) _NUM = _NUM.Substring(0, 2) + "0" + _NUM.Substring(2, 1);
                                    _NUM = _NUM + v.regdate.Year.ToString();
                                    if (_NUM.Length == 5) _NUM = _NUM.Substring(0, 4) + "000" + _NUM.Substring(4, 1);
                                    if (_NUM == "01010001")
                                        _NUM = "        ";
                                    for (int i = 0; i < 8; i++) parametrs[c_par].Add(new string[] { "[" + (i + 111).ToString() + "]", _NUM.Substring(i, 1) });   //дата рег 
                                    // Number and name of the title document are copied as stored.
                                    parametrs[c_par].Add(new string[] { "[regnum]", v.docnum });   //номер док-та
                                    parametrs[c_par].Add(new string[] { "[regname]", v.docprav }); //наименование док-та 
                                    parametrs[c_par].Add(new string[] { "[regvid]", v.pravo == null ? String.Empty : v.pravo.ToString() }); // вид права
                                    // Right-type code fills 12 cells, [121] to [132]. Missing type
                                    // gives blanks; a present code must have at least 12
                                    // characters.
                                    _NUM = v.pravo == null ? "            " : v.pravo.kod;
                                    for (int i = 0; i < 12; i++) parametrs[c_par].Add(new string[] { "[" + (i + 121).ToString() + "]", _NUM.Substring(i, 1) });  //код вида права 
                                    // End date of the right into [133] to [140], blanked when it
                                    // is the default date.
                                    _NUM = v.stopdate.Day.ToString();
                                    if (_NUM.Length == 1) _NUM = "0" + _NUM;
                                    _NUM = _NUM + v.stopdate.Month.ToString();
                                    if (_NUM.Length == 3) _NUM = _NUM.Substring(0, 2) + "0" + _NUM.Substring(2, 1);
                                    _NUM = _NUM + v.stopdate.Year.ToString();
                                    if (_NUM.Length == 5) _NUM = _NUM.Substring(0, 4) + "000" + _NUM.Substring(4, 1);
                                    if (_NUM == "01010001")
                                        _NUM = "        ";
                                    for (int i = 0; i < 8; i++) parametrs[c_par].Add(new string[] { "[" + (i + 133).ToString() + "]", _NUM.Substring(i, 1) });   //дата прекр права 
                                    // Date of the document that ended the right, into [141] to
                                    // [148], with the same blanking.
                                    _NUM = v.stopdocdate.Day.ToString();
                                    if (_NUM.Length == 1) _NUM = "0" + _NUM;
                                    _NUM = _NUM + v.stopdocdate.Month.ToString();
                                    if (_NUM.Length == 3) _NUM = _NUM.Substring(0, 2) + "0" + _NUM.Substring(2, 1);
                                    _NUM = _NUM + v.stopdocdate.Year.ToString();
                                    if (_NUM.Length == 5) _NUM = _NUM.Substring(0, 4) + "000" + _NUM.Substring(4, 1);
                                    if (_NUM == "01010001")
                                        _NUM = "        ";
                                    for (int i = 0; i < 8; i++) parametrs[c_par].Add(new string[] { "[" + (i + 141).ToString() + "]", _NUM.Substring(i, 1) });
                                    //дата смерти
                                    _NUM = v.death.Day.ToString();
                                    // Death date into [151] to [158], with the same blanking.
                                    if (_NUM.Length == 1) _NUM = "0" + _NUM;
                                    _NUM = _NUM + v.death.Month.ToString();
                                    if (_NUM.Length == 3) _NUM = _NUM.Substring(0, 2) + "0" + _NUM.Substring(2, 1);
                                    _NUM = _NUM + v.death.Year.ToString();
                                    if (_NUM.Length == 5) _NUM = _NUM.Substring(0, 4) + "000" + _NUM.Substring(4, 1);
                                    if (_NUM == "01010001")
                                        _NUM = "        ";
                                    for (int i = 0; i < 8; i++) parametrs[c_par].Add(new string[] { "[" + (i + 151).ToString() + "]", _NUM.Substring(i, 1) });
                                    parametrs[c_par].Add(new string[] { "[stopdoc]", v.stopdocname });
                                    parametrs[c_par].Add(new string[] { "[stopnum]", v.stopdocnum });
                                    // The share is printed as numerator "/" denominator, for
                                    // example dolch 1 and dolzn 3 give "1/3".
                                    parametrs[c_par].Add(new string[] { "[dol]", v.dolch.ToString() + "/" + v.dolzn.ToString() }); // доля
                                }
                            }
                            // Every owner-link page becomes one pasted copy of zumo_4.dot.
                            Print_Word(parametrs, _MainTemplate, SOLRILIAGlobal.oApp.AppParam.TemplatesDir + "\\zumo_4.dot", _MainDirectory);
                            break;
                        // Single page listing up to 29 ticked plots, printed with zumo_5.dot, with
                        // the organisation codes and the page-number cells left blank.
                        case 6:
                            //сведения о плательщике
                            parametrs.Add(new List<string[]>());
                            _Org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
                            //ИНН
                            for (int i = 0; i < 10; i++) parametrs[0].Add(new string[] { "[" + (i + 1).ToString() + "]", (_Org.INN == null) || (_Org.INN == String.Empty) ? String.Empty : _Org.INN.Substring(i, 1) });
                            //КПП
                            for (int i = 0; i < 9; i++) parametrs[0].Add(new string[] { "[" + (i + 11).ToString() + "]", (_Org.KPP == null) || (_Org.KPP == String.Empty) ? String.Empty : _Org.KPP.Substring(i, 1) });
                            // OKTMO
                            for (int i = 0; i < 8; i++) parametrs[0].Add(new string[] { "[" + (i + 31).ToString() + "]", (_Org.OKTMO == null) || (_Org.OKTMO == String.Empty) ? String.Empty : _Org.OKTMO.Substring(i, 1) });
                            //Страницы нумеруется или только номер телефона
                            parametrs[0].Add(new string[] { "[61]", " " });
                            // Page-number cells are always blank in this report, whatever
                            // zumo_strnum holds.
                            parametrs[0].Add(new string[] { "[62]", " " });
                            parametrs[0].Add(new string[] { "[63]", " " });
                            // Always 29 rows. Row i takes the i-th ticked plot if one exists and
                            // empty strings otherwise; plots beyond the 29th are not printed.
                            for (int i = 0; i < 29; i++)
                            {
                                if (i < _Check.Count)
                                {
                                    _Uch = session.GetObjectByKey<set_UchZumo>(_Check[i]);
                                    _INN = _Uch.Oid.ToString();
                                    _NUM = _Uch.kadnum;
                                }
                                else
                                {
                                    _NUM = String.Empty;
                                    _INN = String.Empty;
                                }
                                // These keys have no brackets: T11 to T39 receive the plot Oid and
                                // S11 to S39 its cadastral number. The template must contain them
                                // in exactly that form.
                                parametrs[0].Add(new string[] { "T" + (i + 11).ToString(), _INN });
                                parametrs[0].Add(new string[] { "S" + (i + 11).ToString(), _NUM });
                            }
                            // One page list, so zumo_5.dot is pasted once.
                            Print_Word(parametrs, _MainTemplate, SOLRILIAGlobal.oApp.AppParam.TemplatesDir + "\\zumo_5.dot", _MainDirectory);
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors from any mode, including Word automation, end here: logged with the stack
                // trace and shown, and the form stays open.
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
        

        //запуск отчетов word
        private void Print_Word(List<List<String[]>> parametrs, String maintemplate, String template, String maindirectory)
        {
            // Starts a new Word instance and creates an empty document from maintemplate. It
            // copies the whole content of template through the clipboard, then for each inner list
            // pastes a copy at the end and replaces each placeholder with its value. It pads with
            // empty paragraphs so the next copy starts on a new page, saves the result to
            // maindirectory and makes Word visible.
            Microsoft.Office.Interop.Word.Application wa = new Microsoft.Office.Interop.Word.Application();
            Microsoft.Office.Interop.Word.Documents wds = wa.Documents;
            Microsoft.Office.Interop.Word.Document d_old, d_new;
            Microsoft.Office.Interop.Word.Range range;
            // These Object locals are reused as by-ref arguments for several calls, and their
            // names don't match their later roles. In the loop, missingObj holds the GoTo item and
            // missing the direction; at the end, missing holds the file name.
            object missingObj = System.Reflection.Missing.Value;
            Object missing = Type.Missing;
            Object smallType = maintemplate;
            // The target document is based on maintemplate and starts with that template's
            // content.
            d_new = wds.Add(ref smallType, ref missing, ref missing, ref missing);
            Microsoft.Office.Interop.Word.Documents wds_old = wa.Documents;
            smallType = template;
            missing = Type.Missing;
            missingObj = Type.Missing;
            Object openReadOnly = Type.Missing;
            // The page template is opened as a new document based on it, so the template file
            // itself is not changed.
            d_old = wds_old.Add(ref smallType, ref missing, ref missingObj, ref openReadOnly);
            // The whole template content goes to the system clipboard, which replaces whatever the
            // user had copied. Every paste below reuses it.
            d_old.Content.Copy();
            Object saveChanges = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
            missing = Type.Missing;
            missingObj = Type.Missing;
            // Closed without saving once copied; only the clipboard copy is needed after this.
            d_old.Close(ref saveChanges, ref missing, ref missingObj);
            Microsoft.Office.Interop.Word.Find find = wa.Selection.Find;
            int _count = 0;
            // The bar counts page lists: Maximum equals the number of lists and each list advances
            // it by one.
            progressBarControl1.Visible = true;
            progressBarControl1.Properties.Step = 1;
            progressBarControl1.Properties.Minimum = 0;
            progressBarControl1.Properties.Maximum = 0;
            progressBarControl1.Properties.Maximum = parametrs.Count;
            // The lists are processed in order, so the pages follow the order in which
            // btnSave_Click built them.
            for (int i = 0; i < parametrs.Count; i++)
            {
                missingObj = Microsoft.Office.Interop.Word.WdGoToItem.wdGoToLine;
                missing = Microsoft.Office.Interop.Word.WdGoToDirection.wdGoToLast;
                saveChanges = Type.Missing;
                openReadOnly = Type.Missing;
                // Moves to the last line of the document, so each copy is appended after the
                // previous one.
                range = d_new.GoTo(ref missingObj, ref missing, ref saveChanges, ref openReadOnly);
                // Pastes the template copy with its original formatting.
                range.PasteAndFormat(Microsoft.Office.Interop.Word.WdRecoveryType.wdFormatOriginalFormatting);
                find = range.Find;
                // Every pasted copy carries the same placeholders, so the values of this list are
                // replaced before the next copy is pasted; each pair is applied as a replace-all
                // through the Find object of the paste range.
                for (int j = 0; j < parametrs[i].Count; j++)
                {
                    find.Text = parametrs[i][j][0];
                    find.Replacement.Text = parametrs[i][j][1];
                    Object findMissing = Type.Missing;
                    Object replaceMode = Microsoft.Office.Interop.Word.WdReplace.wdReplaceAll;
                    find.Execute(ref findMissing, ref findMissing, ref findMissing, ref findMissing, ref findMissing,
                        ref findMissing, ref findMissing, ref findMissing, ref findMissing, ref findMissing,
                        ref replaceMode, ref findMissing, ref findMissing, ref findMissing, ref findMissing);
                }
                // Page count after filling, used to decide whether the next copy would start on
                // the current page.
                _count = d_new.ComputeStatistics(Microsoft.Office.Interop.Word.WdStatistic.wdStatisticPages, ref openReadOnly);
                // Not done after the last list. While the document still has exactly i+1 pages,
                // empty paragraphs are added at the end until it grows: after the first copy, one
                // page becomes two. A copy that already spilled past i+1 pages gets no padding.
                if (i != (parametrs.Count - 1))
                    while ((i + 1) == _count)
                    {
                        missingObj = Microsoft.Office.Interop.Word.WdGoToItem.wdGoToLine;
                        missing = Microsoft.Office.Interop.Word.WdGoToDirection.wdGoToLast;
                        saveChanges = Type.Missing;
                        openReadOnly = Type.Missing;
                        range = d_new.GoTo(ref missingObj, ref missing, ref saveChanges, ref openReadOnly);
                        range.InsertParagraphAfter();
                        _count = d_new.ComputeStatistics(Microsoft.Office.Interop.Word.WdStatistic.wdStatisticPages, ref openReadOnly);
                    }
                // One step per page list.
                progressBarControl1.PerformStep();
            }
            missing = maindirectory;
            saveChanges = Type.Missing;
            openReadOnly = Type.Missing;
            missingObj = Type.Missing;
            Object replaceAll = Type.Missing;
            Object pasteAsRfTF = Type.Missing;
            Object displayAsIcon = Type.Missing;
            Object dataType = Type.Missing;
            Object iconIndex = Type.Missing;
            Object iconLabel = Type.Missing;
            Object linkToFile = Type.Missing;
            Object passwordDocument = Type.Missing;
            Object passwordTemplate = Type.Missing;
            // Saves the filled document under maindirectory, passed through the missing variable;
            // every other argument is Type.Missing.
            d_new.SaveAs(ref missing, ref saveChanges, ref openReadOnly, ref missingObj,
                        ref replaceAll, ref passwordDocument, ref passwordTemplate, ref linkToFile,
                        ref dataType, ref pasteAsRfTF, ref iconIndex,
                            ref iconLabel, ref displayAsIcon, ref missingObj, ref missingObj,
                            ref missingObj);
            // Word is left running and visible so the user can check and print the result.
            wa.Visible = true;
        }

        /// <summary>
        /// Shows the settings panel while the button is pressed. Releasing it saves every panel
        /// field, each under its own setting name, which formOtchetZumo_Load reads on the next
        /// opening.
        /// </summary>
        private void checkButton1_CheckedChanged(object sender, EventArgs e)
        {
            this.panelControl4.Visible = this.checkButton1.Checked;
            // Saving happens only on release, so closing the form with the panel open keeps none
            // of the edits.
            if (!this.checkButton1.Checked)
            {
                try
                {
                    using (Session session = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(String.Empty, false))
                    {
                        set_LocalSettings o;
                        o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_date"));
                        // Each setting is looked up by name and created when missing, so the first
                        // save creates the records that later loads find.
                        if (o == null) o = new set_LocalSettings(session) { Name = "zumo_date" };
                        o.Value1 = this.dateEdit1.Text;
                        session.Save(o);
                        o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_sub"));
                        if (o == null) o = new set_LocalSettings(session) { Name = "zumo_sub" };
                        o.Value1 = this.txtSub.Text;
                        session.Save(o);
                        o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_subkod"));
                        if (o == null) o = new set_LocalSettings(session) { Name = "zumo_subkod" };
                        o.Value1 = this.txtSubkod.Text;
                        session.Save(o);
                        o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_dolj"));
                        if (o == null) o = new set_LocalSettings(session) { Name = "zumo_dolj" };
                        o.Value1 = this.txtDolj.Text;
                        session.Save(o);
                        o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_doljfio"));
                        if (o == null) o = new set_LocalSettings(session) { Name = "zumo_doljfio" };
                        o.Value1 = this.txtDoljFIO.Text;
                        session.Save(o);
                        o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_nal"));
                        if (o == null) o = new set_LocalSettings(session) { Name = "zumo_nal" };
                        o.Value1 = this.txtNal.Text;
                        session.Save(o);
                        o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_nalkod"));
                        if (o == null) o = new set_LocalSettings(session) { Name = "zumo_nalkod" };
                        o.Value1 = this.txtNalkod.Text;
                        session.Save(o);
                        o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_kod"));
                        if (o == null) o = new set_LocalSettings(session) { Name = "zumo_kod" };
                        o.Value1 = this.txtKod.Text;
                        session.Save(o);
                        o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_tel"));
                        if (o == null) o = new set_LocalSettings(session) { Name = "zumo_tel" };
                        o.Value1 = this.txtTel.Text;
                        session.Save(o);
                        o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_fax"));
                        if (o == null) o = new set_LocalSettings(session) { Name = "zumo_fax" };
                        o.Value1 = this.txtFax.Text;
                        session.Save(o);
                        o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_isp"));
                        if (o == null) o = new set_LocalSettings(session) { Name = "zumo_isp" };
                        o.Value1 = this.txtIsp.Text;
                        session.Save(o);
                        o = session.FindObject<set_LocalSettings>(new BinaryOperator("Name", "zumo_strnum"));
                        if (o == null) o = new set_LocalSettings(session) { Name = "zumo_strnum" };
                        // The check box value is saved as text ("True" or "False"). btnSave_Click
                        // and formOtchetZumo_Load turn it back into a bool with Convert.ToBoolean.
                        o.Value1 = this.checkEdit1.EditValue.ToString();
                        session.Save(o);
                    }
                }
                catch (System.Exception ex)
                {
                    SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Ticks every row. Mode 1 is skipped because its grid has no check column.
        /// </summary>
        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            if (_Mode != 1)
            {
                for (int i = 0; i < gridView1.RowCount; i++)
                {
                    gridView1.SetRowCellValue(i, "check", true);
                }
            }
        }

        /// <summary>
        /// Clears every tick. Mode 1 is skipped for the same reason.
        /// </summary>
        private void bntCheckNone_Click(object sender, EventArgs e)
        {
            if (_Mode != 1)
            {
                for (int i = 0; i < gridView1.RowCount; i++)
                {
                    gridView1.SetRowCellValue(i, "check", false);
                }
            }
        }

        /// <summary>
        /// Releases the designer container, and with it the image collections created inside it,
        /// before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a top strip with the settings toggle, search toggle, tick-all and
        /// tick-none buttons, report chooser, a hidden label and the hidden progress bar. Below it
        /// a filling panel holds the grid and the settings panel placed over it, and a bottom strip
        /// holds Cancel (DialogResult.Cancel) and the print button. It also wires the Load,
        /// SelectedIndexChanged, CheckedChanged and Click handlers that drive the rest of the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formOtchetZumo));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.bntCheckNone = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnCheckAll = new DevExpress.XtraEditors.SimpleButton();
            this.chkbtnFind = new DevExpress.XtraEditors.CheckButton();
            this.imageCollectionB = new DevExpress.Utils.ImageCollection(this.components);
            this.checkButton1 = new DevExpress.XtraEditors.CheckButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtKod = new DevExpress.XtraEditors.TextEdit();
            this.txtFax = new DevExpress.XtraEditors.TextEdit();
            this.txtTel = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtIsp = new DevExpress.XtraEditors.TextEdit();
            this.txtDolj = new DevExpress.XtraEditors.TextEdit();
            this.txtDoljFIO = new DevExpress.XtraEditors.TextEdit();
            this.txtNalkod = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtNal = new DevExpress.XtraEditors.TextEdit();
            this.txtSubkod = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtSub = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDolj.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoljFIO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNalkod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubkod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSub.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl14);
            this.panelControl1.Controls.Add(this.progressBarControl1);
            this.panelControl1.Controls.Add(this.comboBoxEdit1);
            this.panelControl1.Controls.Add(this.bntCheckNone);
            this.panelControl1.Controls.Add(this.btnCheckAll);
            this.panelControl1.Controls.Add(this.chkbtnFind);
            this.panelControl1.Controls.Add(this.checkButton1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(678, 20);
            this.panelControl1.TabIndex = 0;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(502, 4);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(69, 13);
            this.labelControl14.TabIndex = 23;
            this.labelControl14.Text = "labelControl14";
            this.labelControl14.Visible = false;
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new System.Drawing.Point(577, 1);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(100, 18);
            this.progressBarControl1.TabIndex = 22;
            this.progressBarControl1.Visible = false;
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBoxEdit1.Location = new System.Drawing.Point(92, 0);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Size = new System.Drawing.Size(408, 20);
            this.comboBoxEdit1.TabIndex = 15;
            this.comboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
            // 
            // bntCheckNone
            // 
            this.bntCheckNone.Dock = System.Windows.Forms.DockStyle.Left;
            this.bntCheckNone.ImageIndex = 24;
            this.bntCheckNone.ImageList = this.imageCollection1;
            this.bntCheckNone.Location = new System.Drawing.Point(69, 0);
            this.bntCheckNone.Name = "bntCheckNone";
            this.bntCheckNone.Size = new System.Drawing.Size(23, 20);
            this.bntCheckNone.TabIndex = 21;
            this.bntCheckNone.Text = "simpleButton1";
            this.bntCheckNone.ToolTip = "Снять выделение";
            this.bntCheckNone.Click += new System.EventHandler(this.bntCheckNone_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "funnel.png");
            this.imageCollection1.Images.SetKeyName(1, "clipboard--plus.png");
            this.imageCollection1.Images.SetKeyName(2, "clipboard--pencil.png");
            this.imageCollection1.Images.SetKeyName(3, "clipboard--minus.png");
            this.imageCollection1.Images.SetKeyName(4, "Ribbon_Save_16x16.png");
            this.imageCollection1.Images.SetKeyName(5, "cross-script.png");
            this.imageCollection1.Images.SetKeyName(6, "magnifier-left.png");
            this.imageCollection1.Images.SetKeyName(7, "arrow-curve-180-left.png");
            this.imageCollection1.Images.SetKeyName(8, "printer.png");
            this.imageCollection1.Images.SetKeyName(9, "book.png");
            this.imageCollection1.Images.SetKeyName(10, "bookpencil.png");
            this.imageCollection1.Images.SetKeyName(11, "bookopentext.png");
            this.imageCollection1.Images.SetKeyName(12, "report.png");
            this.imageCollection1.Images.SetKeyName(13, "report--pencil.png");
            this.imageCollection1.Images.SetKeyName(14, "notebook--plus.png");
            this.imageCollection1.Images.SetKeyName(15, "notebook--pencil.png");
            this.imageCollection1.Images.SetKeyName(16, "notebook--minus.png");
            this.imageCollection1.Images.SetKeyName(17, "notebooks.png");
            this.imageCollection1.Images.SetKeyName(18, "arrow-180-medium.png");
            this.imageCollection1.Images.SetKeyName(19, "arrow-000-medium.png");
            this.imageCollection1.Images.SetKeyName(20, "printer.png");
            this.imageCollection1.Images.SetKeyName(21, "printer_add.png");
            this.imageCollection1.Images.SetKeyName(22, "if_settings_326699.png");
            this.imageCollection1.Images.SetKeyName(23, "if_checked-2_309094.png");
            this.imageCollection1.Images.SetKeyName(24, "if_checked-2_309094_1.png");
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCheckAll.ImageIndex = 23;
            this.btnCheckAll.ImageList = this.imageCollection1;
            this.btnCheckAll.Location = new System.Drawing.Point(46, 0);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(23, 20);
            this.btnCheckAll.TabIndex = 20;
            this.btnCheckAll.Text = "simpleButton1";
            this.btnCheckAll.ToolTip = "Выделить все";
            this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
            // 
            // chkbtnFind
            // 
            this.chkbtnFind.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkbtnFind.ImageIndex = 4;
            this.chkbtnFind.ImageList = this.imageCollectionB;
            this.chkbtnFind.Location = new System.Drawing.Point(23, 0);
            this.chkbtnFind.Name = "chkbtnFind";
            this.chkbtnFind.Size = new System.Drawing.Size(23, 20);
            this.chkbtnFind.TabIndex = 14;
            this.chkbtnFind.ToolTip = " Поиск по таблице ";
            this.chkbtnFind.CheckedChanged += new System.EventHandler(this.chkbtnFind_CheckedChanged);
            // 
            // imageCollectionB
            // 
            this.imageCollectionB.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionB.ImageStream")));
            this.imageCollectionB.Images.SetKeyName(0, "document--plus.png");
            this.imageCollectionB.Images.SetKeyName(1, "document--pencil.png");
            this.imageCollectionB.Images.SetKeyName(2, "document-copy.png");
            this.imageCollectionB.Images.SetKeyName(3, "document--minus.png");
            this.imageCollectionB.Images.SetKeyName(4, "binocular.png");
            this.imageCollectionB.Images.SetKeyName(5, "funnel.png");
            this.imageCollectionB.Images.SetKeyName(6, "application-list.png");
            this.imageCollectionB.Images.SetKeyName(7, "printer.png");
            this.imageCollectionB.Images.SetKeyName(8, "tick.png");
            // 
            // checkButton1
            // 
            this.checkButton1.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkButton1.ImageIndex = 22;
            this.checkButton1.ImageList = this.imageCollection1;
            this.checkButton1.Location = new System.Drawing.Point(0, 0);
            this.checkButton1.Name = "checkButton1";
            this.checkButton1.Size = new System.Drawing.Size(23, 20);
            this.checkButton1.TabIndex = 19;
            this.checkButton1.Text = "checkButton1";
            this.checkButton1.ToolTip = "Параметры отчета";
            this.checkButton1.CheckedChanged += new System.EventHandler(this.checkButton1_CheckedChanged);
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.panelControl4);
            this.panelControl2.Controls.Add(this.gridControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 20);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(678, 455);
            this.panelControl2.TabIndex = 1;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.checkEdit1);
            this.panelControl4.Controls.Add(this.labelControl13);
            this.panelControl4.Controls.Add(this.labelControl12);
            this.panelControl4.Controls.Add(this.labelControl11);
            this.panelControl4.Controls.Add(this.txtKod);
            this.panelControl4.Controls.Add(this.txtFax);
            this.panelControl4.Controls.Add(this.txtTel);
            this.panelControl4.Controls.Add(this.labelControl10);
            this.panelControl4.Controls.Add(this.labelControl9);
            this.panelControl4.Controls.Add(this.labelControl8);
            this.panelControl4.Controls.Add(this.labelControl7);
            this.panelControl4.Controls.Add(this.labelControl6);
            this.panelControl4.Controls.Add(this.txtIsp);
            this.panelControl4.Controls.Add(this.txtDolj);
            this.panelControl4.Controls.Add(this.txtDoljFIO);
            this.panelControl4.Controls.Add(this.txtNalkod);
            this.panelControl4.Controls.Add(this.labelControl5);
            this.panelControl4.Controls.Add(this.labelControl4);
            this.panelControl4.Controls.Add(this.txtNal);
            this.panelControl4.Controls.Add(this.txtSubkod);
            this.panelControl4.Controls.Add(this.labelControl3);
            this.panelControl4.Controls.Add(this.labelControl2);
            this.panelControl4.Controls.Add(this.txtSub);
            this.panelControl4.Controls.Add(this.dateEdit1);
            this.panelControl4.Controls.Add(this.labelControl1);
            this.panelControl4.Location = new System.Drawing.Point(6, 6);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(563, 330);
            this.panelControl4.TabIndex = 1;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(40, 268);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(25, 13);
            this.labelControl13.TabIndex = 23;
            this.labelControl13.Text = "Факс";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(40, 242);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(44, 13);
            this.labelControl12.TabIndex = 22;
            this.labelControl12.Text = "Телефон";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(40, 216);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(20, 13);
            this.labelControl11.TabIndex = 21;
            this.labelControl11.Text = "Код";
            // 
            // txtKod
            // 
            this.txtKod.Location = new System.Drawing.Point(104, 213);
            this.txtKod.Name = "txtKod";
            this.txtKod.Size = new System.Drawing.Size(100, 20);
            this.txtKod.TabIndex = 20;
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(104, 265);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(100, 20);
            this.txtFax.TabIndex = 19;
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(104, 239);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(100, 20);
            this.txtTel.TabIndex = 18;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(9, 86);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(100, 13);
            this.labelControl10.TabIndex = 17;
            this.labelControl10.Text = "Должностное лицо:";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(9, 190);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(114, 13);
            this.labelControl9.TabIndex = 16;
            this.labelControl9.Text = "Контактный телефон:";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(9, 164);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(91, 13);
            this.labelControl8.TabIndex = 15;
            this.labelControl8.Text = "ФИО исполнителя";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(40, 138);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(57, 13);
            this.labelControl7.TabIndex = 14;
            this.labelControl7.Text = "Должность";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(40, 113);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(26, 13);
            this.labelControl6.TabIndex = 13;
            this.labelControl6.Text = "ФИО ";
            // 
            // txtIsp
            // 
            this.txtIsp.Location = new System.Drawing.Point(104, 161);
            this.txtIsp.Name = "txtIsp";
            this.txtIsp.Size = new System.Drawing.Size(317, 20);
            this.txtIsp.TabIndex = 12;
            // 
            // txtDolj
            // 
            this.txtDolj.Location = new System.Drawing.Point(104, 135);
            this.txtDolj.Name = "txtDolj";
            this.txtDolj.Size = new System.Drawing.Size(317, 20);
            this.txtDolj.TabIndex = 11;
            // 
            // txtDoljFIO
            // 
            this.txtDoljFIO.Location = new System.Drawing.Point(104, 109);
            this.txtDoljFIO.Name = "txtDoljFIO";
            this.txtDoljFIO.Size = new System.Drawing.Size(317, 20);
            this.txtDoljFIO.TabIndex = 10;
            // 
            // txtNalkod
            // 
            this.txtNalkod.Location = new System.Drawing.Point(468, 57);
            this.txtNalkod.Name = "txtNalkod";
            this.txtNalkod.Size = new System.Drawing.Size(85, 20);
            this.txtNalkod.TabIndex = 9;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(442, 60);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(20, 13);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "Код";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(9, 60);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(88, 13);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "Налоговый орган";
            // 
            // txtNal
            // 
            this.txtNal.Location = new System.Drawing.Point(104, 57);
            this.txtNal.Name = "txtNal";
            this.txtNal.Size = new System.Drawing.Size(317, 20);
            this.txtNal.TabIndex = 6;
            // 
            // txtSubkod
            // 
            this.txtSubkod.Location = new System.Drawing.Point(468, 31);
            this.txtSubkod.Name = "txtSubkod";
            this.txtSubkod.Size = new System.Drawing.Size(85, 20);
            this.txtSubkod.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(442, 34);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(20, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Код";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(9, 34);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(61, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Субъект РФ";
            // 
            // txtSub
            // 
            this.txtSub.Location = new System.Drawing.Point(104, 31);
            this.txtSub.Name = "txtSub";
            this.txtSub.Size = new System.Drawing.Size(317, 20);
            this.txtSub.TabIndex = 2;
            // 
            // dateEdit1
            // 
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new System.Drawing.Point(104, 4);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit1.Size = new System.Drawing.Size(100, 20);
            this.dateEdit1.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(89, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Дата подписания";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(678, 455);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.btnCancel);
            this.panelControl3.Controls.Add(this.btnSave);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 475);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(678, 25);
            this.panelControl3.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(528, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Отмена";
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Location = new System.Drawing.Point(603, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Печать";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(5, 299);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Нумерация страниц";
            this.checkEdit1.Size = new System.Drawing.Size(130, 19);
            this.checkEdit1.TabIndex = 24;
            // 
            // formOtchetZumo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 500);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "formOtchetZumo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Отчеты по земельным участкам";
            this.Load += new System.EventHandler(this.formOtchetZumo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDolj.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoljFIO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNalkod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubkod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSub.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
