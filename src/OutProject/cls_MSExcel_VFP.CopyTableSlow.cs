/*
 * Fills a marked block of an Excel worksheet from a DataTable, writing one cell at a time. It
 * first finds the block's top-left cell by searching cell formulas for a table marker. It then
 * blanks the marker, can shade chosen columns of the block, and inserts extra template rows when
 * the table has more than three rows. Each value is written on its own, and zero or empty values
 * can be swapped for a placeholder string. A FORMATLINE column is not written; its index goes to
 * AppyFormatLine afterwards.
 */
namespace DalvoTia.OutProject {
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;
    using Microsoft.Office.Interop.Excel;
    using static SOLRILIAGlobal;
    
    
    partial class cls_MSExcel_VFP {
        
        /// <summary>
        /// Returns false only when no marker is found. Otherwise it returns true, even when _dt is
        /// null and nothing is written. _iNumList is only passed on to FormatLineDelta.
        /// </summary>
        private bool CopyTableToExcelSlow(Worksheet oSheet, System.Data.DataTable _dt = null, int _iNumTable = 0, int _iNumList = 1) {
            Range oRng = null;
            Range oRng1 = null;
            int iRow = -1;
            int iCol = -1;
            // A non-positive table number gives the bare marker "<TableName>="; for example, 2
            // gives "<TableName2>=".
            string cTable = ((_iNumTable <= 0)
                        ? string.Empty
                        : _iNumTable.ToString().Trim());
            string cTableMark = ("<TableName" 
                        + (cTable + ">="));
            // The trailing wildcard matches any text after the marker. The search starts after A1,
            // so A1 is examined last.
            oRng = oSheet.Cells.Find(cTableMark + "*", oSheet.Cells[1, 1], xlFormulas, 1, 1, XlSearchDirection.xlNext, 
                0, 0);
            if ((oRng != null)) {
                iRow = oRng.Row;
                iCol = oRng.Column;
            }
            else {
                return false;
            }
            bool RowNDS = false;
            int nFormatLineNum = 0;
            // Column names are compared upper-cased, so FormatLine in any case matches. Only the
            // first match is kept.
            for (int nField = 0; (_dt != null) && (nField < _dt.Columns.Count); nField = (nField + 1)) {
                if ((_dt.Columns[nField].ColumnName.ToUpper() == "FORMATLINE")) {
                    RowNDS = true;
                    nFormatLineNum = nField;
                    break;
                }
            }
            cTableMark = ("<TableName" 
                        + (cTable + ">="));
            oRng1 = oSheet.Cells.Find(cTableMark + "*", oSheet.Cells[1, 1], xlFormulas, 1, 1, XlSearchDirection.xlNext, 
                0, 0);
            if ((oRng1 != null)) {
                // Blanking the marker cell keeps later searches from finding this block again.
                oRng1.Value = " ";
                int row1 = oRng1.Row;
                int col1 = oRng1.Column;
                // Items of m_cMarkTable, read one by one with a space separator until an empty
                // item is returned, are column offsets from the marker column. Each one shades
                // four rows from the marker row with colour index 15. m_iMarkTableColor only
                // switches this on.
                if (((m_cMarkTable != string.Empty) 
                            && (m_iMarkTableColor != 0))) {
                    string cNumber = m_cMarkTable;
                    int iItem = 1;
                    int iNumber;
                    string cItemNumber;
                    cItemNumber = SOLRILIAGlobal.oFunc.FindSubstringInString(cNumber, " ", iItem);
                    iNumber = 0;
                    while ((cItemNumber != string.Empty)) {
                        if ((cItemNumber != string.Empty)) {
                            // Convert.ToInt32 throws if an item is not a whole number.
                            iNumber = Convert.ToInt32(cItemNumber);
                        }
                        ((Range)(oSheet.Cells[1, 1])).Range[oSheet.Cells[row1, (col1 + iNumber)], oSheet.Cells[(row1 + 3), (col1 + iNumber)]].Interior.ColorIndex = 15;
                        ((Range)(oSheet.Cells[1, 1])).Range[oSheet.Cells[row1, (col1 + iNumber)], oSheet.Cells[(row1 + 3), (col1 + iNumber)]].Interior.Pattern = 1;
                        ((Range)(oSheet.Cells[1, 1])).Range[oSheet.Cells[row1, (col1 + iNumber)], oSheet.Cells[(row1 + 3), (col1 + iNumber)]].Interior.PatternColorIndex = xlAutomatic;
                        iItem = (iItem + 1);
                        cItemNumber = SOLRILIAGlobal.oFunc.FindSubstringInString(cNumber, " ", iItem);
                    }
                }
                if ((_dt != null) && (_dt.Rows.Count > 0)) {
                    int nRec = _dt.Rows.Count;
                    int nField = _dt.Columns.Count;
                    string cRange = string.Empty;
                    // The template spans four rows from the marker row. For more records, copies
                    // of the second template row are inserted below it: nRec = 10 with row1 = 5
                    // copies row 6 and inserts rows 6:12, seven rows.
                    if ((nRec > 3)) {
                        cRange = ((row1 + 1).ToString() + (":" + (row1 + 1).ToString()));
                        ((Range)(oSheet.Rows[cRange, System.Reflection.Missing.Value])).Copy(System.Reflection.Missing.Value);
                        cRange = ((row1 + 1).ToString() + (":" + ((nRec + row1 - 3)).ToString()));
                        ((Range)(oSheet.Rows[cRange, System.Reflection.Missing.Value])).Insert((object)xlDown, System.Reflection.Missing.Value);
                        // Receives the marker row and the number of inserted rows.
                        FormatLineDelta(_iNumList, row1, (nRec - 3), 0);
                    }
                    // Always the four rows from the marker row, however many rows were inserted;
                    // this range is autofitted at the end.
                    cRange = (row1.ToString() + (":" + (row1 + 3).ToString()));
                    object[,] a_data = SOLRILIAGlobal.oFunc.DataTableToArray(_dt);
                    for (int x = 0; (x < nRec); x = (x + 1)) {
                        for (int y = 0; (y < nField); y = (y + 1)) {
                            // The skipped cell stays untouched, so later columns keep their
                            // position col1 + y.
                            if ((RowNDS == true) && nFormatLineNum == y) continue;

                            bool NDS = false;
                            // Zero numbers become m_Enable_Str only when m_bEnebleNull is set, but
                            // DateTime.MinValue is replaced either way. Strings and unlisted types
                            // are written unchanged.
                            switch (a_data[x, y].GetType().ToString()) {
                                case "System.String":
                                    break;
                                case "System.Int32":
                                    if (m_bEnebleNull)
                                        if ((int)a_data[x, y] == 0) NDS = true;
                                    break;
                                case "System.Double":
                                    if (m_bEnebleNull)
                                        if ((double) a_data[x, y] == 0) NDS = true;
                                    break;
                                case "System.Decimal":
                                    if (m_bEnebleNull)
                                        if ((decimal)a_data[x, y] == 0) NDS = true;
                                    break;
                                case "System.DateTime":
                                    if ((a_data[x, y] == null) || ((DateTime)a_data[x, y] == DateTime.MinValue)) NDS = true;
                                    break;
                            }
                            if (NDS)
                                ((Range)(oSheet.Cells[(row1 + x), (col1 + y)])).Value = (object)m_Enable_Str;
                            else
                                ((Range)(oSheet.Cells[(row1 + x), (col1 + y)])).Value = (object)a_data[x, y];
                        }
                    }
                    // Runs once all values are written, starting from the marker row.
                    if (RowNDS) 
                        AppyFormatLine(oSheet, row1, _dt, nFormatLineNum);

                    ((Range)(oSheet.Rows[cRange, System.Reflection.Missing.Value])).EntireRow.AutoFit();
                }
                else {
                    // Only reached with a table that has columns but no rows, because RowNDS is
                    // set only when _dt is not null. Row 0 is passed instead of the marker row.
                    if (RowNDS) 
                        AppyFormatLine(oSheet, 0, _dt, nFormatLineNum);
                }
            }
            return true;
        }
    }
}
