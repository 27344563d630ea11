/*
 * Imports address-object data from Visual FoxPro DBF files in the working directory's FIAS folder
 * into XPO-persisted tables. Regions come from a local Regions.DBF, while streets come from an
 * archive that is downloaded for a given code and unpacked with the bundled 7-Zip. Before any DBF
 * is queried, the code-page byte in its header is checked and, if needed, rewritten to the mark
 * for code page 866. The rows are then read through OleDbConn and GetDataTable and saved through a
 * session in a single call. Failures are recorded in ErrorMessage, and sometimes also shown in a
 * message box, rather than thrown.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using DevExpress.XtraGrid.Columns;
using System.IO;
using System.Windows.Forms;
using DevExpress.Xpo;
using DalvoTia;
using DevExpress.Data.Filtering;
using Diagnostics = System.Diagnostics;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// Holds no state other than ErrorMessage, so one instance can run both imports in turn.
    /// </summary>
    public class cls_Kladr
    {
        /// <summary>
        /// Holds the text of the most recent failure; nothing here resets it after a successful
        /// run, so an old message can outlive a later success.
        /// </summary>
        public string ErrorMessage { get; set; }

        public cls_Kladr()
        {

        }

        /// <summary>
        /// Maps a code page number to the byte stored in a DBF header, e.g. 1251 gives 0x87. Any
        /// number not listed falls to 0x26, the same byte that 866 gives.
        /// </summary>
        private byte GetByteCodePage(int CodePage)
        {
            byte cp = 0;//Кодовая страница файла dbf

            switch (CodePage)
            {
                case 437:
                    cp = 0x01;
                    break;
                case 850:
                    cp = 0x02;
                    break;
                case 1252:
                    cp = 0x03;
                    break;
                case 10000:
                    cp = 0x04;
                    break;
                case 865:
                    cp = 0x08;
                    break;
                case 932:
                    cp = 0x13;
                    break;
                case 863:
                    cp = 0x1C;
                    break;
                case 852:
                    cp = 0x1F;
                    break;
                case 860:
                    cp = 0x24;
                    break;
                case 936:
                    cp = 0x4D;
                    break;
                case 949:
                    cp = 0x4E;
                    break;
                case 950:
                    cp = 0x4F;
                    break;
                case 874:
                    cp = 0x50;
                    break;
                case 861:
                    cp = 0x67;
                    break;
                case 895:
                    cp = 0x68;
                    break;
                case 620:
                    cp = 0x69;
                    break;
                case 737:
                    cp = 0x6A;
                    break;
                case 857:
                    cp = 0x6B;
                    break;
                case 1255:
                    cp = 0x7D;
                    break;
                case 1256:
                    cp = 0x7E;
                    break;
                case 10007:
                    cp = 0x96;
                    break;
                case 10029:
                    cp = 0x97;
                    break;
                case 10006:
                    cp = 0x98;
                    break;
                case 1250:
                    cp = 0xC8;
                    break;
                case 1254:
                    cp = 0xCA;
                    break;
                case 1253:
                    cp = 0xCB;
                    break;
                case 1257:
                    cp = 0xCC;
                    break;
                case 866:
                    cp = 0x26;
                    break;
                case 1251:
                    cp = 0x87;
                    break;
                default:
                    cp = 0x26;
                    break;
            }

            return cp;
        }

        /// <summary>
        /// Reads the single header byte at offset 29, where the DBF keeps its code-page mark. On a
        /// file shorter than 30 bytes, ReadByte returns -1 and Convert.ToByte throws; that is
        /// caught, so the method returns 0 and sets ErrorMessage.
        /// </summary>
        private byte GetDbfCodepage(string fileName)
        {
            byte res = 0;
            using (FileStream myStream = System.IO.File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                try
                {
                    myStream.Seek(29, SeekOrigin.Begin);
                    res = Convert.ToByte(myStream.ReadByte());
                }
                catch (Exception e)
                {
                    this.ErrorMessage = string.Format("Ошибка изменения кодовой страницы: {0}",e.Message);
                }

            }
                return res;
        }

        /// <summary>
        /// Patches only that one header byte in place and leaves the rest of the file untouched.
        /// </summary>
        private void SetDbfCodepage(string fileName, int codepage)
        {
            byte cp = GetByteCodePage(codepage);
            using (FileStream myStream = System.IO.File.Open(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                try
                {
                    myStream.Seek(29, SeekOrigin.Begin);
                    myStream.WriteByte(cp);
                }
                catch (Exception e)
                {
                    this.ErrorMessage = string.Format("Ошибка изменения кодовой страницы: {0}", e.Message);
                }

            }
        }

        /// <summary>
        /// The data source is a folder, so SQL table names refer to the DBF files inside it. The
        /// connection is returned closed, and the caller opens and closes it.
        /// </summary>
        public OleDbConnection OleDbConn(string DataPath)
        {
            OleDbConnectionStringBuilder ConnStr = new System.Data.OleDb.OleDbConnectionStringBuilder() { DataSource = DataPath, Provider = "vfpoledb.1" };
            OleDbConnection Conn = new OleDbConnection(ConnStr.ConnectionString);
            return Conn;
        }

        /// <summary>
        /// Fill leaves an already-open connection open, so closing it stays the caller's job.
        /// </summary>
        public DataTable GetDataTable(OleDbConnection OleDbConn, string SQLCommandText)
        {
            OleDbCommand Comm = new OleDbCommand { CommandText = SQLCommandText, Connection = OleDbConn };
            OleDbDataAdapter Adapt = new OleDbDataAdapter() { SelectCommand = Comm };
            DataTable DataTabl = new DataTable();
            Adapt.Fill(DataTabl);
            return DataTabl;
        }

        public void GetRegionTable()
        {
            #region *** кодовая страница ***
            string file = "Regions";
            // 38 is 0x26, the mark that GetByteCodePage gives for 866, so a file already marked
            // that way is left untouched.
            if (!GetDbfCodepage(Path.Combine(Directory.GetCurrentDirectory(), "FIAS", file + ".DBF")).Equals((byte)38))
            {
                SetDbfCodepage(Path.Combine(Directory.GetCurrentDirectory(), "FIAS", file + ".DBF"), 866);
            }
            #endregion

            #region Загружаем данные о регионах России
            // Open sits outside the try, so a failure to open propagates to the caller.
            OleDbConnection OleDbConn_ = OleDbConn(Path.Combine(Directory.GetCurrentDirectory(), "FIAS"));
            OleDbConn_.Open();
            DataTable dt = new DataTable();
            try
            {
                // On failure dt stays empty and execution goes on, so the next block saves an
                // empty collection.
                dt = GetDataTable(OleDbConn_, string.Format("SELECT * FROM {0} ORDER BY formalname", file));
            }
            catch (Exception ex)
            {
                this.ErrorMessage = ex.Message;
            }
            finally
            {
                OleDbConn_.Close();
            }
            #endregion

            #region Загружаем данные в таблицу Регионов
            try
            {
                using (Session session = SOLRILIAGlobal.oXpo.Get_SessionLocal(""))
                {
                    XPCollection<set_Regions> regions = new XPCollection<set_Regions>(session);
                    // Each row becomes a new set_Regions. A DBNull field makes the string cast
                    // throw, which jumps to the catch before Save is reached.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Only rows whose trimmed shortcode is "54" get both flags set to true;
                        // all other rows get false.
                        regions.Add(new set_Regions(session)
                        {
                            aoguid = ((string)dt.Rows[i]["aoguid"]).Trim(),
                            formalname = ((string)dt.Rows[i]["formalname"]).Trim(),
                            shortname = ((string)dt.Rows[i]["shortname"]).Trim(),
                            shortcode = ((string)dt.Rows[i]["shortcode"]).Trim(),
                            beingused = ((string)dt.Rows[i]["shortcode"]).Trim() == "54" ? true : false,
                            bydefault = ((string)dt.Rows[i]["shortcode"]).Trim() == "54" ? true : false,
                        });
                    }
                    // All new regions are persisted in one Save call after the loop.
                    session.Save(regions);
                    #region Освобождаем память
                    session.Disconnect();
                    GC.Collect();
                    #endregion
                }
                #region Освобождаем память
                // Drops the loaded rows once they have been persisted.
                dt.Clear();
                GC.Collect();
                #endregion
            }
            catch (Exception ex)
            {
                // Unlike a query failure, a save failure is also shown to the user.
                this.ErrorMessage = ex.Message;
                XtraMessageBox.Show(this.ErrorMessage);
            }
            #endregion
        }

        public void GetStreetsTable(string code, Form any_form = null)
        {
            // A null or empty code passes this check, while "ab12" passes and "../x" fails. This
            // keeps the code from altering the URL, the archive path or the SQL table name built
            // from it below.
            if (!string.IsNullOrEmpty(code) && !code.All(char.IsLetterOrDigit))
            {
                this.ErrorMessage = "Недопустимый код файла";
                return;
            }

            #region *** Скачиваем файл и выполняем операции с ним ***
            string filename;
            string dbpath = Directory.GetCurrentDirectory() + @"\FIAS\";
            string pathtofilearchiver = Directory.GetCurrentDirectory() + @"\7-Zip\7z.exe";
            filename = cls_App.DownloadFile(any_form, "http://203.0.113.10:80/data/files/FIAS/" + code + ".dbf.7z", dbpath);
            // Builds a command of the form 7z.exe e -y "<dbpath><code>.dbf.7z" -o"<dbpath>". Here
            // e extracts without folder paths, and -y answers yes to prompts, so an existing DBF
            // is overwritten.
            System.Diagnostics.ProcessStartInfo p = new System.Diagnostics.ProcessStartInfo();
            p.FileName = pathtofilearchiver;
            p.Arguments = " e";
            p.Arguments += " -y";
            p.Arguments += " \"" + dbpath + code + ".dbf.7z\"";
            p.Arguments += " -o\"" + dbpath + "\"";
            p.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            int exitCode = 0;
            using (System.Diagnostics.Process proc = System.Diagnostics.Process.Start(p))
            {
                // Blocks the calling thread until extraction ends, because the DBF must exist
                // before the code-page step.
                proc.WaitForExit();
                exitCode = proc.ExitCode;
            }
            // The archive is deleted before the exit code is checked, so it is removed even when
            // extraction failed.
            File.Delete(dbpath + code + ".dbf.7z");
            if (exitCode != 0)
            {
                this.ErrorMessage = string.Format("Ошибка распаковки архива: код {0}", exitCode);
                return;
            }
            #endregion

            #region *** кодовая страница ***
            string file = string.Empty + code;
            // Same check as for regions: a file not marked 0x26 is patched to the 866 mark before
            // the provider reads it.
            if (!GetDbfCodepage(Path.Combine(Directory.GetCurrentDirectory(), "FIAS\\" + file + ".DBF")).Equals((byte)38))
            {
                SetDbfCodepage(Path.Combine(Directory.GetCurrentDirectory(), "FIAS\\" + file + ".DBF"), 866);
            }
            #endregion

            #region Загружаем данные о улицах
            OleDbConnection OleDbConn_ = OleDbConn(Path.Combine(Directory.GetCurrentDirectory(), "FIAS"));
            OleDbConn_.Open();
            DataTable dt = new DataTable();
            try
            {
                // Unlike the regions import, a query failure returns here and nothing is saved.
                dt = GetDataTable(OleDbConn_, string.Format("SELECT * FROM {0} ORDER BY formalname", file));
            }
            catch (Exception ex)
            {
                this.ErrorMessage = ex.Message;
                return;
            }
            finally
            {
                OleDbConn_.Close();
            }
            #endregion

            #region Загружаем данные в таблицу Улиц
            try
            {
                using (Session session = SOLRILIAGlobal.oXpo.Get_SessionLocal(""))
                {
                    XPCollection<set_Kladr> streets = new XPCollection<set_Kladr>(session);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each row becomes a set_Kladr. Here parent holds parentguid, which points
                        // to the guid (aoguid) of the enclosing address object.
                        streets.Add(new set_Kladr(session)
                        {
                            guid = ((string)dt.Rows[i]["aoguid"]).Trim(),
                            name = ((string)dt.Rows[i]["formalname"]).Trim(),
                            shortname = ((string)dt.Rows[i]["shortname"]).Trim(),
                            code = ((string)dt.Rows[i]["code"]).Trim(),
                            id = ((string)dt.Rows[i]["aoid"]).Trim(),
                            offname = ((string)dt.Rows[i]["offname"]).Trim(),
                            okato = ((string)dt.Rows[i]["okato"]).Trim(),
                            oktmo = ((string)dt.Rows[i]["oktmo"]).Trim(),
                            lvl = Convert.ToInt32(dt.Rows[i]["aolevel"]),
                            indeks = ((string)dt.Rows[i]["indeks"]).Trim(),
                            parent = ((string)dt.Rows[i]["parentguid"]).Trim(),
                        });
                    }
                    // All streets are saved in one call; if any row throws during the loop, this
                    // is not reached.
                    session.Save(streets);
                    #region Освобождаем память
                    session.Disconnect();
                    GC.Collect();
                    #endregion
                }
                // Confirms success only after the save completed without an exception.
                XtraMessageBox.Show("OK");
                #region Освобождаем память
                // Drops the loaded rows after saving.
                dt.Clear();
                GC.Collect();
                #endregion
            }
            catch (Exception ex)
            {
                this.ErrorMessage = ex.Message;
                XtraMessageBox.Show(this.ErrorMessage);
            }
            #endregion
        }
    }
}
