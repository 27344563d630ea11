/*
 * Tests the Service page against a temp folder that is both the program base directory and the
 * home of both SQLite databases. Settings are saved through the settings dialog and read back the
 * way a fresh start reads them. The query console shows results and errors. Backup writes and
 * rotates archive files. The manual update check reports a newer feed version. InBaseFolder runs
 * Form1 with the settings file copied in, under ru-RU and with the folder as working directory,
 * and restores culture and working directory afterwards.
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
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace ReestrImu.Tests
{
    /// <summary>Страница "Сервис" (J17-J19): настройки, консоль запросов, архивирование, обновление.</summary>
    [Collection("Globals")]
    public class ServiceTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "service-" + Guid.NewGuid().ToString("N"));

        public ServiceTests()
        {
            Directory.CreateDirectory(_dir);
            // The base directory is pointed at the temp folder as well, so the default template
            // folder and the Archive folder are created inside it.
            SOLRILIAGlobal.oApp.BaseDirectory = _dir;
            SOLRILIAGlobal.oXpo.Connection_stringSQL = SQLiteConnectionProvider.GetConnectionString(Path.Combine(_dir, "ReestrImuBase.s3db"));
            SOLRILIAGlobal.oXpo.Connection_stringLocal = SQLiteConnectionProvider.GetConnectionString(Path.Combine(_dir, "LocalSettingsDB.s3db"));
        }

        public void Dispose() { try { Directory.Delete(_dir, true); } catch (IOException) { } }

        private static T Field<T>(object o, string name)
        {
            // Unlike the register tests, only non-public instance fields are searched.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        private static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
        }

        [Fact]
        public void SettingsSavedWithOkAreReadBackAtNextStart()
        {
            // The settings storage must be filled before the dialog opens, since the dialog's
            // edits read their values from it.
            SOLRILIAGlobal.oFuncXpo.FillSettingsParameters();
            string tpl = Path.Combine(_dir, "Шаблоны") + Path.DirectorySeparatorChar;
            using (var fm = new formProgramSettings())
            {
                var edits = Field<Dictionary<string, BaseEdit>>(fm, "edits");
                // The default template folder is Templates under the base directory, with a
                // trailing separator.
                Assert.Equal(Path.Combine(_dir, "Templates") + Path.DirectorySeparatorChar, edits["TemplatesDir"].Text);
                edits["TemplatesDir"].Text = tpl;
                ((CheckEdit)edits["FlLoging"]).Checked = true;
                // OK writes the settings and sets DialogResult; the global AppParam already
                // carries the new folder before any restart.
                Call(fm, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(System.Windows.Forms.DialogResult.OK, fm.DialogResult);
            }
            Assert.Equal(tpl, SOLRILIAGlobal.oApp.AppParam.TemplatesDir);
            // следующий запуск: Form1_Load -> FillSettingsParameters, FillAppParam
            SOLRILIAGlobal.oFuncXpo.FillSettingsParameters();
            // A fresh FillAppParam returns the edited values and, for the license service, the
            // value the dialog never touched.
            cls_AppParam ap = SOLRILIAGlobal.oFuncXpo.FillAppParam();
            Assert.Equal(tpl, ap.TemplatesDir);
            Assert.True(ap.FlLoging);
            Assert.Equal("http://127.0.0.1/GetLicense.asmx", ap.Service_GetLicense);
        }

        [Fact]
        public void QueryConsoleListsRowsAndShowsError()
        {
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                s.Save(new set_Org(s) { Name = "Администрация" });
            using (var fm = new form_RunQuery(-1))
            {
                var query = Field<MemoEdit>(fm, "txtQuery");
                var status = Field<LabelControl>(fm, "lblStatus");
                query.Text = "select Name from set_Org";
                Call(fm, "btnRun_Click", null, EventArgs.Empty);
                // A successful query binds a DataTable named after the selected columns, here one
                // row for the single saved organization.
                var table = (DataTable)Field<GridControl>(fm, "gridControlResult").DataSource;
                Assert.Equal("Name", table.Columns[0].ColumnName);
                Assert.Equal("Администрация", Assert.Single(table.Select())[0]);
                Assert.Equal(1, Field<GridView>(fm, "gridViewResult").RowCount);

                query.Text = "select Name from no_such_table";
                Call(fm, "btnRun_Click", null, EventArgs.Empty);
                // A failing query writes "Ошибка: " and the database error text, which names the
                // missing table, into the status label.
                Assert.StartsWith("Ошибка: ", status.Text);
                Assert.Contains("no_such_table", status.Text);
                // The previous result is unbound, so a failed query never leaves old rows on
                // screen.
                Assert.Null(Field<GridControl>(fm, "gridControlResult").DataSource);
            }
        }

        [Fact]
        public void BackupWritesZipArchiveAndListsItsDate()
        {
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                s.Save(new set_Org(s) { Name = "Администрация" });
            InBaseFolder(fm =>
            {
                // The archive is made with the dialog answered OK, and the assertion requires the
                // call to report nothing.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Call(fm, "barBtnBasePack_ItemClick", null, null)));
                string zip = Assert.Single(Directory.GetFiles(Path.Combine(_dir, "Archive")));
                // The name is ReestrBase_ followed by day_month_year_hour_minute_second. The hour
                // is matched with \d+ because it may have one digit.
                Assert.Matches(@"ReestrBase_\d\d_\d\d_\d{4}_\d+_\d\d_\d\d\.7z$", zip);
                // The file ends in .7z but starts with the two bytes PK, the ZIP local header
                // signature.
                Assert.Equal("PK", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(zip), 0, 2));
                Call(fm, "LoadArchive");
                var date = (DateTime)Field<DevExpress.XtraBars.BarEditItem>(fm, "barEditItemBaseTimeSave").EditValue;
                // LoadArchive fills the date list, and the selected date must be one of its items.
                Assert.Contains(date, Field<DevExpress.XtraEditors.Repository.RepositoryItemComboBox>(fm, "repositoryItemComboBoxBaseTimeSave").Items.Cast<object>());
                // "Восстановить" (RestoreBase) строит имя архива из выбранной даты так же
                Assert.Equal(Path.GetFileName(zip), "ReestrBase_" + date.ToString().Replace(" ", "_").Replace(".", "_").Replace(":", "_") + ".7z");
            });
        }

        /// <summary>Form1 started in a base folder with its settings file, under the ru-RU culture, as the program runs.</summary>
        private void InBaseFolder(Action<Form1> act)
        {
            Directory.CreateDirectory(Path.Combine(_dir, "settings"));
            // The settings file is copied from the test output folder into settings under the base
            // folder, where Form1 is started.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings", "XpoSettingsDB.xml"), Path.Combine(_dir, "settings", "XpoSettingsDB.xml"));
            string cwd = Directory.GetCurrentDirectory();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The working directory is switched as well, so whatever Form1 resolves against it
            // lands in the temp folder.
            Directory.SetCurrentDirectory(_dir);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            try
            {
                // The form is only constructed, never shown, and it is disposed after act.
                using (var fm = new Form1()) act(fm);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Directory.SetCurrentDirectory(cwd);
            }
        }

        [Fact]
        public void BackupShiftsRankedArchivesWhenQuarterExpires()
        {
            // Thirteen ranked archives: four weekly, two monthly, three quarterly and four yearly
            // slots, each with a file and a settings row.
            string[] ranks = { "w1", "w2", "w3", "w4", "m1", "m2", "q1", "q2", "q3", "y1", "y2", "y3", "y4" };
            string archive = Path.Combine(_dir, "Archive");
            Directory.CreateDirectory(archive);
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                foreach (string r in ranks)
                {
                    File.WriteAllText(Path.Combine(archive, "ReestrBase_" + r + ".7z"), r);
                    // Every row is one day old except q3, which is dated 14 months and a day back;
                    // this is what triggers the quarterly shift.
                    s.Save(new Base_Settings(s) { Name = "ReestrBase_" + r + ".7z", Param = r, Date = DateTime.Now.AddMonths(r == "q3" ? -14 : 0).AddDays(-1) });
                }
            InBaseFolder(fm => Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Call(fm, "barBtnBasePack_ItemClick", null, null))));
            // w4, m2 and q3 are dropped with their files; each tier's top moves up into the next
            Dictionary<string, string> rows;
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                rows = new XPCollection<Base_Settings>(s).ToDictionary(b => b.Param, b => b.Name);
            Assert.Equal("ReestrBase_m1.7z", rows["q1"]);
            Assert.Equal("ReestrBase_w3.7z", rows["m1"]);
            // The y4 slot keeps its own file.
            Assert.Equal("ReestrBase_y4.7z", rows["y4"]);
            Assert.Equal(new[] { "m1", "q1", "q2", "w1", "w2", "w3", "y1", "y2", "y3", "y4" },
                Directory.GetFiles(archive, "ReestrBase_??.7z").Select(f => f.Substring(f.Length - 5, 2)).OrderBy(r => r));
        }

        [Fact]
        public void ManualUpdateReportsNewerVersionOfFeedAtSettingAddress()
        {
            Version v = typeof(Form1).Assembly.GetName().Version;
            string feed = Path.Combine(_dir, "ReestrImu.Update.xml");
            // The feed offers the running assembly's version with its build number raised by one,
            // so it is always newer.
            File.WriteAllText(feed, "<item><version>" + new Version(v.Major, v.Minor, v.Build + 1, 0) + "</version><url>http://127.0.0.1/ReestrImu.zip</url></item>");
            // AppParam is replaced wholesale, and the update address is the feed file's file URI.
            SOLRILIAGlobal.oApp.AppParam = new cls_AppParam { Service_to_Updates = new Uri(feed).AbsoluteUri };
            using (var fm = new Form1())
            {
                Call(fm, "btnUpdate_ItemClick", null, null);
                // сообщение показывается из фонового потока (Task.Run)
                string caption = null;
                // The check reports from a background task, so for up to 20 seconds the loop pumps
                // messages every 50 ms until a modal window appears.
                for (DateTime end = DateTime.Now.AddSeconds(20); caption == null && DateTime.Now < end; Thread.Sleep(50))
                {
                    Application.DoEvents();
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        if (f.Modal) { caption = f.Text; f.BeginInvoke((Action)f.Close); }
                }
                Assert.Equal("Доступно обновление", caption);
            }
        }
    }
}
