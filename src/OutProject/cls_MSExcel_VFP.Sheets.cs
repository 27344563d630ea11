/*
 * Exports DataTable or DataSet contents into an Excel workbook opened from a template through COM
 * interop. ExportToExcel and ExportTablesToExcel open the template with OpenExcelFile, store the
 * instance in m_oExcel (which the helpers read), scan each sheet with FindTegLine, then fill it
 * with CopyTableToExcel or CopyTableToExcelSlow. Afterwards FormatLineDelete removes the rows
 * recorded in m_aFormatLine, a table of [row, sheet] pairs whose later entries FormatLineDelta
 * shifts after each deletion, and unless suppressed the workbook is saved and shown. nCopyList
 * duplicates template sheets while renumbering the stored sheet indices, and GetDateStr fills date
 * placeholders in a text mask.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace DalvoTia.OutProject
{
    
    internal partial class cls_MSExcel_VFP
    {
        /// <summary>
        /// Copies to the clipboard the single row stored in 1-based slot _nNumFormat of
        /// m_aFormatLine (column 0 is the row, column 1 the sheet index). It returns false if
        /// format lines are off, the slot is outside 1..aFormatLineSize, either stored value is not
        /// positive, or there is no Excel instance. Row 7 gives the range "7:7".
        /// </summary>
        private bool FormatLineCopy(int _nNumFormat)
        {
            bool result = true;
            if (!m_bActivFormatLine)
            {
                result = false;
            }

            if (_nNumFormat <= 0 || _nNumFormat > aFormatLineSize)
            {
                result = false;
            }

            // Testing result first means the array is read only after the slot number has passed
            // the range check, so the index cannot go out of bounds.
            if (result && (!(m_aFormatLine[_nNumFormat - 1, 0] > 0 && m_aFormatLine[_nNumFormat - 1, 1] > 0)
                || m_oExcel == null))
            {
                result = false;
            }

            if (result)
            {
                string sCol = m_aFormatLine[_nNumFormat - 1, 0].ToString();
                string range = sCol + ":" + sCol;
                int nNumSheets = m_aFormatLine[_nNumFormat - 1, 1];
                m_oExcel.ActiveWorkbook.Sheets[nNumSheets].Rows[range].Copy();
            }

            return result;
        }

        /// <summary>
        /// For every slot with a positive row, this deletes that row plus one row above and one
        /// below. Row 7 deletes "6:8", and -4162 is Excel's shift-up value, so the rows beneath
        /// move up. It returns false without touching anything if format lines are off or there is
        /// no Excel instance.
        /// </summary>
        private bool FormatLineDelete()
        {
            if (!m_bActivFormatLine)
            {
                return false;
            }

            if (m_oExcel == null)
            {
                return false;
            }

            for (int i = 0; i < aFormatLineSize; i++)
            {
                int nRows = m_aFormatLine[i, 0];
                if (nRows > 0)
                {
                    string str = (nRows - 1).ToString();
                    string str2 = (nRows + 1).ToString();
                    string range = str + ":" + str2;
                    int nList = m_aFormatLine[i, 1];
                    m_oExcel.ActiveWorkbook.Sheets[nList].Rows[range].Delete(-4162);
                    // Setting the slot to -1 makes this loop and FormatLineCopy skip it from now
                    // on. FormatLineDelta never moves it either, because -1 is never below a real
                    // row.
                    m_aFormatLine[i, 1] = -1;
                    m_aFormatLine[i, 0] = -1;
                    // Three rows are gone, so later slots on the same sheet that lie below nRows+1
                    // move up by 3. With slots at rows 7 and 20 on sheet 2, deleting "6:8" turns
                    // 20 into 17. Starting at i is enough because every earlier slot has already
                    // been cleared.
                    FormatLineDelta(nList, nRows + 1, -3, i);
                }
            }

            return true;
        }

        /// <summary>
        /// Adds _Delta to the row of every slot from _nStart onward that belongs to sheet _nList
        /// and lies strictly below _nRows. It makes no change and returns false if format lines are
        /// off, the sheet or row is not positive, or _Delta is zero.
        /// </summary>
        private bool FormatLineDelta(int _nList = 0, int _nRows = 0, int _Delta = 0, int _nStart = 0)
        {
            if (!m_bActivFormatLine)
            {
                return false;
            }

            if (_nList <= 0 || _nRows <= 0 || _Delta == 0)
            {
                return false;
            }

            for (int i = _nStart; i < aFormatLineSize; i++)
            {
                if (m_aFormatLine[i, 1] == _nList && m_aFormatLine[i, 0] > _nRows)
                {
                    m_aFormatLine[i, 0] = m_aFormatLine[i, 0] + _Delta;
                }
            }

            return true;
        }

        /// <summary>
        /// Copies the template sheet of template number _nNumShablon (1..10) and returns the new
        /// sheet's index, or -1 on bad input or a missing Excel instance. The source index comes
        /// from m_aSheetsCountNumShablon. The copy goes after the last sheet when _lFirst is set,
        /// otherwise after the insert position stored for that template.
        /// </summary>
        private int nCopyList(int _nNumShablon = 0, bool _lFirst = false)
        {
            if (_nNumShablon <= 0 || _nNumShablon > 10)
            {
                return -1;
            }

            Microsoft.Office.Interop.Excel.Application oExcel = m_oExcel;
            if (oExcel == null)
            {
                return -1;
            }

            int nSheet;
            int index = m_aSheetsCountNumShablon[_nNumShablon - 1];
            int nDelta = m_aSheetsCountDelta[_nNumShablon - 1];
            if (_lFirst)
            {
                nSheet = oExcel.ActiveWorkbook.Sheets.Count;
            }
            else
            {
                nSheet = m_aSheetsCountNumInsert[_nNumShablon - 1];
            }

            if (nSheet <= 0 || !(index > 0))
            {
                return -1;
            }

            ((Microsoft.Office.Interop.Excel._Worksheet)
                    oExcel.ActiveWorkbook.Sheets[index]).Select(Missing.Value);
            ((Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[index]).Copy(Missing.Value, (Microsoft.Office.Interop.Excel.Worksheet)
                oExcel.ActiveWorkbook.Sheets[nSheet]);
            // Copying with the After argument puts the new sheet directly after nSheet, so its
            // index is nSheet+1.
            nSheet++;
            if (_lFirst)
            {
                // The copy is renamed by dropping the last three characters of its name and
                // appending "(1)". For example, "Report (2)" (10 characters) keeps its first 7 and
                // becomes "Report (1)".
                object newSheet = oExcel.ActiveWorkbook.Sheets[nSheet];
                object sheetName = oExcel.ActiveWorkbook.Sheets[nSheet].Name;
                int startIndex = 0;
                object nameLength = oExcel.ActiveWorkbook.Sheets[nSheet].Name.Length - 3;
                
                ((Microsoft.Office.Interop.Excel.Worksheet)newSheet).Name = ((string)sheetName).Substring(startIndex, (int)nameLength) + "(1)";

                
                // The copy becomes the source for later copies of this template. m_aSheetsCountMax
                // grows, and it bounds the renumbering loop below.
                m_aSheetsCountNumShablon[_nNumShablon - 1] = nSheet;
                m_aSheetsCountMax++;
            }
            else
            {
                // Inserting a sheet pushes every sheet at or after nSheet one place right. Stored
                // template and insert indices at or after nSheet are therefore incremented, but
                // only across the first m_aSheetsCountMax slots.
                for (int i = 0; i < m_aSheetsCountMax; i++)
                {
                    if (m_aSheetsCountNumShablon[i] >= nSheet)
                    {
                        m_aSheetsCountNumShablon[i] = m_aSheetsCountNumShablon[i] + 1;
                    }

                    if (m_aSheetsCountNumInsert[i] >= nSheet)
                    {
                        m_aSheetsCountNumInsert[i] = m_aSheetsCountNumInsert[i] + 1;
                    }
                }

                // The next copy of this template is placed nDelta sheets after this one.
                m_aSheetsCountNumInsert[_nNumShablon - 1] = nSheet + nDelta;
                // The cached sheet count is increased here because nGetSheetsCount does not
                // re-read the workbook once it holds a positive value.
                m_nSheetsCount++;
            }

            return nSheet;
        }

        /// <summary>
        /// Returns the cached sheet count and reads the workbook only while the cache is not
        /// positive. The export loops call it on every pass, so changes in the count reach them
        /// only through m_nSheetsCount.
        /// </summary>
        private int nGetSheetsCount()
        {
            if (!(m_nSheetsCount > 0) && m_oExcel != null)
            {
                m_nSheetsCount = m_oExcel.ActiveWorkbook.Sheets.Count;
            }

            return m_nSheetsCount;
        }

        /// <summary>
        /// Starts a new Excel instance with alerts turned off. An empty name adds a blank workbook;
        /// otherwise the named file is opened. Any failure is logged and shown in a message box,
        /// the instance is quit and null is returned.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Application OpenExcelFile(string cFileName)
        {
            Microsoft.Office.Interop.Excel.Application result = null;
            try
            {
                    result = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(
                        typeof(Microsoft.Office.Interop.Excel.Application));

                result.DisplayAlerts = false;
                if (cFileName == string.Empty)
                {
                    result.Workbooks.Add(System.Type.Missing);
                }
                else
                {
                    if (!System.IO.File.Exists(cFileName))
                    {
                        throw new Exception("Нет файла шаблона  \"" + cFileName +
                                            "\"  !!!");
                    }

                    // The COM error is replaced with a message that names the template. The outer
                    // catch handles it like the missing-file case.
                    try
                    {
                        result.Workbooks.Open(cFileName,
                            Missing.Value,
                            Missing.Value,
                            Missing.Value,
                            Missing.Value,
                            Missing.Value,
                            Missing.Value,
                            Missing.Value,
                            Missing.Value,
                            Missing.Value,
                            Missing.Value,
                            Missing.Value,
                            Missing.Value,
                            Missing.Value,
                            Missing.Value);
                    }
                    catch
                    {
                        throw new Exception("Невозможно открыть шаблон  \"" + cFileName +
                                            "\"  !!!");
                    }
                }
            }
            catch (Exception e)
            {
                SOLRILIAGlobal._logger.Debug($"{e.Message}\r\n                         {e.StackTrace}");
                MessageBox.Show(e.Message);
                if (result != null)
                {
                    result.Quit();
                }

                result = null;
            }

            return result;
        }

        /// <summary>
        /// Deletes rows _nLine through _nLine+_nCount on sheet _nList, which is _nCount+1 rows, and
        /// shifts the rest up. Arguments 5 and 2 delete "5:7", and the default count removes a
        /// single row. m_oExcel must already be set.
        /// </summary>
        public void DelLine(int _nList, int _nLine, int _nCount = 0)
        {
            string str = _nLine.ToString();
            string range = str + ":" +
                           (_nLine + _nCount).ToString();
            ((Microsoft.Office.Interop.Excel.Worksheet)m_oExcel.ActiveWorkbook.Sheets[_nList]).Rows[range].Delete(-4162);
        }

        /// <summary>
        /// Opens the template and, for each table, runs the chosen copy method on every sheet,
        /// passing the table index n. The return value is m_oExcel, which stays set even after the
        /// workbook is shown; only the local reference is cleared. If the template fails to open,
        /// it returns null.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Application ExportTablesToExcel(System.Data.DataSet _ds = null,
            bool _bModeImport = false, bool _bNoVisible = false)
        {
            Microsoft.Office.Interop.Excel.Application oExcel = OpenExcelFile(m_cPathToTemplate + m_cNameTemplate);
            if (oExcel == null)
            {
                MessageBox.Show("Не открываеться файл шаблона.");
                
                return null;
            }
            m_oExcel = oExcel;
            // Every sheet is scanned with FindTegLine before any table is copied. The loop bound
            // is re-read on each pass through nGetSheetsCount.
            for (int i = 1; i <= nGetSheetsCount(); i++)
            {
                Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[i];
                FindTegLine(sheet, i);
            }

            if (_ds != null)
            {
                for (int n = 0; n < _ds.Tables.Count; n++)
                {
                    for (int i = 1; i <= nGetSheetsCount(); i++)
                    {
                        Microsoft.Office.Interop.Excel.Worksheet MyExcelWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[i];
                        if (_bModeImport)
                        {
                            CopyTableToExcelSlow(MyExcelWorkSheet, _ds.Tables[n], n, i);
                        }
                        else
                        {
                            CopyTableToExcel(MyExcelWorkSheet, _ds.Tables[n], n, i);
                        }
                        
                        MyExcelWorkSheet.Select(System.Type.Missing);
                        MyExcelWorkSheet.Cells[1, 1].Select();
                    }
                }
            }

            // Format rows are removed only once, after all copying, so the deletions and the index
            // shifts they cause work on the final layout.
            FormatLineDelete();
            if (!_bNoVisible)
            {
                // The file is saved before Excel is made visible and handed to the user. The
                // workbook COM references are then released.
                _Save_Excel_File();
                ((Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[1]).Select(System.Type.Missing);
                oExcel.Visible = true;
                oExcel.UserControl = true;
                if (System.Runtime.InteropServices.Marshal.IsComObject(oExcel.ActiveWorkbook)) System.Runtime.InteropServices.Marshal.ReleaseComObject(oExcel.ActiveWorkbook);
                if (System.Runtime.InteropServices.Marshal.IsComObject(oExcel.Workbooks)) System.Runtime.InteropServices.Marshal.ReleaseComObject(oExcel.Workbooks);
                oExcel = null;
            }

            return m_oExcel;
        }

        /// <summary>
        /// Single-table variant that handles each sheet in turn: scan with FindTegLine, copy _dt as
        /// table index 0, then scan the sheet again. If the template fails to open, it returns the
        /// existing m_oExcel, not null.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Application ExportToExcel(System.Data.DataTable _dt = null, bool _bModeImport = false, bool _bNoVisible = false)
        {
            Microsoft.Office.Interop.Excel.Application oExcel = OpenExcelFile(m_cPathToTemplate + m_cNameTemplate);
            if (oExcel == null)
            {
                MessageBox.Show("Не открываеться файл шаблона.");

                return m_oExcel;
            }
            m_oExcel = oExcel;
            for (int i = 1; i <= nGetSheetsCount(); i++)
            {
                Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[i];
                FindTegLine(sheet, i);

                if (_bModeImport)
                    CopyTableToExcelSlow(sheet, _dt, 0, i);
                else
                    CopyTableToExcel(sheet, _dt, 0, i);

                FindTegLine(sheet, i);
                ((Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[i]).Select(System.Type.Missing);
                sheet.Cells[1, 1].Select();
            }
            FormatLineDelete();
            if (!_bNoVisible)
            {
                _Save_Excel_File();
                ((Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[1]).Select(System.Type.Missing);
                oExcel.Visible = true;
                oExcel.UserControl = true;
                oExcel = null;
            }

            return m_oExcel;
        }


        /// <summary>
        /// Replaces placeholders in cMask with parts of dDate, or of m_dCurDate when dDate is the
        /// default value, after stripping a "&lt;DATE&gt;=" marker. With day 5 and month 3,
        /// "&lt;DATE&gt;=d0.mm" becomes "05.03".
        /// </summary>
        public string GetDateStr(string cMask, DateTime dDate = default(DateTime))
        {
            DateTime empty = new DateTime();
            DateTime dateTime = ((empty.CompareTo(dDate) != 0) ? dDate : m_dCurDate);
            cMask = cMask.Replace("<DATE>=", string.Empty);
            // If both dates are default, every placeholder is replaced by a single space and the
            // mask is returned.
            if (empty.CompareTo(dateTime) == 0)
            {
                cMask = cMask.Replace("DD", " ");
                cMask = cMask.Replace("dd", " ");
                cMask = cMask.Replace("d0", " ");
                cMask = cMask.Replace("mm", " ");
                cMask = cMask.Replace("MM1", " ");
                cMask = cMask.Replace("MM2", " ");
                cMask = cMask.Replace("YY", " ");
                cMask = cMask.Replace("yy", " ");
                return cMask;
            }

            if (cMask.IndexOf("DD") != -1)
            {
                // Replacement is case-sensitive, so "DD" and "dd" are separate placeholders. "DD"
                // becomes the English DayOfWeek name, such as "Monday".
                cMask = cMask.Replace("DD", dateTime.DayOfWeek.ToString());
            }

            if (cMask.IndexOf("dd") != -1)
            {
                // "dd" gives the day without padding (5 becomes "5"); "d0" below pads to two
                // digits ("05").
                cMask = cMask.Replace("dd", dateTime.Day.ToString());
            }

            if (cMask.IndexOf("d0") != -1)
            {
                if (dateTime.Day >= 10)
                {
                    cMask = cMask.Replace("d0", dateTime.Day.ToString());
                }
                else
                {
                    cMask = cMask.Replace("d0", "0" + dateTime.Day.ToString());
                }
            }

            // "mm" is the month padded to two digits: 3 becomes "03", 11 stays "11".
            if (cMask.IndexOf("mm") != -1)
            {
                if (dateTime.Month >= 10)
                {
                    cMask = cMask.Replace("mm", dateTime.Month.ToString());
                }
                else
                {
                    cMask = cMask.Replace("mm", "0" + dateTime.Month.ToString());
                }
            }

            if (cMask.IndexOf("MM1") != -1)
            {
                if (m_TEXT_UPPER)
                {
                    // Month names are taken from the arrays at index Month-1, and are uppercased
                    // when m_TEXT_UPPER is set. MM1 reads m_aMonthArray and MM2 reads
                    // m_aMonthArray_ok.
                    cMask = cMask.Replace("MM1", m_aMonthArray[dateTime.Month - 1].ToUpper());
                }
                else
                {
                    cMask = cMask.Replace("MM1", m_aMonthArray[dateTime.Month - 1]);
                }
            }

            if (cMask.IndexOf("MM2") != -1)
            {
                if (m_TEXT_UPPER)
                {
                    cMask = cMask.Replace("MM2", m_aMonthArray_ok[dateTime.Month - 1].ToUpper());
                }
                else
                {
                    cMask = cMask.Replace("MM2", m_aMonthArray_ok[dateTime.Month - 1]);
                }
            }

            // "YY" is handled before "yy" but does not match it, because Replace is
            // case-sensitive. "YY" inserts the full year.
            if (cMask.IndexOf("YY") != -1)
            {
                cMask = cMask.Replace("YY", dateTime.Year.ToString());
            }

            if (cMask.IndexOf("yy") != -1)
            {
                // "yy" keeps the year string from its third character on, so a four-digit year
                // yields its last two digits.
                cMask = cMask.Replace("yy", dateTime.Year.ToString().Substring(2));
            }

            return cMask;
        }
    }
    
}
