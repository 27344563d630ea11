/*
 * Drives the print-settings editor forms, the formatting and table-building code of
 * cls_PrintSettings, and the free print-menu form against two temporary SQLite databases in a
 * per-instance folder. The constructor redirects both global connection strings, clears the
 * current organisation, points the templates and output folders at the temporary folder, and seeds
 * the setting tables with FirstFillSettingTables. Dispose restores the culture and AppParam. Form
 * handlers, private fields and private methods are reached by reflection. Run executes a handler
 * while a WinForms timer watches for newly opened windows: message boxes are answered Yes and
 * their texts collected, other windows are passed to a callback or closed, and a 30-second limit
 * cancels stuck modal windows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DalvoTia;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace ReestrImu.Tests
{
    /// <summary>Настройка печатных форм (J10) и "Отчеты" (J11) на временной базе SQLite.</summary>
    [Collection("Globals")]
    public class PrintSettingsTests : IDisposable
    {
        /// <summary>
        /// One folder per test instance holds both databases, the templates and the "out"
        /// subfolder.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "prn-" + Guid.NewGuid().ToString("N"));
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// The global AppParam is replaced in the constructor, so the original is kept here for
        /// Dispose.
        /// </summary>
        private readonly cls_AppParam _appParam = SOLRILIAGlobal.oApp.AppParam;

        public PrintSettingsTests()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "out"));
            // Invariant culture fixes the expected texts, for example "N2" giving "1,234.50" and
            // "dd MMMM yyyy" giving "05 March 2024".
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            SOLRILIAGlobal.oXpo.Connection_stringSQL = SQLiteConnectionProvider.GetConnectionString(Path.Combine(_dir, "ReestrImuBase.s3db"));
            SOLRILIAGlobal.oXpo.Connection_stringLocal = SQLiteConnectionProvider.GetConnectionString(Path.Combine(_dir, "LocalSettingsDB.s3db"));
            // Cleared so no organisation left by another test stays current; the Reports test sets
            // its own.
            SOLRILIAGlobal.oXpo.Org = null;
            SOLRILIAGlobal.oApp.AppParam = new cls_AppParam { TemplatesDir = _dir + Path.DirectorySeparatorChar, OutDir = Path.Combine(_dir, "out") + Path.DirectorySeparatorChar };
            // The tests below look up seeded tags such as "<FieldCurrentOrgName>",
            // "<FieldImuName>" and "<->", and the free print place, expecting this call to have
            // created them.
            using (Session s = Sess()) cls_PrintSettings.FirstFillSettingTables(s);
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _culture;
            SOLRILIAGlobal.oApp.AppParam = _appParam;
            SOLRILIAGlobal.oXpo.Org = null;
            // An IOException here is ignored, so a file that is still locked only leaves the
            // folder behind in the temp directory.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        private static Session Sess() => SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();

        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null and the
        /// call throw NullReferenceException.
        /// </summary>
        private static T F<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        /// <summary>
        /// Invokes a private instance method; an exception inside it arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static object Call(object o, string method, params object[] args) =>
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);

        /// <summary>
        /// Calls a (sender, EventArgs) click handler with a null sender.
        /// </summary>
        private static void Click(object form, string handler) => Call(form, handler, null, EventArgs.Empty);

        /// <summary>Выполняет act; открывшиеся окна отдает handle (после открытия), сообщения закрывает ответом "Да" и возвращает их тексты.</summary>
        private static List<string> Run(Action act, Action<Form> handle = null)
        {
            // Windows that were already open go into seen, so only windows opened by act are
            // handled.
            var before = Application.OpenForms.Cast<Form>().ToList();
            var seen = new HashSet<Form>(before);
            var texts = new List<string>();
            Exception error = null;
            DateTime end = DateTime.Now.AddSeconds(30);
            // A WinForms timer ticks on the UI thread, so it can act while act is blocked inside a
            // modal window's message loop.
            var t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // ToArray takes a copy because closing forms changes Application.OpenForms during
                // the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // HashSet.Add returns false for a window already handled, so each window is
                    // handled once.
                    if (!seen.Add(f)) continue;
                    // Message boxes are recognised by type name; setting DialogResult on a modal
                    // window closes it. Other windows go to handle through BeginInvoke, so the
                    // callback runs after the window has finished opening. An exception from the
                    // callback is kept and the window closed, so act can still return.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add(F<string>(f, "msgbox_text"));
                        f.DialogResult = DialogResult.Yes;
                    }
                    else if (handle != null)
                        f.BeginInvoke((Action)(() => { try { handle(f); } catch (Exception ex) { error = ex; f.Close(); } }));
                    else f.Close();
                }
                // Once the deadline passes, the first error is kept, or a TimeoutException is
                // recorded, and every new modal window is cancelled on each tick.
                if (DateTime.Now > end)   // зависшее окно не держит прогон
                {
                    error = error ?? new TimeoutException();
                    foreach (Form f in seen.Except(before).Where(f => f.Modal)) f.DialogResult = DialogResult.Cancel;
                }
            };
            t.Start();
            try { act(); }
            finally { t.Stop(); t.Dispose(); }
            // Rethrown after act returns, so an assertion that fails inside handle fails the test.
            if (error != null) throw error;
            return texts;
        }

        /// <summary>
        /// Uses a fresh session with alwaysReload set to true, so changes saved by the forms
        /// through other sessions are read from the database.
        /// </summary>
        private static T Get<T>(int oid) where T : XPBaseObject
        {
            using (Session s = Sess()) return s.GetObjectByKey<T>(oid, true);
        }

        /// <summary>
        /// Returns null when no tag has this name.
        /// </summary>
        private static set_TagList Tag(string name)
        {
            using (Session s = Sess()) return s.FindObject<set_TagList>(new BinaryOperator("TagName", name));
        }

        /// <summary>
        /// Collects one column over all grid rows in row-handle order.
        /// </summary>
        private static List<object> Column(DevExpress.XtraGrid.Views.Grid.GridView gv, string field) =>
            Enumerable.Range(0, gv.RowCount).Select(h => gv.GetRowCellValue(h, field)).ToList();

        [Fact]
        public void FieldSet_AddRenameAndEmptyNameRefused()
        {
            using (var fe = new formEdit_PrintSettings(-1))
            {
                fe.Show();
                // Saving with an empty name shows exactly one message, and FlagOK stays false.
                Assert.Contains("Задайте Наименование", Run(() => Click(fe, "btnSave_Click")).Single());
                Assert.False(fe.FlagOK);
            }

            using (var fm = new form_PrintSettings(-1))
            {
                fm.Show();
                var gv = F<DevExpress.XtraGrid.Views.Grid.GridView>(fm, "gridViewPrintSettings");
                int before = gv.RowCount;
                // The callback fills code and name in the edit window and saves; the new set is
                // then the focused row.
                Run(() => Click(fm, "btnPrintSettingsAdd_Click"), f =>
                {
                    F<DevExpress.XtraEditors.TextEdit>(f, "txtKod").Text = "01";
                    F<DevExpress.XtraEditors.TextEdit>(f, "txtName").Text = "Справка";
                    Click(f, "btnSave_Click");
                });
                Assert.Equal(before + 1, gv.RowCount);
                Assert.Equal("Справка", gv.GetRowCellValue(gv.FocusedRowHandle, "Name"));
                // The Oid is kept to check that the edit below changes the same record.
                int id = (int)gv.GetRowCellValue(gv.FocusedRowHandle, "Oid");

                Run(() => Click(fm, "btnPrintSettingsEdit_Click"), f =>
                {
                    // The edit window opens with the current name already filled in.
                    Assert.Equal("Справка", F<DevExpress.XtraEditors.TextEdit>(f, "txtName").Text);
                    F<DevExpress.XtraEditors.TextEdit>(f, "txtName").Text = "Справка об организации";
                    Click(f, "btnSave_Click");
                });
                Assert.Equal("Справка об организации", Get<set_PrintSettings>(id).Name);
                Assert.Equal("01", Get<set_PrintSettings>(id).Kod);
                // Focus stays on the edited record after the grid refreshes.
                Assert.Equal(id, gv.GetRowCellValue(gv.FocusedRowHandle, "Oid"));
            }
        }

        [Fact]
        public void Fields_DuplicateTagRefusedAndFieldDeleted()
        {
            int setId;
            using (Session s = Sess()) { var ps = new set_PrintSettings(s) { Name = "Набор" }; ps.Save(); setId = ps.Oid; }
            set_TagList tag = Tag("<FieldCurrentOrgName>");

            using (var fm = new form_PrintSettings(-1))
            {
                fm.Show();
                var gvSets = F<DevExpress.XtraGrid.Views.Grid.GridView>(fm, "gridViewPrintSettings");
                var gv = F<DevExpress.XtraGrid.Views.Grid.GridView>(fm, "gridViewPrintSettingsFields");
                // Focusing the new set's row makes the fields grid show that set's fields.
                gvSets.FocusedRowHandle = gvSets.LocateByValue("Oid", setId);
                // The same callback runs twice; the second time the duplicate tag is refused and
                // the window stays open, so it is closed as a cancel.
                Action<Form> addField = f =>
                {
                    F<DevExpress.XtraEditors.ButtonEdit>(f, "btnEditTag").EditValue = tag;
                    F<DevExpress.XtraEditors.ButtonEdit>(f, "btnEditFormatName").EditValue = "Date1";
                    F<DevExpress.XtraEditors.TextEdit>(f, "txtFormatValue").Text = "dd.MM.yyyy";
                    Click(f, "btnSave_Click");
                    if (!f.IsDisposed) f.Close();   // отказ оставляет окно открытым: "Отмена"
                };
                // The first add raises no message and gives one field with format "Date1".
                Assert.Empty(Run(() => Click(fm, "btnPrintSettingsFieldsAdd_Click"), addField));
                Assert.Equal(new object[] { "<FieldCurrentOrgName>" }, Column(gv, "Tag.TagName"));
                Assert.Equal("Date1", gv.GetRowCellValue(0, "FormatName"));

                // Adding the same tag again gives one message containing "уже существует", and the
                // field count stays at 1.
                Assert.Contains("уже существует", Run(() => Click(fm, "btnPrintSettingsFieldsAdd_Click"), addField).Single());
                Assert.Equal(1, gv.RowCount);

                // Deleting asks one question, which Run answers Yes.
                Assert.Single(Run(() => Click(fm, "btnPrintSettingsFieldsDelete_Click")));
                Assert.Equal(0, gv.RowCount);
                // Checked in a fresh session, so the field is also gone from the database.
                using (Session s = Sess()) Assert.Empty(s.GetObjectByKey<set_PrintSettings>(setId).PrintSettingsFields);
            }
        }

        [Fact]
        public void MenuWithTable_ColumnsNumberedMovedUpAndUsedSetNotDeleted()
        {
            int setId, tableId;
            using (Session s = Sess())
            {
                var ps = new set_PrintSettings(s) { Name = "Набор" }; ps.Save(); setId = ps.Oid;
                // A table-settings record that the menu item below uses as its first table.
                var tps = new set_TablePrintSettings(s) { Kod = "1", Name = "Список" }; tps.Save(); tableId = tps.Oid;
            }

            using (var fm = new form_PrintSettings(-1))
            {
                fm.Show();
                var gvSets = F<DevExpress.XtraGrid.Views.Grid.GridView>(fm, "gridViewPrintSettings");
                var gvMenu = F<DevExpress.XtraGrid.Views.Grid.GridView>(fm, "gridViewPrintMenu");
                var gv = F<DevExpress.XtraGrid.Views.Grid.GridView>(fm, "gridViewTablePrintSettingsFields");
                gvSets.FocusedRowHandle = gvSets.LocateByValue("Oid", setId);

                // The callback creates a visible menu item with a template name and table 1 set.
                Run(() => Click(fm, "btnPrintMenuAdd_Click"), f =>
                {
                    F<DevExpress.XtraEditors.TextEdit>(f, "txtName").Text = "Список v1";
                    F<DevExpress.XtraEditors.ButtonEdit>(f, "btnEditTemplate").EditValue = "Список.xlt";
                    F<DevExpress.XtraEditors.ButtonEdit>(f, "btnEditTable1").EditValue = Get<set_TablePrintSettings>(tableId);
                    F<DevExpress.XtraEditors.CheckEdit>(f, "chkFlVisible").EditValue = true;
                    Click(f, "btnSave_Click");
                });
                Assert.Equal(new object[] { "Список v1" }, Column(gvMenu, "Name"));
                Assert.Equal("Список", gvMenu.GetRowCellValue(0, "TablePrintSettings1.Name"));
                // Table 1's tab is enabled because the menu item has table 1, and table 2's tab is
                // disabled because it has none.
                Assert.True(F<DevExpress.XtraTab.XtraTabPage>(fm, "xtraTabPageTable1").PageEnabled);
                Assert.False(F<DevExpress.XtraTab.XtraTabPage>(fm, "xtraTabPageTable2").PageEnabled);

                // Fields are added one by one, and they get positions 1 and 2 in the order they
                // were added.
                foreach (string tag in new[] { "<FieldImuName>", "<FieldImuCenaBalans>" })
                    Run(() => Click(fm, "btnTablePrintSettingsFieldsAdd_Click"), f =>
                    {
                        F<DevExpress.XtraEditors.ButtonEdit>(f, "btnEditTag").EditValue = Tag(tag);
                        Click(f, "btnSave_Click");
                    });
                Assert.Equal(new object[] { "<FieldImuName>", "<FieldImuCenaBalans>" }, Column(gv, "Tag.TagName"));
                Assert.Equal(new object[] { 1, 2 }, Column(gv, "NumPosition"));

                // Moving the second row up swaps the two positions, and the focus follows the
                // moved row to handle 0.
                gv.FocusedRowHandle = 1;
                Click(fm, "btnTableFieldUp_Click");
                Assert.Equal(new object[] { "<FieldImuCenaBalans>", "<FieldImuName>" }, Column(gv, "Tag.TagName"));
                Assert.Equal(0, gv.FocusedRowHandle);

                // The set is used by a menu item, so the last message refuses the delete and the
                // set stays in the database.
                Assert.Contains("основаны некоторые печатные формы", Run(() => Click(fm, "btnPrintSettingsDelete_Click")).Last());
                Assert.NotNull(Get<set_PrintSettings>(setId));
            }

            int emptyId;
            using (Session s = Sess())
            {
                var ps = s.GetObjectByKey<set_PrintSettings>(setId); ps.Name = "Акт"; ps.Save();   // first row when the form opens
                var empty = new set_PrintSettings(s) { Name = "Пустой" }; empty.Save(); emptyId = empty.Oid;
            }
            using (var fm = new form_PrintSettings(-1))
            {
                fm.Show();
                var gv = F<DevExpress.XtraGrid.Views.Grid.GridView>(fm, "gridViewTablePrintSettingsFields");
                // On reopening, the swapped order is read back from the database.
                Assert.Equal(new object[] { "<FieldImuCenaBalans>", "<FieldImuName>" }, Column(gv, "Tag.TagName"));
                var gvSets = F<DevExpress.XtraGrid.Views.Grid.GridView>(fm, "gridViewPrintSettings");
                // Focusing a set with no menu item empties the table-fields grid and disables the
                // table 1 tab.
                gvSets.FocusedRowHandle = gvSets.LocateByValue("Oid", emptyId);
                Assert.Equal(0, gv.RowCount);
                Assert.False(F<DevExpress.XtraTab.XtraTabPage>(fm, "xtraTabPageTable1").PageEnabled);
            }
        }

        /// <summary>
        /// Calls the private GetFormattingValue on a new cls_PrintSettings instance.
        /// </summary>
        private static object Format(object value, string name, string format) =>
            typeof(cls_PrintSettings).GetMethod("GetFormattingValue", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(new cls_PrintSettings(), new[] { value, name, format });

        [Fact]
        public void GetFormattingValue_FormatsOnlyMatchingNonEmptyValues()
        {
            // Traced cases: null gives "". A matching date or number is formatted.
            // DateTime.MinValue and 0.0 come back unchanged. 7.125m with "0.0" gives "7.1". A
            // format name for another type, or an empty name or format, returns the value as it
            // is.
            Assert.Equal("", Format(null, "Date1", "dd.MM.yyyy"));
            Assert.Equal("05.03.2024", Format(new DateTime(2024, 3, 5), "Date1", "dd.MM.yyyy"));
            Assert.Equal(DateTime.MinValue, Format(DateTime.MinValue, "Date1", "dd.MM.yyyy"));
            Assert.Equal("1,234.50", Format(1234.5, "Double1", "N2"));
            Assert.Equal(0.0, Format(0.0, "Double1", "N2"));
            Assert.Equal("7.1", Format(7.125m, "Decimal1", "0.0"));
            Assert.Equal(7.125m, Format(7.125m, "Date1", "dd.MM.yyyy"));   // формат другого типа
            Assert.Equal(7.125m, Format(7.125m, "Decimal1", ""));
            Assert.Equal(7.125m, Format(7.125m, "", "0.0"));
        }

        [Fact]
        public void AddTable_BuildsColumnsByPositionFromTagFields()
        {
            // The source table has a string Name and a DateTime D column; the second row's date is
            // DBNull.
            var src = new DataTable();
            src.Columns.Add("Name");
            src.Columns.Add("D", typeof(DateTime));
            src.Rows.Add("Школа", new DateTime(2024, 3, 5));
            src.Rows.Add("Гараж", DBNull.Value);

            using (Session s = Sess())
            {
                var tps = new set_TablePrintSettings(s) { Name = "Т" };
                tps.Save();
                // A custom tag mapped to column D, and one mapped to a column the source table
                // lacks.
                var dateTag = new set_TagList(s) { TagName = "<ДатаВвода>", TableName = "Imu", TableFieldName = "D" };
                dateTag.Save();
                var missing = new set_TagList(s) { TagName = "<Нет>", TableName = "Imu", TableFieldName = "NoSuchColumn" };
                missing.Save();
                void Add(int pos, set_TagList tag, string fmt = "", string val = "") =>
                    new set_TablePrintSettingsFields(s) { TablePrintSettings = tps, NumPosition = pos, Tag = tag, FormatName = fmt, FormatValue = val }.Save();
                // Fields are saved out of order (positions 3, 1, 2, 4), yet the built columns
                // Field1 to Field4 follow the positions.
                Add(3, s.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuName>")));
                Add(1, dateTag, "Date1", "dd MMMM yyyy");
                Add(2, s.FindObject<set_TagList>(new BinaryOperator("TagName", "<->")));
                Add(4, missing);

                var prov = new cls_PrintSettings(new set_PrintSettings(s), "", tps);
                prov.AddTable(s, 1, src);
                var plain = new DataTable();
                // A table whose slot has no field settings is passed through unchanged, as
                // Assert.Same shows below.
                prov.AddTable(s, 2, plain);
                DataSet ds = prov.FillTegParameters();

                // Three tables come back although only two were added; the third has no columns.
                Assert.Equal(3, ds.Tables.Count);
                Assert.Same(plain, ds.Tables[1]);
                Assert.Empty(ds.Tables[2].Columns);
                DataTable t = ds.Tables[0];
                Assert.Equal(new[] { "Field1", "Field2", "Field3", "Field4" }, t.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                // Row 1: position 1 is the date in "dd MMMM yyyy", position 2 the "<->" tag
                // printed as "-", position 3 Name, and position 4 DBNull because its column is
                // missing. Row 2's null date also stays DBNull.
                Assert.Equal(new object[] { "05 March 2024", "-", "Школа", DBNull.Value }, t.Rows[0].ItemArray);
                Assert.Equal(new object[] { DBNull.Value, "-", "Гараж", DBNull.Value }, t.Rows[1].ItemArray);
            }
        }

        [Fact]
        public void Reports_PrintsVisibleFreeMenuWithCurrentOrganisation()
        {
            // The template is written into the templates folder, with the INN tag inside other
            // text.
            var wb = new HSSFWorkbook();
            ISheet sh = wb.CreateSheet("Лист1");
            sh.CreateRow(0).CreateCell(0).SetCellValue("<FieldCurrentOrgName>");
            sh.CreateRow(1).CreateCell(0).SetCellValue("ИНН <FieldCurrentOrgINN>");
            using (var fs = File.Create(Path.Combine(_dir, "Справка.xlt"))) wb.Write(fs);

            using (Session s = Sess())
            {
                var org = new set_Org(s) { g_id = Guid.NewGuid().ToString(), Name = "Наша Организация", INN = "2100000001" };
                org.Save();
                // The form prints for whichever organisation is current in this global setting.
                SOLRILIAGlobal.oXpo.Org = org;
                // место печати "Отчеты" заведено первоначальным заполнением (FirstFillSettingTables)
                var free = s.FindObject<set_PrintPlace>(new BinaryOperator("EnumPrintPlace", (int)cls_PrintSettings.EnumPrintPlace.Free));
                var ps = new set_PrintSettings(s) { Name = "Справка" };
                ps.Save();
                // Both tags used by the template become fields of the set.
                foreach (string tag in new[] { "<FieldCurrentOrgName>", "<FieldCurrentOrgINN>" })
                    new set_PrintSettingsFields(s) { PrintSettings = ps, Tag = s.FindObject<set_TagList>(new BinaryOperator("TagName", tag)) }.Save();
                // Two menu items share the template and the free print place: one visible, one
                // hidden.
                foreach (var m in new[] { ("Справка", true), ("Скрытая", false) })
                    new set_PrintMenu(s) { Name = m.Item1, Template = "Справка.xlt", PrintPlace = free, PrintSettings = ps, fl_visible = m.Item2 }.Save();
            }

            // как Form1.barBtnPrintRMI_ItemClick после проверки лицензии
            using (var fm = new formPrintForms())
            {
                fm.Show();
                var gv = F<DevExpress.XtraGrid.Views.Grid.GridView>(fm, "gridViewPrintMenu");
                Assert.Equal(new object[] { "Справка" }, Column(gv, "Name"));   // карточки и скрытая форма не показаны
                // Printing raises no message.
                Assert.Empty(Run(() => Click(fm, "btnPrint_Click")));
            }

            // Exactly one file is written; the text before " Справка.xls" is not asserted.
            string file = Directory.GetFiles(Path.Combine(_dir, "out"), "*.xls").Single();
            Assert.EndsWith(" Справка.xls", file);
            using (var fs = File.OpenRead(file))
            {
                ISheet outSheet = WorkbookFactory.Create(fs).GetSheetAt(0);
                Assert.Equal("Наша Организация", outSheet.GetRow(0).GetCell(0).ToString());
                // The tag is replaced inside the surrounding cell text, and the rest of the text
                // is kept.
                Assert.Equal("ИНН 2100000001", outSheet.GetRow(1).GetCell(0).ToString());
            }
        }
    }
}
