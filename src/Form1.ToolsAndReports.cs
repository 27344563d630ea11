/*
 * Ribbon button handlers for the main MDI form and one static archiving helper. Tool buttons build
 * a path under a "utils" folder of the current working directory, and RunningProgram copies that
 * file to the temp folder and starts the copy with elevation. The form-opening buttons follow one
 * pattern: activate the child whose type name matches, close every other MDI child, and create the
 * form only if none matched. Report and import buttons first pass a license check through
 * BVVGlobal.oFuncXpo. The database import handler empties the parcel, owner, people, address,
 * history and reference tables, refills them from .dbf files, then rebuilds address names and
 * writes one history record per parcel.
 */
using DevExpress.Xpo;
using DalvoTia.OutProject;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;


using System.Threading;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using System.Media;


namespace DalvoTia
{
    public partial class Form1 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Runs the archiver executable at the given path to add fileNames into archiveName and
        /// blocks until it exits. The caller's thread is held for the whole run, plus 5 seconds if
        /// a second run happens. Any failure is rethrown as a plain Exception whose message gets a
        /// "SevenZip.AddToArchive: " prefix, so callers see only the message text.
        /// </summary>
        public static void AddToArchive(string archiver, string fileNames, string archiveName)
        {
            try
            {
                // Checks the archiver path before starting a process, so a bad path gives a clear
                // message instead of a start failure.
                if (!File.Exists(archiver)) throw new Exception("Архиватор 7z по пути \"" + archiver + "\" не найден");

                ProcessStartInfo processStartInfo = new ProcessStartInfo();

                processStartInfo.FileName = archiver;
                // Builds the command line as: a -mx9 "archive" "files". Here "a" is the add
                // command and -mx9 the strongest compression level. Both names are quoted, so
                // paths with spaces stay single arguments. fileNames is passed as one quoted
                // argument, so it must be a single path or wildcard.
                processStartInfo.Arguments = " a -mx9 ";
                processStartInfo.Arguments += "\"" + archiveName + "\"";
                processStartInfo.Arguments += " \"" + fileNames + "\"";

                // Hidden window, so no console flashes over the form while the archiver runs.
                processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;

                Int32 exitCode = 0;


                // Process.Start is given the same ProcessStartInfo that is reused below, so a
                // second run repeats the identical command.
                using (Process process = Process.Start(processStartInfo))
                {
                    process.WaitForExit();
                    exitCode = process.ExitCode;
                }


                // A first exit code of 0 or 1 ends the method without error. Any other code
                // triggers exactly one more run with the same arguments, and only that run's code
                // is checked.
                if (exitCode != 0 && exitCode != 1)
                {
                    using (Process process2 = Process.Start(processStartInfo))
                    {
                        // Waits 5 seconds after starting the second run and before waiting for it
                        // to exit.
                        Thread.Sleep(5000);
                        process2.WaitForExit();

                        // Exit code 1 is accepted like 0. Codes 2, 7, 8 and 225 map to fixed
                        // messages, and any other code is reported with its number. For example, a
                        // second-run code of 3 throws "...недокументированный код ошибки: 3".
                        switch (process2.ExitCode)
                        {
                            case 0:
                                // Архивирование файлов успешно завершено
                                return;
                            case 1:
                                return;
                            case 2:
                                throw new Exception("Фатальная ошибка");
                            case 7:
                                throw new Exception("Ошибка в командной строке");
                            case 8:
                                throw new Exception("Недостаточно памяти для выполнения операции");
                            case 225:
                                throw new Exception("Пользователь отменил выполнение операции");
                            default:
                                throw new Exception("Архиватор 7z вернул недокументированный код ошибки: " + process2.ExitCode.ToString());
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Wraps every exception from the block above, including the not-found message and
                // the code-mapped ones, keeping only ex.Message.
                throw new Exception("SevenZip.AddToArchive: " + ex.Message);
            }
        }




        private void barBtnBasePack_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Delegates to SaveBase; nothing else happens on this button.
            SaveBase();
        }

        private void barBtnBaseRepack_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Delegates to RestoreBase; nothing else happens on this button.
            RestoreBase();
        }

        /// <summary>
        /// Starts an executable with an elevation request after copying it to the user's temp
        /// folder. The original under utils is never started directly. Problems are reported in
        /// message boxes rather than thrown, so callers get no result.
        /// </summary>
        private static void RunningProgram(string programPath)
        {
            // An empty or whitespace path shows a warning and returns before any file check.
            if (String.IsNullOrWhiteSpace(programPath))
            {
                XtraMessageBox.Show("Не задан путь к запускаемому файлу. Обратитесь к разработчикам программного обеспечения.", "Ошибка формы: Form1, RunningProgram()", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (File.Exists(programPath))
            {
                try
                {
                    FileInfo programFileInfo = new FileInfo(programPath);
                    string tempFolder = Path.GetTempPath();

                    // The copy keeps the original file name. Two tools with the same file name
                    // would therefore share one temp path.
                    string partFilePath = Path.Combine(tempFolder, programFileInfo.Name);
                    // An existing copy in the temp folder is always overwritten, so the file
                    // from utils is the one that is started.
                    File.Copy(programFileInfo.FullName, partFilePath, true);


                    ProcessStartInfo psi = new ProcessStartInfo(partFilePath);
                    // The "runas" verb works only through the shell, so UseShellExecute must stay
                    // true. If the user declines the elevation prompt, Process.Start throws and
                    // the catch below reports it.
                    psi.UseShellExecute = true;
                    psi.Verb = "runas";
                    // The started process is neither awaited nor disposed here; the method returns
                    // as soon as it is launched.
                    Process.Start(psi); // современный запуск с правами администратора
                }
                catch (Exception ex)
                {
                    // Failures are logged at Debug level with the stack trace, then only the
                    // message is shown to the user.
                    BVVGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                    XtraMessageBox.Show(ex.Message);
                }
            }
            else
            {
                // A missing file gets its own warning naming the full path. This lets the user see
                // which working directory was used.
                XtraMessageBox.Show("Не найден файл по заданному пути: " + programPath, "Файл не найден", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }



        private void barBtnRunAnyDesk_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The path is built from the current working directory, not from the executable's
            // folder. If the working directory changes (for example after a file dialog), the tool
            // may not be found.
            string strFolder = System.IO.Directory.GetCurrentDirectory();
            string strFolderSubscript = "utils";
            string strFile = "AnyDesk.exe";



            string fullPath = System.IO.Path.Combine(strFolder, strFolderSubscript, strFile);

            RunningProgram(fullPath);
        }

        /// <summary>
        /// Same launch as the button above, for a different file in the same utils folder.
        /// </summary>
        private void barBtnRunAmmyAdmin_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string strFolder = System.IO.Directory.GetCurrentDirectory();
            string strFolderSubscript = "utils";
            string strFile = "AA_v3.exe";

            string fullPath = System.IO.Path.Combine(strFolder, strFolderSubscript, strFile);

            RunningProgram(fullPath);
        }

        /// <summary>
        /// Opens the report child form after a "License RMI" check. Exceptions from the check or
        /// the form are logged and shown, not thrown.
        /// </summary>
        private void barBtnOtchet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The session is only opened and disposed around the license check and form
                // handling.
                using (var uow1 = BVVGlobal.oXpo.GetSessionThreadSafeDataLayer(""))
                {
                    if (BVVGlobal.oFuncXpo.CheckLicense(null, "License RMI")) // эту вставляй в новые функции, где нужно лицензию проверить
                    {
                        bool boolflag = false;

                        //Перебираем все дочерние формы и отображаем ту, где находится виджет с указанным именем
                        if (MdiChildren.Length != 0)
                        {
                            // MdiChildren is read again on every test of the loop condition, so
                            // the count reflects forms already closed during this loop.
                            for (int i = 0; i < MdiChildren.Length; i++)
                            {
                                // Matches by simple type name as a string, so renaming the form
                                // class would silently stop reuse and open duplicates.
                                if (MdiChildren[i].GetType().Name == "formOtchet")
                                {
                                    // Activating a matching form still lets the loop continue, so
                                    // all non-matching children are closed whether or not a match
                                    // was found.
                                    MdiChildren[i].Activate();
                                    boolflag = true;
                                } // if (MdiChildren[i].GetType().Name == "formOtchet")
                                else MdiChildren[i].Close();
                            } // for
                        }

                        // A new instance is created only when no existing child matched.
                        if (!boolflag)
                        {
                            // SetRefreshChildForm(null) is called before the new child exists and
                            // is never called with the new form here.
                            SetRefreshChildForm(null);
                            //создадим новый экземпляр формы
                            DalvoTia.formOtchet fOut = new formOtchet();
                            // Setting MdiParent before Show makes the form open inside this window
                            // instead of as a separate top-level window.
                            fOut.MdiParent = this;
                            fOut.Show();
                        }
                    } // if (BVVGlobal.oFuncXpo.CheckLicense(null, "License RMI"))
                } // using (var uow1 = BVVGlobal.oXpo.GetSessionThreadSafeDataLayer(""))


            } // try
            catch (System.Exception exp)
            {
                BVVGlobal._logger.Debug($@"{exp.Message}
                         {exp.StackTrace}");
                XtraMessageBox.Show(exp.Message);
            } // catch
        }

        private void barBaseSynch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The handler only shows an information message; no synchronization runs.
            DevExpress.XtraEditors.XtraMessageBox.Show("Функция в разработке !", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Imports parcel and owner data from a folder of .dbf tables, replacing the current
        /// contents of the target tables. No exception is caught anywhere in this handler.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (DevExpress.XtraEditors.XtraMessageBox.Show("Импортировать БД из Базы?", "Выбор импорта",
                     System.Windows.Forms.MessageBoxButtons.OKCancel,
                     MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                // Cancelling the folder dialog returns before any connection is made or data is
                // deleted.
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                if (fbd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Builds an OLE DB connection string with the chosen folder as the data source.
                // Each .dbf file in that folder is then queried as a table by its file name.
                string cs = string.Format("Provider=VFPOLEDB.1;Data Source={0}", Path.GetFullPath(fbd.SelectedPath));
                cls_SQLDbf dbs = new cls_SQLDbf(cs);
                dbs.connect();

                using (var uow1 = BVVGlobal.oXpo.GetSessionThreadSafeDataLayer(""))
                {
                    // A second, local session is used only to look up address-register (set_Kladr)
                    // entries by code or guid. Those lookups do not go through uow1.
                    Session uow3 = BVVGlobal.oXpo.Get_SessionLocal("");
                    cls_Kladr oFKladr = new cls_Kladr();
                    // rekSpr01 and rekSpr are separate collections over the same persistent type.
                    // Both are emptied below, and only rekSpr is refilled.
                    XPCollection<set_SprZumo> rekSpr01 = new XPCollection<set_SprZumo>(uow1);
                    XPCollection<set_SprZumo> rekSpr = new XPCollection<set_SprZumo>(uow1);
                    XPCollection<set_PeopleZumo> rekPeople = new XPCollection<set_PeopleZumo>(uow1);
                    XPCollection<set_UchZumo> rekUch = new XPCollection<set_UchZumo>(uow1);
                    XPCollection<set_VladZumo> rekVlad = new XPCollection<set_VladZumo>(uow1);
                    XPCollection<set_AdresZumo> rekAdres = new XPCollection<set_AdresZumo>(uow1);
                    XPCollection<set_UchZumoHistory> rekUchHistory = new XPCollection<set_UchZumoHistory>(uow1);


                    // Every existing record in the seven collections is deleted and saved, then
                    // purged. The import always starts from empty tables rather than merging.
                    // Deletion runs before any source table is read, so a missing .dbf file fails
                    // after the old data is already gone.
                    uow1.Delete(rekSpr01);
                    uow1.Save(rekSpr01);
                    uow1.Delete(rekSpr);
                    uow1.Save(rekSpr);
                    uow1.Delete(rekAdres);
                    uow1.Save(rekAdres);
                    uow1.Delete(rekUch);
                    uow1.Save(rekUch);
                    uow1.Delete(rekPeople);
                    uow1.Save(rekPeople);
                    uow1.Delete(rekVlad);
                    uow1.Save(rekVlad);
                    uow1.Delete(rekUchHistory);
                    uow1.Save(rekUchHistory);
                    uow1.PurgeDeletedObjects();
                    // The Es_72 rows become reference entries of type "doc". Kod goes through
                    // Convert.ToInt32 so a numeric value prints without decimals; for example, 3.0
                    // becomes "3". Each (string) cast below requires a non-null text value, since
                    // a DBNull field throws and stops the import.
                    DataTable dt1 = dbs.query_datatable(string.Format("SELECT * FROM {0} ", "Es_72.dbf"));
                    for (int z = 0; z < dt1.Rows.Count; z++)
                    {
                        rekSpr.Add(new set_SprZumo(uow1)
                        {
                            guid = System.Guid.NewGuid().ToString(),
                            kod = Convert.ToInt32(dt1.Rows[z]["Kod"]).ToString(),
                            name = ((string)dt1.Rows[z]["Name"]).Trim(),
                            info = ((string)dt1.Rows[z]["Kname"]).Trim(),
                            type = "doc",
                        });
                    }
                    uow1.Save(rekSpr);
                    dt1.Dispose();


                    // Es_65 rows become "zem" entries, with no info text. These entries are what
                    // each parcel's form field is looked up from.
                    dt1 = dbs.query_datatable(string.Format("SELECT * FROM {0} ", "Es_65.dbf"));
                    for (int z = 0; z < dt1.Rows.Count; z++)
                    {
                        rekSpr.Add(new set_SprZumo(uow1)
                        {
                            guid = System.Guid.NewGuid().ToString(),
                            kod = Convert.ToInt32(dt1.Rows[z]["Kod"]).ToString(),
                            name = ((string)dt1.Rows[z]["Name"]).Trim(),
                            type = "zem",
                        });
                    }
                    dt1.Dispose();

                    // Es_74 and Es_78 keep Kod as trimmed text. These become the "edizm" and
                    // "katzem" lists used for unit and land-category lookups.
                    dt1 = dbs.query_datatable(string.Format("SELECT * FROM {0} ", "Es_74.dbf"));
                    for (int z = 0; z < dt1.Rows.Count; z++)
                    {
                        rekSpr.Add(new set_SprZumo(uow1)
                        {
                            guid = System.Guid.NewGuid().ToString(),
                            kod = ((string)dt1.Rows[z]["Kod"]).Trim(),
                            name = ((string)dt1.Rows[z]["Name"]).Trim(),
                            info = ((string)dt1.Rows[z]["Info"]).Trim(),
                            type = "edizm",
                        });
                    }
                    dt1.Dispose();

                    dt1 = dbs.query_datatable(string.Format("SELECT * FROM {0} ", "Es_78.dbf"));
                    for (int z = 0; z < dt1.Rows.Count; z++)
                    {
                        rekSpr.Add(new set_SprZumo(uow1)
                        {
                            guid = System.Guid.NewGuid().ToString(),
                            kod = ((string)dt1.Rows[z]["Kod"]).Trim(),
                            name = ((string)dt1.Rows[z]["Name"]).Trim(),
                            info = ((string)dt1.Rows[z]["Info"]).Trim(),
                            type = "katzem",
                        });
                    }
                    dt1.Dispose();

                    // Es_80 keeps Kod through ToString() without trimming, giving the "prav"
                    // entries used for owner right types.
                    dt1 = dbs.query_datatable(string.Format("SELECT * FROM {0} ", "Es_80.dbf"));
                    for (int z = 0; z < dt1.Rows.Count; z++)
                    {
                        rekSpr.Add(new set_SprZumo(uow1)
                        {
                            guid = System.Guid.NewGuid().ToString(),
                            kod = dt1.Rows[z]["Kod"].ToString(),
                            name = ((string)dt1.Rows[z]["Name"]).Trim(),
                            type = "prav",
                        });
                    }
                    dt1.Dispose();

                    // Es_311 rows become "napr" entries. The save after this loop is the first one
                    // that writes every reference type added since the "doc" save.
                    dt1 = dbs.query_datatable(string.Format("SELECT * FROM {0} ", "Es_311.dbf"));
                    for (int z = 0; z < dt1.Rows.Count; z++)
                    {
                        rekSpr.Add(new set_SprZumo(uow1)
                        {
                            guid = System.Guid.NewGuid().ToString(),
                            kod = Convert.ToInt32(dt1.Rows[z]["Kod"]).ToString(),
                            name = ((string)dt1.Rows[z]["Name"]).Trim(),
                            type = "napr",
                        });
                    }
                    uow1.Save(rekSpr01);
                    uow1.Save(rekSpr);
                    dt1.Dispose();

                    // Es_70 holds parcels, and only rows whose R_year equals 2017 are imported;
                    // all other years are skipped.
                    dt1 = dbs.query_datatable(string.Format("SELECT * FROM {0} ", "Es_70.dbf"));
                    set_SprZumo item = new set_SprZumo(uow1);
                    for (int z = 0; z < dt1.Rows.Count; z++)
                    {
                        if (Convert.ToInt32(dt1.Rows[z]["R_year"]) == 2017)
                        {
                            // A "razr" reference entry is created from R_isp only when the trimmed
                            // text is non-empty and a lookup by type and name returns nothing. It
                            // is saved at once.
                            if (((string)dt1.Rows[z]["R_isp"]).Trim() != string.Empty && uow1.FindObject<set_SprZumo>(new GroupOperator(GroupOperatorType.And,
                                new BinaryOperator("type", "razr"), new BinaryOperator("name", ((string)dt1.Rows[z]["R_isp"]).Trim()))) == null)
                            {
                                item = new set_SprZumo(uow1)
                                {
                                    guid = System.Guid.NewGuid().ToString(),
                                    name = ((string)dt1.Rows[z]["R_isp"]).Trim(),
                                    type = "razr",
                                };
                                item.Save();
                            }
                            // Each parcel resolves its form, category, units and direction by
                            // lookups on type plus kod. A lookup that finds nothing leaves that
                            // reference null. The address is built inline: the street guid comes
                            // from the local set_Kladr lookup, or stays empty when Kod_ul is blank
                            // or unmatched. The house is Dom with " корп " and Korp appended when
                            // Korp is non-empty; for example, Dom "12" and Korp "А" give "12 корп
                            // А".
                            rekUch.Add(new set_UchZumo(uow1)
                            {
                                guid = System.Guid.NewGuid().ToString(),
                                org = BVVGlobal.oXpo.GetOrgBySession(uow1),
                                form = uow1.FindObject<set_SprZumo>(new GroupOperator(GroupOperatorType.And,
                                 new BinaryOperator("type", "zem"), new BinaryOperator("kod", Convert.ToInt32(dt1.Rows[z]["Forma"])))),
                                num = Convert.ToInt32(dt1.Rows[z]["Kod"]),
                                kadnum = ((string)dt1.Rows[z]["K_num"]).Trim(),
                                adres = new set_AdresZumo(uow1)
                                {
                                    guid = System.Guid.NewGuid().ToString(),
                                    street_guid = ((string)dt1.Rows[z]["Kod_ul"]).Trim() == string.Empty ? string.Empty :
                                    uow3.FindObject<set_Kladr>(new BinaryOperator("code", ((string)dt1.Rows[z]["Kod_ul"]).Trim()))?.guid ?? string.Empty,
                                    name = ((string)dt1.Rows[z]["Adres"]).Trim(),
                                    house = ((string)dt1.Rows[z]["Dom"]).Trim() == string.Empty ? string.Empty :
                                    ((string)dt1.Rows[z]["Dom"]).Trim() + (((string)dt1.Rows[z]["Korp"]).Trim() == string.Empty ? string.Empty :
                                    " корп " + ((string)dt1.Rows[z]["Korp"]).Trim()),
                                    flat = ((string)dt1.Rows[z]["Kv"]).Trim() == string.Empty ? string.Empty : ((string)dt1.Rows[z]["Kv"]).Trim(),
                                },
                                katzem = uow1.FindObject<set_SprZumo>(new GroupOperator(GroupOperatorType.And,
                                 new BinaryOperator("type", "katzem"), new BinaryOperator("kod", ((string)dt1.Rows[z]["K_zem"]).Trim()))),
                                razr = uow1.FindObject<set_SprZumo>(new GroupOperator(GroupOperatorType.And,
                                 new BinaryOperator("type", "razr"), new BinaryOperator("name", ((string)dt1.Rows[z]["R_isp"]).Trim()))),
                                jilstr = Convert.ToInt32(dt1.Rows[z]["Z_str"]) == 1,
                                indstr = Convert.ToInt32(dt1.Rows[z]["I_str"]) == 1,
                                stavka = Convert.ToDouble(dt1.Rows[z]["N_st"]),
                                orname = ((string)dt1.Rows[z]["O_name"]).Trim(),
                                orrast = Convert.ToInt32(dt1.Rows[z]["O_size"]),
                                oredizm = uow1.FindObject<set_SprZumo>(new GroupOperator(GroupOperatorType.And,
                                new BinaryOperator("type", "edizm"), new BinaryOperator("kod", ((string)dt1.Rows[z]["R_izm"]).Trim()))),
                                ornapr = uow1.FindObject<set_SprZumo>(new GroupOperator(GroupOperatorType.And,
                                new BinaryOperator("type", "napr"), new BinaryOperator("kod", Convert.ToInt32(dt1.Rows[z]["O_napr"])))),
                                oropr = ((string)dt1.Rows[z]["O_dir"]).Trim(),
                                dkk = ((string)dt1.Rows[z]["Dkk"]).Trim(),
                                zempl = Convert.ToDouble(dt1.Rows[z]["Pl"]),
                                zemedizm = uow1.FindObject<set_SprZumo>(new GroupOperator(GroupOperatorType.And,
                                 new BinaryOperator("type", "edizm"), new BinaryOperator("kod", ((string)dt1.Rows[z]["Ed_izm"]).Trim()))),
                                prim = ((string)dt1.Rows[z]["Pri"]).Trim(),
                                date1 = DateTime.MinValue,
                            });
                        }
                    }
                    // Parcels are saved before owners are read, because the owner rows below find
                    // parcels by num through uow1.
                    uow1.Save(rekUch);
                    dt1.Dispose();


                    // Es_71 rows become people. Their address is built the same way as for
                    // parcels. The passport document is looked up among "doc" entries by D_lich.
                    dt1 = dbs.query_datatable(string.Format("SELECT * FROM {0} ", "Es_71.dbf"));
                    for (int z = 0; z < dt1.Rows.Count; z++)
                    {
                        // A pasdate or death equal to 30 Dec 1899 is stored as DateTime.MinValue,
                        // so that value is treated as "no date".
                        rekPeople.Add(new set_PeopleZumo(uow1)
                        {
                            guid = System.Guid.NewGuid().ToString(),
                            kod = Convert.ToInt32(dt1.Rows[z]["Kod"]),
                            fizur = Convert.ToInt32(dt1.Rows[z]["Fis_ur"]) == 1,
                            inn = ((string)dt1.Rows[z]["Inn"]).Trim(),
                            kpp = ((string)dt1.Rows[z]["Kpp"]).Trim(),
                            name = ((string)dt1.Rows[z]["Name"]).Trim(),
                            namef = ((string)dt1.Rows[z]["Fio2"]).Trim(),
                            names = ((string)dt1.Rows[z]["Fio1"]).Trim(),
                            namet = ((string)dt1.Rows[z]["Fio3"]).Trim(),
                            pasport = uow1.FindObject<set_SprZumo>(new GroupOperator(GroupOperatorType.And,
                             new BinaryOperator("type", "doc"), new BinaryOperator("kod", Convert.ToInt32(dt1.Rows[z]["D_lich"])))),
                            pasnum = ((string)dt1.Rows[z]["P_s"]).Trim(),
                            pasdate = Convert.ToDateTime(dt1.Rows[z]["D_v"]) == (new DateTime(1899, 12, 30)) ? DateTime.MinValue : Convert.ToDateTime(dt1.Rows[z]["D_v"]),
                            paskem = ((string)dt1.Rows[z]["P_v"]).Trim(),
                            death = Convert.ToDateTime(dt1.Rows[z]["D_toto"]) == (new DateTime(1899, 12, 30)) ? DateTime.MinValue : Convert.ToDateTime(dt1.Rows[z]["D_toto"]),
                            adres = new set_AdresZumo(uow1)
                            {
                                guid = System.Guid.NewGuid().ToString(),
                                street_guid = ((string)dt1.Rows[z]["Kod_ul"]).Trim() == string.Empty ? string.Empty :
                                    uow3.FindObject<set_Kladr>(new BinaryOperator("code", ((string)dt1.Rows[z]["Kod_ul"]).Trim()))?.guid ?? string.Empty,
                                name = ((string)dt1.Rows[z]["Adres"]).Trim(),
                                house = ((string)dt1.Rows[z]["Dom"]).Trim() == string.Empty ? string.Empty :
                                    ((string)dt1.Rows[z]["Dom"]).Trim() + (((string)dt1.Rows[z]["Korp"]).Trim() == string.Empty ? string.Empty :
                                    " корп " + ((string)dt1.Rows[z]["Korp"]).Trim()),
                                flat = ((string)dt1.Rows[z]["Kv"]).Trim() == string.Empty ? string.Empty : ((string)dt1.Rows[z]["Kv"]).Trim(),
                            },
                            podr = ((string)dt1.Rows[z]["Kod_pod"]).Trim(),
                            prim = ((string)dt1.Rows[z]["Pri"]).Trim(),
                        });

                    }
                    // People are saved here so the owner import below can find them by kod.
                    uow1.Save(rekPeople);
                    dt1.Dispose();

                    // Es_67 rows link people to parcels. A row is imported only if a parcel with
                    // num equal to Id_uch exists, so owners of non-2017 parcels are dropped. The
                    // person lookup by Id_vl is not checked and may leave p null.
                    dt1 = dbs.query_datatable(string.Format("SELECT * FROM {0} ", "Es_67.dbf"));
                    for (int z = 0; z < dt1.Rows.Count; z++)
                    {
                        if (uow1.FindObject<set_UchZumo>(new BinaryOperator("num", Convert.ToInt32(dt1.Rows[z]["Id_uch"]))) != null)
                        {
                            // Dates are copied as read here; the 30 Dec 1899 values are reset in
                            // the pass after the address rebuild.
                            rekVlad.Add(new set_VladZumo(uow1)
                            {
                                guid = System.Guid.NewGuid().ToString(),
                                p = uow1.FindObject<set_PeopleZumo>(new BinaryOperator("kod", Convert.ToInt32(dt1.Rows[z]["Id_vl"]))),
                                uch = uow1.FindObject<set_UchZumo>(new BinaryOperator("num", Convert.ToInt32(dt1.Rows[z]["Id_uch"]))),
                                dolch = Convert.ToDouble(dt1.Rows[z]["Dolya"]),
                                dolzn = Convert.ToDouble(dt1.Rows[z]["Dolya2"]),
                                pravo = uow1.FindObject<set_SprZumo>(new GroupOperator(GroupOperatorType.And, new BinaryOperator("type", "prav"),
                                 new BinaryOperator("kod", ((string)dt1.Rows[z]["Vid_prava"]).Trim()))),
                                regdate = Convert.ToDateTime(dt1.Rows[z]["D_beg"]),
                                docnum = ((string)dt1.Rows[z]["Nd_prav"]).Trim(),
                                stopdate = Convert.ToDateTime(dt1.Rows[z]["D_stop"]),
                                stopdocnum = ((string)dt1.Rows[z]["Nd_stop"]).Trim(),
                                stopdocdate = Convert.ToDateTime(dt1.Rows[z]["D_v"]),
                                docprav = ((string)dt1.Rows[z]["Doc_prav"]).Trim(),
                                stopdocname = ((string)dt1.Rows[z]["Doc_stop"]).Trim(),
                                death = Convert.ToDateTime(dt1.Rows[z]["D_toto"]),
                            });

                        }
                    }
                    uow1.Save(rekVlad);
                    dt1.Dispose();
                    // A fresh collection over all addresses is taken. This picks up the addresses
                    // created inline with parcels and people, not just those added to the old
                    // rekAdres.
                    rekAdres = new XPCollection<set_AdresZumo>(uow1);
                    set_Kladr kladrItem;
                    foreach (set_AdresZumo item10 in rekAdres)
                    {
                        // When the street guid matches a register entry, the stored name is
                        // replaced by the register's full address text. Otherwise the Adres text
                        // from the file stays.
                        kladrItem = uow3.FindObject<set_Kladr>(new BinaryOperator("guid", item10.street_guid));
                        if (kladrItem != null) item10.name = kladrItem.GetAdres(kladrItem.guid, "", null);
                        // House and flat are appended after the street. For example, street "S",
                        // house "12 корп А" and flat "5" give "S, д 12 корп А, кв 5". Empty parts
                        // are left out.
                        if (item10.house != string.Empty) item10.name = item10.name + ", д " + item10.house;
                        if (item10.flat != string.Empty) item10.name = item10.name + ", кв " + item10.flat;
                    }

                    uow1.Save(rekAdres);

                    // Any person date still equal to 30 Dec 1899 is reset to DateTime.MinValue
                    // before the second save.
                    foreach (set_PeopleZumo item10 in rekPeople)
                    {
                        if (item10.pasdate == new DateTime(1899, 12, 30)) item10.pasdate = DateTime.MinValue;
                        if (item10.death == new DateTime(1899, 12, 30)) item10.death = DateTime.MinValue;
                    }
                    uow1.Save(rekPeople);

                    // The same reset applies to all five owner dates, including docdate, which the
                    // import above never sets.
                    foreach (set_VladZumo item10 in rekVlad)
                    {
                        if (item10.regdate == new DateTime(1899, 12, 30)) item10.regdate = DateTime.MinValue;
                        if (item10.docdate == new DateTime(1899, 12, 30)) item10.docdate = DateTime.MinValue;
                        if (item10.stopdate == new DateTime(1899, 12, 30)) item10.stopdate = DateTime.MinValue;
                        if (item10.stopdocdate == new DateTime(1899, 12, 30)) item10.stopdocdate = DateTime.MinValue;
                        if (item10.death == new DateTime(1899, 12, 30)) item10.death = DateTime.MinValue;

                    }
                    uow1.Save(rekVlad);

                    // For each imported parcel, the two dates are reset the same way. Then one
                    // history record is added that copies its fields and reuses its guid, which
                    // ties the history entry to the parcel. The history also records the session's
                    // organization and user and the current time.
                    foreach (set_UchZumo item10 in rekUch)
                    {
                        if (item10.date1 == new DateTime(1899, 12, 30)) item10.date1 = DateTime.MinValue;
                        if (item10.datestoim == new DateTime(1899, 12, 30)) item10.datestoim = DateTime.MinValue;


                        rekUchHistory.Add(new set_UchZumoHistory(uow1)
                        {
                            guid = item10.guid,
                            org = BVVGlobal.oXpo.GetOrgBySession(uow1),
                            form = item10.form,
                            kadnum = item10.kadnum,
                            adres = item10.adres,
                            katzem = item10.katzem,
                            jilstr = item10.jilstr,
                            indstr = item10.indstr,
                            stavka = item10.stavka,
                            orname = item10.orname,
                            orrast = item10.orrast,
                            oredizm = item10.oredizm,
                            ornapr = item10.ornapr,
                            oropr = item10.oropr,
                            dkk = item10.dkk,
                            zempl = item10.zempl,
                            zemedizm = item10.zemedizm,
                            prim = item10.prim,
                            date1 = item10.date1,
                            user = BVVGlobal.oXpo.GetUserBySession(uow1),
                            date = DateTime.Now,
                        });
                    }
                    // Parcels are saved again to keep the date resets, and the history records are
                    // saved last.
                    uow1.Save(rekUch);
                    uow1.Save(rekUchHistory);
                }
            }

            else
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Импортировать БД из Excel?", "Выбор импорта",
             System.Windows.Forms.MessageBoxButtons.OKCancel,
             MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {

            }

        }

        /// <summary>
        /// Opens the parcel-register child form with the same find, activate and close-others
        /// pattern. This one has no license check.
        /// </summary>
        private void barBtnZumoUch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                bool boolflag = false;

                //Перебираем все дочерние формы и отображаем ту, где находится виджет с указанным именем
                if (MdiChildren.Length != 0)
                {
                    // All MDI children except a form whose type name is "formZumo" are closed, so
                    // only one child window stays open.
                    for (int i = 0; i < MdiChildren.Length; i++)
                    {
                        if (MdiChildren[i].GetType().Name == "formZumo")
                        {
                            MdiChildren[i].Activate();
                            boolflag = true;
                        } // if (MdiChildren[i].GetType().Name == "formZumo")
                        else MdiChildren[i].Close();
                    } // for
                }

                if (!boolflag)
                {
                    SetRefreshChildForm(null);
                    //создадим новый экземпляр формы
                    DalvoTia.formZumo fZemlya = new formZumo();
                    fZemlya.MdiParent = this;
                    fZemlya.Show();
                }
            }// try
            catch (System.Exception exp)
            {
                BVVGlobal._logger.Debug($@"{exp.Message}
                         {exp.StackTrace}");
                XtraMessageBox.Show(exp.Message);
            } // catch
        }

        /// <summary>
        /// Shows the license form modally; the handler resumes only after it closes.
        /// </summary>
        private void barBtnLicense_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            form_License form_License = new form_License();
            form_License.ShowDialog();

        }

        /// <summary>
        /// Shows the report dialog for the given mode modally, and only when the "License ZUMO"
        /// check passes. A failed check opens nothing and gives no message here.
        /// </summary>
        private void PrintOtchetZUMO(int mode)
        {
            if (BVVGlobal.oFuncXpo.CheckLicense(null, "License ZUMO")) // эту вставляй в новые функции, где нужно лицензию проверить
            {
                formOtchetZumo fOutZUMO = new formOtchetZumo(mode);
                fOutZUMO.ShowDialog();
            }
        }

        /// <summary>
        /// Each of the report buttons below passes a fixed mode from 0 to 6 to the shared report
        /// dialog.
        /// </summary>
        private void btnOtchet1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // справка об отсутствии
            PrintOtchetZUMO(0);
        }

        private void btnOtchet2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // выписка Excel
            PrintOtchetZUMO(1);
        }

        private void btnWord1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Уведомление
            PrintOtchetZUMO(2);
        }

        private void btnWord2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Сведения о правообладателях
            PrintOtchetZUMO(3);
        }

        private void btnWord3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // приложение к постановлению
            PrintOtchetZUMO(4);
        }

        private void btnWord4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // карточка
            PrintOtchetZUMO(5);
        }

        /// <summary>
        /// Uses mode 6, while the button above uses mode 5; both are labelled "карточка".
        /// </summary>
        private void btnWord5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // карточка
            PrintOtchetZUMO(6);
        }

        /// <summary>
        /// Opens the import form with argument 0 after a "License RMI" check, using the same find,
        /// activate and close-others pattern. Unlike the report button, this handler has no
        /// try/catch, so exceptions from it are not caught here.
        /// </summary>
        private void barBtnImportImu_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (BVVGlobal.oFuncXpo.CheckLicense(null, "License RMI")) // эту вставляй в новые функции, где нужно лицензию проверить
            {
                bool boolflag = false;

                //Перебираем все дочерние формы и отображаем ту, где находится виджет с указанным именем
                if (MdiChildren.Length != 0)
                {
                    for (int i = 0; i < MdiChildren.Length; i++)
                    {
                        // A child whose type name matches is activated and reused, so its current
                        // state is kept. Every other child is closed.
                        if (MdiChildren[i].GetType().Name == "form_ImportReestrImu")
                        {
                            MdiChildren[i].Activate();
                            boolflag = true;
                        } // if (MdiChildren[i].GetType().Name == "form_ImportReestrImu")
                        else MdiChildren[i].Close();
                    } // for
                }

                if (!boolflag)
                {
                    SetRefreshChildForm(null);
                    //создадим новый экземпляр формы
                    DalvoTia.form_ImportReestrImu formImportReestr = new form_ImportReestrImu(0);
                    formImportReestr.MdiParent = this;
                    formImportReestr.Show();
                }
            } // if (BVVGlobal.oFuncXpo.CheckLicense(null, "License RMI"))
        }

        private void barBtnPrintSettings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Opens the print settings form modally with argument -1. Any exception is logged
                // at Debug level with its stack trace and shown as a message box.
                form_PrintSettings formSett = new form_PrintSettings(-1);
                formSett.ShowDialog();
            } // try
            catch (System.Exception exp)
            {
                BVVGlobal._logger.Debug($@"{exp.Message}
                         {exp.StackTrace}");
                XtraMessageBox.Show(exp.Message);
            } // catch
        }
    }
}
