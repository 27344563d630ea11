/*
 * Fills an Excel workbook built from a template with DataSet tables and collects named tag values
 * and numbered texts. On the first lAddList call the template at m_cPathToTemplate +
 * m_cNameTemplate is opened, so SetPath and SetName must come first; the application is kept in
 * m_oExcel and every table is copied into every sheet. Later calls copy template sheets through
 * nCopyList and fill the copies. Unless hidden, the surplus sheets are deleted, the file is saved
 * and Excel is shown. Set_Teg_Param and SetText only store formatted strings in m_aListTeg and
 * m_aText for other members of the class.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Excel = Microsoft.Office.Interop.Excel;

namespace DalvoTia.OutProject
{
    partial class cls_MSExcel_VFP
    {
        public Excel.Application lAddList(DataSet _ds = null, bool _bModeImport = false, bool _bNoVisible = false)
        {

            // A null shared m_oExcel marks the first call, which opens the template; a non-null
            // one means the workbook already exists and new sheets are copied into it.
            Excel.Application oExcel = m_oExcel;
            Excel.Worksheet oSheet = null;

            if (oExcel == null)
            {
                oExcel = OpenExcelFile(m_cPathToTemplate + m_cNameTemplate);
                if (oExcel == null)
                {
                    MessageBox.Show("Не открываеться файл шаблона.");
                    return null;
                }
                // Stored before the sheet scan so that every later call takes the copy branch.
                m_oExcel = oExcel;

                _Find_List();

                // Sheet indices in Excel interop start at 1, so the loop runs from 1 to
                // nGetSheetsCount inclusive.
                for (int i = 1; i <= nGetSheetsCount(); i++)
                {
                    oSheet = oExcel.ActiveWorkbook.Sheets[i];
                    FindTegLine(oSheet, i);
                }

                if (_ds != null)
                {
                    // Every table is copied into every sheet: with 2 tables and 3 sheets there are
                    // 6 copy calls, and both indices are passed on.
                    for (int iT = 0; iT < _ds.Tables.Count; iT++)
                        for (int iL = 1; iL <= nGetSheetsCount(); iL++)
                        {
                            oSheet = oExcel.ActiveWorkbook.Sheets[iL];

                            if (_bModeImport)
                            {
                                CopyTableToExcelSlow(oSheet, _ds.Tables[iT], iT, iL);
                            }
                            else
                            {
                                CopyTableToExcel(oSheet, _ds.Tables[iT], iT, iL);
                            }

                            // Leaves each filled sheet with cell A1 selected.
                            oSheet.Select(Type.Missing);
                            ((Excel.Range)oSheet.Cells[1, 1]).Select();
                        }

                }
                // Runs once here, after all tables are copied; the copy branch calls it after
                // every sheet.
                FormatLineDelete();
            }
            else
            {
                int num_list;
                if (_ds != null)
                {
                    for (int iT = 0; iT < _ds.Tables.Count; iT++)
                        for (int iP = 1; iP <= m_aSheetsCountMax; ++iP)
                        {
                            // A result of 0 or less means no sheet was copied, so filling is
                            // skipped for this pass.
                            num_list = nCopyList(iP, false);

                            if (num_list > 0)
                            {
                                oSheet = oExcel.ActiveWorkbook.Sheets[num_list];
                                FindTegLine(oSheet, num_list);

                                if (_bModeImport)
                                {
                                    CopyTableToExcelSlow(oSheet, _ds.Tables[iT], iT, num_list);
                                }
                                else
                                {
                                    CopyTableToExcel(oSheet, _ds.Tables[iT], iT, num_list);
                                }
                            }
                            FormatLineDelete();

                            // oSheet may still hold the sheet from an earlier pass, or null if no
                            // copy has succeeded yet.
                            if (oSheet != null)
                            {
                                oSheet.Select(Type.Missing);
                                ((Excel.Range)oSheet.Cells[1, 1]).Select();
                            }
                        }


                }
            }

            // With _bNoVisible set, nothing is deleted, saved or shown, and m_oExcel is returned
            // so more sheets can be added.
            if (!_bNoVisible)
            {
                int iDelMax;
                int iSheetLoop;
                int nSheetLoop;

                iSheetLoop = nGetSheetsCount();
                iDelMax = oExcel.ActiveWorkbook.Sheets.Count;
                nSheetLoop = 0;

                // Always deletes the sheet right after the first nGetSheetsCount sheets, and later
                // sheets shift down into its place. With 3 counted sheets in a 5-sheet workbook,
                // sheet 4 is deleted twice. Each deletion marks the next m_aSheetsCountNumShablon
                // entry from 0 as -1 and lowers m_aSheetsCountMax.
                while (iDelMax > iSheetLoop)
                {
                    ((Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[iSheetLoop + 1]).Delete();

                    m_aSheetsCountNumShablon[nSheetLoop] = -1;
                    nSheetLoop++;

                    iDelMax--;
                    m_aSheetsCountMax--;
                }
                _Save_Excel_File();

                ((Excel.Worksheet)oExcel.ActiveWorkbook.Sheets[1]).Select(Type.Missing);
                oExcel.Visible = true;
                oExcel.UserControl = true;

                // Only the locals are cleared; the return value still comes from m_oExcel.
                oExcel = null;
                oSheet = null;
            }
            return m_oExcel;
        }

        /// <summary>
        /// Replaces the i-th bad character with the i-th good character, and removes it once the
        /// good characters run out. ReplaceSymbols("a/b:c", "/:", "-") gives "a-bc". An empty bad
        /// set falls back to the built-in list of characters.
        /// </summary>
        public string ReplaceSymbols(string l_string, string l_bad_symbols = "", string l_good_symbols = "")
        {
            string l_str1 = l_string;
            if (l_bad_symbols == string.Empty) l_bad_symbols = @"!;:\/&?[]%$#@*¹";

            string l_s1 = string.Empty;
            string l_s2 = string.Empty;

            // At most 101 bad characters are processed; any beyond that stay in the string.
            for (int iP = 0; iP <= 100; ++iP)
            {
                if (l_bad_symbols.Length == 0) break;

                l_s1 = l_bad_symbols.Substring(0, 1);
                l_bad_symbols = l_bad_symbols.Substring(1);

                if (l_good_symbols.Length == 0)
                    l_s2 = string.Empty;
                else
                {
                    l_s2 = l_good_symbols.Substring(0, 1);
                    l_good_symbols = l_good_symbols.Substring(1);
                }

                l_str1 = l_str1.Replace(l_s1, l_s2);
            }

            return l_str1;
        }

        /// <summary>
        /// Returns false only for an unsupported value type, but even then an empty value is stored
        /// under the name. A null value also stores empty and returns true.
        /// </summary>
        public bool Set_Teg_Param(string _cName, object _oValue, object _oPar1 = null, object _oPar2 = null)
        {
            bool bRet = true;
            string cTeg = string.Empty;

            if (_oValue == null)
                cTeg = string.Empty;
            else
            {
                switch (_oValue.GetType().ToString())
                {
                    case "System.String":
                        cTeg = ((string)_oValue).Trim();
                        break;
                    case "System.Int32":
                        // Zero numbers and DateTime.MinValue become empty strings rather than "0"
                        // or a date.
                        cTeg = ((int)_oValue != 0) ? ((int)_oValue).ToString() : string.Empty;
                        break;
                    case "System.Double":
                        // N2 gives two decimals, and every comma in the result is then replaced
                        // with a dot.
                        cTeg = (double)_oValue != 0 ? ((double)_oValue).ToString("N2").Replace(",", ".") : string.Empty;
                        break;
                    case "System.Boolean":
                        // _oPar1 and _oPar2 replace the default true and false words, but only
                        // when they are strings.
                        cTeg = ((bool)_oValue) ? ((_oPar1 != null && _oPar1.GetType().ToString() == "System.String") ? _oPar1.ToString() : "Да") : ((_oPar2 != null && _oPar2.GetType().ToString() == "System.String") ? _oPar2.ToString() : "Нет");
                        break;
                    case "System.Decimal":
                        cTeg = ((decimal)_oValue != 0) ? ((decimal)_oValue).ToString("N2").Replace(",", ".") : string.Empty;
                        break;
                    case "System.DateTime":
                        cTeg = ((DateTime)_oValue != DateTime.MinValue) ? ((DateTime)_oValue).ToShortDateString() : string.Empty;
                        break;

                    default:
                        bRet = false;
                        break;
                }
            }

            // The index is advanced before storing, so it always points at the last filled row.
            m_nListTegIndex++;

            // Grows the array by nMaxSizeArraySheetsCount rows. Array.Copy works on the flattened
            // row-major data, and both arrays have 2 columns, so each old name/value pair keeps
            // its row.
            if (m_nListTegIndex >= m_nListTegMax)
            {
                m_nListTegMax += nMaxSizeArraySheetsCount;
                string[,] _TempArray = new string[m_nListTegMax, 2];

                Array.Copy(m_aListTeg, 0, _TempArray, 0, m_aListTeg.Length);
                m_aListTeg = _TempArray;
            }

            m_aListTeg[m_nListTegIndex, 0] = _cName;
            m_aListTeg[m_nListTegIndex, 1] = cTeg;

            return bRet;
        }

        public void SetEnebleNull(bool _bEnebleNull = false, string _cStr = "")
        {
            m_bEnebleNull = _bEnebleNull;
            m_Enable_Str = _cStr;
        }

        public void SetName(string _cNameTemplates, string _cNameExcel = "")
        {
            if (_cNameTemplates != string.Empty)
                m_cNameTemplate = _cNameTemplates;

            if (_cNameExcel != string.Empty)
                m_cNameExcel = _cNameExcel;
            else
            {
                // Takes the template file name from after the last backslash up to and including
                // the dot before ".xlt". "C:\T\rep.xlt" yields "rep.". A name without ".xlt" gives
                // a negative length and Substring throws.
                m_cNameExcel = GetDateStr("yymmd0 ", m_dCurDate) +
                               m_cNameTemplate.Substring(m_cNameTemplate.LastIndexOf("\\") + 1, m_cNameTemplate.ToLower().LastIndexOf(".xlt") - m_cNameTemplate.LastIndexOf("\\"));
            }
        }


        /// <summary>
        /// An empty argument leaves its path unchanged; any other value is trimmed and given a
        /// trailing backslash.
        /// </summary>
        public void SetPath(string _cPathToTemplates, string _cPathToOutput)
        {
            if (_cPathToTemplates != string.Empty)
            {
                _cPathToTemplates = _cPathToTemplates.Trim();
                m_cPathToTemplate = _cPathToTemplates.Last().ToString() == @"\" ? _cPathToTemplates : _cPathToTemplates + @"\";
            }
            if (_cPathToOutput != string.Empty)
            {
                _cPathToOutput = _cPathToOutput.Trim();
                m_cPathToOutput = _cPathToOutput.Last().ToString() == @"\" ? _cPathToOutput : _cPathToOutput + @"\";
            }
        }

        /// <summary>
        /// Accepts slot numbers 1 to nTextSize; outside that range nothing is stored and false is
        /// returned. A null _cText throws at GetType.
        /// </summary>
        public bool SetText(int _iNumText, object _cText)
        {
            bool bRet = false;
            string cText = string.Empty;

            if ((_iNumText > 0) && !(_iNumText > nTextSize))
            {
                switch (_cText.GetType().ToString())
                {
                    case "System.String":
                        cText = ((string)_cText).Trim();
                        break;
                    case "System.Int32":
                        cText = _cText.ToString();
                        break;
                    case "System.Double":
                        // F2 keeps the current culture's decimal separator, unlike the dot forced
                        // in Set_Teg_Param.
                        cText = ((double)_cText).ToString("F2");
                        break;
                    case "System.Boolean":
                        cText = (bool)_cText ? "Да" : "Нет";
                        break;


                    default:
                        // An unsupported type still stores a message text and returns true.
                        cText = "Ошибка, тип данных " + _cText.GetType().ToString();
                        break;
                }

                if (m_TEXT_UPPER)
                    cText = cText.ToUpper();

                string cRaplece = "<TEXT" + _iNumText.ToString() + ">";
                // Removes the slot's own placeholder from the value: SetText(3, "a<TEXT3>") stores
                // "a".
                cText = cText.Replace(cRaplece, string.Empty);

                // Indexed directly by slot number, so m_aText[0] is never written here.
                m_aText[_iNumText] = cText.Trim();
                bRet = true;
            }
            return bRet;
        }
    }
} 
