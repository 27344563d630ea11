/*
 * The main ribbon window of the municipal property management application. The constructor builds
 * the designer controls, fills the skin gallery, opens the register page and shows the product
 * version and the executable's timestamp in the title. On Load, connection settings are resolved
 * first: the log4net config, then a local settings store chosen by a marker file, then either a
 * SQL connection or a web-service address taken from local settings or an XML file. Next come
 * global parameters, a background worker thread and a login dialog; organisations and the archive
 * load only after a successful login. Any startup failure shows a message box and closes the form.
 */
using System;
using Microsoft.CSharp;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid.Rows;
using System.Threading;
using log4net;
using System.Data.SqlClient;
using System.IO;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using AutoUpdaterDotNET;

namespace DalvoTia
{
    public partial class Form1 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Static, so one value is shared by every Form1 instance and is reachable without a form
        /// reference; it stays null until some code assigns it.
        /// </summary>
        public static RefreshChildForm OnRefreshChildForm;

        #region Создание однопоточной сессии
        /// <summary>
        /// Создание однопоточной сессии
        /// </summary>
        private Session session
        {
            // Each read calls the global data layer again rather than caching a session, so two
            // reads may not yield the same object; a null result becomes an exception with the
            // message "no active session" instead of a null reference later.
            get
            {
                Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("", false);
                if (sess == null) throw new ArgumentNullException("sess", "Нет активной сессии");
                return sess;
            }
        }
        #endregion

        #region Designer generated code

        private DevExpress.XtraBars.Ribbon.ApplicationMenu appMenu;
        
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.Utils.ImageCollection ribbonImageCollection;
        private DevExpress.Utils.ImageCollection ribbonImageCollectionLarge;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        /// <summary>
        /// Status bar items: siStatus is written by SetFormStatus and siInfo by SetFormInfo, so the
        /// two texts can be updated independently.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem siStatus;
        private DevExpress.XtraBars.BarStaticItem siInfo;
        private DevExpress.XtraBars.RibbonGalleryBarItem rgbiSkins;
        /// <summary>
        /// The work date editor in the ribbon, filled from the global work date in
        /// InitFirstSettings before login.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItemWorkDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEditWorkDate;
        private DevExpress.XtraBars.BarEditItem barProgress;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryProgress;
        private DevExpress.XtraBars.BarEditItem barEditItemOrg;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxOrg;
        
        private DevExpress.XtraBars.BarButtonItem barBtnLogin;
        private DevExpress.XtraBars.BarButtonItem barBtnProgramClose;
        private DevExpress.XtraBars.BarButtonItem barBtnSettings;
        private DevExpress.XtraBars.BarButtonItem barBtnAbout;
        private DevExpress.XtraBars.BarButtonItem barBtnHelp;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageNSI;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarSubItem barSubItemSpr;
        private DevExpress.XtraBars.BarSubItem barSubItemOrgs;
        private DevExpress.XtraBars.BarButtonItem barBtnSprKontragent;
        private DevExpress.XtraBars.BarButtonItem barBtnSprTypeKontragent;
        private DevExpress.XtraBars.BarButtonItem barBtnSprCategoryKontragent;
        private DevExpress.XtraBars.BarButtonItem barBtnSprVidKontragent;
        private DevExpress.XtraBars.BarButtonItem barBtnSprGroupKontragent;
        private DevExpress.XtraBars.BarSubItem barSubItemDogovors;
        private DevExpress.XtraBars.BarButtonItem barBtnSprCategoryDogovor;
        private DevExpress.XtraBars.BarButtonItem barBtnSprTypeDogovor;
        private DevExpress.XtraBars.BarButtonItem barBtnSprBank;
        private DevExpress.XtraBars.BarButtonItem barBtnRMI;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageReestr;
        private DevExpress.XtraBars.BarSubItem barSubItemSupport;
        private DevExpress.XtraBars.BarButtonItem barBtnRunAnyDesk;
        private DevExpress.XtraBars.BarButtonItem barBtnRunAmmyAdmin;
        private DevExpress.XtraBars.BarButtonItem barBtnCharpShell;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarSubItem barBtnPrintArenda;
        private DevExpress.XtraBars.BarButtonItem barBtnDogovors;
        private DevExpress.XtraBars.BarButtonItem barBtnArendators;
        private DevExpress.XtraBars.BarButtonItem barBtnOperations;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageZumo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupZumo;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageService;
        private DevExpress.XtraBars.BarSubItem barSubItemBaseOperations;
        private DevExpress.XtraBars.BarButtonItem barBtnBasePack;
        private DevExpress.XtraBars.BarSubItem barSubItemBaseRepackVariants;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarEditItem barEditItemBaseTimeSave;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxBaseTimeSave;
        private DevExpress.XtraBars.BarButtonItem barBtnBaseRepack;
        private DevExpress.XtraBars.BarButtonItem barBaseSynch;
        private DevExpress.XtraBars.BarButtonItem barBtnPrintRMI;
        private DevExpress.XtraBars.BarButtonItem barBtnOtchet;
        private DevExpress.XtraBars.BarSubItem barSubItemZumoBase;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarSubItem barSubItemZumoOtchet;
        private DevExpress.XtraBars.BarButtonItem barBtnZumoUch;
        private DevExpress.XtraBars.BarButtonItem barBtnLicense;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup settingsRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup skinsRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageArenda;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup8;
        private DevExpress.XtraBars.BarButtonItem btnOtchet2;
        private DevExpress.XtraBars.BarButtonItem btnWord1;
        private DevExpress.XtraBars.BarButtonItem btnWord2;
        private DevExpress.XtraBars.BarButtonItem btnWord3;
        private DevExpress.XtraBars.BarButtonItem btnWord4;
        private DevExpress.XtraBars.BarButtonItem btnWord5;
        private DevExpress.XtraBars.BarButtonItem btnOtchet1;
        private DevExpress.XtraBars.BarButtonItem barBtnImportImu;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup9;
        private DevExpress.XtraBars.BarButtonItem barBtnPrintSettings;
        private DevExpress.XtraBars.BarButtonItem barBtnNachislArPlata;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup10;
        private DevExpress.XtraBars.BarButtonItem barBtnSprFrequencyOfCharges;
        private DevExpress.XtraBars.BarButtonItem btn_ImportArenda;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup11;
        private DevExpress.XtraBars.BarButtonItem barBtnSprInterestRate;
        private DevExpress.XtraBars.BarButtonItem barBtnSprInterestRateRatio;
        private DevExpress.XtraBars.BarButtonItem btn_WorkСalendar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup12;
        private DevExpress.XtraBars.BarButtonItem barBtn_PrintingDogovor;
        private DevExpress.XtraBars.BarButtonItem barBtn_PrintingOperations;
        private DevExpress.XtraBars.BarButtonItem barBtn_PrintingTurnoverList;
        private DevExpress.XtraBars.BarButtonItem barBtn_PrintingMonthlyStatement;
        private DevExpress.XtraBars.BarButtonItem barBtn_PrintingRegisterOfDebtors;
        private DevExpress.XtraBars.BarButtonItem barBtn_PrintingPersonalAccounts;
        private DevExpress.XtraBars.BarButtonItem barBtn_PrintingReport;
        private DevExpress.XtraBars.BarButtonItem barBtn_PrintingPersonalAccountsWithFines;
        private DevExpress.XtraBars.BarButtonItem barBtn_PrintingAccountStatement;
        private DevExpress.XtraBars.BarButtonItem barBtnСounterparty;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barBtnSprEstimatedArea;
        private DevExpress.XtraBars.BarButtonItem barBtnSprTypeOfUse;
        private DevExpress.XtraBars.BarButtonItem barBtnBudgetClassificationCode;
        private DevExpress.XtraBars.BarButtonItem barBtnPrintingExpectedIncome;
        private DevExpress.XtraBars.BarButtonItem btnUpdate;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupUpdate;
        private DevExpress.XtraBars.BarButtonItem barBtnUpdate;
        /// <summary>
        /// Необходимая переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public Form1()
        {

            //
            // Обязательно для поддержки конструктора форм Windows Forms
            //
            InitializeComponent();
            // Populates the skin gallery item with the available DevExpress skins so the user can
            // switch the look at runtime.
            DevExpress.XtraBars.Helpers.SkinHelper.InitSkinGallery(this.rgbiSkins, true);
            // Makes the register page the one visible at startup instead of the first page in
            // designer order.
            ribbonControl.SelectedPage = ribbonPageReestr;
            FileInfo fi = new FileInfo(Application.ExecutablePath);
            this.Text = "Управление Муниципальным Имуществом v" + base.ProductVersion
                + " (" + fi.LastWriteTime.ToShortDateString() + " " + fi.LastWriteTime.ToShortTimeString() + ")";
            // Stores the same product version globally so code without a reference to this form
            // can read it.
            SOLRILIAGlobal.oApp.ProgramVersion = base.ProductVersion;
        }
        #endregion

        /// <summary>
        /// Фунция вывода информации в строку состояния
        /// </summary>
        /// <param name="status">Выводимая информация</param>
        public void SetFormStatus(string status)
        {
            // Only replaces the caption; no threading check is made, so callers on other threads
            // must marshal to the UI thread first.
            siStatus.Caption = status;
        }
        /// <summary>
        /// Фунция вывода информации в строку состояния
        /// </summary>
        /// <param name="info">Выводимая информация</param>
        public void SetFormInfo(string info)
        {
            siInfo.Caption = info;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // Connection settings must be resolved first; if InitFirstSettings throws, none of
                // the later steps run and the catch below closes the form.
                InitFirstSettings();
                SetFirstData();
                // The global settings parameters are filled before AppParam is read, keeping the
                // order in which the global helper is called.
                SOLRILIAGlobal.oFuncXpo.FillSettingsParameters();
                SOLRILIAGlobal.oApp.AppParam = SOLRILIAGlobal.oFuncXpo.FillAppParam();
                // SaveBase runs on its own thread; as a background thread it does not keep the
                // process alive once the foreground threads end.
                SOLRILIAGlobal.oApp.AppWorkThread = new Thread(new ThreadStart(this.SaveBase));
                SOLRILIAGlobal.oApp.AppWorkThread.IsBackground = true;
                // The worker is started before the login dialog, so it is already running even
                // when the user cancels the login.
                SOLRILIAGlobal.oApp.AppWorkThread.Start();
                formLogin fm = new formLogin();
                fm.ShowDialog();
                // FlagOK is read after the modal dialog returns; anything other than a confirmed
                // login closes the main window.
                if (!fm.FlagOK)
                {
                    this.Close();
                    // The return is needed because Close inside Load does not stop this method,
                    // and LoadOrgs/LoadArchive must not run without a login.
                    return;
                }
                else
                {
                    // Maximizing waits until after login so the full window does not appear behind
                    // the dialog or for a rejected user.
                    this.WindowState = FormWindowState.Maximized;
                    LoadOrgs();
                    LoadArchive();
                }
            }
            catch (Exception ex)
            {
                // Covers every startup step, including the rethrow from InitFirstSettings, so a
                // settings error produces two message boxes: one there and this one before
                // closing.
                XtraMessageBox.Show(ex.Message, " Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        /// <summary>
        /// Фунция первичной загрузки настроек
        /// </summary>
        private void InitFirstSettings()
        {
            try
            {
                // Copies the global work date into the ribbon date editor so the displayed date
                // matches the application state from the start.
                barEditItemWorkDate.EditValue = SOLRILIAGlobal.oApp.WorkDate;
                string BaseProgrammPath = SOLRILIAGlobal.oApp.BaseDirectory;

                // The log4net configuration is read from settings\log4net.config.xml under the
                // program's base directory, before any database work.
                FileInfo fileLog = new FileInfo(BaseProgrammPath + "\\settings\\log4net.config.xml");

                log4net.Config.XmlConfigurator.Configure(fileLog);

                // A file named loc_access in the base directory switches the local settings store
                // to an Access .mdb database; without it a SQLite .s3db file is used, and both are
                // given by file name only.
                if (System.IO.File.Exists(BaseProgrammPath + "\\loc_access"))
                    SOLRILIAGlobal.oXpo.Connection_stringLocal = AccessConnectionProvider.GetConnectionString("LocalSettingsDB.mdb");
                else
                    SOLRILIAGlobal.oXpo.Connection_stringLocal = SQLiteConnectionProvider.GetConnectionString("LocalSettingsDB.s3db");

                // Reads the stored SQL connection string from the local settings database, which
                // must already be chosen above; an empty result means none is stored, and the XML
                // settings file is consulted instead.
                string strSettingParam1 = SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(null,
                    "Connection_stringSQL", string.Empty, false, false, 1, "", "", "", "");
                if (string.Compare(strSettingParam1, string.Empty, StringComparison.Ordinal) == 0)
                {
                    cls_XpoSettings cls_XpoSettings1 = new cls_XpoSettings();
                    string SettingFilePath = string.Empty;
                    string Setting_Param1 = string.Empty;
                    string Setting_Param2 = string.Empty;
                    string Setting_Param3 = string.Empty;
                    string FullFileName;
                    string XPOTablesPrefix = string.Empty;

                    // The fallback source is settings\XpoSettingsDB.xml under the base directory;
                    // the empty strings passed with it are local variables, so nothing written
                    // back to them is used here.
                    FullFileName = BaseProgrammPath + "\\settings\\XpoSettingsDB.xml";
                    if (cls_XpoSettings1.LoadXpoSettingsDB(FullFileName, SettingFilePath,
                        Setting_Param1, Setting_Param2, Setting_Param3, XPOTablesPrefix) == true)
                    {
                        // With the web service flag set, the loaded connection string is treated
                        // as a service URL and web sessions are enabled; otherwise it becomes the
                        // SQL connection string.
                        if (cls_XpoSettings1.WebServiceFlag)
                        {
                            SOLRILIAGlobal.oXpo.Service_URL_Xpo = cls_XpoSettings1.ConnectionString;
                            SOLRILIAGlobal.oXpo.WebSessionFlag = true;
                        }
                        else
                        {
                            SOLRILIAGlobal.oXpo.Connection_stringSQL = cls_XpoSettings1.ConnectionString;
                        }
                    }
                    else
                        throw (new Exception("Error for read Settings File!"));
                }
                else
                {
                    // A connection string stored locally takes precedence, and in that case the
                    // XML file is not read at all.
                    SOLRILIAGlobal.oXpo.Connection_stringSQL = strSettingParam1;
                }


            }
            catch (Exception ex1)
            {
                XtraMessageBox.Show(ex1.Message, " Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A bare throw keeps the original stack trace, so the caller's handler closes the
                // form with the same error.
                throw;
            }
        }
    }
}
