/*
 * Tests first start, login and the user's organisation on SQLite files that are new for each test.
 * The constructor points the global XPO connection strings at a temporary directory and clears the
 * current user and organisation. Seed runs the main form's private first-start routine and then
 * adds organisations. Login fills the login form's private controls and calls its click handler.
 * Both helpers close any message boxes that pop up during the call and record their captions. All
 * of this changes static globals, so the class joins the "Globals" collection, and xUnit does not
 * run tests in one collection in parallel.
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
    /// <summary>Старт, вход и организация пользователя (J1-J3) на временных базах SQLite.</summary>
    [Collection("Globals")]
    public class StartupTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own directory and
        /// fresh databases.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));

        public StartupTests()
        {
            Directory.CreateDirectory(_dir);
            // This must run before any session is opened, because the sessions in these tests read
            // their connection from these globals.
            SOLRILIAGlobal.oXpo.Connection_stringSQL = SQLiteConnectionProvider.GetConnectionString(Path.Combine(_dir, "ReestrImuBase.s3db"));
            SOLRILIAGlobal.oXpo.Connection_stringLocal = SQLiteConnectionProvider.GetConnectionString(Path.Combine(_dir, "LocalSettingsDB.s3db"));
            // Clearing User and Org keeps a previous test's login from leaking into assertions
            // such as Assert.Null(User).
            SOLRILIAGlobal.oXpo.User = null;
            SOLRILIAGlobal.oXpo.Org = null;
        }

        /// <summary>
        /// An IOException during cleanup is swallowed, so a file that cannot be deleted never fails
        /// the test.
        /// </summary>
        public void Dispose() { try { Directory.Delete(_dir, true); } catch (IOException) { } }

        // первый запуск: Form1.SetFirstData (его сообщения - закрываются), затем organisations сверх "Наша Организация"
        private static void Seed(params string[] orgs)
        {
            // SetFirstData is non-public, so it is reached by reflection; the form is created only
            // so the method has an instance.
            using (var f = new Form1())
                CloseMessages(() => typeof(Form1).GetMethod("SetFirstData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null));
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                foreach (string o in orgs) s.Save(new set_Org(s) { g_id = Guid.NewGuid().ToString(), Name = o, FullName = o });
        }

        private static List<string> CloseMessages(Action act)
        {
            var captions = new List<string>();
            // This is a WinForms Timer, so Tick only fires while the thread pumps messages. A
            // modal message box pumps them, which lets the handler close the box while act() is
            // still blocked inside it.
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // The ToArray snapshot is needed because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.GetType().Name == "MessageBoxForm") { captions.Add(f.Text); f.Close(); }
            };
            t.Start();
            try { act(); }
            finally { t.Stop(); t.Dispose(); }
            return captions;
        }

        private static T Field<T>(object o, string name)
        {
            // This reads a private instance field by name. An unknown name leaves GetField
            // returning null, and the call then throws.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>Выбор пользователя, пароль, "Вход"; возвращает заголовки закрытых сообщений.</summary>
        private static List<string> Login(formLogin fm, string user, string password)
        {
            var cmb = Field<DevExpress.XtraEditors.ComboBoxEdit>(fm, "cmbUser");
            var users = cmb.Properties.Items.Cast<object>().Select(i => i.ToString()).ToList();
            // For a user missing from the list, IndexOf gives -1, which leaves the combo with no
            // selection.
            cmb.SelectedIndex = users.IndexOf(user);
            Field<TextBox>(fm, "txtPassword").Text = password;
            return CloseMessages(() => fm.GetType().GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fm, new object[] { null, EventArgs.Empty }));
        }

        [Fact]
        public void LoginRefusesWrongPasswordThenAcceptsAdmin()
        {
            // A wrong password gives exactly one message, keeps the form open and sets no user.
            // The right password gives no message, sets FlagOK and logs in under the default
            // organisation.
            Seed();
            using (var fm = new formLogin())
            {
                fm.Show();
                Assert.Single(Login(fm, "Администратор", "1"));
                Assert.False(fm.FlagOK);
                Assert.False(fm.IsDisposed);
                Assert.Null(SOLRILIAGlobal.oXpo.User);

                Assert.Empty(Login(fm, "Администратор", "admin"));
                Assert.True(fm.FlagOK);
                Assert.Equal("Администратор", SOLRILIAGlobal.oApp.User);
                Assert.Equal("Администратор", SOLRILIAGlobal.oXpo.User.Name);
                Assert.Equal("Наша Организация", SOLRILIAGlobal.oXpo.Org.Name);
            }
        }

        [Fact]
        public void OrganisationChosenByUserIsRestoredAtHisNextLogin()
        {
            Seed("Вторая");
            int second;
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                second = s.FindObject<set_Org>(new BinaryOperator("Name", "Вторая")).Oid;
            // так сохраняет выбор Form1.barEditItemOrg_EditValueChanged
            SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(null, "oid_default_org", second.ToString(), true, true, 1, "Пользователь");

            using (var fm = new formLogin()) { fm.Show(); Login(fm, "Пользователь", "1"); }
            Assert.Equal("Вторая", SOLRILIAGlobal.oXpo.Org.Name);
            using (var fm = new formLogin()) { fm.Show(); Login(fm, "Администратор", "admin"); }
            Assert.Equal("Наша Организация", SOLRILIAGlobal.oXpo.Org.Name);
        }

        [Fact]
        public void FirstStartSeedsUsersSectionsEnumerationsAndExpiredLicencesOnce()
        {
            // Calling Seed twice checks that first-start data is not duplicated: two users,
            // sections 0 to 2, four ownership entries, and a "Прочие ОС" subsection with code 4.
            Seed();
            Seed();
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                Assert.Equal(2, new XPCollection<set_User>(s).Count);
                // The stored password is compared with GetHashStringApp's hash, so the seeded user
                // rows hold a hash rather than the password text.
                Assert.Equal(cls_App.GetHashStringApp("admin"), s.FindObject<set_User>(new BinaryOperator("Name", "Администратор")).Password);
                Assert.Equal(new[] { 0, 1, 2 }, new XPCollection<set_RazdelImu>(s).Select(r => r.EnumRazdelImu).OrderBy(i => i));
                // права собственности - в справочнике, который открывает карточка недвижимости (ESprGroup.PravoIspolSobstv)
                Assert.Equal(4, new XPCollection<set_SprEnumeration>(s, new BinaryOperator("Group", (int)BaseVirtualVisitClassLibrary.ESprGroup.PravoIspolSobstv)).Count);
                Assert.Equal(4, s.FindObject<set_PodRazdelImu>(new BinaryOperator("Name", "Прочие ОС")).EnumPodRazdelImu);
            }
            // The licence rows seeded on first start do not pass the check.
            Assert.False(SOLRILIAGlobal.oFuncXpo.CheckLicense(null, "License RMI"));
        }

        [Fact]
        public void CheckLicenseRefusesExpiredOrMissingRowWhateverTheWorkDate()
        {
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                // RMI expired a month ago, ZUMO is dated today, and Arenda has no row at all.
                // WorkDate is moved two months back, yet RMI still fails and ZUMO passes. So the
                // result does not follow WorkDate, and a row dated today counts as valid.
                s.Save(new Base_Settings(s) { Name = "License RMI", Param = " ", Date = DateTime.Now.AddMonths(-1) });
                s.Save(new Base_Settings(s) { Name = "License ZUMO", Param = " ", Date = DateTime.Today });
            }
            DateTime workDate = SOLRILIAGlobal.oApp.WorkDate;
            SOLRILIAGlobal.oApp.WorkDate = DateTime.Today.AddMonths(-2);
            try
            {
                Assert.False(SOLRILIAGlobal.oFuncXpo.CheckLicense(null, "License RMI"));
                Assert.False(SOLRILIAGlobal.oFuncXpo.CheckLicense(null, "License Arenda"));
                Assert.True(SOLRILIAGlobal.oFuncXpo.CheckLicense(null, "License ZUMO"));
            }
            finally { SOLRILIAGlobal.oApp.WorkDate = workDate; }
        }
    }
}
