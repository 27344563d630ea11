using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalvoTia;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Xunit;

namespace ReestrImu.Tests
{
    /// <summary>Реестр имущества (J4-J7): formMain, formEdit_Imu и их формы на временных базах SQLite.</summary>
    [Collection("Globals")]
    public class RegisterTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "reg-" + Guid.NewGuid().ToString("N"));

        public RegisterTests()
        {
            Directory.CreateDirectory(_dir);
            SOLRILIAGlobal.oXpo.Connection_stringSQL = SQLiteConnectionProvider.GetConnectionString(Path.Combine(_dir, "ReestrImuBase.s3db"));
            SOLRILIAGlobal.oXpo.Connection_stringLocal = SQLiteConnectionProvider.GetConnectionString(Path.Combine(_dir, "LocalSettingsDB.s3db"));
        }

        public void Dispose() { try { Directory.Delete(_dir, true); } catch (IOException) { } }

        private static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Выполняет действие; каждое открывшееся модальное окно отдается act, окна сообщений
        /// закрываются ответом answer. Возвращает тексты сообщений.
        /// </summary>
        private static List<string> Modal(Action trigger, Action<Form> act = null, DialogResult answer = DialogResult.OK)
        {
            var messages = new List<string>();
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());    // уже открытые окна - не этого действия
            Exception failure = null;
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!f.Visible || !f.Modal || !seen.Add(f)) continue;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        messages.Add(text == null ? f.Text : (string)text.GetValue(f));
                        f.DialogResult = answer;
                        f.Close();
                        continue;
                    }
                    try { act?.Invoke(f); } catch (Exception ex) { failure = failure ?? ex; }
                    if (!f.IsDisposed && f.Visible) f.Close();    // окно, которое действие не закрыло
                }
            };
            t.Start();
            try { trigger(); } finally { t.Stop(); t.Dispose(); }
            if (failure != null) throw new Exception("dialog", failure);
            return messages;
        }

        private static int _holder, _nd, _dv, _grpBuild, _grpStruct, _grpCar;

        /// <summary>Организация, разделы с группами, тип реестра, тип файла, балансодержатель; адреса в локальной базе.</summary>
        private static void Seed()
        {
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                s.UpdateSchema();                       // как Form1.SetFirstData
                var org = new set_Org(s) { g_id = Guid.NewGuid().ToString(), Name = "Администрация" };
                org.Save();
                SOLRILIAGlobal.oXpo.Org = org;
                var nd = new set_RazdelImu(s) { Kod = "1", Name = "Недвижимое имущество", EnumRazdelImu = 0 };
                var dv = new set_RazdelImu(s) { Kod = "2", Name = "Движимое имущество", EnumRazdelImu = 1 };
                s.Save(nd); s.Save(dv);
                var b = new set_PodRazdelImu(s) { Kod = "1", Index = 1, Name = "Здания", RazdelImu = nd };
                var st = new set_PodRazdelImu(s) { Kod = "2", Index = 2, Name = "Сооружения", RazdelImu = nd };
                var car = new set_PodRazdelImu(s) { Kod = "3", Index = 1, Name = "Машины", RazdelImu = dv };
                s.Save(b); s.Save(st); s.Save(car);
                s.Save(new set_TypeReestr(s) { Kod = "1", Index = 1, Name = "Реестр Казны", fl_def = true });
                s.Save(new set_FileType(s) { Extension = "txt", Name = "Документ TXT", ImageIndex = 4 });
                var h = new set_Kontragent(s) { Name = "Школа №1", FullName = "МБОУ Школа №1", FlBalans = true, Org = org };
                h.Save();
                _holder = h.Oid; _nd = nd.Oid; _dv = dv.Oid; _grpBuild = b.Oid; _grpStruct = st.Oid; _grpCar = car.Oid;
            }
            using (Session s = SOLRILIAGlobal.oXpo.Get_SessionLocal())
            {
                s.Save(new set_Regions(s) { aoguid = "R", formalname = "Новосибирская", shortname = "обл", bydefault = true });
                s.Save(new set_Kladr(s) { guid = "C", name = "Бердск", shortname = "г", parent = "R", lvl = 4 });
                s.Save(new set_Kladr(s) { guid = "S1", name = "Ленина", shortname = "ул", parent = "C", lvl = 7 });
                s.Save(new set_Kladr(s) { guid = "S2", name = "Мира", shortname = "ул", parent = "C", lvl = 7 });
            }
        }

        /// <summary>Карточка, как ее открывает formMain.EditImu: раздел узла дерева и балансодержатель строки.</summary>
        private static formEdit_Imu OpenCard(int id, int razdel, int podrazdel = -1)
        {
            Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
            var f = new formEdit_Imu(id, s.GetObjectByKey<set_RazdelImu>(razdel),
                podrazdel == -1 ? null : s.GetObjectByKey<set_PodRazdelImu>(podrazdel), s.GetObjectByKey<set_Kontragent>(_holder));
            Assert.Empty(Modal(() => f.Show()));
            return f;
        }

        private static List<string> SaveCard(Form f) { return Modal(() => Call(f, "btnSave_Click", null, EventArgs.Empty)); }

        private static DevExpress.XtraGrid.Views.Grid.GridView View(object form, string name) { return Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, name); }

        private static List<string> Names(DevExpress.XtraGrid.Views.Grid.GridView gv)
        {
            return Enumerable.Range(0, gv.RowCount).Select(h => (string)gv.GetRowCellValue(h, "Name")).OrderBy(n => n).ToList();
        }

        /// <summary>Карточки "Школы №1": две недвижимые (одна выбыла до рабочей даты), одна движимая; история первой.</summary>
        private static void SeedCards()
        {
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                var h = s.GetObjectByKey<set_Kontragent>(_holder);
                var school = new set_ImuNeDvij(s) { Name = "Здание школы", NumReestr = "1", CenaBalans = 1000, Adres = "ул Мира, 5", DateReestrIn = new DateTime(2020, 1, 1), Balansoderjatel = h, PodRazdelImu = s.GetObjectByKey<set_PodRazdelImu>(_grpBuild) };
                school.Save();
                new set_ImuNeDvij(s) { Name = "Забор", NumReestr = "2", CenaBalans = 500, DateReestrIn = new DateTime(2020, 1, 1), DateReestrOut = new DateTime(2021, 1, 1), Balansoderjatel = h, PodRazdelImu = s.GetObjectByKey<set_PodRazdelImu>(_grpStruct) }.Save();
                new set_ImuDvij(s) { Name = "Автобус", NumReestr = "3", CenaBalans = 700, Balansoderjatel = h, PodRazdelImu = s.GetObjectByKey<set_PodRazdelImu>(_grpCar) }.Save();
                s.Save(new set_ImuHistory(s) { imu = school, date = new DateTime(2020, 1, 1), user = "Администратор", fieldname = "CenaBalans", caption = 1000m });
                var other = new set_Org(s) { Name = "Другая" };
                other.Save();
                new set_Kontragent(s) { Name = "Чужой", FlBalans = true, Org = other }.Save();
            }
        }

        [Fact]
        public void CardNumberIsProposedFromHighestAndDuplicateOrEmptyFieldsAreRefused()
        {
            Seed();
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                s.Save(new set_ImuNeDvij(s) { Name = "А", NumReestr = "9", PodRazdelImu = s.GetObjectByKey<set_PodRazdelImu>(_grpBuild) });
                s.Save(new set_ImuDvij(s) { Name = "Б", NumReestr = "12", PodRazdelImu = s.GetObjectByKey<set_PodRazdelImu>(_grpCar) });
            }
            var f = OpenCard(-1, _nd);
            var num = Field<DevExpress.XtraEditors.TextEdit>(f, "txtNumReestr");
            Assert.Equal("13", num.Text);

            Assert.Single(SaveCard(f));                     // без наименования
            Assert.False(f.FlagOK);
            Field<DevExpress.XtraEditors.TextEdit>(f, "txtName").Text = "Гараж";
            num.Text = "9";
            Assert.Contains("уже имеется", Assert.Single(SaveCard(f)));
            Assert.False(f.FlagOK);
            num.Text = "13";
            Assert.Empty(SaveCard(f));
            Assert.True(f.FlagOK);
        }
    }
}
