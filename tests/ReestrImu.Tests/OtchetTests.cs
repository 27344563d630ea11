/*
 * Tests that formOtchet builds a stored report for one balance holder and one report type, then
 * deletes it with its detail rows. The constructor points the shared global connection string at a
 * temporary SQLite file, sets the global user and organisation, and seeds two report types. Each
 * test seeds holders and property cards in its own session, calls CreateReport on a shown form,
 * and reads the results back in a new session. The Globals collection keeps these tests from
 * running in parallel with others that change the same static settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using DalvoTia;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace ReestrImu.Tests
{
    /// <summary>Формирование отчетности (J12): formOtchet, как его открывает Form1 после проверки лицензии.</summary>
    [Collection("Globals")]
    public class OtchetTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own database file,
        /// which Dispose deletes.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), "otchet-" + Guid.NewGuid().ToString("N") + ".s3db");
        private readonly int _typeNedvij;

        public OtchetTests()
        {
            SOLRILIAGlobal.oXpo.Connection_stringSQL = SQLiteConnectionProvider.GetConnectionString(_file);
            // The first test expects this user name back as the report's UserNameCreate.
            SOLRILIAGlobal.oApp.User = "Администратор";
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                var org = new set_Org(s) { Name = "Администрация", INN = "1001" };
                s.Save(org);
                // The organisation's INN "1001" is expected as the report's INNOrg.
                SOLRILIAGlobal.oXpo.Org = org;
                // Only the real-estate type's Oid is passed to CreateReport, so the movable card
                // seeded later must stay out of the report.
                var t = new set_TypeReport(s) { Name = "Список недвижимого имущества", fl_visible = true, Index = 1, EnumTypeReport = (int)enTypeReport.ImuNedvij };
                s.Save(t);
                s.Save(new set_TypeReport(s) { Name = "Список движимого имущества", fl_visible = true, Index = 2, EnumTypeReport = (int)enTypeReport.ImuDvij });
                _typeNedvij = t.Oid;
            }
        }

        public void Dispose() { File.Delete(_file); }

        /// <summary>
        /// Creates a balance holder with INN "2002" under the current organisation. The
        /// organisation is reloaded through s because the global Org object belongs to another XPO
        /// session.
        /// </summary>
        private static int Holder(Session s, string name)
        {
            var k = new set_Kontragent(s) { Name = name, INN = "2002", FlBalans = true, Org = s.GetObjectByKey<set_Org>(SOLRILIAGlobal.oXpo.Org.Oid) };
            s.Save(k);
            return k.Oid;
        }

        [Fact]
        public void ReportSnapshotsHolderCardsOfSectionAndIsDeletedWithDetails()
        {
            int holder;
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
            {
                holder = Holder(s, "МУП Тепло");
                var k = s.GetObjectByKey<set_Kontragent>(holder);
                var pr = new set_PodRazdelImu(s) { Name = "Здания" };
                // Holder "МУП Тепло" gets two real-estate cards and one movable card; only the two
                // real-estate cards, numbered "1" and "2", should reach the report.
                s.Save(new set_ImuNeDvij(s) { Balansoderjatel = k, NumReestr = "1", Name = "Котельная", KadastrNumber = "50:01:1", Area = 120.5m, CenaBalans = 1000m, PodRazdelImu = pr, DateReestrIn = new DateTime(2020, 3, 1) });
                s.Save(new set_ImuNeDvij(s) { Balansoderjatel = k, NumReestr = "2", Name = "Склад", Adres = "ул. Мира, 1" });
                s.Save(new set_ImuDvij(s) { Balansoderjatel = k, NumReestr = "3", Name = "Насос" });
                // A real-estate card of a second holder, which must not be picked up.
                s.Save(new set_ImuNeDvij(s) { Balansoderjatel = s.GetObjectByKey<set_Kontragent>(Holder(s, "Другой")), NumReestr = "4" });
            }
            using (var f = new formOtchet())
            {
                f.Show();
                // Year 2024 and month 5 are expected back as the report's Year and Month.
                int oid = f.CreateReport(holder, _typeNedvij, 2024, 5);

                // gridViewDetails is private, so it is read by reflection; its 2 rows match the
                // two real-estate cards.
                var grid = (GridView)typeof(formOtchet).GetField("gridViewDetails", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                Assert.Equal(2, grid.RowCount);
                using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                {
                    var r = s.GetObjectByKey<set_Report>(oid);
                    Assert.Equal(new object[] { 2024, 5, (int)enTypeReport.ImuNedvij, "2002", "1001", "Администратор" },
                        new object[] { r.Year, r.Month, r.EnTypeReport, r.INNBalansoderjatel, r.INNOrg, r.UserNameCreate });
                    // Sorted by NumReestr because storage order is not asserted, so "1"
                    // (Котельная) comes before "2" (Склад).
                    var d = new XPCollection<set_ReportDetailsNedvijImu>(s, new BinaryOperator("Report", r)).OrderBy(x => x.NumReestr).ToList();
                    Assert.Equal(new[] { "Котельная", "Склад" }, d.Select(x => x.Name));
                    // DateReestrOut was never set on the card, so the copied value is
                    // DateTime.MinValue.
                    Assert.Equal(new object[] { "50:01:1", 120.5m, 1000m, "Здания", new DateTime(2020, 3, 1), DateTime.MinValue },
                        new object[] { d[0].KadastrNumber, d[0].Area, d[0].CenaBalans, d[0].PodRazdelImu, d[0].DateReestrIn, d[0].DateReestrOut });
                    Assert.Equal("ул. Мира, 1", d[1].Adres);
                }

                f.DeleteReport(oid);
                using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                {
                    Assert.Null(s.FindObject<set_Report>(new BinaryOperator("Oid", oid)));
                    // This file holds no other report, so an empty base set_ReportDetails
                    // collection shows the details were removed together with the report.
                    Assert.Empty(new XPCollection<set_ReportDetails>(s));
                }
                f.Close();
            }
        }

        [Fact]
        public void HolderWithoutCardsGivesEmptyReport()
        {
            int holder;
            using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                holder = Holder(s, "МУП Пусто");
            using (var f = new formOtchet())
            {
                f.Show();
                // A holder with no cards still yields a saved report, only without detail rows.
                int oid = f.CreateReport(holder, _typeNedvij, 2024, 1);
                using (Session s = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                {
                    Assert.NotNull(s.GetObjectByKey<set_Report>(oid));
                    Assert.Empty(new XPCollection<set_ReportDetails>(s));
                }
                f.Close();
            }
        }
    }
}
