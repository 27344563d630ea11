/*
 * Drives the land-plot card, right editor, owner list and plot history forms through their private
 * handlers and checks what ends up in the database. The constructor points the global databases at
 * a fresh temp folder, sets a global user, and seeds one land category, one private owner and one
 * plot with cadastral number 66:01:0101001:1. Nested dialogs opened by the handlers are answered
 * through OnDialog, a thread-pool timer that finds newly visible forms. It closes message boxes
 * after recording their text in _messages, and runs one registered action for a dialog of a given
 * type. The tests then assert on the recorded messages and read the saved objects back with All.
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
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace ReestrImu.Tests
{
    /// <summary>ЗУМО (J14): карточка участка, права, владельцы, история - через формы, как их связывает программа.</summary>
    [Collection("Globals")]
    public class ZumoTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "zumo-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Texts of every message box the timer has closed, in order; the tests assert on their
        /// count or on the list being empty.
        /// </summary>
        private readonly List<string> _messages = new List<string>();
        private System.Threading.Timer _timer;
        /// <summary>
        /// Pending one-shot actions keyed by dialog type; an action is removed once the timer has
        /// picked it up.
        /// </summary>
        private readonly Dictionary<Type, Action<Form>> _dialogs = new Dictionary<Type, Action<Form>>();
        /// <summary>
        /// Oids of the seeded plot and owner.
        /// </summary>
        private int _plot, _owner;

        public ZumoTests()
        {
            Directory.CreateDirectory(_dir);
            SOLRILIAGlobal.oXpo.Connection_stringSQL = SQLiteConnectionProvider.GetConnectionString(Path.Combine(_dir, "ReestrImuBase.s3db"));
            SOLRILIAGlobal.oXpo.Connection_stringLocal = SQLiteConnectionProvider.GetConnectionString(Path.Combine(_dir, "LocalSettingsDB.s3db"));
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                var user = new set_User(s) { Name = "Администратор" };
                s.Save(user);
                SOLRILIAGlobal.oXpo.User = user;
                s.Save(new set_SprZumo(s) { name = "Земли населенных пунктов", kod = "003002000000", type = "katzem" });
                var owner = new set_PeopleZumo(s) { fizur = true, names = "Иванов", namef = "Иван", namet = "Иванович" };
                s.Save(owner);
                _owner = owner.Oid;
                var plot = new set_UchZumo(s) { guid = Guid.NewGuid().ToString(), kadnum = "66:01:0101001:1", adres = new set_AdresZumo(s) { name = "г Екатеринбург, ул Ленина, 1" } };
                s.Save(plot);
                _plot = plot.Oid;
            }
        }

        public void Dispose()
        {
            // Stops the timer before the folder and the global user are removed.
            _timer?.Dispose();
            SOLRILIAGlobal.oXpo.User = null;
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Модальные окна: сообщения запоминаются и закрываются, диалогом T управляет act. Таймер другого
        /// потока передаёт это в поток окна (BeginInvoke), так что оно идёт и во вложенных модальных циклах.
        /// </summary>
        private void OnDialog<T>(Action<T> act) where T : Form
        {
            // Registering again for the same type before its dialog opens replaces the earlier
            // action.
            lock (_dialogs) _dialogs[typeof(T)] = f => act((T)f);
            // Only the first call creates the timer; later calls only add actions.
            if (_timer != null) return;
            // Forms already given to an action, so a form that is still open at the next tick is
            // not handled twice.
            var seen = new HashSet<Form>();
            _timer = new System.Threading.Timer(state =>
            {
                try
                {
                    // Application.OpenForms is read from a pool thread; if the collection changes
                    // during the copy, the InvalidOperationException is caught below and the next
                    // tick, 50 ms later, tries again.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        Action<Form> dialog = null;
                        lock (_dialogs)
                        {
                            // A form without a handle cannot take BeginInvoke, and a hidden form
                            // is either not yet shown or already closed.
                            if (!f.IsHandleCreated || !f.Visible || seen.Contains(f)) continue;
                            // Every message box is closed, whether or not any actions are
                            // registered.
                            if (f.GetType().Name == "MessageBoxForm") dialog = m => { _messages.Add(m.Text); m.Close(); };
                            else if (_dialogs.TryGetValue(f.GetType(), out dialog)) _dialogs.Remove(f.GetType());
                            if (dialog != null) seen.Add(f);
                        }
                        // BeginInvoke queues the action on the form's own thread, where the modal
                        // loop blocking the test pumps it.
                        if (dialog != null) f.BeginInvoke(dialog, f);
                    }
                }
                catch (InvalidOperationException) { }
            }, null, 50, 50);
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        private static void Click(object form, string handler, object sender = null)
        {
            // The sender lets a handler tell which button raised it, as with btnSelect in the
            // owner test.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new[] { sender, EventArgs.Empty });
        }

        private static List<T> All<T>(CriteriaOperator criteria = null)
        {
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                return new XPCollection<T>(s, criteria).ToList();
        }

        [Fact]
        public void NewPlotWithRightIsSavedWithHistorySnapshotShownReadOnly()
        {
            // -1 opens a new, unsaved card.
            using (var card = new formEdit_Zumo(-1, 0))
            {
                card.Show();
                Field<TextEdit>(card, "textKadnum").Text = "66:01:0101001:15";
                Field<ComboBoxEdit>(card, "comboKatzem").SelectedIndex = 0;
                Field<CalcEdit>(card, "calcZempl").Value = 1500;
                // "Регистрация права": новый участок сохраняется, право - в formEdit_VladZumo
                OnDialog<formEdit_VladZumo>(v => { Field<ComboBoxEdit>(v, "comboP").SelectedIndex = 0; Click(v, "btnSave_Click"); });
                Click(card, "btnVladNew_Click");
                // The saved right already appears in the card's grid before the card itself is
                // saved.
                Assert.Equal(1, Field<GridView>(card, "gridViewVlad").RowCount);
                Click(card, "btnSave_Click");
            }
            Assert.Empty(_messages);
            set_UchZumo plot = All<set_UchZumo>(new BinaryOperator("kadnum", "66:01:0101001:15")).Single();
            Assert.Equal("Земли населенных пунктов", plot.katzem.name);
            set_VladZumo right = All<set_VladZumo>(new BinaryOperator("uch.Oid", plot.Oid)).Single();
            Assert.Equal(_owner, right.p.Oid);
            var history = All<set_UchZumoHistory>(new BinaryOperator("guid", plot.guid)).OrderBy(h => h.Oid).ToList();
            // The newest snapshot lists the right by its Oid followed by a space; an Oid of 1
            // gives "1 ".
            Assert.Equal(right.Oid + " ", history.Last().vlad);

            // история участка: новые сверху, снимок открывается в карточке (режим 1) с его правами
            using (var form = new form_HistoryZumo(plot.Oid))
            {
                form.Show();
                GridView grid = Field<GridView>(form, "gridViewHistory");
                Assert.Equal(history.Count, grid.RowCount);
                // Row 0 holds the highest Oid, so the newest snapshot is on top.
                Assert.Equal(history.Last().Oid, grid.GetRowCellValue(0, "Oid"));
                grid.FocusedRowHandle = 0;
                int rights = -1;
                bool saveVisible = true;
                // Click returns only after this card has been closed, so the captured values are
                // ready for the asserts below.
                OnDialog<formEdit_Zumo>(c => { rights = Field<GridView>(c, "gridViewVlad").RowCount; saveVisible = Field<SimpleButton>(c, "btnSave").Visible; c.Close(); });
                Click(form, "btnOpen_Click");
                Assert.Equal(1, rights);
                Assert.False(saveVisible);
            }
            Assert.Empty(_messages);
        }

        [Fact]
        public void NewPlotWithTakenCadastralNumberIsRefusedAlsoBeforeItsFirstRight()
        {
            bool rightOpened = false;
            // The right editor must not open for a cadastral number that is already taken.
            OnDialog<formEdit_VladZumo>(v => { rightOpened = true; v.Close(); });
            using (var card = new formEdit_Zumo(-1, 0))
            {
                card.Show();
                Field<TextEdit>(card, "textKadnum").Text = "66:01:0101001:1";
                Click(card, "btnVladNew_Click");
                Click(card, "btnSave_Click");
            }
            Assert.False(rightOpened);
            // Two refusals are expected: one when adding a right and one when saving.
            Assert.Equal(2, _messages.Count);
            // Only the seeded plot has this number, so the card saved nothing.
            Assert.Single(All<set_UchZumo>(new BinaryOperator("kadnum", "66:01:0101001:1")));
        }

        [Fact]
        public void PlotCardPrintShowsOwnersShareWithoutExcelTextPrefix()
        {
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                var plot = s.GetObjectByKey<set_UchZumo>(_plot);
                plot.orname = plot.oropr = plot.dkk = string.Empty;      // как их сохраняет карточка
                plot.adres.name = null;                                   // адрес не выбран: карточка сохраняет его без имени
                s.Save(plot.adres);
                s.Save(plot);
                // Gives the seeded owner a share of 1/2.
                s.Save(new set_VladZumo(s) { uch = plot, p = s.GetObjectByKey<set_PeopleZumo>(_owner), dolch = 1, dolzn = 2 });
            }
            string outDir = Path.Combine(_dir, "out");
            Directory.CreateDirectory(outDir);
            cls_AppParam appParam = SOLRILIAGlobal.oApp.AppParam;
            // AppParam is global, so the previous value is restored in finally.
            SOLRILIAGlobal.oApp.AppParam = new cls_AppParam { TemplatesDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates"), OutDir = outDir };
            try
            {
                OnDialog<formEdit_VladZumo>(v => v.Close());      // таймер окон: сообщения закрываются
                using (var card = new formEdit_Zumo(_plot, 0)) { card.Show(); Click(card, "btnPrint_Click"); }
            }
            finally { SOLRILIAGlobal.oApp.AppParam = appParam; }
            Assert.Empty(_messages);
            NPOI.SS.UserModel.ISheet sheet;
            using (var fs = File.OpenRead(Directory.GetFiles(outDir, "*.xls").Single())) sheet = NPOI.SS.UserModel.WorkbookFactory.Create(fs).GetSheetAt(0);
            var cells = Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow).Where(r => r != null).SelectMany(r => r.Cells).Select(c => c.ToString());
            Assert.Contains("1/2'", cells);    // строка "'1/2'": апостроф в начале - текстовый префикс Excel
        }

        [Fact]
        public void EndedRightIsHiddenFromCardUntilEndedRightsAreShown()
        {
            // A current right, with no stop date.
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                s.Save(new set_VladZumo(s) { uch = s.GetObjectByKey<set_UchZumo>(_plot), p = s.GetObjectByKey<set_PeopleZumo>(_owner), dolch = 1, dolzn = 1 });
            // "Прекращение владения": дата прекращения - сегодня
            OnDialog<formEdit_VladZumo>(v => Click(v, "btnSave_Click"));
            using (var card = new formEdit_Zumo(_plot, 0))
            {
                card.Show();
                GridView grid = Field<GridView>(card, "gridViewVlad");
                Assert.Equal(1, grid.RowCount);
                grid.FocusedRowHandle = 0;
                Click(card, "btnVladStop_Click");
                Assert.Equal(DateTime.Today, All<set_VladZumo>().Single().stopdate);
                // The ended right drops out of the grid at once.
                Assert.Equal(0, grid.RowCount);
                // btnEye brings ended rights back into the grid.
                Field<CheckButton>(card, "btnEye").Checked = true;
                Assert.Equal(1, grid.RowCount);
            }
            Assert.Empty(_messages);
        }

        [Fact]
        public void OwnerWithoutNameAndRightWithoutOwnerAreRefused()
        {
            using (var list = new form_PeopleZumo())
            {
                list.Show();
                // "Добавить" в списке владельцев: без фамилии отказ, с фамилией - "Выбрать"
                int refused = -1, people = -1;
                OnDialog<formEdit_PeopleZumo>(p =>
                {
                    // btnSelect is passed as the sender, so this save is the "Выбрать" variant.
                    Click(p, "btnSave_Click", Field<SimpleButton>(p, "btnSelect"));
                    refused = _messages.Count;
                    // The count of 1 is the seeded owner, so the first save added nothing.
                    people = All<set_PeopleZumo>().Count;
                    Field<TextEdit>(p, "textNames").Text = "Петров";
                    Click(p, "btnSave_Click", Field<SimpleButton>(p, "btnSelect"));
                });
                Click(list, "btnAddPeopleZumo_Click");
                Assert.Equal(1, refused);
                Assert.Equal(1, people);
                // list.Id holds the Oid of the owner that was just selected.
                Assert.Equal("Петров", All<set_PeopleZumo>(new BinaryOperator("Oid", list.Id)).Single().names);
            }
            // Opened for the seeded plot, and saved below without any owner chosen.
            using (var right = new formEdit_VladZumo(1, _plot))
            {
                right.Show();
                Click(right, "btnSave_Click");
                // This is the second message overall; the first came from the owner without a
                // surname.
                Assert.Equal(2, _messages.Count);
                Assert.Empty(All<set_VladZumo>());
            }
        }
    }
}
