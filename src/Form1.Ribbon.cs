/*
 * Ribbon and status-bar logic of the main MDI form: it fills the organisation and archive-date
 * combos, drives the status progress bar, and reacts to ribbon buttons by opening reference books,
 * dialogs and child forms. Choosing an organisation sets the global BVVGlobal.oXpo.Org, saves it
 * as the default, calls any OnRefreshChildForm handlers and asks a license service about three
 * products, storing each answer's expiry date as a Base_Settings row. The same Base_Settings table
 * also holds backup records. SaveBase copies the configured database file, packs it into the
 * Archive folder, records the backup and moves older backups through week, month, quarter and year
 * slots held in Param. RestoreBase rebuilds a chosen archive's file name from its stored Date,
 * extracts it with 7z, starts an external restore program and closes the form. Rows are told apart
 * only by name prefix ("Lic", "Ree") and Param tags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;

using System.Diagnostics;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using Ionic.Zip;

namespace DalvoTia
{
    /// <summary>
    /// главная форма
    /// </summary>
    public partial class Form1 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// сдесь читаются все учреждения для программы
        /// </summary>
        private void LoadOrgs()
        {
            // удалить все учреждения
            repositoryItemComboBoxOrg.Items.Clear();

            // вычитать список учреждений
            XPCollection<set_Org> orgs = new XPCollection<set_Org>(session);

            // The combo items are the set_Org objects themselves, so barEditItemOrg.EditValue
            // holds a set_Org that barEditItemOrg_EditValueChanged and the combo's button handler
            // cast back with "as set_Org".
            if (orgs != null)
            {
                // загрузить список учреждений в комбо
                repositoryItemComboBoxOrg.Items.AddRange(orgs);

                // определить выбранное по умолчанию учреждения
                if (BVVGlobal.oXpo.Org != null)
                {
                    // выбрать учреждения
                    barEditItemOrg.EditValue = BVVGlobal.oXpo.GetOrgBySession(session);
                }
            }
        }

        // -----------------------------------------------------
        /// <summary>
        /// инициализация архива на статусной строке
        /// </summary>
        public void LoadArchive()
        {
            // Any failure, database errors included, is logged with its stack trace and shown in a
            // message box; nothing is rethrown, so on error the archive combo may be left partly
            // filled.
            try
            {
                // A separate session from the thread-safe data layer is used and disposed by the
                // using block; it is disconnected explicitly before the block ends.
                using (Session sess = BVVGlobal.oXpo.GetSessionThreadSafeDataLayer())
                {
                    // сформировать список
                    XPCollection<Base_Settings> coll = new XPCollection<Base_Settings>(sess, null,
                        new SortProperty("Date", DevExpress.Xpo.DB.SortingDirection.Descending));
                    if (coll != null)
                    {
                        // The descending sort on Date makes the loop add the newest backup first.
                        foreach (Base_Settings bs in coll)
                        {
                            // License rows ("License ZUMO", "License RMI", "License Arenda",
                            // written when an organisation is chosen) share the table with backup
                            // rows, so names starting with "Lic" are filtered out. Substring(0, 3)
                            // needs at least three characters; a shorter non-empty name throws and
                            // ends up in the catch below.
                            if (bs.Name != String.Empty && bs.Name.Substring(0, 3) != "Lic")
                            {
                                // Items are DateTime values, not file names. RestoreBase casts the
                                // selected item back to DateTime and rebuilds the archive name
                                // from it, so this Date must format to the same text as the time
                                // SaveBase used for the file name.
                                repositoryItemComboBoxBaseTimeSave.Items.Add(bs.Date);
                            }
                        }
                    }

                    // The list is sorted by Date descending, so the first combo item is the newest
                    // archive date. With no archive yet nothing is selected.
                    if (repositoryItemComboBoxBaseTimeSave.Items.Count > 0)
                        barEditItemBaseTimeSave.EditValue = repositoryItemComboBoxBaseTimeSave.Items[0];
                    sess.Disconnect();
                }
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }

        }

        // -----------------------------------------------------
        /// <summary>
        /// сопровождение прогресса - включение
        /// </summary>
        /// <param name="iBegin"></param>
        /// <param name="iEnd"></param>
        public void Progress_Start(int iBegin, int iEnd)
        {
            // Minimum and Maximum are set before the bar is shown, and values later given to
            // Progress_Position are meant to lie in this range; for example, Progress_Start(0,
            // 100) followed by Progress_Position(42, true) shows the bar at 42 with the caption
            // "42 ".
            this.repositoryProgress.Minimum = iBegin;
            this.repositoryProgress.Maximum = iEnd;
            this.barProgress.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
        }
        /// <summary>
        /// сопровождение прогресса - включение
        /// </summary>
        /// <param name="iValue"></param>
        /// <param name="flCaption"></param>
        public void Progress_Position(int iValue, bool flCaption = false)
        {
            // Only the value changes unless flCaption is true. The caption then keeps the last
            // text written until Progress_Stop clears it.
            this.barProgress.EditValue = iValue;
            if (flCaption) this.barProgress.Caption = iValue.ToString() + " ";
        }
        /// <summary>
        /// сопровождение прогресса - выключить
        /// </summary>
        public void Progress_Stop()
        {
            // Reset, hiding and clearing the caption together return the bar to its initial state,
            // so the next Progress_Start begins blank.
            this.barProgress.Reset();
            this.barProgress.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barProgress.Caption = string.Empty;
        }

        private void barEditItemWorkDate_EditValueChanged(object sender, EventArgs e)
        {
            // When the user clears the date editor, it is filled again with the application's
            // current WorkDate so it never stays empty; otherwise the new date is pushed into
            // BVVGlobal.oApp.WorkDate, which the rest of the program reads.
            if (barEditItemWorkDate.EditValue == null)
                barEditItemWorkDate.EditValue = BVVGlobal.oApp.WorkDate;


            else
                // ввести новую дату в программу
                BVVGlobal.oApp.WorkDate = (DateTime)barEditItemWorkDate.EditValue;

        }

        /// <summary>
        /// закрытие формы
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // проверяем флаг запущеного процесса
            if (BVVGlobal.oApp.Get_flagProcess())
            {
                // Cancelling keeps the form open while the process flag is set, but the method
                // goes on: the local session below is still disconnected on this cancelled close.
                e.Cancel = true;
                XtraMessageBox.Show(this, "This operation in not completed yet. Please wait.",
                    @"Cannot close this form");
            }
            try
            {
                // Runs on every close attempt. The local session is fetched, disconnected and
                // disposed; errors are logged and shown without blocking the close.
                using (Session session = BVVGlobal.oXpo.Get_SessionLocal())
                {
                    session.Disconnect();
                }
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void repositoryItemComboBoxOrg_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // все действи после нажатия кнопки
            try
            {
                // Only the editor button with index 1 has an action; presses on any other button
                // do nothing.
                switch (e.Button.Index)
                {
                    case 1:
                        // -1 is what RunBaseSpr gets when no organisation is selected; its return
                        // is also compared with -1 below to mean nothing was chosen.
                        int oid = -1;
                        if (this.barEditItemOrg.EditValue != null)
                        {
                            oid = (this.barEditItemOrg.EditValue as set_Org).Oid;
                        }
                        // The first argument 0 picks the organisation reference book; the ribbon
                        // buttons below call RunBaseSpr the same way with other numbers.
                        int newOid = cls_BaseSpr.RunBaseSpr(0, oid, 1);
                        if (newOid != -1)
                        {
                            // The chosen organisation is loaded by key with reload forced, so
                            // edits just made in the reference book are picked up.
                            set_Org org = BVVGlobal.oXpo.GetSessionThreadSafeDataLayer().GetObjectByKey<set_Org>(newOid, true);
                            if (org != null)
                            {
                                // перечитать
                                BVVGlobal.oXpo.Org = org;
                                // LoadOrgs rebuilds the combo from the database and selects the
                                // organisation found through BVVGlobal.oXpo, so the object just
                                // assigned becomes the shown selection.
                                LoadOrgs();
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void barEditItemOrg_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The session lives for the whole handler; all three license rows below are found,
                // changed and saved through it.
                using (DevExpress.Xpo.Session sess = BVVGlobal.oXpo.GetSessionThreadSafeDataLayer())
                {
                    // новое учреждение введено
                    if (barEditItemOrg.EditValue != null)
                    {
                        // BVVGlobal.oXpo.Org is the global current organisation; it is set before
                        // anything else here because the settings call, the child refresh and the
                        // INN lookups all read it.
                        BVVGlobal.oXpo.Org = barEditItemOrg.EditValue as set_Org;
                        // Stores the selected organisation's Oid under the local setting key
                        // "oid_default_org" together with the current user's name.
                        BVVGlobal.oFuncXpo.Get_LocalSettings_Param(null, "oid_default_org", BVVGlobal.oXpo.Org.Oid.ToString(), true, true, 1, BVVGlobal.oXpo.User.Name);


                        // 25052014
                        if (MdiChildren.Length > 0 && OnRefreshChildForm != null) OnRefreshChildForm();

                        // перечитать информацию по лице унизации учреждения
                        // 23 06 2014
                        AldatixServiceGetLicense serv = new AldatixServiceGetLicense(BVVGlobal.oApp.AppParam.Service_GetLicense);
                        // The value 10000 applies to each of the three CheckINN calls below, and
                        // they run one after another on the UI thread.
                        serv.Timeout = 10000;

                        // The organisation's INN is trimmed and hashed with GetHashStringApp
                        // before it is sent, and a null INN sends an empty string. Element 3 of
                        // the returned array is read as the license date.
                        object[] o2 = serv.CheckINN("ZUMO", (BVVGlobal.oXpo.Org.INN == null) ? String.Empty : cls_App.GetHashStringApp(BVVGlobal.oXpo.Org.INN.Trim()));

                        // The row is found by its fixed name and updated, or created when missing,
                        // so each license name keeps a single row.
                        Base_Settings bs = sess.FindObject<Base_Settings>(new BinaryOperator("Name", "License ZUMO"));
                        if (bs != null)
                        {
                            // обновить
                            bs.Date = o2[3] == null ? new DateTime(2000, 1, 1) : new DateTime(Convert.ToInt32(o2[3].ToString().Split(new char[] { '.' })[2]), Convert.ToInt32(o2[3].ToString().Split(new char[] { '.' })[1]), Convert.ToInt32(o2[3].ToString().Split(new char[] { '.' })[0]));
                            // o2[3] is split on '.' into three parts read as day, month and year,
                            // so a "d.m.yyyy" string gives new DateTime(yyyy, m, d); a null value
                            // gives 1 January 2000. Text that doesn't split into three numeric
                            // parts throws and lands in the catch.
                            sess.Save(bs);
                        }
                        else
                        {
                            // создать
                            bs = new Base_Settings(sess);
                            bs.Name = "License ZUMO";
                            bs.Date = o2[3] == null ? new DateTime(2000, 1, 1) : new DateTime(Convert.ToInt32(o2[3].ToString().Split(new char[] { '.' })[2]), Convert.ToInt32(o2[3].ToString().Split(new char[] { '.' })[1]), Convert.ToInt32(o2[3].ToString().Split(new char[] { '.' })[0]));
                            // Same date rule as above, for a newly created row.
                            sess.Save(bs);
                        }

                        // The result of the "UMI" check is stored in the row named "License RMI",
                        // which barBtnPrintRMI_ItemClick later checks through CheckLicense.
                        o2 = serv.CheckINN("UMI", (BVVGlobal.oXpo.Org.INN == null) ? String.Empty : cls_App.GetHashStringApp(BVVGlobal.oXpo.Org.INN.Trim()));

                        bs = sess.FindObject<Base_Settings>(new BinaryOperator("Name", "License RMI"));
                        if (bs != null)
                        {
                            // обновить
                            bs.Date = o2[3] == null ? new DateTime(2000, 1, 1) : new DateTime(Convert.ToInt32(o2[3].ToString().Split(new char[] { '.' })[2]), Convert.ToInt32(o2[3].ToString().Split(new char[] { '.' })[1]), Convert.ToInt32(o2[3].ToString().Split(new char[] { '.' })[0]));
                            sess.Save(bs);
                        }
                        else
                        {
                            // создать
                            bs = new Base_Settings(sess);
                            bs.Name = "License RMI";
                            bs.Date = o2[3] == null ? new DateTime(2000, 1, 1) : new DateTime(Convert.ToInt32(o2[3].ToString().Split(new char[] { '.' })[2]), Convert.ToInt32(o2[3].ToString().Split(new char[] { '.' })[1]), Convert.ToInt32(o2[3].ToString().Split(new char[] { '.' })[0]));
                            sess.Save(bs);
                        }

                        // The third product, "Arenda", is stored under "License Arenda" with the
                        // same date rule.
                        o2 = serv.CheckINN("Arenda", (BVVGlobal.oXpo.Org.INN == null) ? String.Empty : cls_App.GetHashStringApp(BVVGlobal.oXpo.Org.INN.Trim()));

                        bs = sess.FindObject<Base_Settings>(new BinaryOperator("Name", "License Arenda"));
                        if (bs != null)
                        {
                            // обновить
                            bs.Date = o2[3] == null ? new DateTime(2000, 1, 1) : new DateTime(Convert.ToInt32(o2[3].ToString().Split(new char[] { '.' })[2]), Convert.ToInt32(o2[3].ToString().Split(new char[] { '.' })[1]), Convert.ToInt32(o2[3].ToString().Split(new char[] { '.' })[0]));
                            sess.Save(bs);
                        }
                        else
                        {
                            // создать
                            bs = new Base_Settings(sess);
                            bs.Name = "License Arenda";
                            bs.Date = o2[3] == null ? new DateTime(2000, 1, 1) : new DateTime(Convert.ToInt32(o2[3].ToString().Split(new char[] { '.' })[2]), Convert.ToInt32(o2[3].ToString().Split(new char[] { '.' })[1]), Convert.ToInt32(o2[3].ToString().Split(new char[] { '.' })[0]));
                            sess.Save(bs);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A service timeout, a short result array or a bad date string stops the remaining
                // checks, and the message is shown here.
                BVVGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        #region читаем форму - событие - нажатия - НАСТРОЙКИ-КНОПКИ
        /// <summary>
        /// закрываем программу
        /// </summary>
        private void barBtnProgramClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Close goes through Form1_FormClosing, which can cancel it while a process is
            // running.
            Close();
        }

        /// <summary>
        /// страничка менеджера входа в программу
        /// </summary>
        private void barBtnLogin_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The login dialog is modal, and nothing here reads its result.
            formLogin frm = new formLogin();
            frm.ShowDialog();
        }

        /// <summary>
        /// информация о программе
        /// </summary>
        private void barBtnAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The about dialog is modal and disposed by the using block once closed.
            using (formAbout frm = new formAbout())
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// показать страничку настроек программы
        /// </summary>
        private void barBtnSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The settings dialog is modal and disposed afterwards.
            using (formProgramSettings frm = new formProgramSettings())
            {
                frm.ShowDialog();

                // проверить результат
                if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                }
            }
        }
        #endregion

        #region читаем форму - событие - нажатия - СПРАВОЧНИКИ-КНОПКИ

        /// <summary>
        /// Keeps formMain as the only MDI child: any open formMain is activated and every other
        /// child is closed. A new formMain is created only when none was found.
        /// </summary>
        private void barBtnRMI_ItemClick(object sender, ItemClickEventArgs e)
        {
            // проверить есть уже окно открыто на экране или нет
            // если открыто то закрыть
            try
            {
                bool flAllreadyOpen = false;
                if (MdiChildren.Length > 0)
                {
                    for (int i = 0; i < MdiChildren.Length; i++)
                    {
                        // The type is matched by its short class name, so any child class named
                        // "formMain" counts.
                        if (MdiChildren[i].GetType().Name == "formMain")
                        {
                            MdiChildren[i].Activate(); flAllreadyOpen = true;
                        }
                        else MdiChildren[i].Close();
                    }
                }

                // если нету открыто то открыть
                if (!flAllreadyOpen)
                {
                    // 25 05 2014
                    SetRefreshChildForm(null);
                    formMain frm = new formMain();
                    frm.MdiParent = this;
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Each reference-book button calls RunBaseSpr with its own book number, -1 for no
        /// preselected record and 1 as the third argument; the returned Oid is not used.
        /// </summary>
        private void barBtnSprKontragent_ItemClick(object sender, ItemClickEventArgs e)
        {
            cls_BaseSpr.RunBaseSpr(4, -1, 1);
        }

        private void barBtnSprTypeKontragent_ItemClick(object sender, ItemClickEventArgs e)
        {
            cls_BaseSpr.RunBaseSpr(12, -1, 1);
        }

        private void barBtnSprCategoryKontragent_ItemClick(object sender, ItemClickEventArgs e)
        {
            cls_BaseSpr.RunBaseSpr(5, -1, 1);
        }

        private void barBtnSprVidKontragent_ItemClick(object sender, ItemClickEventArgs e)
        {
            cls_BaseSpr.RunBaseSpr(13, -1, 1);
        }

        private void barBtnSprGroupKontragent_ItemClick(object sender, ItemClickEventArgs e)
        {
            cls_BaseSpr.RunBaseSpr(14, -1, 1);
        }

        private void barBtnSprTypeDogovor_ItemClick(object sender, ItemClickEventArgs e)
        {
            cls_BaseSpr.RunBaseSpr(16, -1, 1);
        }

        private void barBtnSprCategoryDogovor_ItemClick(object sender, ItemClickEventArgs e)
        {
            cls_BaseSpr.RunBaseSpr(7, -1, 1);
        }

        private void barBtnSprBank_ItemClick(object sender, ItemClickEventArgs e)
        {
            cls_BaseSpr.RunBaseSpr(8, -1, 1);
        }

        private void barBtnCharpShell_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The query form gets -1 and runs as a modal dialog disposed on return.
            using (form_RunQuery frm = new form_RunQuery(-1))
            {
                frm.ShowDialog();
            }
        }
        #endregion

        #region читаем форму - событие - нажатия - ИНФОРМАЦИОННЫЕ-КНОПКИ
        /// <summary>
        /// Договора
        /// </summary>
        private void barBtnDogovors_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Контрагенты
        /// </summary>
        private void barBtnArendators_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Операции
        /// </summary>
        private void barBtnOperations_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Встречные
        /// </summary>
        private void barBtnСounterparty_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// Событие после нажатия кнопки
        /// </summary>
        /// <param name="iWorkVar"> кнопка которая нажата</param>
        private void DogArOp_ButtonClick(int iWorkVar)
        {
            try
            {
            }
            catch (Exception e)
            {
                BVVGlobal._logger.Debug(String.Format(@"{0}
                         {1}", e.Message, e.StackTrace));
                XtraMessageBox.Show(e.Message);
            }
        }
        #endregion

        // -----------------------------------------------------
        // прикрепляем функцию к родительской переменной
        // -----------------------------------------------------
        /// <summary>
        /// прикрепляем функцию к родительской переменной
        /// </summary>
        /// <param name="funcRefresh"></param>
        public void SetRefreshChildForm(RefreshChildForm funcRefresh)
        {
            // A null argument clears every subscriber at once; any other delegate is added, so
            // passing the same method twice makes it run twice per refresh. The field is static,
            // so all Form1 instances share it.
            if (funcRefresh == null)
            {
                Form1.OnRefreshChildForm = null;
            }
            else
            {
                Form1.OnRefreshChildForm += funcRefresh;
            }
        }


        private void rgbiSkins_GalleryItemClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
        {
            // The clicked gallery item's Tag is stored as the "tek_skin" local setting.
            BVVGlobal.oFuncXpo.Get_LocalSettings_Param(null, "tek_skin", e.Item.Tag.ToString());

        }

        /// <summary>
        /// The print forms open only when CheckLicense accepts "License RMI", the row filled from
        /// the "UMI" answer when an organisation is chosen.
        /// </summary>
        private void barBtnPrintRMI_ItemClick(object sender, ItemClickEventArgs e)
        {
            // проверка лицензии
            if (BVVGlobal.oFuncXpo.CheckLicense(null, "License RMI"))
            {
                formPrintForms f_l = new formPrintForms();
                f_l.ShowDialog();
            }

        }

        /// <summary>
        /// Makes one backup and ages the older ones: the database file named in the XML settings is
        /// copied, packed into Archive, recorded as an untagged Base_Settings row, and then expired
        /// untagged rows are deleted and tagged slots are moved up.
        /// </summary>
        private void SaveBase()
        {
            try
            {
                XmlDocument xml_doc = new XmlDocument();
                // The settings file is read from the current working directory, not from the
                // executable's folder.
                xml_doc.Load(Directory.GetCurrentDirectory() + "\\settings\\XpoSettingsDB.xml");
                // Only DataBase nodes with default='true' are taken; if several match, the loop
                // below keeps the last one's DataSource.
                XmlNodeList xmllist = xml_doc.SelectNodes("Settings/DataBases/DataBase[@default='true']");
                string arh = Directory.GetCurrentDirectory() + "\\7-Zip\\7z.exe";
                DateTime time = DateTime.Now;
                // time is read once and used for both the file name and the stored Date, which is
                // what lets RestoreBase find the file again.
                String date = time.ToString();
                // The archive name is built from DateTime.ToString() with spaces, dots, colons and
                // slashes replaced by underscores. With a dd.MM.yyyy HH:mm:ss culture the name becomes
                // ReestrBase_dd_MM_yyyy_HH_mm_ss.7z. RestoreBase rebuilds the same name from the
                // stored Date, so both methods must format it the same way.
                date = date.Replace(" ", "_");
                date = date.Replace(".", "_");
                date = date.Replace(":", "_");
                date = date.Replace("/", "_");
                date = "ReestrBase_" + date + ".7z";
                string source = "";
                foreach (XmlNode xmlrow in xmllist)
                    source = xmlrow["DataSource"].InnerText;
                // The live file is copied to a temporary file in Archive, that copy is packed, and
                // then the copy is deleted, leaving only the archive.
                string destination = Directory.GetCurrentDirectory() + "\\Archive\\ReestrImuBase.s3db";
                String dest = Directory.GetCurrentDirectory() + "\\Archive\\";
                if (!Directory.Exists(dest))
                {
                    Directory.CreateDirectory(dest);
                }
                dest += date;
                // With no default database or a missing file the method returns quietly: the
                // Archive folder may already exist, but no archive or row is made.
                if (!File.Exists(source))
                {
                    return;
                }
                File.Copy(source, destination, true);
                // DatabasePacking handles its own errors, so a failed pack still goes on to delete
                // the copy and record the row.
                DatabasePacking(destination, dest);
                File.Delete(destination);
                using (Session sess = BVVGlobal.oXpo.GetSessionThreadSafeDataLayer())
                {
                    // A new row has an empty Param, meaning it sits in no slot yet; Name holds the
                    // archive file name, which the slot methods use to delete the file.
                    sess.Save(
                       new Base_Settings(sess) { g_id = Guid.NewGuid().ToString(), Param = String.Empty, Name = date, Date = time }
                    );
                    // время жизни
                    XPCollection<Base_Settings> coll = new XPCollection<Base_Settings>(sess);

                    // pCollection gathers the rows to delete; matching rows are added in the loop
                    // and deleted together after it.
                    XPCollection<Base_Settings> pCollection = new XPCollection<Base_Settings>(
                                    sess,
                                    new BinaryOperator("Name", "322"),
                                    new SortProperty[] { }
                                );
                    bool fl_w = false;
                    bool fl_m = false;
                    bool fl_q = false;
                    bool fl_y = false;

                    // Only rows whose names start with "Ree", the backup records, are looked at.
                    foreach (Base_Settings bs in coll)
                        if (bs.Name != String.Empty && bs.Name.Substring(0, 3) == "Ree")
                        {
                            switch (bs.Param)
                            {
                                case "":
                                    // An untagged backup older than 28 days has only its row
                                    // deleted; the archive file it names stays in the Archive
                                    // folder.
                                    if (bs.Date.AddDays(28) < time)
                                        pCollection.Add(bs);
                                    break;
                                case "w4":
                                    // Each flag marks that the oldest slot of a tier has expired:
                                    // w4 after 2 months, m2 after 4, q3 after 13 and y4 after 61
                                    // months.
                                    if (bs.Date.AddMonths(2) < time)
                                        fl_w = true;
                                    break;
                                case "m2":
                                    if (bs.Date.AddMonths(4) < time)
                                        fl_m = true;
                                    break;
                                case "q3":
                                    if (bs.Date.AddMonths(13) < time)
                                        fl_q = true;
                                    break;
                                case "y4":
                                    if (bs.Date.AddMonths(61) < time)
                                        fl_y = true;
                                    break;
                            }
                        }
                    sess.Delete(pCollection);
                    // The oldest expired tier sets how far the shift goes, and the order matters
                    // because each step reads the slot the one before just renamed. With all four:
                    // w3 becomes w4; old w4's file is dropped; the new w4 becomes m1; old m1 (now
                    // m2) becomes q1; old q2 (now q3) becomes y1.
                    if (fl_y)
                    {
                        New_Week(sess, coll);
                        New_Month(sess, coll);
                        New_Quater(sess, coll);
                        New_Year(sess, coll);
                    }
                    else if (fl_q)
                    {
                        New_Week(sess, coll);
                        New_Month(sess, coll);
                        New_Quater(sess, coll);
                    }
                    else if (fl_m)
                    {
                        New_Week(sess, coll);
                        New_Month(sess, coll);
                    }
                    else if (fl_w)
                    {
                        New_Week(sess, coll);
                    }
                }
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Drops the w4 file and row, moves w3, w2 and w1 up one place, then tags the oldest
        /// untagged row in coll as w1.
        /// </summary>
        private void New_Week(Session sess, XPCollection<Base_Settings> coll)
        {
            try
            {
                // FindObject returns null when a slot is empty; the null use that follows throws,
                // the catch reports it, and the remaining shifts in this method are skipped.
                Base_Settings adt = sess.FindObject<Base_Settings>(new BinaryOperator("Param", "w4"));
                File.Delete(Directory.GetCurrentDirectory() + "\\Archive\\" + adt.Name);
                adt.Delete();
                adt = sess.FindObject<Base_Settings>(new BinaryOperator("Param", "w3"));
                adt.Param = "w4";
                adt.Save();
                adt = sess.FindObject<Base_Settings>(new BinaryOperator("Param", "w2"));
                adt.Param = "w3";
                adt.Save();
                adt = sess.FindObject<Base_Settings>(new BinaryOperator("Param", "w1"));
                adt.Param = "w2";
                adt.Save();
                // The search starts from an object dated now, so any untagged row created earlier
                // replaces it and the earliest one wins.
                adt = new Base_Settings();
                adt.Date = DateTime.Now;
                foreach (Base_Settings bs in coll)
                    if (bs.Param == String.Empty && bs.Date < adt.Date)
                        adt = bs;
                adt.Param = "w1";
                adt.Save();
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Drops the m2 file and row, moves m1 to m2, and turns w4 into m1. Run after New_Week,
        /// that w4 is the former w3.
        /// </summary>
        private void New_Month(Session sess, XPCollection<Base_Settings> coll)
        {
            try
            {
                Base_Settings adt = sess.FindObject<Base_Settings>(new BinaryOperator("Param", "m2"));
                File.Delete(Directory.GetCurrentDirectory() + "\\Archive\\" + adt.Name);
                adt.Delete();
                adt = sess.FindObject<Base_Settings>(new BinaryOperator("Param", "m1"));
                adt.Param = "m2";
                adt.Save();
                adt = sess.FindObject<Base_Settings>(new BinaryOperator("Param", "w4"));
                adt.Param = "m1";
                adt.Save();
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shifts the quarterly slots. The q3 file and row are dropped, q2 and q1 move up, and the
        /// current m2 becomes q1.
        /// </summary>
        private void New_Quater(Session sess, XPCollection<Base_Settings> coll)
        {
            try
            {
                Base_Settings adt = sess.FindObject<Base_Settings>(new BinaryOperator("Param", "q3"));
                File.Delete(Directory.GetCurrentDirectory() + "\\Archive\\" + adt.Name);
                adt.Delete();
                adt = sess.FindObject<Base_Settings>(new BinaryOperator("Param", "q2"));
                adt.Param = "q3";
                adt.Save();
                adt = sess.FindObject<Base_Settings>(new BinaryOperator("Param", "q1"));
                adt.Param = "q2";
                adt.Save();
                // After New_Month, m2 here is the former m1, so it becomes q1.
                adt = sess.FindObject<Base_Settings>(new BinaryOperator("Param", "m2"));
                adt.Param = "q1";
                adt.Save();
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Drops the y4 file and row, moves y3, y2 and y1 up one place, and turns q3 into y1; after
        /// New_Quater that q3 is the former q2.
        /// </summary>
        private void New_Year(Session sess, XPCollection<Base_Settings> coll)
        {
            try
            {
                Base_Settings adt = sess.FindObject<Base_Settings>(new BinaryOperator("Param", "y4"));
                File.Delete(Directory.GetCurrentDirectory() + "\\Archive\\" + adt.Name);
                adt.Delete();
                adt = sess.FindObject<Base_Settings>(new BinaryOperator("Param", "y3"));
                adt.Param = "y4";
                adt.Save();
                adt = sess.FindObject<Base_Settings>(new BinaryOperator("Param", "y2"));
                adt.Param = "y3";
                adt.Save();
                adt = sess.FindObject<Base_Settings>(new BinaryOperator("Param", "y1"));
                adt.Param = "y2";
                adt.Save();
                adt = sess.FindObject<Base_Settings>(new BinaryOperator("Param", "q3"));
                adt.Param = "y1";
                adt.Save();
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void RestoreBase()
        {
            try
            {
                string arh = Directory.GetCurrentDirectory() + "\\7-Zip\\7z.exe";
                // A null selection fails this cast, and the catch below shows it.
                DateTime time = (DateTime)barEditItemBaseTimeSave.EditValue;
                // The name is built exactly as in SaveBase from the stored Date, so both must
                // format the time under the same culture to find the file.
                String date = time.ToString();
                date = date.Replace(" ", "_");
                date = date.Replace(".", "_");
                date = date.Replace(":", "_");
                date = date.Replace("/", "_");
                date = "ReestrBase_" + date + ".7z";
                string destination = Directory.GetCurrentDirectory() + "\\ReestrImuBase.s3db";
                String source = Directory.GetCurrentDirectory() + "\\Archive\\" + date;
                string rest = Directory.GetCurrentDirectory() + "\\Base_Restore.exe";
                // The archive is extracted into the Archive folder itself.
                ExtractFromArchive(arh, source, Directory.GetCurrentDirectory() + "\\Archive\\");
                // The restore program is started before this form closes; Close still goes through
                // Form1_FormClosing, which may cancel it while a process runs.
                Process.Start(rest);
                Close();
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        // вытаскиваем данные из упакованного архива по параметрам.
        public static void ExtractFromArchive(string archiver, string archiveName, string outputFolder)
        {
            // Every failure, including the checks below, is rethrown as a new Exception whose
            // message carries the "SevenZip.ExtractFromArchive: " prefix; only the message is
            // kept, and RestoreBase's catch shows it.
            try
            {
                // Both the 7z executable and the archive must exist; the output folder is created
                // when missing.
                if (!File.Exists(archiver)) throw new Exception("Архиватор 7z по пути \"" + archiver + "\" не найден");
                if (!File.Exists(archiveName)) throw new Exception("Файл архива \"" + archiveName + "\" не найден");
                if (!Directory.Exists(outputFolder)) Directory.CreateDirectory(outputFolder);
                ProcessStartInfo info = new ProcessStartInfo();
                info.FileName = archiver;
                // The arguments build 7z's e command with -y to answer prompts and -o for the
                // output folder; -o is written with no space before the quoted path.
                info.Arguments = " e";
                info.Arguments += " -y";
                info.Arguments += " \"" + archiveName + "\"";
                info.Arguments += " -o\"" + outputFolder + "\"";
                info.WindowStyle = ProcessWindowStyle.Hidden;
                // The first run is treated as successful on exit code 0 or 1.
                int exitCode = 0;
                using (Process process = Process.Start(info))
                {
                    process.WaitForExit();
                    exitCode = process.ExitCode;
                }
                if (exitCode != 0 && exitCode != 1)
                {
                    // Any other code starts the same command a second time. The one-second sleep
                    // comes after that start, before the wait, and only this second run's exit
                    // code is mapped to an exception.
                    using (Process process = Process.Start(info))
                    {
                        System.Threading.Thread.Sleep(1000);
                        process.WaitForExit();
                        // Codes 0 and 1 return normally, each other listed code throws its own
                        // message, and any unlisted code is reported with its number.
                        switch (process.ExitCode)
                        {
                            case 0:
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
                                throw new Exception("Архиватор 7z вернул недокументированный код ошибки: " + process.ExitCode);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("SevenZip.ExtractFromArchive: " + ex.Message);
            }
        } // end ExtractFromArchive

        // архивирование базы для дальнейшей отправки на сервер.
        public static void DatabasePacking(string fileName, string archiveName)
        {
            try
            {
                // Builds a single-entry archive with DotNetZip: the file sits at the archive root
                // because its directory path is empty, with best compression and a comment holding
                // the creation time.
                using (ZipFile zip = new ZipFile())
                {
                    zip.Comment = String.Format("Дата и время создания архива: {0}", DateTime.Now);
                    zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
                    zip.AddFile(fileName, string.Empty);
                    zip.Save(archiveName);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown but not rethrown, so the caller carries on as if
                // packing had worked.
                BVVGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

    }
}
