namespace DalvoTia.OutProject
{
    using System;
    using System.Data;
    using Excel = Microsoft.Office.Interop.Excel;

    internal partial class cls_MSExcel_VFP
    {
        /// <summary>
        /// Записывает строки таблицы (без заголовка, все столбцы по порядку, FORMATLINE тоже) на
        /// первый лист новой книги начиная с A1 одним присваиванием массива и сохраняет книгу как
        /// .xls в path; CopyTableToExcel затем переносит этот блок в шаблон.
        /// </summary>
        private bool FastExportToTmpExcel(string path, DataTable dt)
        {
            Excel.Application oXL = null;
            try
            {
                oXL = new Excel.Application();
                oXL.DisplayAlerts = false;
                Excel.Workbook oBook = oXL.Workbooks.Add(Type.Missing);
                Excel.Worksheet oSheet = (Excel.Worksheet)oBook.Sheets[1];
                object[,] aData = new object[dt.Rows.Count, dt.Columns.Count];
                for (int r = 0; r < dt.Rows.Count; r++)
                    for (int c = 0; c < dt.Columns.Count; c++)
                        aData[r, c] = dt.Rows[r][c] is DBNull ? null : dt.Rows[r][c];
                oSheet.Range[oSheet.Cells[1, 1], oSheet.Cells[dt.Rows.Count, dt.Columns.Count]].Value = aData;
                ((Excel._Workbook)oBook).SaveAs(path, xlExcel8, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                ((Excel._Workbook)oBook).Close(false, Type.Missing, Type.Missing);
                return true;
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug($"{ex.Message}\r\n                         {ex.StackTrace}");
                return false;
            }
            finally
            {
                if (oXL != null) oXL.Quit();
            }
        }
    }
}
