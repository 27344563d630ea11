/*
 * Fills an RTF template through cls_MSWord and checks the saved document. Each plain marker should
 * be replaced by its parameter value, and the table marker row should become one table row per
 * DataTable row. The test writes the template into a fresh temp folder and runs the export under
 * ru-RU. It then reads the output file and, whatever happens, restores the culture and removes the
 * folder.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using DalvoTia.OutProject;
using Xunit;

namespace ReestrImu.Tests
{
    /// <summary>A Word template filled through cls_MSWord and the Word stand-in.</summary>
    public class PrintWordTests
    {
        [Fact]
        public void ExportToWord_ReplacesMarkersAndFillsTable()
        {
            string dir = Path.Combine(Path.GetTempPath(), "reestr-word-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // ru-RU stays in effect until the output is read, because the expected file name is
            // built from the short date of the current culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            try
            {
                File.WriteAllText(Path.Combine(dir, "card.dot"), "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\f0 <FieldImuFullName> / <FieldImuCenaBalans>\\par " +
                    "\\trowd\\cellx3000\\cellx6000\\pard\\intbl <TableName>=\\cell\\pard\\intbl \\cell\\row\\pard\\par }");
                var w = new cls_MSWord("card.dot", dir, dir);
                w.AddParameter("<FieldImuFullName>", "Школа {1}");
                w.AddParameter("<FieldImuCenaBalans>", 10.5);
                var dt = new DataTable();
                dt.Columns.Add("a"); dt.Columns.Add("b");
                dt.Rows.Add("a1", "b1"); dt.Rows.Add("a2", "b2");
                var ds = new DataSet();
                ds.Tables.Add(dt);

                Assert.NotNull(w.ExportToWord(ds, "", "", false, true));

                // The output name is the current short date, a space, and the template name with a
                // .doc extension.
                string rtf = File.ReadAllText(Path.Combine(dir, DateTime.Now.ToShortDateString() + " card.doc"));
                Assert.Contains("\\u1064?\\u1082?\\u1086?\\u1083?\\u1072? \\{1\\} / 10.50", rtf);
                // The one template row that held <TableName>= is expanded into two rows, a1/b1 and
                // a2/b2, and the second row repeats the \trowd\cellx3000\cellx6000 row definition.
                Assert.Contains("\\intbl a1\\cell\\pard\\intbl b1\\cell\\row\\trowd\\cellx3000\\cellx6000\\pard\\intbl a2\\cell\\pard\\intbl b2\\cell\\row", rtf);
                // No marker of any kind may survive the export.
                Assert.DoesNotContain("<", rtf);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Directory.Delete(dir, true);
            }
        }
    }
}
