using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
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
            SOLRILIAGlobal.oApp.BaseDirectory = _dir;
            SOLRILIAGlobal.oXpo.Connection_stringSQL = SQLiteConnectionProvider.GetConnectionString(Path.Combine(_dir, "ReestrImuBase.s3db"));
            SOLRILIAGlobal.oXpo.Connection_stringLocal = SQLiteConnectionProvider.GetConnectionString(Path.Combine(_dir, "LocalSettingsDB.s3db"));
        }

        public void Dispose() { try { Directory.Delete(_dir, true); } catch (IOException) { } }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        private static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        [Fact]
        public void SettingsSavedWithOkAreReadBackAtNextStart()
        {
            SOLRILIAGlobal.oFuncXpo.FillSettingsParameters();
            string tpl = Path.Combine(_dir, "Шаблоны") + Path.DirectorySeparatorChar;
            using (var fm = new formProgramSettings())
            {
                var edits = Field<Dictionary<string, BaseEdit>>(fm, "edits");
                Assert.Equal(Path.Combine(_dir, "Templates") + Path.DirectorySeparatorChar, edits["TemplatesDir"].Text);
                edits["TemplatesDir"].Text = tpl;
                ((CheckEdit)edits["FlLoging"]).Checked = true;
                Call(fm, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(System.Windows.Forms.DialogResult.OK, fm.DialogResult);
            }
            Assert.Equal(tpl, SOLRILIAGlobal.oApp.AppParam.TemplatesDir);
            // следующий запуск: Form1_Load -> FillSettingsParameters, FillAppParam
            SOLRILIAGlobal.oFuncXpo.FillSettingsParameters();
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
                var table = (DataTable)Field<GridControl>(fm, "gridControlResult").DataSource;
                Assert.Equal("Name", table.Columns[0].ColumnName);
                Assert.Equal("Администрация", Assert.Single(table.Select())[0]);
                Assert.Equal(1, Field<GridView>(fm, "gridViewResult").RowCount);

                query.Text = "select Name from no_such_table";
                Call(fm, "btnRun_Click", null, EventArgs.Empty);
                Assert.StartsWith("Ошибка: ", status.Text);
                Assert.Contains("no_such_table", status.Text);
                Assert.Null(Field<GridControl>(fm, "gridControlResult").DataSource);
            }
        }
    }
}
