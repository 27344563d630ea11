/*
 * Drives the property register through its real forms, against SQLite databases created per test
 * in a temp folder. The constructor points the global XPO connection strings at that folder. Seed
 * and SeedCards then write sections, groups, holders, cards and address classifier rows, and store
 * their keys in static fields for later lookups. OpenRegister and OpenCard open forms the way the
 * main window does. Handlers and private fields are reached through Call and Field, and Modal
 * answers or drives every modal dialog a handler opens. The handler can therefore run
 * synchronously while the test still checks which messages appeared.
 */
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
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test gets its own folder and
        /// its own two database files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "reg-" + Guid.NewGuid().ToString("N"));

        public RegisterTests()
        {
            Directory.CreateDirectory(_dir);
            // The Globals collection keeps these tests from running in parallel with other tests
            // that rewrite the same global connection strings.
            SOLRILIAGlobal.oXpo.Connection_stringSQL = SQLiteConnectionProvider.GetConnectionString(Path.Combine(_dir, "ReestrImuBase.s3db"));
            SOLRILIAGlobal.oXpo.Connection_stringLocal = SQLiteConnectionProvider.GetConnectionString(Path.Combine(_dir, "LocalSettingsDB.s3db"));
        }

        /// <summary>
        /// A failed delete of the folder is ignored so that cleanup never fails a test that
        /// otherwise passed.
        /// </summary>
        public void Dispose() { try { Directory.Delete(_dir, true); } catch (IOException) { } }

        private static object Call(object o, string method, params object[] args)
        {
            // The method is found by name among public and non-public instance methods, and its
            // return value is passed back (null for void handlers). An overloaded name makes
            // GetMethod throw, and an exception inside the handler arrives wrapped in
            // TargetInvocationException.
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        private static T Field<T>(object o, string name)
        {
            // Reads a public or private instance field by name and casts it to T; a wrong name
            // makes GetField return null and the call fail.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Выполняет действие; каждое открывшееся модальное окно отдается act, окна сообщений
        /// закрываются ответом answer. Возвращает тексты сообщений.
        /// </summary>
        private static List<string> Modal(Action trigger, Action<Form> act = null, DialogResult answer = DialogResult.OK)
        {
            var messages = new List<string>();
            // The snapshot holds forms that were open before the trigger, so forms already on
            // screen (an outer dialog, for example) are never answered or closed by this call.
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());    // уже открытые окна - не этого действия
            Exception failure = null;
            // This is the Windows Forms timer, whose Tick runs on the UI thread. It fires from
            // inside the message loop of the dialog the trigger is blocked in, which lets a dialog
            // be handled while ShowDialog has not yet returned.
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // The open-forms list is copied because closing a form inside the loop changes the
                // collection.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // seen.Add both tests and records the form, so each new modal dialog is
                    // handled exactly once even though the timer ticks again every 50 ms.
                    if (!f.Visible || !f.Modal || !seen.Add(f)) continue;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // The text comes from the private msgbox_text field when the message box
                        // type has one; otherwise the window caption is recorded.
                        var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        messages.Add(text == null ? f.Text : (string)text.GetValue(f));
                        // Setting DialogResult before Close makes the code that showed the box
                        // receive answer, for example Yes to confirm a delete.
                        f.DialogResult = answer;
                        f.Close();
                        continue;
                    }
                    // Only the first exception from act is kept, and it is not thrown inside the
                    // tick handler. Throwing there would escape into the message loop instead of
                    // into the test.
                    try { act?.Invoke(f); } catch (Exception ex) { failure = failure ?? ex; }
                    // Closing a dialog that act left open ends the ShowDialog call, so the trigger
                    // can return instead of hanging.
                    if (!f.IsDisposed && f.Visible) f.Close();    // окно, которое действие не закрыло
                }
            };
            t.Start();
            // The timer is stopped even when the trigger throws, so it cannot go on closing forms
            // in later steps.
            try { trigger(); } finally { t.Stop(); t.Dispose(); }
            // The first failure inside a dialog is rethrown here as the inner exception, after the
            // trigger has returned.
            if (failure != null) throw new Exception("dialog", failure);
            return messages;
        }

        /// <summary>
        /// These hold the Oids written by Seed in the current test's database; OpenCard, SeedCards
        /// and the tests look objects up by them.
        /// </summary>
        private static int _holder, _nd, _dv, _grpBuild, _grpStruct, _grpCar;

        /// <summary>Организация, разделы с группами, тип реестра, тип файла, балансодержатель; адреса в локальной базе.</summary>
        private static void Seed()
        {
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                // The database file is new for every test, so the schema must be created before
                // the first object is saved.
                s.UpdateSchema();                       // как Form1.SetFirstData
                var org = new set_Org(s) { g_id = Guid.NewGuid().ToString(), Name = "Администрация" };
                org.Save();
                // Setting the global organization matters because J4 expects the holder list to
                // show only this organization's holder, not the one SeedCards adds under another
                // organization.
                SOLRILIAGlobal.oXpo.Org = org;
                var nd = new set_RazdelImu(s) { Kod = "1", Name = "Недвижимое имущество", EnumRazdelImu = 0 };
                var dv = new set_RazdelImu(s) { Kod = "2", Name = "Движимое имущество", EnumRazdelImu = 1 };
                s.Save(nd); s.Save(dv);
                var b = new set_PodRazdelImu(s) { Kod = "1", Index = 1, Name = "Здания", RazdelImu = nd };
                var st = new set_PodRazdelImu(s) { Kod = "2", Index = 2, Name = "Сооружения", RazdelImu = nd };
                var car = new set_PodRazdelImu(s) { Kod = "3", Index = 1, Name = "Машины", RazdelImu = dv };
                s.Save(b); s.Save(st); s.Save(car);
                s.Save(new set_TypeReestr(s) { Kod = "1", Index = 1, Name = "Реестр Казны", fl_def = true });
                // With a txt file type present, the .txt document attached in J6 is stored with
                // this type.
                s.Save(new set_FileType(s) { Extension = "txt", Name = "Документ TXT", ImageIndex = 4 });
                var h = new set_Kontragent(s) { Name = "Школа №1", FullName = "МБОУ Школа №1", FlBalans = true, Org = org };
                h.Save();
                // The Oids are read only after the saves, when the new objects have their keys.
                _holder = h.Oid; _nd = nd.Oid; _dv = dv.Oid; _grpBuild = b.Oid; _grpStruct = st.Oid; _grpCar = car.Oid;
            }
            using (Session s = SOLRILIAGlobal.oXpo.Get_SessionLocal())
            {
                // The local database gets a small address tree: region R, city C under it, and
                // streets S1 and S2 under C. J6 picks S2 and house 5.
                s.Save(new set_Regions(s) { aoguid = "R", formalname = "Новосибирская", shortname = "обл", bydefault = true });
                s.Save(new set_Kladr(s) { guid = "C", name = "Бердск", shortname = "г", parent = "R", lvl = 4 });
                s.Save(new set_Kladr(s) { guid = "S1", name = "Ленина", shortname = "ул", parent = "C", lvl = 7 });
                s.Save(new set_Kladr(s) { guid = "S2", name = "Мира", shortname = "ул", parent = "C", lvl = 7 });
            }
        }

        /// <summary>Карточка, как ее открывает formMain.EditImu: раздел узла дерева и балансодержатель строки.</summary>
        private static formEdit_Imu OpenCard(int id, int razdel, int podrazdel = -1)
        {
            // The session is not disposed here, because the section, group and holder handed to
            // the form belong to it.
            Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
            // The default -1 for podrazdel means no group is passed, as when a section node rather
            // than a group node is focused.
            var f = new formEdit_Imu(id, s.GetObjectByKey<set_RazdelImu>(razdel),
                podrazdel == -1 ? null : s.GetObjectByKey<set_PodRazdelImu>(podrazdel), s.GetObjectByKey<set_Kontragent>(_holder));
            // Show runs under Modal so that any message raised while the card loads fails the test
            // through Assert.Empty.
            Assert.Empty(Modal(() => f.Show()));
            return f;
        }

        /// <summary>
        /// Presses Save through its handler and returns the message texts; an empty list means the
        /// card was accepted without any message.
        /// </summary>
        private static List<string> SaveCard(Form f) { return Modal(() => Call(f, "btnSave_Click", null, EventArgs.Empty)); }

        /// <summary>
        /// "Реестр Имущества" главного окна: Form1.barBtnRMI_ItemClick делает formMain дочерним окном.
        /// Form1 не показывается (показ начал бы вход в программу), поэтому Load дочернего окна,
        /// который Mono поднимает лишь при видимом родителе, вызывается здесь.
        /// </summary>
        private static formMain OpenRegister()
        {
            var main = new Form1();
            Assert.Empty(Modal(() => Call(main, "barBtnRMI_ItemClick", null, null)));
            // Single also asserts that the click opened exactly one child window.
            var fm = (formMain)main.MdiChildren.Single();
            Assert.Empty(Modal(() => Call(fm, "formMain_Load", null, EventArgs.Empty)));
            return fm;
        }

        private static DevExpress.XtraGrid.Views.Grid.GridView View(object form, string name) { return Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, name); }

        private static List<string> Names(DevExpress.XtraGrid.Views.Grid.GridView gv)
        {
            // Row handles 0 to RowCount-1 are the visible rows after filtering, and the names are
            // sorted so the comparisons do not depend on grid sort order.
            return Enumerable.Range(0, gv.RowCount).Select(h => (string)gv.GetRowCellValue(h, "Name")).OrderBy(n => n).ToList();
        }

        private static void Focus(formMain fm, string node)
        {
            var tree = Field<DevExpress.XtraTreeList.TreeList>(fm, "treeListRazdelImu");
            // Only root nodes and their direct children are searched, by the text in the first
            // column. Single throws when no node, or more than one, carries that text.
            tree.SetFocusedNode(tree.Nodes.Concat(tree.Nodes.SelectMany(n => n.Nodes)).Single(n => n.GetValue(0).ToString() == node));
        }

        /// <summary>Карточки "Школы №1": две недвижимые (одна выбыла до рабочей даты), одна движимая; история первой.</summary>
        private static void SeedCards()
        {
            // Two real-estate cards (the fence has an out date of 2021-01-01), one movable card,
            // one history row for the school, and a second organization whose holder must stay
            // hidden.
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
        public void J4_RegisterShowsTreeHoldersFilteredCardsFooterFindAndHistory()
        {
            Seed();
            SeedCards();
            var fm = OpenRegister();
            var tree = Field<DevExpress.XtraTreeList.TreeList>(fm, "treeListRazdelImu");
            // Root nodes come in section order: real estate, then movable property.
            Assert.Equal(new[] { "Недвижимое имущество", "Движимое имущество" }, tree.Nodes.Select(n => n.GetValue(0).ToString()));
            Assert.Equal(new[] { "Здания", "Сооружения" }, tree.Nodes[0].Nodes.Select(n => n.GetValue(0).ToString()));
            // The holder of the other organization is absent, which shows the holder list is
            // limited to the global organization.
            Assert.Equal(new[] { "Школа №1" }, Names(View(fm, "gridViewBalansoderjatel")));

            // история закрыта; Dock, который при этом задает программа, панели не сдвигает: их размещает контейнер
            Assert.Equal(DockStyle.None, Field<DevExpress.XtraEditors.SplitContainerControl>(fm, "splitContainerControl3").Panel1.Dock);

            var gv = View(fm, "gridViewImu");
            // Both real-estate cards of the section are listed, including the fence that left the
            // register.
            Assert.Equal(new[] { "Забор", "Здание школы" }, Names(gv));
            // подвал: балансовая стоимость того, что числится на рабочую дату
            Assert.Equal(string.Format("{0:n2}", 1000m), Call(gv, "GetSummaryText", gv.Columns["CenaBalans"]));
            Focus(fm, "Сооружения");
            // Focusing a group narrows the cards to that group, and focusing the movable section
            // shows only the bus.
            Assert.Equal(new[] { "Забор" }, Names(gv));
            Focus(fm, "Движимое имущество");
            Assert.Equal(new[] { "Автобус" }, Names(gv));

            Focus(fm, "Недвижимое имущество");
            // The find panel is switched on before the find text is set; the text "школ" then
            // keeps only the school building.
            Field<DevExpress.XtraEditors.CheckButton>(fm, "chkbtnFind").Checked = true;
            Call(gv, "SetFindText", "школ");
            Assert.Equal(new[] { "Здание школы" }, Names(gv));

            // The history button toggles the panel, so it is pressed only when the panel is
            // closed; the panel then shows the focused card's history row.
            if (!Field<bool>(fm, "_ViewHistory")) Call(fm, "btnViewHistory_Click", null, EventArgs.Empty);
            Assert.Equal("CenaBalans", View(fm, "gridViewHistory").GetRowCellValue(0, "fieldname"));

            // раскладка таблицы сохраняется при закрытии реестра и восстанавливается при открытии - в папке
            // StartupPath\tmp\ (formMain.ShablonLayoutOnXml); эту папку создает старт (Form1_Load -> FillSettingsParameters)
            string dir = SOLRILIAGlobal.oApp.BaseDirectory;
            // Any existing tmp folder is removed first, so the next assertion proves that
            // FillSettingsParameters creates it.
            foreach (string d in Directory.GetDirectories(dir).Where(d => Path.GetFileName(d).ToLower() == "tmp")) Directory.Delete(d, true);
            SOLRILIAGlobal.oFuncXpo.FillSettingsParameters();
            Assert.Contains("tmp", Directory.GetDirectories(dir).Select(Path.GetFileName));
            try
            {
                // The width must differ from 144 beforehand; otherwise a restore could not be told
                // apart from the default layout.
                Assert.NotEqual(144, gv.Columns["Name"].Width);
                gv.Columns["Name"].Width = 144;
                // Closing the register writes the layout file, and a freshly opened register must
                // read the changed column width back.
                Assert.Empty(Modal(() => Call(fm, "formMain_FormClosing", null, new FormClosingEventArgs(CloseReason.UserClosing, false))));
                Assert.Equal(144, View(OpenRegister(), "gridViewImu").Columns["Name"].Width);
            }
            finally { foreach (string f in Directory.GetFiles(Path.Combine(Application.StartupPath, "tmp"), "shablon_Main_*.xml")) File.Delete(f); }
        }

        [Fact]
        public void J5_HoldersAreAddedEditedAndDeleted()
        {
            Seed();
            var fm = OpenRegister();
            var gv = View(fm, "gridViewBalansoderjatel");
            // The new-holder dialog gets a name and is saved through its own Save handler; the new
            // holder then appears in the grid and is focused.
            Modal(() => Call(fm, "btnBalansoderjatelNew_Click", null, EventArgs.Empty), d =>
            {
                Field<DevExpress.XtraEditors.TextEdit>(d, "txtName").Text = "Детский сад";
                SaveCard(d);
            });
            Assert.Equal(new[] { "Детский сад", "Школа №1" }, Names(gv));
            Assert.Equal("Детский сад", gv.GetFocusedRowCellValue("Name"));
            // Edit works on the focused row, which is the holder just added.
            Modal(() => Call(fm, "btnBalansoderjatelEdit_Click", null, EventArgs.Empty), d =>
            {
                Field<DevExpress.XtraEditors.TextEdit>(d, "txtName").Text = "Детский сад №2";
                SaveCard(d);
            });
            Assert.Equal(new[] { "Детский сад №2", "Школа №1" }, Names(gv));
            // Delete asks for confirmation. Answering Yes removes the holder, and Single checks
            // that that question was the only message.
            Assert.Single(Modal(() => Call(fm, "btnBalansoderjatelDelete_Click", null, EventArgs.Empty), null, DialogResult.Yes));
            Assert.Equal(new[] { "Школа №1" }, Names(gv));
        }

        [Fact]
        public void J6_CardWithAddressAndDocumentIsAddedEditedAndDeleted()
        {
            Seed();
            SeedCards();
            // The document file written here is attached to the new card, and its stored bytes are
            // compared with this text later.
            string file = Path.Combine(_dir, "акт.txt");
            File.WriteAllText(file, "акт приема");
            var fm = OpenRegister();
            var gv = View(fm, "gridViewImu");
            // Focusing the Здания group makes the new card belong to it and to the real-estate
            // section.
            Focus(fm, "Здания");
            Modal(() => Call(fm, "btnControlImuNew_Click", null, EventArgs.Empty), f =>
            {
                Field<DevExpress.XtraEditors.TextEdit>(f, "txtName").Text = "Спортзал";
                Field<DevExpress.XtraEditors.CalcEdit>(f, "calcCenaBalans").Value = 300m;
                Field<DevExpress.XtraEditors.DateEdit>(f, "dateDateReestrIn").DateTime = new DateTime(2022, 5, 1);
                var adres = Field<DevExpress.XtraEditors.ButtonEdit>(f, "btnEditND_Adres");
                // In the address dialog the focused row is clicked, then street S2 is focused and
                // clicked. After house 5 is typed, simpleButton2 confirms, giving the address
                // asserted after saving.
                Modal(() => Call(f, "btnEditND_Adres_ButtonClick", adres, null), k =>
                {
                    var kv = View(k, "gridViewKladr");
                    Call(k, "gridView1_RowClick", kv, null);
                    kv.FocusedRowHandle = kv.LocateByValue("guid", "S2");
                    Call(k, "gridView1_RowClick", kv, null);
                    Field<DevExpress.XtraEditors.TextEdit>(k, "textHouse").Text = "5";
                    Call(k, "simpleButton2_Click", null, EventArgs.Empty);
                });
                // DocImuEdit opens the document dialog, where a number is entered, the file is
                // attached, and the document is saved into the card's incoming list.
                Modal(() => Call(f, "DocImuEdit", 0, true), d =>
                {
                    Field<DevExpress.XtraEditors.TextEdit>(d, "txtNumber").Text = "12";
                    ((formEdit_Document)d).AttachFile(file);
                    SaveCard(d);
                });
                Assert.Equal(1, View(f, "gridViewDocImuIn").RowCount);
                // The card is saved only after the document dialog has closed; an empty message
                // list means it was accepted.
                Assert.Empty(SaveCard(f));
            });
            Assert.Equal(new[] { "Здание школы", "Спортзал" }, Names(gv));
            Assert.Equal("Спортзал", gv.GetFocusedRowCellValue("Name"));
            // The footer now reads 1300, that is 1000 for the school plus 300 for the new gym; the
            // retired fence is still left out.
            Assert.Equal(string.Format("{0:n2}", 1300m), Call(gv, "GetSummaryText", gv.Columns["CenaBalans"]));
            // The key of the focused new row is used to read the card back through a separate
            // session.
            int id = (int)gv.GetFocusedRowCellValue("Oid");
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                var card = s.GetObjectByKey<set_ImuNeDvij>(id);
                Assert.Equal("г Бердск, ул Мира, д 5", card.Adres);
                // The holder comes from the register's holder row that was passed in when the card
                // was opened.
                Assert.Equal(_holder, card.Balansoderjatel.Oid);
                var doc = Assert.Single(card.DocumentsImuIn);
                Assert.Equal("txt", doc.FileType.Extension);
                // File.WriteAllText writes UTF-8 without a byte order mark, so decoding the stored
                // bytes as UTF-8 must give back the original text.
                Assert.Equal("акт приема", System.Text.Encoding.UTF8.GetString(doc.File));
            }

            Modal(() => Call(fm, "btnControlImuEdit_Click", null, EventArgs.Empty), f =>
            {
                Assert.Equal("г Бердск, ул Мира, д 5", Field<DevExpress.XtraEditors.ButtonEdit>(f, "btnEditND_Adres").EditValue);
                Assert.Equal(1, View(f, "gridViewDocImuIn").RowCount);
                Field<DevExpress.XtraEditors.TextEdit>(f, "txtND_KadastrNumber").Text = "54:32:0101:77";
                // The map dialog receives the cadastral number typed into the card as a text
                // parameter of its URL.
                Modal(() => Call(f, "btnMap_Click", null, EventArgs.Empty),
                    b => Assert.Contains("text=54:32:0101:77", Field<DevExpress.XtraEditors.TextEdit>(b, "txtUrl").Text));
                // The address dialog is opened and confirmed without any change, which must leave
                // the stored address guid as S2.
                Modal(() => Call(f, "btnEditND_Adres_ButtonClick", Field<DevExpress.XtraEditors.ButtonEdit>(f, "btnEditND_Adres"), null),
                    k => Call(k, "simpleButton2_Click", null, EventArgs.Empty));
                Field<DevExpress.XtraEditors.TextEdit>(f, "txtName").Text = "Спортзал школы";
                Assert.Empty(SaveCard(f));
            });
            Assert.Equal(new[] { "Здание школы", "Спортзал школы" }, Names(gv));
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                Assert.Equal("S2", s.GetObjectByKey<set_ImuNeDvij>(id).Guid);   // the address reopened and saved unchanged

            // Deleting the card needs one Yes confirmation, after which only the school building
            // remains.
            Assert.Single(Modal(() => Call(fm, "btnControlImuDelete_Click", null, EventArgs.Empty), null, DialogResult.Yes));
            Assert.Equal(new[] { "Здание школы" }, Names(gv));
        }

        [Fact]
        public void J7_SelectedCardsMoveToAnotherGroupKeepingTheirDataAndAreRenumbered()
        {
            Seed();
            SeedCards();
            var fm = OpenRegister();
            var gv = View(fm, "gridViewImu");
            Focus(fm, "Недвижимое имущество");
            // All real-estate cards are listed here, the retired fence included, and their keys
            // are kept to check that both were moved.
            var keys = Enumerable.Range(0, gv.RowCount).Select(h => (int)gv.GetRowCellValue(h, "Oid")).OrderBy(k => k).ToList();
            // Selection mode must be on before rows are clicked, so that RowClick selects rows
            // instead of opening them.
            Field<DevExpress.XtraEditors.CheckButton>(fm, "btnSelect").Checked = true;
            var razdel = Field<DevExpress.XtraEditors.ComboBoxEdit>(fm, "cmbImu");
            // The target section and group are picked by their displayed text; a missing item
            // would give index -1.
            razdel.SelectedIndex = razdel.Properties.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("Недвижимое имущество");
            var grp = Field<DevExpress.XtraEditors.ComboBoxEdit>(fm, "comboEditPodRazdel");
            grp.SelectedIndex = grp.Properties.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("Сооружения");
            for (int h = 0; h < 2; h++)
                Call(fm, "gridViewImu_RowClick", gv, new DevExpress.XtraGrid.Views.Grid.RowClickEventArgs(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), h));
            Assert.Empty(Modal(() => Call(fm, "btnEditPodRazdel_Click", null, EventArgs.Empty)));

            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                var moved = new XPCollection<set_ImuNeDvij>(s).ToList();
                Assert.Equal(keys, moved.Select(c => c.Oid).OrderBy(k => k));
                // Every real-estate card is now in the Сооружения group, while other fields, such
                // as the address, keep their values.
                Assert.All(moved, c => Assert.Equal("Сооружения", c.PodRazdelImu.Name));
                Assert.Equal("ул Мира, 5", moved.Single(c => c.Name == "Здание школы").Adres);
            }

            // Renumbering covers every card type through set_Imu, and the sorted numbers must be
            // exactly 1, 2 and 3.
            Assert.Empty(Modal(() => Call(fm, "btnEditImu_Click", null, EventArgs.Empty)));
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                Assert.Equal(new[] { "1", "2", "3" }, new XPCollection<set_Imu>(s).Select(c => c.NumReestr).OrderBy(n => n));
        }

        [Fact]
        public void CardNumberIsProposedFromHighestAndDuplicateOrEmptyFieldsAreRefused()
        {
            Seed();
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                // The numbers are stored as strings, and 9 is in a different section from 12. Text
                // ordering would pick 9 as the highest; the proposed value 13 shows a numeric
                // maximum across both sections plus one.
                s.Save(new set_ImuNeDvij(s) { Name = "А", NumReestr = "9", PodRazdelImu = s.GetObjectByKey<set_PodRazdelImu>(_grpBuild) });
                s.Save(new set_ImuDvij(s) { Name = "Б", NumReestr = "12", PodRazdelImu = s.GetObjectByKey<set_PodRazdelImu>(_grpCar) });
            }
            var f = OpenCard(-1, _nd);
            var num = Field<DevExpress.XtraEditors.TextEdit>(f, "txtNumReestr");
            Assert.Equal("13", num.Text);

            // With no name entered, saving shows exactly one message and leaves FlagOK false.
            Assert.Single(SaveCard(f));                     // без наименования
            Assert.False(f.FlagOK);
            Field<DevExpress.XtraEditors.TextEdit>(f, "txtName").Text = "Гараж";
            num.Text = "9";
            // Number 9 already exists, so saving is refused with a message containing "уже
            // имеется".
            Assert.Contains("уже имеется", Assert.Single(SaveCard(f)));
            Assert.False(f.FlagOK);
            num.Text = "13";
            // 13 is free, so the card saves with no message and FlagOK turns true.
            Assert.Empty(SaveCard(f));
            Assert.True(f.FlagOK);
        }
    }
}
