/*
 * Copies a DataTable into an Excel sheet at a marker cell whose text starts with "<TableName" plus
 * an optional table number and "=". The rows go first through a temporary .xls file that
 * FastExportToTmpExcel writes in the template folder. A second Excel instance opens that file,
 * cuts the used range and pastes it at the marker, inserting sheet rows when the data needs more
 * room. A FORMATLINE column, if present, is removed before pasting and handed to AppyFormatLine.
 * The temporary file is then saved, closed and deleted.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DalvoTia.OutProject
{
  internal partial class cls_MSExcel_VFP
  {
    #region Ôóíêöèè îáùåãî ïîëüçîâàíèÿ
    #region Ôóíêöèè ðàáîòû ñ Excel 11
    /// <summary>
    /// Returns false only when the marker cell is missing; every other path, including a failed
    /// export, returns true.
    /// </summary>
    private bool CopyTableToExcel(Microsoft.Office.Interop.Excel.Worksheet oSheet, DataTable _dt = null, int _iNumTable = 0, int _iNumList = 1)
    {
      int n = 0;
      // Adds a trailing backslash so file names can be appended directly; an empty
      // m_cPathToTemplate would make Substring throw.
      m_cPathToTemplate = m_cPathToTemplate.Substring(m_cPathToTemplate.Length - 1, 1) == "\\" ? m_cPathToTemplate : m_cPathToTemplate + "\\";
      Microsoft.Office.Interop.Excel.Range rng = null;
      int m_findrow = -1, m_findcol = -1;
      // A table number of 0 or less gives the marker "<TableName>=", while 2 gives
      // "<TableName2>=".
      string st_NumTable = _iNumTable <= 0 ? string.Empty : _iNumTable.ToString().Trim();
      string cFind = @"<TableName" + st_NumTable + @">=";
      // Searches formulas from A1 with a trailing wildcard, so any text after "=" still matches.
      if ((rng = oSheet.Cells.Find(cFind + @"*", oSheet.Cells[1, 1], xlFormulas, 1, 1, Microsoft.Office.Interop.Excel.XlSearchDirection.xlNext)) != null)
      {
        m_findrow = rng.Row;
        m_findcol = rng.Column;
        // With no rows the marker is blanked and the export below is skipped.
        if (_dt == null || _dt.Rows.Count == 0)
          rng.Value = string.Empty;
      }
      else
        return false;
      //öèêë îáðàáîòêè òàáëèöû
      #region 
      m_cNameTmpExcel = @"tmp.xls";
      string cNameTmpExcel = m_cPathToTemplate + m_cNameTmpExcel;
      string cNameNewTmpExcel = string.Empty;
      n = 0;
      // Picks the first free name: tmp.xls, then tmp_0.xls, tmp_1.xls and so on.
      while (System.IO.File.Exists(cNameTmpExcel))
      {
        cNameNewTmpExcel = @"tmp_" + n.ToString() + ".xls";
        cNameTmpExcel = m_cPathToTemplate + cNameNewTmpExcel;
        n++;
      }
      m_cNameTmpExcel = cNameTmpExcel;
      if (_dt != null && _dt.Rows.Count > 0)
      {
        // If the export fails, nothing more is done and the marker keeps its text.
        if (FastExportToTmpExcel(cNameTmpExcel, _dt))
        {
          bool llFormatLine = false;
          int nColFormatLine = 0;
          for (int i = 0; i < _dt.Columns.Count; i++)
          {
            // The first column named FORMATLINE, in any letter case, is remembered so it can be
            // dropped from the paste.
            if (_dt.Columns[i].ColumnName.ToUpper() == "FORMATLINE")
            {
              llFormatLine = true;
              nColFormatLine = i;
              break;
            }
          }

          //îòêðûâàåì ðàáî÷óþ êíèãó
          Microsoft.Office.Interop.Excel.Application oXLTMP = (Microsoft.Office.Interop.Excel.Application)System.Activator.CreateInstance(typeof(Microsoft.Office.Interop.Excel.Application));
          // A separate Excel instance opens the temporary file so the target workbook is left
          // untouched until the paste.
          oXLTMP.Workbooks.Open(cNameTmpExcel, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
          //áåðåì åæå àêòèâíûé ëèñò
          Microsoft.Office.Interop.Excel.Worksheet oSheetTMP = (Microsoft.Office.Interop.Excel.Worksheet)oXLTMP.ActiveWorkbook.Sheets[1];
          oSheetTMP.Range[((Microsoft.Office.Interop.Excel.Range)oSheetTMP.Cells[1, 1]).SpecialCells(Microsoft.Office.Interop.Excel.XlCellType.xlCellTypeLastCell, Type.Missing), ((Microsoft.Office.Interop.Excel.Range)oSheetTMP.Cells[1, 1]).SpecialCells(Microsoft.Office.Interop.Excel.XlCellType.xlCellTypeLastCell, Type.Missing)].Select();
          //èùåì â íåì ïîñëåäíþþ ÷èñëî ñòðîêè
          int n_LastRow = oSheetTMP.Cells[1, 1].SpecialCells(Microsoft.Office.Interop.Excel.XlCellType.xlCellTypeLastCell, Type.Missing).Row;
          //èùåì â íåì ïîñëåäíþþ ÷èñëî ñòîëáöà
          int n_LastColumn = oSheetTMP.Cells[1, 1].SpecialCells(Microsoft.Office.Interop.Excel.XlCellType.xlCellTypeLastCell, Type.Missing).Column;
          // The column index is 0-based in the DataTable and 1-based in Excel, hence the +1.
          if (llFormatLine) ((Microsoft.Office.Interop.Excel.Range)oSheetTMP.Cells[1, nColFormatLine + 1]).EntireColumn.Delete(xlToLeft);

          // With no used rows the temporary workbook is closed, the marker is blanked and the file
          // is deleted without pasting.
          if (n_LastRow <= 0)
          {
            oXLTMP.Workbooks[1].Save();
            oXLTMP.Workbooks[1].Close(Type.Missing, Type.Missing, Type.Missing);

            cFind = @"<TableName" + st_NumTable + @">=";
            //âñòàâëÿåì ñîäåðæèìîå öåëåâîé ÿ÷åéêè
            rng = oSheet.Cells.Find(cFind + @"*", oSheet.Cells[1, 1], xlFormulas, 1, 1, Microsoft.Office.Interop.Excel.XlSearchDirection.xlNext, 0, 0);
            rng.Value = string.Empty;
            rng = null;

            oXLTMP.Quit();
            oXLTMP = null;
            try
            {
              System.IO.File.Delete(cNameTmpExcel);
            }
            catch (Exception ex)
            {
              SOLRILIAGlobal._logger.Debug($"{ex.Message}\r\n                         {ex.StackTrace}");
              MessageBox.Show(ex.Message);
            }
            if (llFormatLine)
              AppyFormatLine(oSheet, n_LastRow, _dt, nColFormatLine);
            return true;
          }

          //ðàáîòàåì ñ ðàáî÷åé êíèãîé Excel
          cFind = @"<TableName" + st_NumTable + @">=";
          //âñòàâëÿåì ñîäåðæèìîå öåëåâîé ÿ÷åéêè
          if ((rng = oSheet.Cells.Find(cFind + @"*", oSheet.Cells[1, 1], xlFormulas, 1, 1, Microsoft.Office.Interop.Excel.XlSearchDirection.xlNext, 0, 0)) != null)
          {
            // The marker text is replaced by a space before anything is pasted over it.
            rng.Value = " ";
            int i_Row = rng.Row;
            int i_Column = rng.Column;
            string cVersion;
            int nVersion;
            // m_cMarkTable holds space-separated column offsets from the marker. For "2 5",
            // columns i_Column+2 and i_Column+5 get a solid fill in rows i_Row to i_Row+3. Tokens
            // are fetched from index 1 until an empty one comes back, and a non-numeric token
            // makes Convert.ToInt32 throw.
            if (m_cMarkTable != string.Empty && m_iMarkTableColor != 0)
            {
              string cNumsColPriz = m_cMarkTable;
              n = 1;
              string cNum = SOLRILIAGlobal.oFunc.FindSubstringInString(cNumsColPriz, @" ", n);
              while (cNum != string.Empty)
              {
                int nNumStolbl = Convert.ToInt32(cNum);
                ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[1, 1]).Range[oSheet.Cells[i_Row, i_Column + nNumStolbl], oSheet.Cells[i_Row + 3, i_Column + nNumStolbl]].Interior.ColorIndex = 15;
                ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[1, 1]).Range[oSheet.Cells[i_Row, i_Column + nNumStolbl], oSheet.Cells[i_Row + 3, i_Column + nNumStolbl]].Interior.Pattern = Microsoft.Office.Interop.Excel.XlPattern.xlPatternSolid;
                ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[1, 1]).Range[oSheet.Cells[i_Row, i_Column + nNumStolbl], oSheet.Cells[i_Row + 3, i_Column + nNumStolbl]].Interior.PatternColorIndex = xlAutomatic;

                n++;
                cNum = SOLRILIAGlobal.oFunc.FindSubstringInString(cNumsColPriz, @" ", n);
              }
            }

            string cFormula;
            // The template holds four rows. With marker row 10 and 8 data rows, rows 11:15 (five
            // rows) are inserted, FormatLineDelta is told about 5 extra rows, and rows 10:18 are
            // later auto-fitted.
            if (n_LastRow > 3)
            {
              cFormula = (i_Row + 1) + @":" + (n_LastRow + i_Row - 3);
              ((Microsoft.Office.Interop.Excel.Range)oSheet.Rows[cFormula]).Insert(xlDown);
              cFormula = (i_Row) + @":" + (n_LastRow + i_Row);
              FormatLineDelta(_iNumList, i_Row, n_LastRow - 3, 0);
            }
            else
              cFormula = (i_Row) + @":" + (i_Row + 3);

            ((Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel.Range)oSheetTMP.Cells[1, 1]).Range[oSheetTMP.Cells[1, 1], oSheetTMP.Cells[n_LastRow, n_LastColumn]]).Select();
            ((Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel.Range)oSheetTMP.Cells[1, 1]).Range[oSheetTMP.Cells[1, 1], oSheetTMP.Cells[n_LastRow, n_LastColumn]]).Cut();

            // The version string is cut at "," and then at "." by FindSubstringInString, and the
            // result is converted to an integer. Major version 9 pastes everything; other versions
            // paste formulas and number formats only.
            cVersion = oXLTMP.Version;
            cVersion = SOLRILIAGlobal.oFunc.FindSubstringInString(cVersion, @",", 0);
            cVersion = SOLRILIAGlobal.oFunc.FindSubstringInString(cVersion, @".", 0);
            nVersion = Convert.ToInt32(cVersion);
            if (nVersion == 9)
              oSheet.Cells[i_Row, i_Column].PasteSpecial(Microsoft.Office.Interop.Excel.XlPasteType.xlPasteAll, Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, Type.Missing);
            else
              oSheet.Cells[i_Row, i_Column].PasteSpecial(Microsoft.Office.Interop.Excel.XlPasteType.xlPasteFormulasAndNumberFormats, Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, Type.Missing);
            // Format lines are applied from the marker row, where the pasted data starts.
            if (llFormatLine)
              AppyFormatLine(oSheet, i_Row, _dt, nColFormatLine);
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Rows[cFormula]).EntireRow.AutoFit();
          }
          // The temporary instance is saved, closed and quit before its file is deleted, because
          // an open workbook locks the file.
          oXLTMP.Workbooks[1].Save();
          oXLTMP.Workbooks[1].Close(Type.Missing, Type.Missing, Type.Missing);
          oXLTMP.Quit();
          oXLTMP = null;
          rng = null;
          try
          {
            // A delete failure is logged and shown to the user, but the method still returns true.
            System.IO.File.Delete(cNameTmpExcel);
          }
          catch (Exception ex)
          {
            SOLRILIAGlobal._logger.Debug($"{ex.Message}\r\n                         {ex.StackTrace}");
            MessageBox.Show(ex.Message);
          }
        }
      }
      #endregion
      return true;
    }
    #endregion
    #endregion
  }
}
