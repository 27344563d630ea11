using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DalvoTia;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using NPOI.SS.UserModel;
using Xunit;

namespace ReestrImu.Tests
{
    /// <summary>J15: отчеты ЗУМО (formOtchetZumo) - то, что делает Form1.PrintOtchetZUMO после проверки лицензии.</summary>
    [Collection("Globals")]
    public class ZumoReportTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "zumo-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Culture of the test thread before the constructor changes it; Dispose puts it back.
        /// </summary>
        readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        string Out => Path.Combine(dir, "Out");

        public ZumoReportTests()
        {
            Directory.CreateDirectory(Out);
            // Russian culture gives the decimal comma expected in the output, so an area of 0.12
            // ha appears as "0,12 га".
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            SOLRILIAGlobal.oXpo.Connection_stringSQL = SQLiteConnectionProvider.GetConnectionString(Path.Combine(dir, "ReestrImuBase.s3db"));
            SOLRILIAGlobal.oXpo.Connection_stringLocal = SQLiteConnectionProvider.GetConnectionString(Path.Combine(dir, "LocalSettingsDB.s3db"));
            // Templates come from the folder beside the test binaries, and every report is written
            // to Out.
            SOLRILIAGlobal.oApp.AppParam = new cls_AppParam { TemplatesDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates"), OutDir = Out };
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                var org = new set_Org(s) { Name = "Администрация", FullName = "Администрация Тестового сельсовета", INN = "6601234567", KPP = "660101001", OKTMO = "65701000" };
                s.Save(org);
                SOLRILIAGlobal.oXpo.Org = org;
                var katzem = new set_SprZumo(s) { type = "katzem", name = "Земли населенных пунктов", kod = "003002000000" };
                var ga = new set_SprZumo(s) { type = "edizm", name = "Гектар", info = "га" };
                var pas = new set_SprZumo(s) { type = "doc", name = "Паспорт гражданина РФ", kod = "21" };
                var prav = new set_SprZumo(s) { type = "prav", name = "Собственность", kod = "001001000000" };
                var ivanov = People(s, "Иванов", "Иван", "Иванович", "660100000001", pas, "с Первое, ул Мира");
                var petrova = People(s, "Петрова", "Мария", "Сергеевна", "660100000002", pas, "г Тестов, ул Ленина");
                var u1 = Plot(s, "66:01:0101001:15", "ул Мира", 0.12, katzem, ga);
                var u2 = Plot(s, "66:01:0101002:7", "ул Садовая", 1.5, katzem, ga);
                // Each tuple holds a plot, an owner and the share denominator, with numerator 1:
                // the first plot is split 1/2 and 1/2 and the second is owned 1/1, giving three
                // rights in all.
                foreach (var v in new[] { Tuple.Create(u1, ivanov, 2.0), Tuple.Create(u1, petrova, 2.0), Tuple.Create(u2, ivanov, 1.0) })
                    s.Save(new set_VladZumo(s) { uch = v.Item1, p = v.Item2, dolch = 1, dolzn = v.Item3, pravo = prav, regdate = new DateTime(2015, 3, 4), docnum = "66-66/001", docprav = "Свидетельство" });
            }
        }

        /// <summary>
        /// Every address shares the region prefix, house 5 and flat 2; only the tail varies.
        /// </summary>
        static set_AdresZumo Adres(Session s, string tail) => new set_AdresZumo(s) { name = "Свердловская обл, Тестовский р-н, " + tail, house = "5", flat = "2" };

        static set_PeopleZumo People(Session s, string f, string i, string o, string inn, set_SprZumo pas, string adres)
            => new set_PeopleZumo(s) { fizur = true, names = f, namef = i, namet = o, inn = inn, pasport = pas, pasnum = "6501 123456", paskem = "ОВД", pasdate = new DateTime(2005, 5, 6), podr = "6620010", adres = Adres(s, adres) };

        static set_UchZumo Plot(Session s, string kadnum, string street, double pl, set_SprZumo katzem, set_SprZumo ed)
        {
            var u = new set_UchZumo(s) { kadnum = kadnum, adres = Adres(s, "с Первое, " + street), zempl = pl, zemedizm = ed, katzem = katzem, stavka = 0.3, kadstoim = 1000 };
            s.Save(u);
            return u;
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
            // Org is global, so it is cleared for the next test in the collection.
            SOLRILIAGlobal.oXpo.Org = null;
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        /// <summary>
        /// Invokes a private handler with a null sender and empty event args.
        /// </summary>
        static void Call(object o, string name) => o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });

        /// <summary>Открывает отчет mode, отмечает все участки и печатает; возвращает тексты закрытых сообщений.</summary>
        static List<string> Print(int mode, Action<formOtchetZumo> before = null)
        {
            var texts = new List<string>();
            // The timer runs on the UI thread, so it keeps ticking inside any modal loop the
            // handlers open.
            var t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.GetType().Name == "MessageBoxForm") { texts.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f)))); f.Close(); }
            };
            t.Start();
            try
            {
                using (var fm = new formOtchetZumo(mode))
                {
                    fm.Show();
                    // before runs after Show and before printing, so it can change options or the
                    // parameter panel.
                    before?.Invoke(fm);
                    Call(fm, "btnCheckAll_Click");
                    Call(fm, "btnSave_Click");
                }
            }
            finally { t.Stop(); t.Dispose(); }
            return texts;
        }

        static string Text(string file) => Regex.Replace(File.ReadAllText(file), @"\\u(-?\d+)\?", m => ((char)(short)int.Parse(m.Groups[1].Value)).ToString());

        /// <summary>
        /// Single fails if the report wrote no file, or more than one, matching "Zem *.doc".
        /// </summary>
        string Doc() => Directory.GetFiles(Out, "Zem *.doc").Single();

        [Fact]
        public void PlotList_WritesCheckedPlotsToExcel()
        {
            // Mode 0 is the plot list, which is written as an .xls workbook.
            Assert.Empty(Print(0));
            ISheet sh;
            using (var fs = File.OpenRead(Directory.GetFiles(Out, "*.xls").Single())) sh = WorkbookFactory.Create(fs).GetSheetAt(0);
            // Each row becomes its cell texts joined by "|" and a missing row becomes an empty
            // string, so a row can be matched as a single substring.
            var rows = Enumerable.Range(0, sh.LastRowNum + 1).Select(r => string.Join("|", sh.GetRow(r)?.Cells.Select(c => c.ToString()) ?? new string[0])).ToList();
            Assert.Contains(rows, r => r.Contains("66:01:0101001:15|Свердловская обл, Тестовский р-н, с Первое, ул Мира|0,12 га"));
            Assert.Contains(rows, r => r.Contains("66:01:0101002:7|"));
        }

        /// <summary>Открывает панель параметров, заполняет ее и скрывает (скрытие сохраняет параметры в set_LocalSettings).</summary>
        static void Panel(formOtchetZumo fm, Action fill = null)
        {
            // Checking the button shows the panel; unchecking it hides the panel, and that is when
            // the parameters are saved.
            Field<DevExpress.XtraEditors.CheckButton>(fm, "checkButton1").Checked = true;
            fill?.Invoke();
            Field<DevExpress.XtraEditors.CheckButton>(fm, "checkButton1").Checked = false;
        }

        [Fact]
        public void SheetA_CountsPagesAndKeepsPanelParameters()
        {
            // из списка владельцев (без колонки отметок) пользователь переходит к листу А
            Assert.Empty(Print(1, fm =>
            {
                Panel(fm, () =>
                {
                    Field<DevExpress.XtraEditors.TextEdit>(fm, "txtNal").Text = "ИФНС по Тестовскому району";
                    Field<DevExpress.XtraEditors.TextEdit>(fm, "txtNalkod").Text = "6601";
                    Field<DevExpress.XtraEditors.CheckEdit>(fm, "checkEdit1").Checked = true;
                });
                Field<DevExpress.XtraEditors.ComboBoxEdit>(fm, "comboBoxEdit1").SelectedIndex = 2;
            }));
            string doc = Text(Doc()).Replace("\r", "");
            // The codes come from the seeded set_Org, and the first page is numbered "001".
            Assert.Contains("6601234567\\par\n660101001\\par\n65701000\\par\n001\\par\nАдминистрация Тестового сельсовета", doc);   // ИНН, КПП, ОКТМО, номер страницы
            // The page count is 6: one page for sheet A, one for each of the 2 plots and one for
            // each of the 3 rights.
            Assert.Contains("ИФНС по Тестовскому району\\par\n6601\\par\n6\\par", doc);   // [str]: лист А + 2 участка + 3 права
            // A new form in another mode reads back the tax office code that was saved when the
            // panel was hidden.
            using (var fm = new formOtchetZumo(2))
            {
                fm.Show();
                Assert.Equal("6601", Field<DevExpress.XtraEditors.TextEdit>(fm, "txtNalkod").Text);
            }
        }

        [Fact]
        public void SheetB_FirstRunWithoutSavedParameters()
        {
            // панель параметров ни разу не закрывалась: записи zumo_strnum еще нет; у организации, как после первого запуска, нет кодов
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(s);
                // Clears all three codes so the report has no organisation codes to print.
                org.INN = org.KPP = org.OKTMO = null;
                s.Save(org);
            }
            // Mode 3 runs without ever opening the panel, so no parameters have been saved.
            Assert.Empty(Print(3));
            string doc = Text(Doc()).Replace("\r", "");
            // Empty codes leave bare \par lines, the year is the current one and the page number
            // is three blanks.
            Assert.Contains("\\par\n\\par\n" + DateTime.Now.Year + "\\par\n   \\par\n66:01:0101001:15\\par", doc);   // пустые коды, страницы без номеров
        }

        [Fact]
        public void SheetG_OnePagePerRight()
        {
            // The panel is opened and hidden with nothing filled in, which creates saved
            // parameters.
            Assert.Empty(Print(5, fm => Panel(fm)));
            string doc = Text(Doc());
            // Three page breaks, one per right; \b stops longer control words that begin with
            // \page from being counted.
            Assert.Equal(3, Regex.Matches(doc, @"\\page\b").Count);
            // Ivanov holds two rights and so is named on two pages.
            Assert.Equal(2, Regex.Matches(doc, "Иванов Иван Иванович").Count);
            Assert.Contains("Петрова Мария Сергеевна", doc);
        }

        [Fact]
        public void SheetG_OrganisationOwnerWithoutDocument()
        {
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                s.Save(new set_VladZumo(s) { uch = s.FindObject<set_UchZumo>(new BinaryOperator("kadnum", "66:01:0101002:7")), p = new set_PeopleZumo(s) { name = "ООО Ромашка", inn = "6601000005", kpp = "660101001" }, dolch = 1, dolzn = 1 });
            Assert.Empty(Print(5, fm => Panel(fm)));
            // без вида документа; ИНН из 10 цифр занимает ячейки слева
            Assert.Contains("ООО Ромашка\\par\n\\par\n\\par\n\\par\n6601000005  \\par\n660101001\\par", Text(Doc()).Replace("\r", ""));
        }
    }
}
