/*
 * Exercises XPO sessions opened on a temporary SQLite file that belongs to each test instance.
 * Most tests write in one session and read in a second, fresh session, so the data must really
 * have reached the file. They cover lookup by criteria and by key, subclasses sharing the set_Imu
 * base table, soft deletion and purging, turning an XPView with a path and a computed column into
 * a DataTable, and listing the property paths of a class.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using DalvoTia;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Xunit;

namespace ReestrImu.Tests
{
    /// <summary>Сеансы XPO-замены на временном файле SQLite, как их открывает cls_Xpo.</summary>
    [Collection("Globals")]
    public class XpoTests : IDisposable
    {
        /// <summary>
        /// Because xUnit makes a new instance for each test, every test works on its own file.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), "xpo-" + Guid.NewGuid().ToString("N") + ".s3db");
        private string Conn { get { return SQLiteConnectionProvider.GetConnectionString(_file); } }
        private Session NewSession() { return SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(Conn, true); }
        public void Dispose() { File.Delete(_file); }

        [Fact]
        public void SavedObjectIsFoundByCriterionAndKeyInNewSession()
        {
            int orgOid, oid;
            using (var s = NewSession())
            {
                var org = new set_Org(s) { Name = "Администрация" };
                var k = new set_Kontragent(s) { Name = "МУП Тепло", FlBalans = true, Org = org };
                s.Save(k);
                // Only k is saved, yet org has an Oid afterwards, because it was stored through
                // k's Org reference.
                orgOid = org.Oid;
                oid = k.Oid;
            }
            using (var s = NewSession())
            {
                var found = s.FindObject<set_Kontragent>(CriteriaOperator.Parse("FlBalans = ? and Org.Oid = ?", true, orgOid));
                Assert.Equal("МУП Тепло", found.Name);
                Assert.Equal("Администрация", found.Org.Name);
                // Assert.Same shows that a key lookup returns the very instance this session
                // already loaded through FindObject.
                Assert.Same(found, s.GetObjectByKey<set_Kontragent>(oid));
                Assert.Null(s.FindObject<set_Kontragent>(CriteriaOperator.Parse("FlBalans = ? and Org.Oid = ?", false, orgOid)));
            }
        }

        [Fact]
        public void SubclassRowsLiveInBaseTableAndLoadAsSubclass()
        {
            using (var s = NewSession())
            {
                s.Save(new set_ImuNeDvij(s) { NumReestr = "7", Area = 12.5m });
                s.Save(new set_ImuDvij(s) { NumReestr = "12", Kolvo = 3 });
                // NumReestr is text, so the cast matters: as strings "7" would beat "12". A
                // maximum of 12 over both subclasses shows both rows sit in set_Imu.
                Assert.Equal(12L, s.ExecuteScalar("select max(cast(NumReestr as int)) from set_Imu"));
            }
            using (var s = NewSession())
            {
                // Sorting is by the text value, so "12" comes before "7", and all[0] is the
                // set_ImuDvij row.
                var all = new XPCollection<set_Imu>(s, null, new SortProperty("NumReestr", SortingDirection.Ascending)).ToList();
                Assert.Equal(3, Assert.IsType<set_ImuDvij>(all[0]).Kolvo);
                Assert.Equal(12.5m, Assert.IsType<set_ImuNeDvij>(all[1]).Area);
            }
        }

        [Fact]
        public void DeletedRowIsHiddenUntilPurged()
        {
            int oid;
            using (var s = NewSession())
            {
                var imu = new set_ImuDvij(s) { NumReestr = "1" };
                s.Save(imu);
                oid = imu.Oid;
                // Delete only marks the row; the next session still finds it in the table until it
                // is purged.
                imu.Delete();
            }
            using (var s = NewSession())
            {
                Assert.Null(s.FindObject<set_Imu>(new BinaryOperator("Oid", oid)));
                Assert.Empty(new XPView(s, typeof(set_ImuDvij), "Oid"));
                // SelectDeleted brings the marked row back into the view, so exactly one row is
                // seen.
                Assert.Single(new XPView(s, typeof(set_ImuDvij), "Oid") { SelectDeleted = true });
                s.PurgeDeletedObjects();
                // After PurgeDeletedObjects both the base table and the subclass table are empty.
                Assert.Equal(0L, s.ExecuteScalar("select count(*) from set_Imu"));
                Assert.Equal(0L, s.ExecuteScalar("select count(*) from set_ImuDvij"));
            }
        }

        [Fact]
        public void ViewWithPathAndExpressionFillsDataTable()
        {
            using (var s = NewSession())
            {
                var pod = new set_PodRazdelImu(s) { Name = "Здания" };
                s.Save(new set_ImuNeDvij(s) { PodRazdelImu = pod, CenaBalans = 1000m, CenaOstat = 400m, DateReestrIn = new DateTime(2024, 1, 5) });
                // This object has no PodRazdelImu, so the filter on pod's Oid drops it and the
                // table has one row.
                s.Save(new set_ImuNeDvij(s) { CenaBalans = 5m });
                var view = new XPView(s, typeof(set_ImuNeDvij), "Oid;PodRazdelImu.Name;DateReestrIn", new BinaryOperator("PodRazdelImu.Oid", pod.Oid));
                // The computed column gives 1000 - 400 = 600 for the matching row.
                view.AddProperty("CenaAmort", "(CenaBalans-CenaOstat)");
                DataTable dt = SOLRILIAGlobal.oXpo.XPViewToDataTable(view);
                // Columns follow the order of the property list, and the added expression comes
                // last.
                Assert.Equal(new[] { "Oid", "PodRazdelImu.Name", "DateReestrIn", "CenaAmort" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Equal(1, dt.Rows.Count);
                Assert.Equal("Здания", dt.Rows[0]["PodRazdelImu.Name"]);
                Assert.Equal(new DateTime(2024, 1, 5), dt.Rows[0]["DateReestrIn"]);
                Assert.Equal(600m, dt.Rows[0]["CenaAmort"]);
            }
        }

        [Fact]
        public void ObjectPropertiesFollowReferencesAndCollections()
        {
            using (var s = NewSession())
            {
                // Paths run through references and collections down to their members, as in
                // PrintSettings.PrintSettingsFields.VarName. TablePrintSettings1 is expanded to
                // Kod, while TablePrintSettings2 is listed but not expanded.
                string[] paths = SOLRILIAGlobal.oXpo.GetObjectProperties(s.GetClassInfo(typeof(set_PrintMenu)));
                Assert.Contains("PrintPlace.EnumPrintPlace", paths);
                Assert.Contains("PrintSettings.PrintSettingsFields.VarName", paths);
                Assert.Contains("TablePrintSettings1.Kod", paths);
                Assert.Contains("TablePrintSettings2", paths);
                Assert.DoesNotContain("TablePrintSettings2.Kod", paths);
            }
        }
    }
}
