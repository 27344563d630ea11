/*
 * Helpers for filling an Excel template: they replace tagged text in a cell and then restore its
 * font runs, reset the builder's fields and lookup tables, paste stored row formats onto data
 * rows, and save the active workbook under an unused .xls name. _Set_Default_Data sets m_oExcel to
 * null and sets m_cNameExcel, so an Excel application has to be assigned before _Save_Excel_File
 * runs, or that method returns false. _Save_Excel_File calls _Appy_Text_Teg between choosing the
 * path and calling SaveAs.
 */
namespace DalvoTia.OutProject
{
	internal partial class cls_MSExcel_VFP
	{
		/// <summary>
		/// Replaces the first occurrence of _cSearched in the range's text with _cReplacement and
		/// removes a matching closing tag, then reapplies the recorded runs of font settings.
		/// Returns false when nothing is replaced and true otherwise.
		/// </summary>
		private bool _Replace_Text(Microsoft.Office.Interop.Excel.Range _oExcel, string _cSearched = "", string _cReplacement = "")
		{
			// The check for an empty search string also protects the Substring(0, 1) call used to
			// build the closing tag.
			if (_oExcel == null || _cSearched == string.Empty)
			{
				return false;
			}
			string cellText = (string)_oExcel.get_Value(System.Type.Missing);
			int position = cellText.IndexOf(_cSearched);
			if (position < 0)
			{
				return false;
			}
			int textLength = cellText.Length;
			// Each row from 1 to formatCount holds one run: columns 1 to 12 hold font properties
			// and column 13 holds the run's start position in the rewritten text. Row 0 and column
			// 0 stay unused.
			object[,] charFormats = new object[textLength + 1, 14];
			string fontName;
			string fontStyle;
			double fontSize;
			bool strikethrough;
			bool superscript;
			bool subscript;
			bool outlineFont;
			bool shadow;
			int underline;
			int themeColor;
			double tintAndShade;
			int themeFont;
			bool isNewFormat = true;
			int formatCount = 0;
			// position is 0-based, so matchEnd is the 1-based index of the last matched character.
			// For example, in "ab<x>cd" with search "<x>", position is 2 and matchEnd is 5, so 'c'
			// at index 6 is the first character after the match.
			int matchEnd = position + _cSearched.Length;
			int lengthDelta = _cReplacement.Length - _cSearched.Length;
			for (int charIndex = 1; charIndex <= textLength; charIndex++)
			{
				fontName = (string)_oExcel[charIndex, 1].Font.Name;
				fontStyle = (string)_oExcel[charIndex, 1].Font.FontStyle;
				fontSize = (double)_oExcel[charIndex, 1].Font.Size;
				strikethrough = (bool)_oExcel[charIndex, 1].Font.Strikethrough;
				superscript = (bool)_oExcel[charIndex, 1].Font.Superscript;
				subscript = (bool)_oExcel[charIndex, 1].Font.Subscript;
				outlineFont = (bool)_oExcel[charIndex, 1].Font.OutlineFont;
				shadow = (bool)_oExcel[charIndex, 1].Font.Shadow;
				underline = (int)_oExcel[charIndex, 1].Font.Underline;
				themeColor = (int)_oExcel[charIndex, 1].Font.ThemeColor;
				tintAndShade = (double)_oExcel[charIndex, 1].Font.TintAndShade;
				themeFont = (int)_oExcel[charIndex, 1].Font.ThemeFont;
				// On the first pass isNewFormat is already true, so the short circuit skips the
				// casts of the still-empty row 0. Afterwards, any property that differs from the
				// current run starts a new run.
				if (isNewFormat
					|| (string)charFormats[formatCount, 1] != fontName
					|| (string)charFormats[formatCount, 2] != fontStyle
					|| (double)charFormats[formatCount, 3] != fontSize
					|| (bool)charFormats[formatCount, 4] != strikethrough
					|| (bool)charFormats[formatCount, 5] != superscript
					|| (bool)charFormats[formatCount, 6] != subscript
					|| (bool)charFormats[formatCount, 7] != outlineFont
					|| (bool)charFormats[formatCount, 8] != shadow
					|| (int)charFormats[formatCount, 9] != underline
					|| (int)charFormats[formatCount, 10] != themeColor
					|| (double)charFormats[formatCount, 11] != tintAndShade
					|| (int)charFormats[formatCount, 12] != themeFont)
				{
					isNewFormat = true;
				}
				if (isNewFormat)
				{
					formatCount++;
					charFormats[formatCount, 1] = fontName;
					charFormats[formatCount, 2] = fontStyle;
					charFormats[formatCount, 3] = fontSize;
					charFormats[formatCount, 4] = strikethrough;
					charFormats[formatCount, 5] = superscript;
					charFormats[formatCount, 6] = subscript;
					charFormats[formatCount, 7] = outlineFont;
					charFormats[formatCount, 8] = shadow;
					charFormats[formatCount, 9] = underline;
					charFormats[formatCount, 10] = themeColor;
					charFormats[formatCount, 11] = tintAndShade;
					charFormats[formatCount, 12] = themeFont;
					// Run starts after the match move by the change in length. With "<x>" replaced
					// by "YY", lengthDelta is -1, so a run starting at 6 is stored as 5, which is
					// where 'c' falls in "abYYcd".
					if (charIndex > matchEnd)
					{
						charFormats[formatCount, 13] = charIndex + lengthDelta;
					}
					else
					{
						charFormats[formatCount, 13] = charIndex;
					}
					isNewFormat = false;
				}
			}
			// The closing tag is built by inserting '/' after the first character of the search
			// text, so "<x>" gives "</x>". Its 0-based position is taken from the text before any
			// replacement.
			string closingTag = _cSearched.Substring(0, 1) + "/" + _cSearched.Substring(1);
			int closingTagPosition = cellText.IndexOf(closingTag);
			int closingTagLength = 0;
			if (closingTagPosition >= 0)
			{
				closingTagLength = closingTag.Length;
				cellText = SOLRILIAGlobal.oFunc.func_strtran(cellText, closingTag, string.Empty, 1, 1);
			}
			// The closing tag is removed first and the replacement is written second, and the
			// result is written back as the cell value.
			_oExcel.set_Value(System.Type.Missing, SOLRILIAGlobal.oFunc.func_strtran(cellText, _cSearched, _cReplacement, 1, 1));
			for (int formatIndex = 1; formatIndex <= formatCount; formatIndex++)
			{
				int charPosition = (int)charFormats[formatIndex, 13];
				// Runs that start after the closing tag move left by the tag's length. A
				// closingTagPosition of 0 also skips this shift.
				if (charPosition > closingTagPosition && closingTagPosition > 0)
				{
					charPosition -= closingTagLength;
				}
				_oExcel[charPosition, System.Type.Missing].Font.Name = charFormats[formatIndex, 1];
				_oExcel[charPosition, System.Type.Missing].Font.FontStyle = charFormats[formatIndex, 2];
				_oExcel[charPosition, System.Type.Missing].Font.Size = charFormats[formatIndex, 3];
				_oExcel[charPosition, System.Type.Missing].Font.Strikethrough = charFormats[formatIndex, 4];
				_oExcel[charPosition, System.Type.Missing].Font.Superscript = charFormats[formatIndex, 5];
				_oExcel[charPosition, System.Type.Missing].Font.Subscript = charFormats[formatIndex, 6];
				_oExcel[charPosition, System.Type.Missing].Font.OutlineFont = charFormats[formatIndex, 7];
				_oExcel[charPosition, System.Type.Missing].Font.Shadow = charFormats[formatIndex, 8];
				_oExcel[charPosition, System.Type.Missing].Font.Underline = charFormats[formatIndex, 9];
				_oExcel[charPosition, System.Type.Missing].Font.ThemeColor = charFormats[formatIndex, 10];
				_oExcel[charPosition, System.Type.Missing].Font.TintAndShade = charFormats[formatIndex, 11];
				_oExcel[charPosition, System.Type.Missing].Font.ThemeFont = (Microsoft.Office.Interop.Excel.XlThemeFont)charFormats[formatIndex, 12];
			}
			charFormats = null;
			return true;
		}

		/// <summary>
		/// Saves the active workbook to m_cPathToOutput and returns true. Returns false if there is
		/// no application or if the user declines to use a temporary file.
		/// </summary>
		private bool _Save_Excel_File()
		{
			Microsoft.Office.Interop.Excel.Application application = m_oExcel;
			if (application == null)
			{
				return false;
			}
			((Microsoft.Office.Interop.Excel._Worksheet)(Microsoft.Office.Interop.Excel.Worksheet)application.ActiveWorkbook.Sheets[1]).Select(System.Type.Missing);
			// The name is cleaned first, and then " (1)", " (2)" and so on are appended until no
			// file with that .xls name exists. For example, if report.xls exists, the workbook is
			// saved as "report (1).xls".
			m_cNameExcel = ReplaceSymbols(m_cNameExcel, "", "");
			string baseName = m_cNameExcel;
			string candidatePath = m_cPathToOutput + baseName + ".xls";
			string fileName = string.Empty;
			int copyNumber = 0;
			while (System.IO.File.Exists(candidatePath))
			{
				copyNumber++;
				m_cNameExcel = baseName + " (" + copyNumber.ToString() + ")";
				candidatePath = m_cPathToOutput + m_cNameExcel + ".xls";
			}
			string outputPath = m_cPathToOutput;
			string outputName = m_cNameExcel;
			// When the name is empty, fileName stays empty and is still passed to SaveAs.
			if (outputName != string.Empty)
			{
				fileName = outputPath + outputName + ".xls";
				if (System.IO.File.Exists(fileName))
				{
					bool isLocked = false;
					try
					{
						// A failed delete is treated as a locked file and leads to a Yes/No
						// prompt. The prompt says the file exists and is locked, and asks whether
						// to export to a temporary file.
						System.IO.File.Delete(fileName);
					}
					catch
					{
						isLocked = true;
					}
					if (isLocked)
					{
						if (System.Windows.Forms.MessageBox.Show("Файл  \"" + outputName + "\"  существует и заблокирован на удаление !!! \r\n Экпортировать данные во временный файл ?", " Подтверждение", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
						{
							string tempNumber = string.Empty;
							// Tries tmp_01__name.xls through tmp_50__name.xls and stops at the
							// first one whose delete does not throw. File.Delete does not throw
							// for a missing file, so a free name is accepted. If all 50 attempts
							// fail, fileName keeps the tmp_50 name.
							for (int attempt = 1; attempt <= 50; attempt++)
							{
								isLocked = false;
								tempNumber = attempt.ToString("00");
								fileName = outputPath + "tmp_" + tempNumber + "__" + outputName + ".xls";
								try
								{
									System.IO.File.Delete(fileName);
								}
								catch
								{
									isLocked = true;
								}
								if (!isLocked)
								{
									break;
								}
							}
						}
						else
						{
							((Microsoft.Office.Interop.Excel._Workbook)application.ActiveWorkbook).Close(System.Type.Missing, System.Type.Missing, System.Type.Missing);
							application.Quit();
							application = null;
							return false;
						}
					}
				}
			}
			_Appy_Text_Teg();
			string version = application.Version;
			// The version string is cut at ',' and then at '.'. Convert.ToInt32 throws if the
			// remaining text is not a number.
			version = SOLRILIAGlobal.oFunc.FindSubstringInString(version, ",", 0);
			version = SOLRILIAGlobal.oFunc.FindSubstringInString(version, ".", 0);
			if (System.Convert.ToInt32(version) < 12)
			{
				((Microsoft.Office.Interop.Excel._Workbook)application.ActiveWorkbook).SaveAs(fileName, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
			}
			else
			{
				((Microsoft.Office.Interop.Excel._Workbook)application.ActiveWorkbook).SaveAs(fileName, xlExcel8, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
			}
			return true;
		}

		/// <summary>
		/// Resets every per-document field to its defaults. A curdate equal to new DateTime(0), the
		/// default value, is replaced by today's date. Empty template or output folders default to
		/// "templates" and "out_documents" under the application's startup path.
		/// </summary>
		private void _Set_Default_Data(string cNameTemplate, System.DateTime curdate, string cDirTemplates, string cDirOuts, string cNameOutFile)
		{
			m_oExcel = null;
			m_cNameTemplate = cNameTemplate;
			m_dCurDate = ((curdate.CompareTo(new System.DateTime(0L)) != 0) ? curdate : System.DateTime.Today);
			nTextSize = 40;
			m_aText = new string[nTextSize];
			m_aList = new string[aTextSize];
			m_aSheetsCountNumShablon = new int[nMaxSizeArraySheetsCount];
			m_aSheetsCountNumInsert = new int[nMaxSizeArraySheetsCount];
			m_aSheetsCountDelta = new int[nMaxSizeArraySheetsCount];
			m_aListTeg = new string[aTextSize, 2];
			m_aFormatLine = new int[aFormatLineSize, 2];
			int num = 0;
			cDirTemplates = ((!(cDirTemplates == string.Empty)) ? cDirTemplates : (System.Windows.Forms.Application.StartupPath + "\\templates"));
			cDirOuts = ((!(cDirOuts == string.Empty)) ? cDirOuts : (System.Windows.Forms.Application.StartupPath + "\\out_documents"));
			SetPath(cDirTemplates, cDirOuts);
			m_bEnebleNull = true;
			m_Enable_Str = string.Empty;
			m_TEXT_UPPER = false;
			m_cFilter = string.Empty;
			if (cNameOutFile == string.Empty)
			{
				// The output name is a date prefix plus the part of the template path after the
				// last backslash, with its length measured to the last ".xlt", matched
				// case-insensitively. If ".xlt" is missing, the length is negative and Substring
				// throws.
				m_cNameExcel = GetDateStr("yymmd0 ", m_dCurDate) + m_cNameTemplate.Substring(m_cNameTemplate.LastIndexOf("\\") + 1, m_cNameTemplate.ToLower().LastIndexOf(".xlt") - ((m_cNameTemplate.LastIndexOf("\\") != -1) ? m_cNameTemplate.LastIndexOf("\\") : 0));
			}
			else
			{
				m_cNameExcel = cNameOutFile;
			}
			// Nominative month names in Russian, January first.
			m_aMonthArray[0] = "январь";
			m_aMonthArray[1] = "февраль";
			m_aMonthArray[2] = "март";
			m_aMonthArray[3] = "апрель";
			m_aMonthArray[4] = "май";
			m_aMonthArray[5] = "июнь";
			m_aMonthArray[6] = "июль";
			m_aMonthArray[7] = "август";
			m_aMonthArray[8] = "сентябрь";
			m_aMonthArray[9] = "октябрь";
			m_aMonthArray[10] = "ноябрь";
			m_aMonthArray[11] = "декабрь";
			// Genitive forms of the same months, in the same order.
			m_aMonthArray_ok[0] = "января";
			m_aMonthArray_ok[1] = "февраля";
			m_aMonthArray_ok[2] = "марта";
			m_aMonthArray_ok[3] = "апреля";
			m_aMonthArray_ok[4] = "мая";
			m_aMonthArray_ok[5] = "июня";
			m_aMonthArray_ok[6] = "июля";
			m_aMonthArray_ok[7] = "августа";
			m_aMonthArray_ok[8] = "сентября";
			m_aMonthArray_ok[9] = "октября";
			m_aMonthArray_ok[10] = "ноября";
			m_aMonthArray_ok[11] = "декабря";
			nTextSize = 40;
			m_nListTegIndex = 0;
			m_nListTegMax = nTextSize;
			num = 0;
			// Clears rows 0 to nTextSize-1 of m_aText, m_aList and m_aListTeg. m_aList and
			// m_aListTeg are sized by aTextSize, so that value must be at least 40.
			while (true)
			{
				int num2 = num;
				int num3 = nTextSize;
				if (num2 >= num3)
				{
					break;
				}
				m_aText[num] = string.Empty;
				m_aList[num] = string.Empty;
				m_aListTeg[num, 0] = string.Empty;
				m_aListTeg[num, 1] = string.Empty;
				num++;
			}
			num = 0;
			while (true)
			{
				int num2 = num;
				int num3 = aFormatLineSize;
				if (num2 >= num3)
				{
					break;
				}
				// -1 in both columns marks an unused entry in the format-line table.
				m_aFormatLine[num, 0] = -1;
				m_aFormatLine[num, 1] = -1;
				num++;
			}
			// Russian weekday names, starting from Monday.
			m_aWeekArray[0] = "понедельник";
			m_aWeekArray[1] = "вторник";
			m_aWeekArray[2] = "среда";
			m_aWeekArray[3] = "четверг";
			m_aWeekArray[4] = "пятница";
			m_aWeekArray[5] = "суббота";
			m_aWeekArray[6] = "воскресенье";
			m_iCount = 0;
			m_bActivFormatLine = false;
			m_iListSize = 1;
			m_nSheetsCount = 0;
			// Clears indexes 0 to 9 of the three sheet-count arrays, so nMaxSizeArraySheetsCount
			// must be at least 10.
			for (num = 0; num <= 9; num++)
			{
				m_aSheetsCountNumShablon[num] = -1;
				m_aSheetsCountNumInsert[num] = -1;
				m_aSheetsCountDelta[num] = -1;
			}
			m_aSheetsCountMax = 0;
			m_Str_String = string.Empty;
		}

		/// <summary>
		/// Applies stored row formats to the sheet rows that start at _iRow1, one sheet row per
		/// DataTable row. Returns false only when m_bActivFormatLine is off, and true otherwise,
		/// even if no FORMATLINE column is found.
		/// </summary>
		private bool AppyFormatLine(Microsoft.Office.Interop.Excel.Worksheet oSheet, int _iRow1, System.Data.DataTable _dt, int _iNumColumnFormat = -1)
		{
			if (!m_bActivFormatLine)
			{
				return false;
			}
			int formatColumn = -1;
			if (_iNumColumnFormat == -1)
			{
				// Without an explicit index, the column named FORMATLINE is found
				// case-insensitively, and the first match wins.
				for (int column = 0; column < _dt.Columns.Count; column++)
				{
					if (_dt.Columns[column].ColumnName.ToUpper() == "FORMATLINE")
					{
						formatColumn = column;
						break;
					}
				}
			}
			else
			{
				formatColumn = _iNumColumnFormat;
			}
			if (formatColumn != -1)
			{
				int rowCount = _dt.Rows.Count;
				int currentFormat = -1;
				string rowAddress = string.Empty;
				int firstRow = _iRow1;
				bool formatCopied = false;
				int row = 0;
				while (row < rowCount)
				{
					object formatValue = _dt.Rows[row][formatColumn];
					// Values are unboxed with (int), so the column must hold Int32. DBNull or
					// values of 0 or less leave the sheet row as it is.
					if (!(formatValue is System.DBNull) && (int)formatValue > 0)
					{
						// FormatLineCopy runs only when the format number changes. Rows that are
						// gaps do not reset currentFormat, so the same number after a gap reuses
						// the earlier copy. For example, with _iRow1 = 5 and formats 2, 2, 3,
						// formats are copied twice and pasted on rows 5, 6 and 7.
						if ((int)formatValue != currentFormat)
						{
							currentFormat = (int)formatValue;
							formatCopied = FormatLineCopy(currentFormat);
						}
						// If FormatLineCopy returned false, every following row with the same
						// format number is also skipped, because the copy is not retried.
						if (formatCopied)
						{
							rowAddress = (firstRow + row).ToString() + ":" + (firstRow + row).ToString();
							((Microsoft.Office.Interop.Excel.Range)oSheet.Rows[rowAddress, System.Type.Missing]).PasteSpecial(xlPasteFormats, Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, System.Type.Missing, System.Type.Missing);
						}
					}
					row++;
				}
			}
			return true;
		}
	}
}
