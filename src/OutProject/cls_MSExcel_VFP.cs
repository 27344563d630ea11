/*
 * Drives Excel through COM interop to process markers typed into the cell text of a workbook. The
 * markers produce substituted values, formatting, or extra sheet copies. Every constructor passes
 * its arguments to _Set_Default_Data, supplying the current time and empty strings for anything
 * omitted. _Appy_Text_Teg walks each sheet of the active workbook and passes each font marker to
 * _Appy_Teg, which strips the opening marker from every cell that contains it. _Cut_Teg replaces
 * numbered markers in a string with entries of m_aText, and _Find_List reads "<COPY>=n" markers to
 * record copy positions before calling nCopyList; both Excel-side walkers do nothing while
 * m_oExcel is null.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop;
using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using System.Windows.Forms;

namespace DalvoTia.OutProject
{
    partial class cls_MSExcel_VFP
    {
        const int aTextSize = 40;
        const int nMaxSizeArraySheetsCount = 10;
        /// <summary>
        /// Integer copies of Excel enumeration values; xlFormulas is what the Find calls below pass
        /// as the LookIn argument.
        /// </summary>
        const int xlAutomatic = (-4105);
        const int xlByRows = 1;
        const int xlDown = (-4121);
        const int xlExcel8 = 56;
        const int xlFormulas = (-4123);
        const XlCellType xlLastCell = XlCellType.xlCellTypeLastCell;
        const XlSearchDirection xlNext = XlSearchDirection.xlNext;
        const XlPasteType xlPasteFormats = XlPasteType.xlPasteFormats;
        const int xlSolid = 1;
        const int xlToLeft = (-4159);
        const int xlUp = (-4162);
        const int xlWhole = 1;
        int[,] m_aFormatLine;
        int aFormatLineSize = 10;
        string[] m_aList;
        string[,] m_aListTeg;
        /// <summary>
        /// Filled by _Find_List: slot i holds the sheet with the i-th "&lt;COPY&gt;" marker, that
        /// sheet number plus n, and n itself; the arrays must already have a slot for every marked
        /// sheet, or the store throws IndexOutOfRangeException.
        /// </summary>
        int[] m_aSheetsCountDelta;
        int m_aSheetsCountMax;
        int[] m_aSheetsCountNumInsert;
        int[] m_aSheetsCountNumShablon;
        /// <summary>
        /// Read by _Cut_Teg at indexes 1 through nTextSize only, so it needs at least nTextSize + 1
        /// elements.
        /// </summary>
        string[] m_aText;
        bool m_bActivFormatLine;
        bool m_bEnebleNull;
        string m_cFilter;
        string m_cMarkTable;
        string m_cNameExcel;
        string m_cNameTemplate;
        string m_cNameTmpExcel;
        string m_cPathToOutput;
        string m_cPathToTemplate;
        string[] m_aMonthArray = new string[12];
        string[] m_aMonthArray_ok = new string[12];
        string[] m_aWeekArray = new string[7];
        DateTime m_dCurDate;
        string m_Enable_Str;
        int m_iCount;
        int m_iListSize;
        int m_iMarkTableColor;
        int m_nListTegIndex;
        int m_nListTegMax;
        int m_nSheetsCount;
        Microsoft.Office.Interop.Excel.Application m_oExcel;
        string m_Str_String;
        bool m_TEXT_UPPER;
        /// <summary>
        /// Upper bound for marker numbers in _Cut_Teg; a number outside 1..nTextSize makes the
        /// marker disappear instead of being replaced.
        /// </summary>
        int nTextSize;

        /// <summary>
        /// No template name, the current time, and empty directories and output name.
        /// </summary>
        public cls_MSExcel_VFP()
        {
            _Set_Default_Data(string.Empty, DateTime.Now, string.Empty, string.Empty, string.Empty);
        }

        public cls_MSExcel_VFP(string cNameTemplates)
        {
            _Set_Default_Data(cNameTemplates, DateTime.Now, string.Empty, string.Empty, string.Empty);
        }

        public cls_MSExcel_VFP(string cNameTemplates, DateTime curdate)
        {
            _Set_Default_Data(cNameTemplates, curdate, string.Empty, string.Empty, string.Empty);
        }

        public cls_MSExcel_VFP(string cNameTemplates, DateTime curdate, string cDirTemplates, string cDirOuts)
        {
            _Set_Default_Data(cNameTemplates, curdate, cDirTemplates, cDirOuts, string.Empty);
        }

        public cls_MSExcel_VFP(string cNameTemplates, DateTime curdate, string cDirTemplates, string cDirOuts, string cNameOutFile)
        {
            _Set_Default_Data(cNameTemplates, curdate, cDirTemplates, cDirOuts, cNameOutFile);
        }

        /// <summary>
        /// Finds each cell on the sheet whose formula text contains _cStr, one at a time, and
        /// removes the opening marker through _Replace_Text; with _lFunFlag the marker carries a
        /// parameter up to '&gt;' and the whole prefix+parameter+"&gt;" is removed. Returns false
        /// as soon as such a marker lacks '&gt;', otherwise true once no cell matches.
        /// </summary>
        private bool _Appy_Teg(Microsoft.Office.Interop.Excel.Worksheet _oExcel, string _cStr, string _cKom, bool _lFunFlag = false)
        {
            // Wildcards on both sides make the whole-cell match (LookAt 1) act as a contains test;
            // the search goes by rows, ignores case and starts after A1.
            Microsoft.Office.Interop.Excel.Range oR = _oExcel.Cells.Find("*" + _cStr + "*", _oExcel.Cells[1, 1], xlFormulas, 1, 1, XlSearchDirection.xlNext, false, 0);
            string cTag = string.Empty;
            string cTmp = string.Empty;
            string cVar = string.Empty;
            string cCommand = string.Empty;

            int nTmpTegStart = 0;
            int nTmpTegSize = 0;
            int nTmpTegClose = 0;

            while (oR != null)
            {
                cTmp = (string)oR.Value;
                nTmpTegStart = cTmp.IndexOf(_cStr);
                if (_lFunFlag)
                {
                    cVar = cTmp.Substring(nTmpTegStart);
                    nTmpTegSize = cVar.IndexOf(">");
                    if (nTmpTegSize >= 0)
                    {
                        // Extracts the parameter between the tag prefix and '>'; for
                        // "<ШрРазмер=12>" with prefix
                        // "<ШрРазмер=" this takes the text after '=' up to '>'.
                        cVar = cVar.Substring(_cStr.Length, nTmpTegSize - _cStr.Length);
                        cTag = _cStr + cVar + ">";
                        // Inserts '/' after the first character to form the closing marker, e.g.
                        // "<ШрРазмер=12>" becomes "</ШрРазмер=12>".
                        cTag = cTag.Substring(0, 1) + "/" + cTag.Substring(1);
                        nTmpTegClose = cTmp.IndexOf(cTag);
                        if (nTmpTegClose >= 0)
                        {
                            // Converts the closing marker's index into a distance from the opening
                            // marker; an opening marker at 2 and a closing marker at 9 give 7.
                            nTmpTegClose = nTmpTegClose - nTmpTegStart;
                            cCommand = "otmpObgect.Characters(nSt,nTmpTegClose).Font." + _cKom + cVar;
                        }
                        else
                        {
                            cCommand = "otmpObgect.Characters(nSt).Font." + _cKom + cVar;
                        }
                        _Replace_Text(oR, _cStr + cVar + ">", "");
                    }
                    else return false;
                }
                else
                {
                    // Same closing-marker rule without a parameter: "<Ж>" becomes "</Ж>".
                    cTag = _cStr.Substring(0, 1) + "/" + _cStr.Substring(1);
                    nTmpTegClose = cTmp.IndexOf(cTag);
                    if (nTmpTegClose >= 0)
                    {
                        nTmpTegClose = nTmpTegClose - nTmpTegStart;
                        cCommand = "otmpObgect.Characters(nSt,nTmpTegClose).Font." + _cKom;
                    }
                    else
                    {
                        cCommand = "otmpObgect.Characters(nSt).Font." + _cKom;
                    }
                    _Replace_Text(oR, _cStr, "");
                }
                // The search restarts at A1 each time, so the loop ends only when the removal
                // above leaves no cell containing the marker; a cell that kept it would be found
                // again.
                oR = _oExcel.Cells.Find("*" + _cStr + "*", _oExcel.Cells[1, 1], xlFormulas, 1, 1, XlSearchDirection.xlNext, false, 0);
            }
            return true;
        }
        /// <summary>
        /// Visits sheets 1 through Count, selecting each one and applying the markers in a fixed
        /// order, with the font-size marker first and treated as parameterised.
        /// </summary>
        private void _Appy_Text_Teg()
        {
            Microsoft.Office.Interop.Excel.Application oExcel = m_oExcel;
            if (oExcel != null)
            {
                Microsoft.Office.Interop.Excel.Worksheet oWorksheet;
                int nSheetsCount = oExcel.ActiveWorkbook.Sheets.Count;
                for (int nSheet = 1; nSheet <= nSheetsCount; nSheet++)
                {
                    oWorksheet = (Worksheet)oExcel.ActiveWorkbook.Sheets[nSheet];
                    oWorksheet.Select(Type.Missing);
                    // Return values are ignored, so a size marker without '>' only stops that
                    // marker's pass on this sheet while the other markers still run.
                    _Appy_Teg(oWorksheet, "<ШрРазмер=", "Size=", true);//FONT
                    _Appy_Teg(oWorksheet, "<Об>", "FontStyle=\"обычный\"");
                    _Appy_Teg(oWorksheet, "<Кур>", "FontStyle=\"курсив\"");
                    _Appy_Teg(oWorksheet, "<Ж>", "FontStyle=\"полужирный\"");
                    _Appy_Teg(oWorksheet, "<ЖКур>", "FontStyle=\"полужирный курсив\"");
                    _Appy_Teg(oWorksheet, "<Зач>", "Strikethrough = true");
                    _Appy_Teg(oWorksheet, "<Под0>", "Underline = -4142");
                    _Appy_Teg(oWorksheet, "<Под1>", "Underline = 2");
                    _Appy_Teg(oWorksheet, "<Под2>", "Underline = -4119");
                    _Appy_Teg(oWorksheet, "<Под3>", "Underline = 4");
                    _Appy_Teg(oWorksheet, "<Под4>", "Underline = 5");
                }
            }
        }
        /// <summary>
        /// Replaces each mask+number+"&gt;" in _cText with m_aText[number].Trim(); mask "&lt;T"
        /// over "a&lt;T3&gt;b" gives "a" + m_aText[3].Trim() + "b". With _lFlag it instead returns
        /// the first in-range number as a string, or an empty string when there is none.
        /// </summary>
        private string _Cut_Teg(string _cMask, string _cText, bool _lFlag = false)
        {
            string cFind = _cText;
            int nStart = cFind.IndexOf(_cMask);
            int nMaskSize = _cMask.Length;
            string cNetx = string.Empty;
            int nTex = 0;
            while (nStart > -1)
            {
                // cFind is a cursor over the unscanned rest of the text, while replacements go
                // into _cText, so substituted text is never rescanned.
                cFind = cFind.Substring(nStart + nMaskSize);
                nStart = cFind.IndexOf(">");
                // A '>' directly after the mask (nStart 0), or no '>' at all, goes to the else
                // branch, which strips only the mask; non-integer text between the mask and '>'
                // makes Convert.ToInt32 throw.
                if (nStart > 0)
                {
                    cNetx = cFind.Substring(0, nStart);
                    cFind = cFind.Substring(nStart + 1);
                    nTex = (cNetx == string.Empty ? 0 : Convert.ToInt32(cNetx));
                    if ((nTex > 0) && (nTex <= nTextSize))
                    {
                        if (_lFlag)
                            return (nTex.ToString());
                        cNetx = _cMask + cNetx + ">";
                        // String.Replace changes every copy of this exact marker at once, so later
                        // hits of it in cFind leave nothing more to replace.
                        _cText = _cText.Replace(cNetx, m_aText[nTex].Trim());
                    }
                    else
                    {
                        // Zero or numbers above nTextSize remove the whole marker through
                        // func_strtran.
                        cNetx = _cMask + cNetx + ">";
                        _cText = SOLRILIAGlobal.oFunc.func_strtran(_cText, cNetx, string.Empty, 1, 1);
                    }
                }
                else
                {
                    _cText = SOLRILIAGlobal.oFunc.func_strtran(_cText, _cMask, string.Empty, 1, 1);
                    cFind = SOLRILIAGlobal.oFunc.func_strtran(cFind, _cMask, string.Empty, 1, 1);
                }
                nStart = cFind.IndexOf(_cMask);
            }
            // Reaching here in flag mode means no in-range number was found.
            if (_lFlag) _cText = string.Empty;
            return _cText;
        }

        /// <summary>
        /// On each sheet, takes the first cell whose whole text starts with "&lt;COPY&gt;="
        /// (case-sensitive), reads the integer after it, blanks the cell, records the copy in slot
        /// i, then calls nCopyList.
        /// </summary>
        private void _Find_List()
        {
            Microsoft.Office.Interop.Excel.Application oExcel = m_oExcel;
            int i = 0;
            int j = 0;
            if (oExcel != null)
            {
                int nSheetsCount = nGetSheetsCount();
                for (int nSheet = 1; nSheet <= nSheetsCount; nSheet++)
                {
                    Microsoft.Office.Interop.Excel.Range oR = oExcel.ActiveWorkbook.Sheets[nSheet].Cells.Find("<COPY>=*", oExcel.ActiveWorkbook.Sheets[nSheet].Cells[1, 1],
                        xlFormulas, 1, 1, XlSearchDirection.xlNext, true, 0);
                    if (oR != null)
                    {
                        // "<COPY>=3" on sheet 2 gives j = 3, template sheet 2, insert position 5
                        // and delta 3; a non-integer suffix makes Convert.ToInt32 throw.
                        j = (Convert.ToInt32(((string)oR.Value).Replace("<COPY>=", string.Empty)));
                        // Blanking the cell removes the marker text from the sheet so a later
                        // search does not match it again.
                        oR.Value = string.Empty;
                        m_aSheetsCountNumShablon[i] = nSheet;
                        m_aSheetsCountNumInsert[i] = nSheet + j;
                        m_aSheetsCountDelta[i] = j;
                        // nCopyList is passed i + 1, the number of markers recorded so far.
                        nCopyList(i + 1, true);
                        i++;
                    }
                }
            }
        }
    }
}
