/*
 * Tests cls_MSExcel_VFP, which fills the tags of an .xlt template and writes an .xls into the
 * output folder, by opening the result with NPOI and comparing cell text. Each test instance gets
 * its own output folder and runs under the ru-RU culture; Dispose restores the culture and deletes
 * the folder. A test sets values with Set_Teg_Param or the numbered SetText slots, optionally
 * passes a DataSet, then calls ExportTablesToExcel. Output and Cell read the written sheet back
 * with 1-based row and column numbers.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using DalvoTia.OutProject;
using NPOI.SS.UserModel;
using Xunit;

namespace ReestrImu.Tests
{
    /// <summary>J8 and the tag rules of cls_MSExcel_VFP, through the Excel stand-in; results read back with NPOI.</summary>
    public class PrintExcelTests : IDisposable
    {
        /// <summary>
        /// Templates are looked up next to the test binaries; the font-size test writes its own
        /// template into outDir instead.
        /// </summary>
        readonly string templates = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates");
        readonly string outDir = Path.Combine(Path.GetTempPath(), "reestr-print-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured before the constructor switches the thread culture, so Dispose can put it back.
        /// </summary>
        readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        public PrintExcelTests()
        {
            Directory.CreateDirectory(outDir);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
            Directory.Delete(outDir, true);
        }

        ISheet Output()
        {
            // Takes the first .xls in the folder; the ".xlt" template written by the font-size
            // test does not match this pattern.
            string file = Directory.GetFiles(outDir, "*.xls")[0];
            using (var fs = File.OpenRead(file)) return WorkbookFactory.Create(fs).GetSheetAt(0);
        }

        /// <summary>
        /// Converts 1-based positions to NPOI's 0-based ones; a missing row or cell gives ""
        /// instead of throwing.
        /// </summary>
        static string Cell(ISheet s, int row, int col) => s.GetRow(row - 1)?.GetCell(col - 1)?.ToString() ?? "";

        [Fact]
        public void PropertyCard_PrintsValuesInPlaceOfTags()
        {
            // As formMain.btnPrint_Click after the licence check, for a real-estate card.
            var x = new cls_MSExcel_VFP("Карточка недвижимого имущества.xlt", new DateTime(2024, 3, 5), templates, outDir, "05_03_2024_10_30 Карточка недвижимого имущества");
            x.Set_Teg_Param("<FieldImuTypeReestrName>", "Казна");
            // The expected row 2 text has no surrounding spaces, so the value is trimmed on
            // output.
            x.Set_Teg_Param("<FieldImuFullName>", " Здание школы ");
            // The double 125.5 is expected as "125.50": two decimals, with a point even under
            // ru-RU.
            x.Set_Teg_Param("<FieldImuCenaBalans>", 125.5);
            x.Set_Teg_Param("<FieldImuDateReestrIn>", "01.02.2020");
            x.Set_Teg_Param("<FieldImuNeDvijKadastrNumber>", "66:01:0101001:15");
            // A null DataSet means only tags are filled and no table is written.
            x.ExportTablesToExcel(null, true, false);

            // The last constructor argument becomes the output file name, with ".xls" added.
            Assert.True(File.Exists(Path.Combine(outDir, "05_03_2024_10_30 Карточка недвижимого имущества.xls")));
            ISheet s = Output();
            Assert.Equal("Казна", Cell(s, 1, 1));
            Assert.Equal("Здание школы", Cell(s, 2, 1));
            Assert.Equal("125.50", Cell(s, 3, 1));
            Assert.Equal("01.02.2020", Cell(s, 6, 1));
            Assert.Equal("66:01:0101001:15", Cell(s, 12, 1));
            Assert.Equal("05.03.2024", Cell(s, 18, 1));   // <DATE>=d0.mm.YY with the class date
            Assert.Equal("<FieldImuComment>", Cell(s, 10, 1));   // a tag nobody set stays
        }

        [Fact]
        public void MovableCard_PrintsNameOfItsMol()
        {
            // As formMain.btnPrint_Click after the licence check, for a movable card: the MOL tag gets the MOL's FIO.
            var card = new DalvoTia.set_ImuDvij { MOL = new DalvoTia.set_MOL { FIO = "Петров П.П." } };
            var x = new cls_MSExcel_VFP("Карточка движимого имущества.xlt", new DateTime(2024, 3, 5), templates, outDir);
            // Set_Teg_Param returns true for a string value; the conditional gives "" when the
            // card has no MOL.
            Assert.True(x.Set_Teg_Param("<FieldImuDvijMOLFIO>", card.MOL == null ? "" : card.MOL.FIO));
            x.ExportTablesToExcel(null, true, false);
            // Rows 1 to 30 are searched because the test does not fix the row where the MOL tag
            // sits.
            Assert.Contains("Петров П.П.", Enumerable.Range(1, 30).Select(r => Cell(Output(), r, 1)));
        }

        [Fact]
        public void FontSizeTagIsTakenOutOfItsCell()
        {
            var wb = new NPOI.HSSF.UserModel.HSSFWorkbook();
            // A one-cell template is built at run time, with the text wrapped in an opening and a
            // closing font-size tag.
            wb.CreateSheet("Лист1").CreateRow(0).CreateCell(0).SetCellValue("<ШрРазмер=12>Итого</ШрРазмер=12>");
            using (var fs = File.Create(Path.Combine(outDir, "Итоги.xlt"))) wb.Write(fs);
            var x = new cls_MSExcel_VFP("Итоги.xlt", new DateTime(2024, 3, 5), outDir, outDir, "Итоги");
            // Runs on a worker thread with a 30-second limit, so a tag search that never finishes
            // fails the test instead of hanging the run.
            Assert.True(System.Threading.Tasks.Task.Run(() => x.ExportTablesToExcel(null, true, false)).Wait(30000));   // the tag search ends
            Assert.Equal("Итого", Cell(Output(), 1, 1));
        }

        [Fact]
        public void SetTegParam_FormatsEachValueType()
        {
            var x = new cls_MSExcel_VFP("Карточка движимого имущества.xlt", new DateTime(2024, 3, 5), templates, outDir);
            // true is written as "Да". The next call passes its own texts for true and false, so
            // false gives "нет".
            Assert.True(x.Set_Teg_Param("<FieldImuTypeReestrName>", true));
            x.Set_Teg_Param("<FieldImuFullName>", false, "есть", "нет");
            x.Set_Teg_Param("<FieldImuCenaBalans>", 0.0);
            x.Set_Teg_Param("<FieldImuCenaOstat>", 7.125m);
            x.Set_Teg_Param("<FieldImuCenaKadastr>", 42);
            x.Set_Teg_Param("<FieldImuDateReestrIn>", new DateTime(2021, 12, 31));
            x.Set_Teg_Param("<FieldImuDateReestrOut>", DateTime.MinValue);
            // A plain object is not a supported type, so the call returns false.
            Assert.False(x.Set_Teg_Param("<FieldImuSvedeniya>", new object()));
            x.ExportTablesToExcel(null, true, false);

            ISheet s = Output();
            // Without an explicit name, the file name starts with the class date as yyMMdd:
            // 2024-03-05 gives "240305".
            Assert.StartsWith("240305 Карточка движимого имущества", Directory.GetFiles(outDir)[0].Substring(outDir.Length + 1));
            // Rows 1 to 8 trace the calls above: 0.0 prints empty, 7.125m rounds to "7.13", 42
            // prints as is, the date as dd.MM.yyyy, and DateTime.MinValue prints empty.
            Assert.Equal(new[] { "Да", "нет", "", "7.13", "42", "31.12.2021", "", "" },
                new[] { 1, 2, 3, 4, 5, 6, 7, 8 }.Select(r => Cell(s, r, 1)).ToArray());
        }

        /// <summary>
        /// Builds one untyped table, so every column is a string column: row i holds i, "66:01:i",
        /// "ул. Мира, i", "100 кв.м" and 1000*i.
        /// </summary>
        static DataSet Plots(int n)
        {
            var dt = new DataTable();
            foreach (var c in new[] { "Oid", "kadnum", "adres", "zempl", "kadstoim" }) dt.Columns.Add(c);
            for (int i = 1; i <= n; i++) dt.Rows.Add(i, "66:01:" + i, "ул. Мира, " + i, "100 кв.м", 1000 * i);
            var ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        [Fact]
        public void ZumoList_FillsTextSlotAndTableRowsBelowTheAnchor()
        {
            // form_PeopleZumo: <TEXT1> and a table through the fast path (temporary workbook + paste).
            var x = new cls_MSExcel_VFP("ЗУМО.xlt", new DateTime(2024, 3, 5), templates, outDir);
            // Slot 1 fills the <TEXT1> tag.
            x.SetText(1, "Иванов И.И.");
            x.ExportTablesToExcel(Plots(6), false, false);

            ISheet s = Output();
            Assert.Equal("Иванов И.И.", Cell(s, 1, 1));
            // The first data row lands on sheet row 3, with the five columns in table order.
            Assert.Equal(new[] { "1", "66:01:1", "ул. Мира, 1", "100 кв.м", "1000" }, new[] { 1, 2, 3, 4, 5 }.Select(c => Cell(s, 3, c)).ToArray());
            // With 6 rows starting at row 3, the last one is on row 3+5 = 8.
            Assert.Equal("ул. Мира, 6", Cell(s, 8, 3));
            Assert.Equal("05.03.2024", Cell(s, 10, 1));   // the line under the table moved down by the 3 inserted rows
            // The temporary workbook created in the templates folder is gone after the export.
            Assert.Empty(Directory.GetFiles(templates, "tmp*.xls"));
        }

        [Fact]
        public void PlotCard_FillsTwentyFourSlotsAndTableCellByCell()
        {
            // formEdit_zumo.btnPrint_Click: <TEXT1>…<TEXT24>, table through the slow path.
            var x = new cls_MSExcel_VFP("karta_zu.xlt", new DateTime(2024, 3, 5), templates, outDir);
            // Slot 17 gets a bool, so it must print as "Да", like the Set_Teg_Param rule; every
            // other slot gets a "t" string.
            for (int i = 1; i <= 24; i++) x.SetText(i, i == 17 ? (object)true : "t" + i);
            x.ExportTablesToExcel(Plots(2), true, false);

            ISheet s = Output();
            Assert.Equal("t1", Cell(s, 1, 1));
            Assert.Equal("Да", Cell(s, 17, 1));
            Assert.Equal("t24", Cell(s, 24, 1));
            // The second table row lands on sheet row 27; column 2 holds its kadnum, "66:01:2".
            Assert.Equal("66:01:2", Cell(s, 27, 2));
        }
    }
}
