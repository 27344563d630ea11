/*
 * Runs the reference-book (справочник) forms and the cls_BaseSpr helpers against fresh SQLite
 * database files in a temporary directory. The constructor points the shared global connection
 * strings at those files, fills the book templates and makes one saved organisation the current
 * one; Dispose removes the directory. Tests open forms, invoke their private click handlers
 * through reflection and read private fields such as the grid view. Modal windows are handled by
 * WhileModal, whose timer closes message boxes and passes each newly shown form of the wanted type
 * to a callback while the blocking call runs. The Globals collection keeps tests that change
 * SOLRILIAGlobal from running in parallel.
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
using DevExpress.XtraEditors;
using Xunit;

namespace ReestrImu.Tests
{
    /// <summary>Справочники (J9): cls_BaseSpr.RunBaseSpr и его формы на временной базе SQLite.</summary>
    [Collection("Globals")]
    public class BaseSprTests : IDisposable
    {
        /// <summary>
        /// A Guid-named directory gives each test instance (xUnit creates one per test) its own
        /// database files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "spr-" + Guid.NewGuid().ToString("N"));

        public BaseSprTests()
        {
            Directory.CreateDirectory(_dir);
            // The connection strings live on the shared global object, so they are replaced before
            // any session is opened; this is why the class is in the Globals collection.
            SOLRILIAGlobal.oXpo.Connection_stringSQL = SQLiteConnectionProvider.GetConnectionString(Path.Combine(_dir, "ReestrImuBase.s3db"));
            SOLRILIAGlobal.oXpo.Connection_stringLocal = SQLiteConnectionProvider.GetConnectionString(Path.Combine(_dir, "LocalSettingsDB.s3db"));
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                cls_BaseSpr.FirstFillSprShablonTables(s);   // шаблоны справочников, как при старте (Form1.FirstData.cs)
                set_Org org = new set_Org(s) { g_id = Guid.NewGuid().ToString(), Name = "Наша Организация" };
                s.Save(org);
                // Tests below reload this organisation by SOLRILIAGlobal.oXpo.Org.Oid in their own
                // sessions rather than use this object, because its session is disposed by then.
                SOLRILIAGlobal.oXpo.Org = org;
            }
        }

        /// <summary>
        /// An IOException, for example while a database file is still held open, is ignored so that
        /// cleanup never fails a test; other exceptions still propagate.
        /// </summary>
        public void Dispose() { try { Directory.Delete(_dir, true); } catch (IOException) { } }

        /// <summary>
        /// GetField does not return private fields declared in base classes, so the loop walks up
        /// the type chain. It throws MissingFieldException when no type in the chain has the field,
        /// and the cast throws when T does not match.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        private static void Click(object o, string handler)
        {
            // Only a non-public instance method is found; for a public or absent name GetMethod
            // returns null and the call throws. Handlers get a null sender, so they must not use
            // it.
            o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Пока идет action, закрывает окна сообщений и отдает открывшиеся формы типа TForm в onForm.</summary>
        private static List<string> WhileModal<TForm>(Action action, Action<TForm> onForm = null) where TForm : Form
        {
            var captions = new List<string>();
            var done = new HashSet<Form>();
            // A WinForms timer ticks on the UI thread's message loop. A modal dialog runs its own
            // nested loop, so the ticks still fire while action is blocked in it; every 50 ms all
            // open forms are checked.
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Message boxes are tested first, so with TForm = Form (as in the delete test)
                    // they are closed and their captions recorded instead of being passed to
                    // onForm. The done set makes each form reach onForm once, although the timer
                    // sees it on every tick while it stays open.
                    if (f.GetType().Name == "MessageBoxForm") { captions.Add(f.Text); f.Close(); }
                    else if (f is TForm && f.Visible && done.Add(f)) onForm?.Invoke((TForm)f);
                }
            };
            t.Start();
            try { action(); }
            finally { t.Stop(); t.Dispose(); }
            return captions;
        }

        private static form_BaseSpr OpenSpr(int variant, CriteriaOperator criteria = null)
        {
            var frm = new form_BaseSpr(variant, -1, 1, criteria);
            // Show rather than ShowDialog, so the test goes on with the form open; the caller
            // disposes it.
            frm.Show();
            return frm;
        }

        private static string Focused(form_BaseSpr frm, string field)
        {
            var gv = Field<DevExpress.XtraGrid.Views.Grid.GridView>(frm, "gridViewSpr");
            // Convert.ToString turns a null cell value into an empty string.
            return Convert.ToString(gv.GetRowCellValue(gv.FocusedRowHandle, field));
        }

        private static List<string> Names(form_BaseSpr frm, string field = "Name")
        {
            var gv = Field<DevExpress.XtraGrid.Views.Grid.GridView>(frm, "gridViewSpr");
            // Rows are read by handles 0 to RowCount−1, so an index in this list can be used as a
            // row handle (as the delete test does).
            return Enumerable.Range(0, gv.RowCount).Select(i => Convert.ToString(gv.GetRowCellValue(i, field))).ToList();
        }

        [Fact]
        public void CounterpartyAddedThenEditedThenChosenInItsBook()
        {
            using (var frm = OpenSpr((int)cls_App.SprVariants.Spr_Kontragent))
            {
                Assert.Equal(" Справочник - Контрагенты", frm.Text);
                foreach (string name in new[] { "Альфа", "Бета" })
                    WhileModal<formEdit_Kontragent>(() => Click(frm, "btnAdd_Click"), ed =>
                    {
                        Field<TextEdit>(ed, "txtName").Text = name;
                        Field<TextEdit>(ed, "txtINN").Text = "2100000001";
                        Click(ed, "btnSave_Click");
                    });
                Assert.Equal(new[] { "Альфа", "Бета" }, Names(frm));
                // After the two adds, the second name must be focused.
                Assert.Equal("Бета", Focused(frm, "Name"));        // курсор - на добавленной записи

                WhileModal<formEdit_Kontragent>(() => Click(frm, "btnEdit_Click"), ed =>
                {
                    Assert.Equal("Бета", Field<TextEdit>(ed, "txtName").Text);
                    Field<TextEdit>(ed, "txtName").Text = "Бета-2";
                    Click(ed, "btnSave_Click");
                });
                Assert.Equal("Бета-2", Focused(frm, "Name"));

                Click(frm, "btnSelect_Click");
                // Reading the record in a new session proves that the edited name reached the
                // database and that frm.Id holds the chosen record's key.
                Assert.True(frm.FlagOK);
                using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                    Assert.Equal("Бета-2", s.GetObjectByKey<set_Kontragent>(frm.Id).Name);
            }
        }

        [Fact]
        public void EnumerationBookListsOnlyItsGroupAndNewRowGetsTheGroup()
        {
            int vid = (int)cls_App.SprVariants.Spr_SprEnumHarakt;
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                s.Save(new set_SprEnumeration(s) { Group = (int)cls_App.SprVariants.Spr_Division, Name = "Чужая группа" });

            using (var frm = OpenSpr(vid))
            {
                Assert.Empty(Names(frm));
                int saveButtons = 0;
                WhileModal<formEdit_BaseSprEnumeration>(() => Click(frm, "btnAdd_Click"), ed =>
                {
                    saveButtons = ed.Controls.OfType<SimpleButton>().Count(b => b.Text == "Сохранить");
                    Field<TextEdit>(ed, "txtName").Text = "Вид А";
                    Click(ed, "btnSave_Click");
                });
                Assert.Equal(1, saveButtons);   // окно не пересоздано после показа: Load прошел один раз
                Assert.Equal(new[] { "Вид А" }, Names(frm));
            }
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                Assert.Equal(vid, s.FindObject<set_SprEnumeration>(new BinaryOperator("Name", "Вид А")).Group);
        }

        [Fact]
        public void DeleteIsRefusedForCategoryInUseAndDoneForUnusedOne()
        {
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                var used = new set_CategoryKontragent(s) { Name = "Используемая" };
                s.Save(used);
                s.Save(new set_CategoryKontragent(s) { Name = "Лишняя" });
                // Only "Используемая" is referenced by a counterparty, so only its delete must be
                // refused.
                s.Save(new set_Kontragent(s) { Name = "Контрагент", CategoryKontragent = used });
            }
            using (var frm = OpenSpr((int)cls_App.SprVariants.Spr_CategoryKontragent))
            {
                var gv = Field<DevExpress.XtraGrid.Views.Grid.GridView>(frm, "gridViewSpr");
                // Row handle taken from the index in Names, as these handles match.
                gv.FocusedRowHandle = Names(frm).IndexOf("Используемая");
                bool deleted = true;
                // deleted starts true, so the assertion fails unless DeleteRecord ran and returned
                // false.
                var msgs = WhileModal<Form>(() => deleted = frm.DeleteRecord(frm.GetFocusedId()));
                Assert.False(deleted);
                Assert.Equal(new[] { "Сообщение" }, msgs);      // причина отказа показана
                Assert.Contains("Используемая", Names(frm));

                gv.FocusedRowHandle = Names(frm).IndexOf("Лишняя");
                // Called without WhileModal: any modal window shown here would block the test, so
                // this deletion must show none.
                Assert.True(frm.DeleteRecord(frm.GetFocusedId()));
                Assert.DoesNotContain("Лишняя", Names(frm));
            }
        }

        [Fact]
        public void LookupButtonChoosesFromBookAndRefillsCombo()
        {
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                foreach (string fio in new[] { "Иванов", "Петров" }) s.Save(new set_MOL(s) { FIO = fio });
            var combo = new ComboBoxEdit();
            // как кнопка "…" formEdit_Imu (cmbND_MOL): справочник открывается, выбор попадает в комбобокс
            WhileModal<form_BaseSpr>(() => cls_BaseSpr.ComboBoxButtonClickBase<set_MOL>(null, combo,
                    idFormSpr: 17, DataVariant: 1, criteria: null, scolCol: null, iSprButton: false, imageCollection: null, __fltr: "",
                    FilterPropertyName: null, filterPropertyValue: null, filterSprButtonCriteria: null),
                frm =>
                {
                    var gv = Field<DevExpress.XtraGrid.Views.Grid.GridView>(frm, "gridViewSpr");
                    // LocateByValue gives the row handle of the first row whose FIO matches.
                    gv.FocusedRowHandle = gv.LocateByValue("FIO", "Петров");
                    Click(frm, "btnSelect_Click");
                });
            // The combo's selected item must be the chosen set_MOL object, not only its text.
            Assert.Equal("Петров", ((set_MOL)combo.Properties.Items[combo.SelectedIndex]).FIO);
        }

        [Fact]
        public void BookCriteriaCombinesTemplateGroupWithCallersCriteria()
        {
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                s.Save(new set_Kontragent(s) { Name = "Держатель", FlBalans = true, Org = s.GetObjectByKey<set_Org>(SOLRILIAGlobal.oXpo.Org.Oid) });
                // "Прочий" has neither FlBalans nor the organisation, so the caller's criteria
                // must exclude it.
                s.Save(new set_Kontragent(s) { Name = "Прочий" });
            }
            // отбор балансодержателей, как у cmbBalansoderjatel formEdit_Imu/formEdit_Kontragent
            using (var frm = OpenSpr(4, CriteriaOperator.Parse("FlBalans = ? and Org.Oid = ?", true, SOLRILIAGlobal.oXpo.Org.Oid)))
                Assert.Equal(new[] { "Держатель" }, Names(frm));

            // перечисление: Group = вариант, и вместе с критерием вызывающего
            var spr = new cls_BaseSpr((int)cls_App.SprVariants.Spr_Orientation);
            // Compared as strings: the enumeration book's criteria must be exactly Group = 15,
            // with nothing added.
            Assert.Equal(new BinaryOperator("Group", 15).ToString(), spr.GetCriteria().ToString());
            // A book with no group of its own returns null criteria.
            Assert.Null(new cls_BaseSpr((int)cls_App.SprVariants.Spr_Bank).GetCriteria());
        }

        [Fact]
        public void CheckForDeleteFindsEachReferenceOfCounterpartyAndOrganisation()
        {
            int k, holder, org;
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                var o = s.GetObjectByKey<set_Org>(SOLRILIAGlobal.oXpo.Org.Oid);
                var h = new set_Kontragent(s) { Name = "Балансодержатель", FlBalans = true, Org = o };
                var c = new set_Kontragent(s) { Name = "Контрагент" };
                s.Save(h); s.Save(c);
                s.Save(new set_ImuOrg(s) { Name = "Доля", Balansoderjatel = h, Kontragent = c });
                // The ids are read after Save, when the objects have their keys.
                k = c.Oid; holder = h.Oid; org = o.Oid;
            }
            Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
            var kontr = new cls_BaseSpr((int)cls_App.SprVariants.Spr_Kontragent);
            Assert.False(kontr.CheckForDelete(sess, holder, false));   // на него ссылается имущество
            Assert.False(kontr.CheckForDelete(sess, k, false));        // на него ссылается имущество организации
            // The organisation is referenced by the holder's Org, so it must not be deletable.
            Assert.False(new cls_BaseSpr((int)cls_App.SprVariants.Spr_Org).CheckForDelete(sess, org, false));
            // An id that nothing refers to gives true.
            Assert.True(new cls_BaseSpr((int)cls_App.SprVariants.Spr_Bank).CheckForDelete(sess, 1, false));
        }

        [Fact]
        public void OkopfTreeIsPositionedOnCodeAndReturnsChosenNode()
        {
            int child;
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                s.Save(new set_SprOKOPF(s) { kod = "10000", Name = "Коммерческие", fl_visible = true });
                var c = new set_SprOKOPF(s) { kod = "12300", parent_kod = "10000", Name = "ООО", fl_visible = true };
                s.Save(c);
                // A parent, its child and a node with fl_visible false; the child's Oid is what
                // the tree must return.
                s.Save(new set_SprOKOPF(s) { kod = "99999", Name = "Скрытая", fl_visible = false });
                child = c.Oid;
            }
            int ret = 0;
            // The tree is opened on code "12300" and Select is clicked without moving the focus,
            // so getting the child's Oid proves the tree was positioned on that code.
            WhileModal<form_AnySprTree>(() => ret = cls_BaseSpr.RunAnySprTree(28, -1, "12300"), frm =>
            {
                Assert.Equal("Справочник - ОКОПФ", frm.Text);
                Click(frm, "btnSelect_Click");
            });
            Assert.Equal(child, ret);
        }
    }
}
