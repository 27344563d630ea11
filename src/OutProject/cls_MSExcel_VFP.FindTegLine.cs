/*
 * Fills an Excel worksheet used as a document form by replacing tags in its cells with values. The
 * work runs in a fixed order: date tags, text tags, the custom tag pairs in m_aListTeg, list tags
 * that spread m_aList entries across a row, and finally the FormatLine markers. Each group
 * searches the sheet again from its first cell, rewrites each match, and repeats until Find
 * returns null. A FormatLine marker found on the sheet also updates m_aFormatLine and
 * m_bActivFormatLine for use elsewhere.
 */
using Microsoft.Office.Interop.Excel;
using System;

namespace DalvoTia.OutProject
{
    /// <summary>
    ///  Распечатка через Excel. Файл Excel используется как бланк документа,
    ///  где тэгами подставляются значения полей.
    /// </summary>
    internal partial class cls_MSExcel_VFP
    {
        /// <summary>
        /// The parameter ll is stored alongside the row of each FormatLine marker that is found. A
        /// null sheet does nothing.
        /// </summary>
        private void FindTegLine(Worksheet _oSheet, int ll = 1)
        {
            if (_oSheet != null)
            {
                Range nfr1 = null;
                // The asterisks around the tag let a cell that holds the tag anywhere in its text
                // match. Because every search restarts from cell [1,1], each loop ends only once
                // the rewrite has removed the tag from the cell.
                nfr1 = _oSheet.Cells.Find("*<DATE>=*", _oSheet.Cells[1, 1],
                                         xlFormulas, 1, 1,
                                         Microsoft.Office.Interop.Excel.XlSearchDirection.xlNext, true, 0);

                while (nfr1 != null)
                {
                    nfr1.Value = GetDateStr((string)nfr1.Value);
                    nfr1 = _oSheet.Cells.Find("*<DATE>=*", _oSheet.Cells[1, 1],
                             xlFormulas, 1, 1,
                             Microsoft.Office.Interop.Excel.XlSearchDirection.xlNext, true, 0);
                }
                nfr1 = _oSheet.Cells.Find("*<DATE1>=*", _oSheet.Cells[1, 1],
                                         xlFormulas, 1, 1,
                                         Microsoft.Office.Interop.Excel.XlSearchDirection.xlNext, true, 0);

                while (nfr1 != null)
                {
                    // The tag prefix is stripped first, so GetDateStr receives only the text after
                    // "<DATE1>=" together with today's date.
                    nfr1.Value = GetDateStr(((string)nfr1.Value).Replace("<DATE1>=", string.Empty), DateTime.Today);
                    nfr1 = _oSheet.Cells.Find("*<DATE1>=*", _oSheet.Cells[1, 1],
                                         xlFormulas, 1, 1,
                                         Microsoft.Office.Interop.Excel.XlSearchDirection.xlNext, true, 0);
                }

                nfr1 = _oSheet.Cells.Find("*<TEXT*", _oSheet.Cells[1, 1],
                                         xlFormulas, 1, 1,
                                         Microsoft.Office.Interop.Excel.XlSearchDirection.xlNext, true, 0);

                while (nfr1 != null)
                {
                    nfr1.Value = _Cut_Teg("<TEXT", (string)nfr1.Value, false);
                    nfr1 = _oSheet.Cells.Find("*<TEXT*", _oSheet.Cells[1, 1],
                                             xlFormulas, 1, 1,
                                             Microsoft.Office.Interop.Excel.XlSearchDirection.xlNext, true, 0);
                }
                // The custom tags are 1-based, from index 1 through m_nListTegIndex. Column 0
                // holds the tag and column 1 holds its replacement.
                if (m_nListTegIndex > 0)
                {
                    for (int i = 1; i <= m_nListTegIndex; i++)
                    {
                        nfr1 = _oSheet.Cells.Find("*" + m_aListTeg[i, 0] + "*", _oSheet.Cells[1, 1],
                               xlFormulas, 1, 1,
                               Microsoft.Office.Interop.Excel.XlSearchDirection.xlNext, true, 0);

                        // Empty tags are skipped. The Find above still runs for them, but its
                        // result is not used.
                        if (m_aListTeg[i, 0] != "")
                            while (nfr1 != null)
                            {
                                nfr1.Value = ((string)nfr1.Value).Replace(m_aListTeg[i, 0], m_aListTeg[i, 1]);
                                nfr1 = _oSheet.Cells.Find("*" + m_aListTeg[i, 0] + "*", _oSheet.Cells[1, 1],
                                          xlFormulas, 1, 1,
                                          Microsoft.Office.Interop.Excel.XlSearchDirection.xlNext, true, 0);
                            }
                    }
                }
                int ii = 0, jj = 0, s = 0; string ss = ""; string avs = "";

                nfr1 = _oSheet.Cells.Find("*<LIST*", _oSheet.Cells[1, 1],
                                          xlFormulas, 1, 1,
                                          Microsoft.Office.Interop.Excel.XlSearchDirection.xlNext, true, 0);

                while (nfr1 != null)
                {
                    // The number inside the LIST tag selects the m_aList entry. A value of zero or
                    // less, or an empty entry, blanks the cell.
                    s = Convert.ToInt32(_Cut_Teg("<LIST", (string)nfr1.Value, true));
                    if (s > 0) ss = m_aList[s]; else ss = string.Empty;
                    if (ss == string.Empty)
                    {
                        nfr1.Value = string.Empty;
                        nfr1 = _oSheet.Cells.Find("*<LIST*", _oSheet.Cells[1, 1],
                                xlFormulas, 1, 1,
                                Microsoft.Office.Interop.Excel.XlSearchDirection.xlNext, true, 0);
                    }
                    else
                    {

                        ii = nfr1.Row;
                        jj = nfr1.Column;
                        // The entry is cut into chunks of m_iListSize characters, each followed by
                        // one separator character that is dropped. The chunks are written into
                        // consecutive columns, starting with the tag cell itself, which is how the
                        // tag is removed. With m_iListSize 3 and "abc;de1;", the text "abc" goes
                        // to column jj and "de1" to column jj+1. Every chunk, including the last,
                        // needs its trailing character, or Substring throws.
                        while (ss != string.Empty)
                        {

                            avs = ss.Substring(0, m_iListSize);
                            ss = ss.Substring(m_iListSize + 1);
                            ((Range)_oSheet.Cells[ii, jj]).Value = avs;
                            jj = jj + 1;
                        }

                        nfr1 = _oSheet.Cells.Find("*<LIST*", _oSheet.Cells[1, 1],
                                     xlFormulas, 1, 1,
                                     Microsoft.Office.Interop.Excel.XlSearchDirection.xlNext, true, 0);
                    }

                }
                string lv;
                for (int i = 0; i < aFormatLineSize; i++)
                {
                    lv = "<FormatLine" + (i + 1) + ">";
                    // Here the pattern has no wildcards, and only the first match for each marker
                    // number is used.
                    nfr1 = _oSheet.Cells.Find(lv, _oSheet.Cells[1, 1],
                                              xlFormulas, 1, 1,
                                              Microsoft.Office.Interop.Excel.XlSearchDirection.xlNext, true, 0);
                    if (nfr1 != null)
                    {
                        m_bActivFormatLine = true;
                        avs = (string)nfr1.Value;
                        avs = avs.Replace(lv, string.Empty);
                        nfr1.Value = avs;
                        // The marker's row and ll are stored in slot i, and the marker text is
                        // removed from the cell.
                        m_aFormatLine[i, 0] = nfr1.Row;
                        m_aFormatLine[i, 1] = ll;
                    }
                }
            }
        }
    }
}
