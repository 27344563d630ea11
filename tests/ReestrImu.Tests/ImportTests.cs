/*
 * Runs the Excel import of property cards end to end through form_ImportReestrImu, reaching the
 * form's private handlers and controls by reflection. The constructor points the global XPO
 * settings at fresh SQLite files. It seeds one organisation, one register type, one balance holder
 * and one immovable card numbered "7", and shows a main window that the import form uses as its
 * MDI parent. Each test builds a workbook with NPOI, fills the header list through Open, and runs
 * Load; while btnLoad_Click runs, a UI timer answers the file dialog and collects the texts of
 * message boxes. The tests then read the saved cards back in a new session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalvoTia;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace ReestrImu.Tests
{
    /// <summary>Импорт имущества (J13), источник "Файл Excel": то, что делает form_ImportReestrImu после проверки лицензии.</summary>
    [Collection("Globals")]
    public class ImportTests : IDisposable
    {
        /// <summary>
        /// Each test gets a new folder, and so its own empty databases, because xUnit constructs
        /// the class again for every test.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "imp-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Oids of the seeded holder and register type, kept so the tests can check that every
        /// imported card points at them.
        /// </summary>
        private int _holder, _type;

        public ImportTests()
        {
            Directory.CreateDirectory(_dir);
            // Both connection strings are global, which is why the class belongs to the "Globals"
            // collection; xUnit does not run the tests of one collection in parallel.
            SOLRILIAGlobal.oXpo.Connection_stringSQL = SQLiteConnectionProvider.GetConnectionString(Path.Combine(_dir, "ReestrImuBase.s3db"));
            SOLRILIAGlobal.oXpo.Connection_stringLocal = SQLiteConnectionProvider.GetConnectionString(Path.Combine(_dir, "LocalSettingsDB.s3db"));
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                var org = new set_Org(s) { g_id = Guid.NewGuid().ToString(), Name = "Администрация" };
                org.Save();
                SOLRILIAGlobal.oXpo.Org = org;
                var t = new set_TypeReestr(s) { Kod = "1", Index = 1, Name = "Реестр Казны", fl_def = true };
                t.Save();
                var h = new set_Kontragent(s) { Name = "Школа №1", FullName = "МБОУ Школа №1", FlBalans = true, Org = org };
                h.Save();
                s.Save(new set_ImuNeDvij(s) { Name = "Здание", NumReestr = "7", Balansoderjatel = h, TypeReestr = t });
                _holder = h.Oid; _type = t.Oid;
            }
            // The main window is shared by all tests and is created again only after it has been
            // closed or disposed.
            if (Program._mainForm == null || Program._mainForm.IsDisposed)
            {
                // главное окно без запуска (J1): его Load не выполняется
                Program._mainForm = new Form1();
                // A delegate built for the same instance and method equals the one the designer
                // subscribed, so this removes Form1_Load from Load before Show raises the event.
                Program._mainForm.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), Program._mainForm, "Form1_Load");
                Program._mainForm.Show();
            }
        }

        /// <summary>
        /// IOException is ignored so that a file still held open at cleanup does not fail a test
        /// that has already passed.
        /// </summary>
        public void Dispose() { try { Directory.Delete(_dir, true); } catch (IOException) { } }

        /// <summary>
        /// Invokes a private instance method by name, so event handlers run without any clicking.
        /// </summary>
        private static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// Writes the rows to imu.xls in the test folder, overwriting any earlier file, with one
        /// cell per value; row 0 is the sheet's header row.
        /// </summary>
        private string Xls(params object[][] rows)
        {
            string path = Path.Combine(_dir, "imu.xls");
            var wb = new HSSFWorkbook();
            ISheet sh = wb.CreateSheet("Лист1");
            ICellStyle date = wb.CreateCellStyle();
            // Built-in Excel date format, so DateTime values are stored as dates rather than bare
            // serial numbers.
            date.DataFormat = 14;
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sh.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                {
                    ICell cell = row.CreateCell(c);
                    // Only double, DateTime and string values are accepted, and any other type
                    // fails the string cast, so whole numbers must be given as 101.0.
                    if (rows[r][c] is double d) cell.SetCellValue(d);
                    else if (rows[r][c] is DateTime dt) { cell.SetCellValue(dt); cell.CellStyle = date; }
                    else cell.SetCellValue((string)rows[r][c]);
                }
            }
            using (var fs = File.Create(path)) wb.Write(fs);
            return path;
        }

        /// <summary>Форма как ее открывает Form1.barBtnImportImu_ItemClick; список заголовков набран в панели настроек.</summary>
        private static form_ImportReestrImu Open(int radioType, params string[] headers)
        {
            var f = new form_ImportReestrImu(0) { MdiParent = Program._mainForm };
            f.Show();
            // The first click opens the settings panel where the header list is edited; the same
            // button is clicked again below once the list is filled.
            Call(f, "btnExcelSettings_Click", null, EventArgs.Empty);
            var cmb = Field<DevExpress.XtraEditors.ComboBoxEdit>(f, "cmbPropertyList");
            foreach (string h in headers)
            {
                // Resetting to -1 first turns each assignment into a real change of selection, so
                // picking the same header twice in a row still registers.
                cmb.SelectedIndex = -1;
                cmb.SelectedIndex = cmb.Properties.Items.IndexOf(h);
                Assert.Equal(h, cmb.Text);              // заголовок предлагается в списке выбора
            }
            Call(f, "btnExcelSettings_Click", null, EventArgs.Empty);
            // The tests use index 0 for immovable and 1 for movable property; source index 2 is
            // the Excel file source.
            Field<DevExpress.XtraEditors.RadioGroup>(f, "radioType").SelectedIndex = radioType;
            Field<DevExpress.XtraEditors.ComboBoxEdit>(f, "cmbSource").SelectedIndex = 2;
            return f;
        }

        /// <summary>"Загрузить": в диалоге выбора файла вводится путь и нажимается "Открыть"; возвращает тексты сообщений.</summary>
        private static List<string> Load(form_ImportReestrImu f, string path)
        {
            var messages = new List<string>();
            var t = new Timer { Interval = 50 };
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal
            // loops of the dialogs that btnLoad_Click opens.
            t.Tick += (s, e) =>
            {
                // The form list is copied first because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form d in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!d.Visible || !d.Modal) continue;
                    var text = d.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    // A modal form that has a msgbox_text field is treated as a message box: its
                    // text is kept and the box is closed.
                    if (text != null) { messages.Add((string)text.GetValue(d)); d.Close(); continue; }
                    // Any other modal form is taken to be the file dialog, and its controls are
                    // searched two levels deep for the editable file-name box and the Open button.
                    var all = d.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).ToList();
                    all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    all.OfType<Button>().First(b => b.DialogResult == DialogResult.None && b.Text.Contains("Open")).PerformClick();
                }
            };
            t.Start();
            // The timer is stopped and disposed even if the handler throws, so it cannot touch the
            // forms of later tests.
            try { Call(f, "btnLoad_Click", null, EventArgs.Empty); } finally { t.Stop(); t.Dispose(); }
            return messages;
        }

        [Fact]
        public void J13_ExcelRowsBecomeCardsOfChosenHolderNumberedAfterRegister()
        {
            var built = new DateTime(1975, 9, 1);
            var registered = new DateTime(2001, 3, 15);
            // The sixth sheet header, "Права", differs from the list entry "Сведения о
            // зарегистрированных правах"; columns are matched by their position in the list, so
            // that column still fills Svedeniya.
            string xls = Xls(new object[] { "Наименование", "Адрес", "Площадь", "Кадастровая стоимость", "Права", "Ввод", "В реестре" },
                             new object[] { "Гараж", "ул Мира, 1", 36.5, 120000.0, "собственность", built, registered },
                             new object[] { "Склад", "ул Мира, 2", 80.0, 250000.5, "аренда", built, registered },
                             new object[] { "Котельная", "ул Ленина, 3", 12.0, 90000.0, "-", built, registered });
            HSSFWorkbook wb;
            using (var fs = File.OpenRead(xls)) wb = new HSSFWorkbook(fs);
            // A second sheet is added and made active, and the asserts below show that the data
            // are still read from "Лист1".
            wb.CreateSheet("Лист2");
            wb.SetActiveSheet(1);   // saved with another sheet active
            using (var fs = File.Create(xls)) wb.Write(fs);
            var f = Open(0, "Наименование", "Адрес", "Площадь", "Кадастровая стоимость", "Сведения о зарегистрированных правах", "Дата ввода в эксплуатацию");
            var memo = Field<DevExpress.XtraEditors.MemoEdit>(f, "memoPropertyList").MaskBox;
            memo.SelectionStart = memo.TextLength;
            // The pasted seventh list entry maps the seventh column, "В реестре", to DateReestrIn.
            memo.Paste("Дата регистрации в реестре\r\n");    // строка вставлена из буфера в конец списка
            // An empty list means that no message box appeared at any point in the import.
            Assert.Empty(Load(f, xls));

            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                // Leaves out the seeded card, so only the three imported ones remain.
                var cards = new XPCollection<set_ImuNeDvij>(s).Where(c => c.NumReestr != "7").ToList();
                // Numbering continues after the seeded "7", so three rows get 8, 9 and 10.
                Assert.Equal(new[] { 8, 9, 10 }, cards.Select(c => int.Parse(c.NumReestr)).OrderBy(n => n));
                var garage = cards.Single(c => c.NumReestr == "8");
                Assert.Equal("Гараж", garage.FullName);
                Assert.Equal("ул Мира, 1", garage.Adres);
                Assert.Equal(36.5m, garage.Area);
                Assert.Equal(120000m, garage.CenaKadastr);
                Assert.Equal("собственность", garage.Svedeniya);
                Assert.Equal(built, garage.DateVvoda);
                Assert.Equal(registered, garage.DateReestrIn);
                // 250000.5 is exact as a double, so it converts to exactly 250000.5m.
                Assert.Equal(250000.5m, cards.Single(c => c.NumReestr == "9").CenaKadastr);
                Assert.Equal("Котельная", cards.Single(c => c.NumReestr == "10").FullName);
                Assert.All(cards, c => { Assert.Equal(_holder, c.Balansoderjatel.Oid); Assert.Equal(_type, c.TypeReestr.Oid); });
            }
            // список заголовков хранится в локальных настройках и восстанавливается новой формой
            var g = new form_ImportReestrImu(0) { MdiParent = Program._mainForm };
            g.Show();
            // The first three entries show that the list written by the first form came back in a
            // new instance.
            Assert.StartsWith("Наименование\r\nАдрес\r\nПлощадь\r\n", Field<DevExpress.XtraEditors.MemoEdit>(g, "memoPropertyList").Text);
            g.Close(); f.Close();
        }

        [Fact]
        public void ListPositionPicksColumnAndBadCellStopsImport()
        {
            // колонку задает строка списка, а не заголовок листа; "Движимое" дает движимое имущество
            string xls = Xls(new object[] { "инв", "имя", "цена" },
                             new object[] { 101.0, "Автобус", 500.0 },
                             new object[] { "102", "Трактор", "нет" },
                             new object[] { "103", "Каток", 70.0 });
            // The list has three entries, so the three sheet columns map in order to inventory
            // number, name and cadastral value, whatever the sheet's own headers say.
            var f = Open(1, "Инвентарный номер", "Наименование", "Кадастровая стоимость");
            // Exactly one message is expected, caused by the "нет" price in the second data row.
            Assert.Single(Load(f, xls));
            f.Close();

            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                // Only one card exists because the import stops at the bad row, so neither the
                // tractor nor the roller after it is saved.
                var bus = Assert.Single(new XPCollection<set_ImuDvij>(s));
                Assert.Equal("Автобус", bus.FullName);
                // The numeric cell 101.0 is stored as the text "101".
                Assert.Equal("101", bus.InventNumber);
                Assert.Equal(500m, bus.CenaKadastr);
                // Numbering follows the seeded immovable card "7" even for movable property.
                Assert.Equal("8", bus.NumReestr);
            }
        }
    }
}
