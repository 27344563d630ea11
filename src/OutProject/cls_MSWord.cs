/*
 * Drives Microsoft Word through late-bound COM calls to fill a document template. Replacements are
 * queued with AddParameter, then ExportToWord opens the template, runs every queued replacement,
 * writes each DataSet table into the cells starting at its marker, saves, shows and optionally
 * closes Word. All Word objects are reached by reflection with InvokeMember, so argument arrays
 * are positional and must follow Word's parameter order. wordApp holds the application from
 * construction on, and wordDoc holds the document opened last. CreateWordTables logs and rethrows
 * failures, while the other bool-returning methods that call Word return false instead.
 */
namespace DalvoTia.OutProject
{
    using TelbeViaBase;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Reflection;

    public class cls_MSWord
    {
        /// <summary>
        /// Word Application COM object created in the constructor; it stays null if creation
        /// failed, and Open then ends in its catch and returns false.
        /// </summary>
        private object wordApp;
        /// <summary>
        /// Document returned by the last successful Open, cleared only when CloseDoc succeeds; the
        /// document methods check it before acting.
        /// </summary>
        private object wordDoc = null;
        /// <summary>
        /// Missing.Value, put into Find.Execute slots the caller left null so Word applies its own
        /// default for that option.
        /// </summary>
        private object miss;
        /// <summary>
        /// Queued replacements, one entry per distinct AddParameter key, executed in list order by
        /// FindAndReplaceAll.
        /// </summary>
        private List<structParameter> ListParameters;
        /// <summary>
        /// When true, the finalizer closes a document that is still open.
        /// </summary>
        private bool FAutoClose = false;
        /// <summary>
        /// Outcome of the constructor's attempt to create Word, exposed once through IsSucces.
        /// </summary>
        private bool IsSuccesLast = false;

        /// <summary>
        /// Holds the fifteen positional arguments of Word's Find.Execute in its parameter order:
        /// arg1 is the text to find, arg2 to arg9 the match, direction, wrap and format options,
        /// arg10 the replacement text, arg11 the replace mode, and arg12 to arg15 the remaining
        /// match options.
        /// </summary>
        private struct structParameter
        {
            public object arg1;
            public object arg2;
            public object arg3;
            public object arg4;
            public object arg5;
            public object arg6;
            public object arg7;
            public object arg8;
            public object arg9;
            public object arg10;
            public object arg11;
            public object arg12;
            public object arg13;
            public object arg14;
            public object arg15;
        }

        /// <summary>
        /// Template file name, template folder and output folder, used by ExportToWord to build its
        /// default open and save paths.
        /// </summary>
        private string _template_name = string.Empty;
        private string _template_dir = string.Empty;
        private string _out_dir = string.Empty;

        public bool IsSucces
        {
            get
            {
                // Reading returns the stored flag and resets it to false, so only the first read
                // after construction can report success.
                bool bTemp = IsSuccesLast; IsSuccesLast = false; return bTemp;
            }
        }

        public cls_MSWord(string template_name, string template_dir, string out_dir, bool AutoClose = false)
        {
            FAutoClose = AutoClose;

            ListParameters = new List<structParameter>();
            miss = Missing.Value;

            _template_name = template_name;
            _template_dir = template_dir;
            _out_dir = out_dir;
            try
            {
                // The interop type only supplies the Word COM class to Activator.CreateInstance;
                // any failure here is caught and recorded as false instead of being thrown.
                Type objClassType = typeof(Microsoft.Office.Interop.Word.Application);
                //Create the Word Application Object
                wordApp = Activator.CreateInstance(objClassType);
                IsSuccesLast = true;
            }
            catch
            {
                IsSuccesLast = false;
            }
        }

        ~cls_MSWord()
        {
            // Only the document is closed, and only when AutoClose was requested; the Word
            // application itself is not quit here.
            if (FAutoClose && wordDoc != null)
            {
                CloseDoc();
            }
        }

        public object ExportToWord(DataSet _ds = null, string file_open = "", string file_save = "", bool fl_visible = true, bool fl_close = false)
        {
            if (file_open == string.Empty) file_open = SOLRILIAGlobal.oFunc.ADDBS(_template_dir) + _template_name;
            // The default output name is the short date with every character not allowed in file
            // names replaced by '-', a space, the template name without its extension, and '.doc';
            // a template Report.dotx gives '<date> Report.doc' in the output folder, with any
            // slashes of the date turned into dashes.
            if (file_save == string.Empty) file_save = SOLRILIAGlobal.oFunc.ADDBS(_out_dir) + string.Join("-", DateTime.Now.ToShortDateString().Split(Path.GetInvalidFileNameChars())) + " " + Path.GetFileNameWithoutExtension(_template_name) + ".doc";
            // When the template cannot be opened, Close quits the Word instance and null tells the
            // caller that nothing was produced.
            if (!this.Open(file_open, false))
            {
                this.Close();
                return null;
            }
            else
            { //заполняем
                // Queued replacements run first, then the table markers are filled, then the
                // result is saved under file_save, shown and optionally closed, in that order.
                this.FindAndReplaceAll();
                if (_ds != null) this.CreateWordTables(_ds);
                if (file_save != string.Empty) this.SaveAs(file_save);
                if (fl_visible) this.ShowWord(true);
                if (fl_close) this.Close();
            }
            // The application object is returned even when fl_close has already quit it.
            return wordApp;
        }

        public bool CreateWordTables(DataSet _ds)
        {
            string sRideSelection;

            try
            {
                for (int i = 0; i < _ds.Tables.Count; i++)
                {
                    // Table i is written at the marker '<TableName>=' for i = 0 and
                    // '<TableNamei>=' otherwise, so the third table looks for '<TableName2>='.
                    sRideSelection = i <= 0 ? string.Empty : i.ToString().Trim();
                    string sTrigerStr = $"<TableName{sRideSelection}>=";

                    object oSelection = wordApp.GetType().InvokeMember("Selection",
                                    BindingFlags.GetProperty, null, wordApp, null);

                    // Collapsing the selection to position 0 makes each search start at the top of
                    // the document, wherever the previous table left the cursor.
                    object[] oTemp = new object[2]; oTemp[0] = 0; oTemp[1] = 0;
                    oSelection.GetType().InvokeMember("SetRange",
                                    BindingFlags.InvokeMethod, null, oSelection, oTemp);

                    object oFind = oSelection.GetType().InvokeMember("Find",
                                    BindingFlags.GetProperty, null, oSelection, null);

                    oTemp = new object[1]; oTemp[0] = sTrigerStr;
                    // Execute with only the find text moves the selection onto the first match
                    // when there is one, so the marker becomes the selection that the writes below
                    // replace.
                    oFind.GetType().InvokeMember("Execute",
                                    BindingFlags.InvokeMethod, null, oFind, oTemp);

                    object oFound = oFind.GetType().InvokeMember("Found",
                                        BindingFlags.GetProperty, null, oFind, null);

                    // A table whose marker is not in the document is skipped without error.
                    if (oFound != null && oFound.GetType().Name == "Boolean" && (bool)oFound)
                    {
                        // 12 is Word's wdCell unit, so each MoveRight moves the selection by one
                        // table cell.
                        object[] oTemp_C = new object[1]; oTemp_C[0] = 12;
                        object[] oTemp_I = new object[1];

                        DataTable dt = _ds.Tables[i];
                        // An empty table still removes its marker by writing an empty string over
                        // it.
                        if (dt == null || dt.Rows.Count == 0)
                        {
                            oTemp_I[0] = string.Empty;
                            oSelection.GetType().InvokeMember("Text",
                                 BindingFlags.SetProperty, null, oSelection, oTemp_I);
                        }
                        else
                        {
                            // Values are written row by row: setting Text replaces the selection,
                            // the first time the marker itself, and the selection moves one cell
                            // right between consecutive values. Within a row the move is skipped
                            // after the last column and made once at the row end instead, so 2
                            // columns by 2 rows give A, move, B, move, C, move, D, ending in the
                            // cell of D with no extra move.
                            int iColL = dt.Columns.Count - 1;
                            for (int r = 0; r < dt.Rows.Count; r++)
                            {
                                var visRow = dt.Rows[r].ItemArray;
                                for (int c = 0; c <= iColL; c++)
                                {
                                    oTemp_I[0] = visRow[c];
                                    oSelection.GetType().InvokeMember("Text",
                                        BindingFlags.SetProperty, null, oSelection, oTemp_I);
                                    if (c != iColL)
                                        oSelection.GetType().InvokeMember("MoveRight",
                                         BindingFlags.InvokeMethod, null, oSelection, oTemp_C);
                                }
                                if (r != dt.Rows.Count - 1)
                                    oSelection.GetType().InvokeMember("MoveRight",
                                     BindingFlags.InvokeMethod, null, oSelection, oTemp_C);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // Any failure is logged with its stack trace and rethrown as a plain Exception
                // whose message carries the method name and the original message.
                SOLRILIAGlobal._logger.Debug($"{e.Message}\r\n                         {e.StackTrace}");
                throw new Exception("cls_MSWord.CreateWordTables: " + e.Message);
            }
        }

        public void FindAndReplaceAll()
        {
            if (ListParameters.Count <= 0) return;
            if (wordDoc == null) return;

            // Content is the whole document range, so each Execute searches the full text instead
            // of the current selection; one Find object serves every parameter.
            object Selection = wordDoc.GetType().InvokeMember("Content",
                                    BindingFlags.GetProperty, null, wordDoc, null);

            object Find = Selection.GetType().InvokeMember("Find",
                                           BindingFlags.GetProperty, null, Selection, null);

            object[] wRedactParamss;
            for (int i = 0; i < ListParameters.Count; i++)
            {
#pragma warning disable RECS0014 // Если все аргументы метода имеют значения по умолчанию, вы можете использовать синтаксис вызова метода по умолчанию.
                // The struct's fields become Find.Execute's fifteen positional arguments, with
                // Missing.Value in the slots left to Word's defaults.
                wRedactParamss = new object[]{   ListParameters[i].arg1,  ListParameters[i].arg2,  ListParameters[i].arg3,
                                                 ListParameters[i].arg4,  ListParameters[i].arg5,  ListParameters[i].arg6,
                                                 ListParameters[i].arg7,  ListParameters[i].arg8,  ListParameters[i].arg9,
                                                ListParameters[i].arg10, ListParameters[i].arg11, ListParameters[i].arg12,
                                                ListParameters[i].arg13, ListParameters[i].arg14, ListParameters[i].arg15
                                             };
#pragma warning restore RECS0014 // Если все аргументы метода имеют значения по умолчанию, вы можете использовать синтаксис вызова метода по умолчанию.
                Find.GetType().InvokeMember("Execute",
                   BindingFlags.InvokeMethod, null, Find, wRedactParamss);
            }
        }

        public bool AddParameter(string sFind, object _oValue = null,   //Тип параметра
                                           object _oPar1 = null, //Если Value = {bool} , то окончание для {true}
                                           object _oPar2 = null, //Если Value = {bool} , то окончание для {false}
                                           object oMatchCase = null,
                                           object oMatchWholeWord = null,
                                           object oMatchWildcards = null,
                                           object oMatchSoundsLike = null,
                                           object oMatchAllWordForms = null,
                                           object oForward = null,
                                           object oWrap = null,
                                           object oFormat = null,
                                           object oReplace = null,
                                           object oMatchKashida = null,
                                           object oMatchDiacritics = null,
                                           object oMatchAlefHamza = null,
                                           object oMatchControl = null)
        {
            bool IsAddParam = true;
            string sValue = string.Empty;

            // The value becomes replacement text by its runtime type: strings are trimmed, zero
            // numbers and DateTime.MinValue give empty text, double and decimal use N2 with commas
            // turned into dots (1234.5 under a comma-decimal culture gives '1 234.50'), and a bool
            // gives _oPar1 or _oPar2 when that one is a string, else 'Да' or 'Нет'.
            if (_oValue == null) sValue = string.Empty;
            else switch (_oValue.GetType().ToString())
                {
                    case "System.String": sValue = ((string)_oValue).Trim(); break;
                    case "System.Int32": sValue = ((int)_oValue == 0) ? string.Empty : ((int)_oValue).ToString(); break;
                    case "System.Double": sValue = ((double)_oValue == 0) ? string.Empty : (((double)_oValue).ToString("N2")).Replace(",", "."); break;
                    case "System.Boolean": sValue = !(bool)_oValue ?
                                                        (_oPar2 is string ? _oPar2.ToString() : "Нет") :
                                                        (_oPar1 is string ? _oPar1.ToString() : "Да"); break;
                    case "System.Decimal": sValue = ((decimal)_oValue == 0) ? string.Empty : (((decimal)_oValue).ToString("N2")).Replace(",", "."); break;
                    case "System.DateTime": sValue = ((DateTime)_oValue == DateTime.MinValue) ? string.Empty : (((DateTime)_oValue).ToShortDateString()); break;
                    // Any other type still queues the entry with empty replacement text; only the
                    // return value reports false.
                    default: IsAddParam = false; break;
                }

            // An earlier entry whose arg1 is reference-equal to sFind is removed, and the new one
            // is appended at the end of the list.
            int iExistParam = ListParameters.FindIndex(p => p.arg1 == ((object)sFind));
            if (iExistParam > -1) ListParameters.Remove(ListParameters[iExistParam]);

            structParameter dv;
            dv.arg1 = sFind;
            dv.arg2 = (oMatchCase == null) ? miss : oMatchCase;
            dv.arg3 = (oMatchWholeWord == null) ? miss : oMatchWholeWord;
            dv.arg4 = (oMatchWildcards == null) ? miss : oMatchWildcards;
            dv.arg5 = (oMatchSoundsLike == null) ? miss : oMatchSoundsLike;
            dv.arg6 = (oMatchAllWordForms == null) ? miss : oMatchAllWordForms;
            dv.arg7 = (oForward == null) ? miss : oForward;
            // Wrap defaults to 1 (wdFindContinue), so the search continues from the top after
            // reaching the end.
            dv.arg8 = (oWrap == null) ? (object)1 : oWrap;
            dv.arg9 = (oFormat == null) ? miss : oFormat;
            dv.arg10 = sValue;
            // Replace defaults to 2 (wdReplaceAll), replacing every match instead of only the
            // first.
            dv.arg11 = (oReplace == null) ? (object)2 : oReplace;
            dv.arg12 = (oMatchKashida == null) ? miss : oMatchKashida;
            dv.arg13 = (oMatchDiacritics == null) ? miss : oMatchDiacritics;
            dv.arg14 = (oMatchAlefHamza == null) ? miss : oMatchAlefHamza;
            dv.arg15 = (oMatchControl == null) ? miss : oMatchControl;
            ListParameters.Add(dv);
            return IsAddParam;
        }

        public void Close()
        {
            try
            {
                // The document is closed before Word quits; both calls catch their own failures
                // and report them only through their return values.
                if (wordDoc != null) CloseDoc();
            }
            finally { }

            if (wordApp != null) Quit();
        }

        public bool CloseDoc()
        {
            try
            {
                wordDoc.GetType().InvokeMember("Close",
                                BindingFlags.InvokeMethod, null, wordDoc, null);
                // wordDoc is cleared only after Close succeeds; a null wordDoc ends in the catch
                // and returns false.
                wordDoc = null;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool Quit()
        {
            try
            {
                // Quit's positional arguments: SaveChanges 0 (wdDoNotSaveChanges) discards unsaved
                // edits, then OriginalFormat 0 and RouteDocument false.
                object[] args = new object[] { 0, 0, false };

                wordApp.GetType().InvokeMember("Quit",
                                BindingFlags.InvokeMethod, null, wordApp, args);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool ShowWord(bool is_visible)
        {
            try
            {
                object[] showword = new object[1];
                showword[0] = is_visible;

                // Word started through COM stays hidden until Visible is set to true.
                wordApp.GetType().InvokeMember("Visible",
                                BindingFlags.SetProperty, null, wordApp, showword);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool Open(string FileName, bool fl_visible = false)
        {
            try
            {
                object Docs = wordApp.GetType().InvokeMember("Documents",
                                         BindingFlags.GetProperty, null, wordApp, null);

                object[] openDoc = new object[1];
                openDoc[0] = FileName;

                // Documents.Open gets only the file name, so every other open option keeps Word's
                // default; the returned document becomes the one the document methods act on.
                wordDoc = Docs.GetType().InvokeMember("Open",
                                        BindingFlags.InvokeMethod, null, Docs, openDoc);

                if (fl_visible) this.ShowWord(true);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool SaveDocument()
        {
            if (wordDoc == null)
                return false;
            try
            {
                // Saves to the document's current path, which after Open is the template file
                // itself unless SaveAs has given it a new name.
                wordDoc.GetType().InvokeMember("Save",
                                BindingFlags.InvokeMethod, null, wordDoc, null);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool FindReplace(string findtext, string replacetext)
        {
            try
            {
                object[] args;
                // Works through the application's selection instead of wordDoc, collapsing it to
                // the start of the active document first.
                object Selection = wordApp.GetType().InvokeMember("Selection",
                                        BindingFlags.GetProperty, null, wordApp, null);

                args = new object[] { 0, 0 };

                Selection.GetType().InvokeMember("SetRange",
                                BindingFlags.InvokeMethod, null, Selection, args);

                object Find = Selection.GetType().InvokeMember("Find",
                                        BindingFlags.GetProperty, null, Selection, null);

                // Positional Find.Execute arguments: whole-word matching on, forward search, Wrap
                // false so the search stops at the document end, and Replace 2 (wdReplaceAll) so
                // every match is replaced.
                args = new object[]{   findtext,    false,      true,       false,      false,
                                        false,      true,       false,      false,      replacetext,    2   };

                Find.GetType().InvokeMember("Execute",
                                BindingFlags.InvokeMethod, null, Find, args);
                return true;
            }
            catch { return false; }
        }

        public bool SaveAs(string filename)
        {
            if (wordDoc == null) return false;

            object[] args = new object[] { filename };
            try
            {
                // Only the file name is passed; the document then belongs to the new path, so a
                // later SaveDocument writes there.
                wordDoc.GetType().InvokeMember("SaveAs",
                                BindingFlags.InvokeMethod, null, wordDoc, args);
                return true;
            }
            catch { return false; }
        }

        public bool PrintPreview()
        {
            if (wordDoc == null) return false;
            try
            {
                wordDoc.GetType().InvokeMember("PrintPreview",
    				BindingFlags.InvokeMethod, null, wordDoc, null);
                return true;
            }
            catch { return false; }
        }

        public bool Print()
        {
            if (wordDoc == null) return false;
            try
            {
                object[] wOptions = new object[]{ false, Missing.Value, 0,Missing.Value,Missing.Value,Missing.Value,Missing.Value,1,
										Missing.Value,Missing.Value, false, false,Missing.Value,Missing.Value, Missing.Value};
                // PrintOut is invoked without arguments, so Word prints with its current settings.
                wordDoc.GetType().InvokeMember("PrintOut",
                BindingFlags.InvokeMethod, null, wordDoc, null);
                return true;
            }
            catch { return false; }
        }
    }
}
