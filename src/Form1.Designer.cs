using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.Utils.Menu;


using DevExpress.XtraWaitForm;
using DevExpress.XtraSplashScreen;

using System.Data.SqlClient;
using System.Data.OleDb;

using System.Drawing.Printing;
using System.Collections.Generic;

using log4net;
using DevExpress.Xpo;
using DevExpress.XtraEditors.Controls;
using System.Security.Principal;

using System.IO.Compression;
using Ionic.Zip;
using AutoUpdaterDotNET;
using DevExpress.XtraTreeList.Columns;



using System.Security.Cryptography;

using DevExpress.Xpo.DB;


namespace DalvoTia
{
    public partial class Form1 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Designer-generated layout for the main MDI ribbon window. Each bar item's Id must stay
        /// unique and below the ribbon's MaxItemId, otherwise the designer reassigns ids and saved
        /// ribbon customisation breaks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DalvoTia.Form1));
            this.appMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.siStatus = new DevExpress.XtraBars.BarStaticItem();
            this.siInfo = new DevExpress.XtraBars.BarStaticItem();
            this.rgbiSkins = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.barEditItemWorkDate = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEditWorkDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.barProgress = new DevExpress.XtraBars.BarEditItem();
            this.repositoryProgress = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.barEditItemOrg = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBoxOrg = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barBtnLogin = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnProgramClose = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSettings = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnAbout = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemSpr = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemOrgs = new DevExpress.XtraBars.BarSubItem();
            this.barBtnSprKontragent = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSprTypeKontragent = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSprCategoryKontragent = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSprVidKontragent = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSprGroupKontragent = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemDogovors = new DevExpress.XtraBars.BarSubItem();
            this.barBtnSprCategoryDogovor = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSprTypeDogovor = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSprFrequencyOfCharges = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSprInterestRate = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSprInterestRateRatio = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSprEstimatedArea = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSprTypeOfUse = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnBudgetClassificationCode = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSprBank = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPrintSettings = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnRMI = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemSupport = new DevExpress.XtraBars.BarSubItem();
            this.barBtnRunAnyDesk = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnRunAmmyAdmin = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCharpShell = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPrintArenda = new DevExpress.XtraBars.BarSubItem();
            this.barBtn_PrintingDogovor = new DevExpress.XtraBars.BarButtonItem();
            this.barBtn_PrintingOperations = new DevExpress.XtraBars.BarButtonItem();
            this.barBtn_PrintingTurnoverList = new DevExpress.XtraBars.BarButtonItem();
            this.barBtn_PrintingMonthlyStatement = new DevExpress.XtraBars.BarButtonItem();
            this.barBtn_PrintingRegisterOfDebtors = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPrintingExpectedIncome = new DevExpress.XtraBars.BarButtonItem();
            this.barBtn_PrintingPersonalAccounts = new DevExpress.XtraBars.BarButtonItem();
            this.barBtn_PrintingAccountStatement = new DevExpress.XtraBars.BarButtonItem();
            this.barBtn_PrintingReport = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDogovors = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnArendators = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnOperations = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemBaseOperations = new DevExpress.XtraBars.BarSubItem();
            this.barBtnBasePack = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemBaseRepackVariants = new DevExpress.XtraBars.BarSubItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemBaseTimeSave = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBoxBaseTimeSave = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barBtnBaseRepack = new DevExpress.XtraBars.BarButtonItem();
            this.barBaseSynch = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPrintRMI = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnOtchet = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemZumoBase = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemZumoOtchet = new DevExpress.XtraBars.BarSubItem();
            this.btnOtchet1 = new DevExpress.XtraBars.BarButtonItem();
            this.btnOtchet2 = new DevExpress.XtraBars.BarButtonItem();
            this.btnWord1 = new DevExpress.XtraBars.BarButtonItem();
            this.btnWord2 = new DevExpress.XtraBars.BarButtonItem();
            this.btnWord3 = new DevExpress.XtraBars.BarButtonItem();
            this.btnWord4 = new DevExpress.XtraBars.BarButtonItem();
            this.btnWord5 = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnZumoUch = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnLicense = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnImportImu = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnNachislArPlata = new DevExpress.XtraBars.BarButtonItem();
            this.btn_ImportArenda = new DevExpress.XtraBars.BarButtonItem();
            this.btn_WorkСalendar = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnСounterparty = new DevExpress.XtraBars.BarButtonItem();
            this.barBtn_PrintingPersonalAccountsWithFines = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.btnUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonImageCollectionLarge = new DevExpress.Utils.ImageCollection(this.components);
            this.ribbonPageNSI = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageReestr = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup8 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup9 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageZumo = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupZumo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageArenda = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup10 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup11 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup12 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageService = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.settingsRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.skinsRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupUpdate = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.barBtnUpdate = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditWorkDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditWorkDate.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxOrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxBaseTimeSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // appMenu
            // 
            this.appMenu.Name = "appMenu";
            this.appMenu.Ribbon = this.ribbonControl;
            this.appMenu.ShowRightPane = true;
            // 
            // ribbonControl
            // 
            this.ribbonControl.ApplicationButtonDropDownControl = this.appMenu;
            this.ribbonControl.ApplicationButtonText = null;
            this.ribbonControl.ApplicationDocumentCaption = " ";
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Images = this.ribbonImageCollection;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.ribbonControl.SearchEditItem,
            this.siStatus,
            this.siInfo,
            this.rgbiSkins,
            this.barEditItemWorkDate,
            this.barProgress,
            this.barEditItemOrg,
            this.barBtnLogin,
            this.barBtnProgramClose,
            this.barBtnSettings,
            this.barBtnAbout,
            this.barBtnHelp,
            this.barSubItemSpr,
            this.barBtnSprKontragent,
            this.barBtnSprTypeKontragent,
            this.barBtnSprCategoryKontragent,
            this.barBtnSprCategoryDogovor,
            this.barBtnSprBank,
            this.barBtnRMI,
            this.barSubItemSupport,
            this.barBtnRunAnyDesk,
            this.barSubItemOrgs,
            this.barSubItemDogovors,
            this.barBtnSprTypeDogovor,
            this.barBtnSprVidKontragent,
            this.barBtnSprGroupKontragent,
            this.barBtnCharpShell,
            this.barBtnPrintArenda,
            this.barBtnDogovors,
            this.barBtnArendators,
            this.barBtnOperations,
            this.barBtnRunAmmyAdmin,
            this.barSubItemBaseOperations,
            this.barBtnBasePack,
            this.barSubItemBaseRepackVariants,
            this.barEditItemBaseTimeSave,
            this.barBtnBaseRepack,
            this.barStaticItem1,
            this.barBtnPrintRMI,
            this.barBtnOtchet,
            this.barBaseSynch,
            this.barSubItemZumoBase,
            this.barButtonItem1,
            this.barSubItemZumoOtchet,
            this.barBtnZumoUch,
            this.barBtnLicense,
            this.btnOtchet2,
            this.btnWord1,
            this.btnWord2,
            this.btnWord3,
            this.btnWord4,
            this.btnWord5,
            this.btnOtchet1,
            this.barBtnImportImu,
            this.barBtnPrintSettings,
            this.barBtnNachislArPlata,
            this.barBtnSprFrequencyOfCharges,
            this.btn_ImportArenda,
            this.barBtnSprInterestRate,
            this.barBtnSprInterestRateRatio,
            this.btn_WorkСalendar,
            this.barBtn_PrintingDogovor,
            this.barBtn_PrintingOperations,
            this.barBtn_PrintingTurnoverList,
            this.barBtn_PrintingMonthlyStatement,
            this.barBtn_PrintingRegisterOfDebtors,
            this.barBtn_PrintingPersonalAccounts,
            this.barBtn_PrintingReport,
            this.barBtnСounterparty,
            this.barBtn_PrintingPersonalAccountsWithFines,
            this.barBtn_PrintingAccountStatement,
            this.barButtonItem2,
            this.barBtnSprEstimatedArea,
            this.barBtnSprTypeOfUse,
            this.barBtnBudgetClassificationCode,
            this.barBtnPrintingExpectedIncome,
            this.btnUpdate});
            this.ribbonControl.LargeImages = this.ribbonImageCollectionLarge;
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.Margin = new System.Windows.Forms.Padding(4);
            this.ribbonControl.MaxItemId = 210;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.PageHeaderItemLinks.Add(this.barEditItemOrg);
            this.ribbonControl.PageHeaderItemLinks.Add(this.barEditItemWorkDate);
            this.ribbonControl.PageHeaderItemLinks.Add(this.ribbonControl.ExpandCollapseItem);
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageNSI,
            this.ribbonPageReestr,
            this.ribbonPageZumo,
            this.ribbonPageArenda,
            this.ribbonPageService});
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEditWorkDate,
            this.repositoryProgress,
            this.repositoryItemComboBoxOrg,
            this.repositoryItemComboBoxBaseTimeSave,
            this.repositoryItemComboBox1});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbonControl.Size = new System.Drawing.Size(1277, 159);
            this.ribbonControl.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonImageCollection
            // 
            this.ribbonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollection.ImageStream")));
            this.ribbonImageCollection.Images.SetKeyName(0, "Ribbon_Info_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(1, "Ribbon_Save_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(2, "Ribbon_Find_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(3, "cross-script.png");
            this.ribbonImageCollection.Images.SetKeyName(4, "user--plus.png");
            this.ribbonImageCollection.Images.SetKeyName(5, "user--pencil.png");
            this.ribbonImageCollection.Images.SetKeyName(6, "user--minus.png");
            this.ribbonImageCollection.Images.SetKeyName(7, "books.png");
            this.ribbonImageCollection.Images.SetKeyName(8, "account_balances.png");
            this.ribbonImageCollection.Images.SetKeyName(9, "book.png");
            this.ribbonImageCollection.Images.SetKeyName(10, "printer.png");
            this.ribbonImageCollection.Images.SetKeyName(11, "TeamViewer.png");
            this.ribbonImageCollection.Images.SetKeyName(12, "AmmyAdmin.png");
            this.ribbonImageCollection.Images.SetKeyName(13, "gear.png");
            this.ribbonImageCollection.Images.SetKeyName(14, "accrual-arenda.png");
            this.ribbonImageCollection.Images.SetKeyName(15, "anydesk.png");
            // 
            // siStatus
            // 
            this.siStatus.Caption = "Процесс";
            this.siStatus.Id = 31;
            this.siStatus.Name = "siStatus";
            // 
            // siInfo
            // 
            this.siInfo.Caption = "Информация";
            this.siInfo.Id = 32;
            this.siInfo.Name = "siInfo";
            // 
            // rgbiSkins
            // 
            this.rgbiSkins.Caption = "Skins";
            // 
            // rgbiSkins.Gallery
            // 
            this.rgbiSkins.Gallery.AllowHoverImages = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseFont = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseTextOptions = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rgbiSkins.Gallery.ColumnCount = 4;
            this.rgbiSkins.Gallery.FixedHoverImageSize = false;
            this.rgbiSkins.Gallery.ImageSize = new System.Drawing.Size(32, 17);
            this.rgbiSkins.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Top;
            this.rgbiSkins.Gallery.RowCount = 4;
            this.rgbiSkins.Id = 60;
            this.rgbiSkins.Name = "rgbiSkins";
            this.rgbiSkins.GalleryItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.rgbiSkins_GalleryItemClick);
            // 
            // barEditItemWorkDate
            // 
            this.barEditItemWorkDate.Caption = " рабочая дата:";
            this.barEditItemWorkDate.Edit = this.repositoryItemDateEditWorkDate;
            this.barEditItemWorkDate.EditWidth = 120;
            this.barEditItemWorkDate.Id = 62;
            this.barEditItemWorkDate.Name = "barEditItemWorkDate";
            this.barEditItemWorkDate.EditValueChanged += new System.EventHandler(this.barEditItemWorkDate_EditValueChanged);
            // 
            // repositoryItemDateEditWorkDate
            // 
            this.repositoryItemDateEditWorkDate.AutoHeight = false;
            this.repositoryItemDateEditWorkDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEditWorkDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEditWorkDate.Name = "repositoryItemDateEditWorkDate";
            // 
            // barProgress
            // 
            this.barProgress.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barProgress.Edit = this.repositoryProgress;
            this.barProgress.EditWidth = 100;
            this.barProgress.Id = 64;
            this.barProgress.Name = "barProgress";
            this.barProgress.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // repositoryProgress
            // 
            this.repositoryProgress.Name = "repositoryProgress";
            this.repositoryProgress.ShowTitle = true;
            this.repositoryProgress.Step = 1;
            // 
            // barEditItemOrg
            // 
            this.barEditItemOrg.Caption = "   ";
            this.barEditItemOrg.CaptionAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.barEditItemOrg.Edit = this.repositoryItemComboBoxOrg;
            this.barEditItemOrg.EditWidth = 300;
            this.barEditItemOrg.Id = 71;
            this.barEditItemOrg.Name = "barEditItemOrg";
            this.barEditItemOrg.EditValueChanged += new System.EventHandler(this.barEditItemOrg_EditValueChanged);
            // 
            // repositoryItemComboBoxOrg
            // 
            this.repositoryItemComboBoxOrg.AutoHeight = false;
            this.repositoryItemComboBoxOrg.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemComboBoxOrg.Name = "repositoryItemComboBoxOrg";
            this.repositoryItemComboBoxOrg.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemComboBoxOrg.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemComboBoxOrg_ButtonClick);
            // 
            // barBtnLogin
            // 
            this.barBtnLogin.Caption = "Переподключение";
            this.barBtnLogin.Id = 72;
            this.barBtnLogin.ImageOptions.LargeImageIndex = 4;
            this.barBtnLogin.Name = "barBtnLogin";
            this.barBtnLogin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnLogin_ItemClick);
            // 
            // barBtnProgramClose
            // 
            this.barBtnProgramClose.Caption = "Выход";
            this.barBtnProgramClose.Id = 73;
            this.barBtnProgramClose.ImageOptions.LargeImageIndex = 5;
            this.barBtnProgramClose.Name = "barBtnProgramClose";
            this.barBtnProgramClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnProgramClose_ItemClick);
            // 
            // barBtnSettings
            // 
            this.barBtnSettings.Caption = "Настройка";
            this.barBtnSettings.Id = 75;
            this.barBtnSettings.ImageOptions.LargeImageIndex = 9;
            this.barBtnSettings.Name = "barBtnSettings";
            this.barBtnSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSettings_ItemClick);
            // 
            // barBtnAbout
            // 
            this.barBtnAbout.Caption = "О программе";
            this.barBtnAbout.Id = 76;
            this.barBtnAbout.ImageOptions.LargeImageIndex = 7;
            this.barBtnAbout.Name = "barBtnAbout";
            this.barBtnAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnAbout_ItemClick);
            // 
            // barBtnHelp
            // 
            this.barBtnHelp.Caption = "Справка";
            this.barBtnHelp.Id = 77;
            this.barBtnHelp.ImageOptions.LargeImageIndex = 1;
            this.barBtnHelp.Name = "barBtnHelp";
            // 
            // barSubItemSpr
            // 
            this.barSubItemSpr.Id = 82;
            this.barSubItemSpr.ImageOptions.LargeImageIndex = 12;
            this.barSubItemSpr.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemOrgs),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemDogovors),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSprBank, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnPrintSettings, true)});
            this.barSubItemSpr.Name = "barSubItemSpr";
            // 
            // barSubItemOrgs
            // 
            this.barSubItemOrgs.Caption = "Организации";
            this.barSubItemOrgs.Id = 112;
            this.barSubItemOrgs.ImageOptions.ImageIndex = 7;
            this.barSubItemOrgs.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSprKontragent),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSprTypeKontragent, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSprCategoryKontragent),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSprVidKontragent),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSprGroupKontragent)});
            this.barSubItemOrgs.Name = "barSubItemOrgs";
            // 
            // barBtnSprKontragent
            // 
            this.barBtnSprKontragent.Caption = "Контрагенты";
            this.barBtnSprKontragent.Id = 83;
            this.barBtnSprKontragent.ImageOptions.ImageIndex = 9;
            this.barBtnSprKontragent.Name = "barBtnSprKontragent";
            this.barBtnSprKontragent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSprKontragent_ItemClick);
            // 
            // barBtnSprTypeKontragent
            // 
            this.barBtnSprTypeKontragent.Caption = "Типы Контрагентов";
            this.barBtnSprTypeKontragent.Id = 85;
            this.barBtnSprTypeKontragent.ImageOptions.ImageIndex = 9;
            this.barBtnSprTypeKontragent.Name = "barBtnSprTypeKontragent";
            this.barBtnSprTypeKontragent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSprTypeKontragent_ItemClick);
            // 
            // barBtnSprCategoryKontragent
            // 
            this.barBtnSprCategoryKontragent.Caption = "Категории Контрагентов";
            this.barBtnSprCategoryKontragent.Id = 86;
            this.barBtnSprCategoryKontragent.ImageOptions.ImageIndex = 9;
            this.barBtnSprCategoryKontragent.Name = "barBtnSprCategoryKontragent";
            this.barBtnSprCategoryKontragent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSprCategoryKontragent_ItemClick);
            // 
            // barBtnSprVidKontragent
            // 
            this.barBtnSprVidKontragent.Caption = "Виды Контрагентов";
            this.barBtnSprVidKontragent.Id = 115;
            this.barBtnSprVidKontragent.ImageOptions.ImageIndex = 9;
            this.barBtnSprVidKontragent.Name = "barBtnSprVidKontragent";
            this.barBtnSprVidKontragent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSprVidKontragent_ItemClick);
            // 
            // barBtnSprGroupKontragent
            // 
            this.barBtnSprGroupKontragent.Caption = "Группы Контрагентов";
            this.barBtnSprGroupKontragent.Id = 116;
            this.barBtnSprGroupKontragent.ImageOptions.ImageIndex = 9;
            this.barBtnSprGroupKontragent.Name = "barBtnSprGroupKontragent";
            this.barBtnSprGroupKontragent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSprGroupKontragent_ItemClick);
            // 
            // barSubItemDogovors
            // 
            this.barSubItemDogovors.Caption = "Договора";
            this.barSubItemDogovors.Id = 113;
            this.barSubItemDogovors.ImageOptions.ImageIndex = 7;
            this.barSubItemDogovors.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSprCategoryDogovor),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSprTypeDogovor),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSprFrequencyOfCharges, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSprInterestRate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSprInterestRateRatio),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSprEstimatedArea),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSprTypeOfUse),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnBudgetClassificationCode, true)});
            this.barSubItemDogovors.Name = "barSubItemDogovors";
            // 
            // barBtnSprCategoryDogovor
            // 
            this.barBtnSprCategoryDogovor.Caption = "Категории Договоров";
            this.barBtnSprCategoryDogovor.Id = 87;
            this.barBtnSprCategoryDogovor.ImageOptions.ImageIndex = 9;
            this.barBtnSprCategoryDogovor.Name = "barBtnSprCategoryDogovor";
            this.barBtnSprCategoryDogovor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSprCategoryDogovor_ItemClick);
            // 
            // barBtnSprTypeDogovor
            // 
            this.barBtnSprTypeDogovor.Caption = "Типы Договоров";
            this.barBtnSprTypeDogovor.Id = 114;
            this.barBtnSprTypeDogovor.ImageOptions.ImageIndex = 9;
            this.barBtnSprTypeDogovor.Name = "barBtnSprTypeDogovor";
            this.barBtnSprTypeDogovor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSprTypeDogovor_ItemClick);
            // 
            // barBtnSprFrequencyOfCharges
            // 
            this.barBtnSprFrequencyOfCharges.Caption = "Периоды начисления";
            this.barBtnSprFrequencyOfCharges.Id = 186;
            this.barBtnSprFrequencyOfCharges.ImageOptions.ImageIndex = 9;
            this.barBtnSprFrequencyOfCharges.Name = "barBtnSprFrequencyOfCharges";
            this.barBtnSprFrequencyOfCharges.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarBtnSprFrequencyOfCharges_ItemClick);
            // 
            // barBtnSprInterestRate
            // 
            this.barBtnSprInterestRate.Caption = "Процентные ставки";
            this.barBtnSprInterestRate.Id = 189;
            this.barBtnSprInterestRate.ImageOptions.ImageIndex = 9;
            this.barBtnSprInterestRate.Name = "barBtnSprInterestRate";
            this.barBtnSprInterestRate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarBtnSprInterestRate_ItemClick);
            // 
            // barBtnSprInterestRateRatio
            // 
            this.barBtnSprInterestRateRatio.Caption = "Коэффициенты";
            this.barBtnSprInterestRateRatio.Id = 190;
            this.barBtnSprInterestRateRatio.ImageOptions.ImageIndex = 9;
            this.barBtnSprInterestRateRatio.Name = "barBtnSprInterestRateRatio";
            this.barBtnSprInterestRateRatio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarBtnSprInterestRateRatio_ItemClick);
            // 
            // barBtnSprEstimatedArea
            // 
            this.barBtnSprEstimatedArea.Caption = "Расчетные зоны";
            this.barBtnSprEstimatedArea.Id = 204;
            this.barBtnSprEstimatedArea.ImageOptions.ImageIndex = 9;
            this.barBtnSprEstimatedArea.Name = "barBtnSprEstimatedArea";
            this.barBtnSprEstimatedArea.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarBtnSprEstimatedArea_ItemClick);
            // 
            // barBtnSprTypeOfUse
            // 
            this.barBtnSprTypeOfUse.Caption = "Виды использования";
            this.barBtnSprTypeOfUse.Id = 205;
            this.barBtnSprTypeOfUse.ImageOptions.ImageIndex = 9;
            this.barBtnSprTypeOfUse.Name = "barBtnSprTypeOfUse";
            this.barBtnSprTypeOfUse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarBtnSprTypeOfUse_ItemClick);
            // 
            // barBtnBudgetClassificationCode
            // 
            this.barBtnBudgetClassificationCode.Caption = "КБК";
            this.barBtnBudgetClassificationCode.Id = 206;
            this.barBtnBudgetClassificationCode.ImageOptions.ImageIndex = 9;
            this.barBtnBudgetClassificationCode.Name = "barBtnBudgetClassificationCode";
            this.barBtnBudgetClassificationCode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnBudgetClassificationCode_ItemClick);
            // 
            // barBtnSprBank
            // 
            this.barBtnSprBank.Caption = "Справочник Банков";
            this.barBtnSprBank.Id = 88;
            this.barBtnSprBank.ImageOptions.ImageIndex = 9;
            this.barBtnSprBank.Name = "barBtnSprBank";
            this.barBtnSprBank.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSprBank_ItemClick);
            // 
            // barBtnPrintSettings
            // 
            this.barBtnPrintSettings.Caption = "Настройка печатных форм";
            this.barBtnPrintSettings.Id = 177;
            this.barBtnPrintSettings.ImageOptions.ImageIndex = 13;
            this.barBtnPrintSettings.Name = "barBtnPrintSettings";
            this.barBtnPrintSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnPrintSettings_ItemClick);
            // 
            // barBtnRMI
            // 
            this.barBtnRMI.Caption = "Реестр Имущества";
            this.barBtnRMI.Id = 100;
            this.barBtnRMI.ImageOptions.LargeImageIndex = 10;
            this.barBtnRMI.Name = "barBtnRMI";
            this.barBtnRMI.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRMI_ItemClick);
            // 
            // barSubItemSupport
            // 
            this.barSubItemSupport.Caption = "Удаленная поддержка";
            this.barSubItemSupport.Id = 101;
            this.barSubItemSupport.ImageOptions.LargeImageIndex = 16;
            this.barSubItemSupport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRunAnyDesk),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRunAmmyAdmin)});
            this.barSubItemSupport.Name = "barSubItemSupport";
            // 
            // barBtnRunAnyDesk
            // 
            this.barBtnRunAnyDesk.Caption = "Запустить AnyDesk";
            this.barBtnRunAnyDesk.Id = 111;
            this.barBtnRunAnyDesk.ImageOptions.ImageIndex = 15;
            this.barBtnRunAnyDesk.Name = "barBtnRunAnyDesk";
            this.barBtnRunAnyDesk.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRunAnyDesk_ItemClick);
            // 
            // barBtnRunAmmyAdmin
            // 
            this.barBtnRunAmmyAdmin.Caption = "Запустить AmmyAdmin";
            this.barBtnRunAmmyAdmin.Id = 131;
            this.barBtnRunAmmyAdmin.ImageOptions.ImageIndex = 12;
            this.barBtnRunAmmyAdmin.Name = "barBtnRunAmmyAdmin";
            this.barBtnRunAmmyAdmin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRunAmmyAdmin_ItemClick);
            // 
            // barBtnCharpShell
            // 
            this.barBtnCharpShell.Caption = "CharpShell Danger !!!";
            this.barBtnCharpShell.Id = 117;
            this.barBtnCharpShell.ImageOptions.LargeImageIndex = 14;
            this.barBtnCharpShell.Name = "barBtnCharpShell";
            this.barBtnCharpShell.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnCharpShell_ItemClick);
            // 
            // barBtnPrintArenda
            // 
            this.barBtnPrintArenda.Caption = "Печать";
            this.barBtnPrintArenda.Id = 126;
            this.barBtnPrintArenda.ImageOptions.LargeImageIndex = 8;
            this.barBtnPrintArenda.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtn_PrintingDogovor),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtn_PrintingOperations),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtn_PrintingTurnoverList, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtn_PrintingMonthlyStatement),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtn_PrintingRegisterOfDebtors),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnPrintingExpectedIncome),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtn_PrintingPersonalAccounts, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtn_PrintingAccountStatement),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtn_PrintingReport)});
            this.barBtnPrintArenda.Name = "barBtnPrintArenda";
            // 
            // barBtn_PrintingDogovor
            // 
            this.barBtn_PrintingDogovor.Caption = "Печать договоров";
            this.barBtn_PrintingDogovor.Id = 192;
            this.barBtn_PrintingDogovor.ImageOptions.ImageIndex = 10;
            this.barBtn_PrintingDogovor.Name = "barBtn_PrintingDogovor";
            this.barBtn_PrintingDogovor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtn_PrintingDogovor_ItemClick);
            // 
            // barBtn_PrintingOperations
            // 
            this.barBtn_PrintingOperations.Caption = "Печать операций";
            this.barBtn_PrintingOperations.Id = 193;
            this.barBtn_PrintingOperations.ImageOptions.ImageIndex = 10;
            this.barBtn_PrintingOperations.Name = "barBtn_PrintingOperations";
            this.barBtn_PrintingOperations.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtn_PrintingOperations_ItemClick);
            // 
            // barBtn_PrintingTurnoverList
            // 
            this.barBtn_PrintingTurnoverList.Caption = "Оборотная ведомость";
            this.barBtn_PrintingTurnoverList.Id = 194;
            this.barBtn_PrintingTurnoverList.ImageOptions.ImageIndex = 10;
            this.barBtn_PrintingTurnoverList.Name = "barBtn_PrintingTurnoverList";
            this.barBtn_PrintingTurnoverList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtn_PrintingTurnoverList_ItemClick);
            // 
            // barBtn_PrintingMonthlyStatement
            // 
            this.barBtn_PrintingMonthlyStatement.Caption = "Месячная ведомость";
            this.barBtn_PrintingMonthlyStatement.Id = 195;
            this.barBtn_PrintingMonthlyStatement.ImageOptions.ImageIndex = 10;
            this.barBtn_PrintingMonthlyStatement.Name = "barBtn_PrintingMonthlyStatement";
            this.barBtn_PrintingMonthlyStatement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtn_PrintingMonthlyStatement_ItemClick);
            // 
            // barBtn_PrintingRegisterOfDebtors
            // 
            this.barBtn_PrintingRegisterOfDebtors.Caption = "Реестр должников";
            this.barBtn_PrintingRegisterOfDebtors.Id = 196;
            this.barBtn_PrintingRegisterOfDebtors.ImageOptions.ImageIndex = 10;
            this.barBtn_PrintingRegisterOfDebtors.Name = "barBtn_PrintingRegisterOfDebtors";
            this.barBtn_PrintingRegisterOfDebtors.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtn_PrintingRegisterOfDebtors_ItemClick);
            // 
            // barBtnPrintingExpectedIncome
            // 
            this.barBtnPrintingExpectedIncome.Caption = "Ожидаемые доходы";
            this.barBtnPrintingExpectedIncome.Id = 207;
            this.barBtnPrintingExpectedIncome.ImageOptions.ImageIndex = 10;
            this.barBtnPrintingExpectedIncome.Name = "barBtnPrintingExpectedIncome";
            this.barBtnPrintingExpectedIncome.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnPrintingExpectedIncome_ItemClick);
            // 
            // barBtn_PrintingPersonalAccounts
            // 
            this.barBtn_PrintingPersonalAccounts.Caption = "Лицевой счет";
            this.barBtn_PrintingPersonalAccounts.Id = 197;
            this.barBtn_PrintingPersonalAccounts.ImageOptions.ImageIndex = 10;
            this.barBtn_PrintingPersonalAccounts.Name = "barBtn_PrintingPersonalAccounts";
            this.barBtn_PrintingPersonalAccounts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtn_PrintingPersonalAccounts_ItemClick);
            // 
            // barBtn_PrintingAccountStatement
            // 
            this.barBtn_PrintingAccountStatement.Caption = "Выписка по лицевому счету";
            this.barBtn_PrintingAccountStatement.Id = 201;
            this.barBtn_PrintingAccountStatement.ImageOptions.ImageIndex = 10;
            this.barBtn_PrintingAccountStatement.Name = "barBtn_PrintingAccountStatement";
            this.barBtn_PrintingAccountStatement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtn_PrintingAccountStatement_ItemClick);
            // 
            // barBtn_PrintingReport
            // 
            this.barBtn_PrintingReport.Caption = "Отчет";
            this.barBtn_PrintingReport.Id = 198;
            this.barBtn_PrintingReport.ImageOptions.ImageIndex = 10;
            this.barBtn_PrintingReport.Name = "barBtn_PrintingReport";
            this.barBtn_PrintingReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtn_PrintingReport_ItemClick);
            // 
            // barBtnDogovors
            // 
            this.barBtnDogovors.Caption = "Договора";
            this.barBtnDogovors.Id = 127;
            this.barBtnDogovors.ImageOptions.LargeImageIndex = 12;
            this.barBtnDogovors.Name = "barBtnDogovors";
            this.barBtnDogovors.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDogovors_ItemClick);
            // 
            // barBtnArendators
            // 
            this.barBtnArendators.Caption = "Арендаторы";
            this.barBtnArendators.Id = 128;
            this.barBtnArendators.ImageOptions.LargeImageIndex = 10;
            this.barBtnArendators.Name = "barBtnArendators";
            this.barBtnArendators.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnArendators_ItemClick);
            // 
            // barBtnOperations
            // 
            this.barBtnOperations.Caption = "Журнал операций";
            this.barBtnOperations.Id = 129;
            this.barBtnOperations.ImageOptions.LargeImageIndex = 13;
            this.barBtnOperations.Name = "barBtnOperations";
            this.barBtnOperations.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnOperations_ItemClick);
            // 
            // barSubItemBaseOperations
            // 
            this.barSubItemBaseOperations.Caption = "Операции с базой";
            this.barSubItemBaseOperations.Id = 135;
            this.barSubItemBaseOperations.ImageOptions.LargeImageIndex = 15;
            this.barSubItemBaseOperations.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnBasePack),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemBaseRepackVariants),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBaseSynch)});
            this.barSubItemBaseOperations.Name = "barSubItemBaseOperations";
            // 
            // barBtnBasePack
            // 
            this.barBtnBasePack.Caption = "Архивирование базы";
            this.barBtnBasePack.Id = 137;
            this.barBtnBasePack.Name = "barBtnBasePack";
            this.barBtnBasePack.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnBasePack_ItemClick);
            // 
            // barSubItemBaseRepackVariants
            // 
            this.barSubItemBaseRepackVariants.Caption = "Восстановление базы";
            this.barSubItemBaseRepackVariants.Id = 139;
            this.barSubItemBaseRepackVariants.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItemBaseTimeSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnBaseRepack)});
            this.barSubItemBaseRepackVariants.Name = "barSubItemBaseRepackVariants";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Время сохранения базы:";
            this.barStaticItem1.Id = 142;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // barEditItemBaseTimeSave
            // 
            this.barEditItemBaseTimeSave.Edit = this.repositoryItemComboBoxBaseTimeSave;
            this.barEditItemBaseTimeSave.EditWidth = 100;
            this.barEditItemBaseTimeSave.Id = 140;
            this.barEditItemBaseTimeSave.Name = "barEditItemBaseTimeSave";
            // 
            // repositoryItemComboBoxBaseTimeSave
            // 
            this.repositoryItemComboBoxBaseTimeSave.AutoHeight = false;
            this.repositoryItemComboBoxBaseTimeSave.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxBaseTimeSave.Name = "repositoryItemComboBoxBaseTimeSave";
            // 
            // barBtnBaseRepack
            // 
            this.barBtnBaseRepack.Caption = "Восстановить";
            this.barBtnBaseRepack.Id = 141;
            this.barBtnBaseRepack.Name = "barBtnBaseRepack";
            this.barBtnBaseRepack.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnBaseRepack_ItemClick);
            // 
            // barBaseSynch
            // 
            this.barBaseSynch.Caption = "Синхронизация базы";
            this.barBaseSynch.Id = 148;
            this.barBaseSynch.Name = "barBaseSynch";
            this.barBaseSynch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBaseSynch_ItemClick);
            // 
            // barBtnPrintRMI
            // 
            this.barBtnPrintRMI.Caption = "Отчеты";
            this.barBtnPrintRMI.Id = 144;
            this.barBtnPrintRMI.ImageOptions.LargeImageIndex = 8;
            this.barBtnPrintRMI.Name = "barBtnPrintRMI";
            this.barBtnPrintRMI.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnPrintRMI_ItemClick);
            // 
            // barBtnOtchet
            // 
            this.barBtnOtchet.Caption = "Формирование Отчетности";
            this.barBtnOtchet.Id = 147;
            this.barBtnOtchet.ImageOptions.LargeImageIndex = 17;
            this.barBtnOtchet.Name = "barBtnOtchet";
            this.barBtnOtchet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnOtchet_ItemClick);
            // 
            // barSubItemZumoBase
            // 
            this.barSubItemZumoBase.Caption = "Операции с базой";
            this.barSubItemZumoBase.Id = 156;
            this.barSubItemZumoBase.ImageOptions.LargeImageIndex = 21;
            this.barSubItemZumoBase.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1)});
            this.barSubItemZumoBase.Name = "barSubItemZumoBase";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Импорт данных";
            this.barButtonItem1.Id = 157;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barSubItemZumoOtchet
            // 
            this.barSubItemZumoOtchet.Caption = "Справки и отчеты";
            this.barSubItemZumoOtchet.Id = 163;
            this.barSubItemZumoOtchet.ImageOptions.LargeImageIndex = 20;
            this.barSubItemZumoOtchet.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOtchet1),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOtchet2),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWord1),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWord2),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWord3),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWord4),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWord5)});
            this.barSubItemZumoOtchet.Name = "barSubItemZumoOtchet";
            // 
            // btnOtchet1
            // 
            this.btnOtchet1.Caption = "Список земельных участков";
            this.btnOtchet1.Id = 172;
            this.btnOtchet1.Name = "btnOtchet1";
            this.btnOtchet1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOtchet1_ItemClick);
            // 
            // btnOtchet2
            // 
            this.btnOtchet2.Caption = "Наличие земельных участков у одного владельца";
            this.btnOtchet2.Id = 166;
            this.btnOtchet2.Name = "btnOtchet2";
            this.btnOtchet2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOtchet2_ItemClick);
            // 
            // btnWord1
            // 
            this.btnWord1.Caption = "Информация по МО (лист А)";
            this.btnWord1.Id = 167;
            this.btnWord1.Name = "btnWord1";
            this.btnWord1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWord1_ItemClick);
            // 
            // btnWord2
            // 
            this.btnWord2.Caption = "Сведения о земельном участке (лист Б)";
            this.btnWord2.Id = 168;
            this.btnWord2.Name = "btnWord2";
            this.btnWord2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWord2_ItemClick);
            // 
            // btnWord3
            // 
            this.btnWord3.Caption = "Сведения о земельном участке, по территории которого проходят границы нескольких" +
    " муниципальных образований (лист В)";
            this.btnWord3.Id = 169;
            this.btnWord3.Name = "btnWord3";
            this.btnWord3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWord3_ItemClick);
            // 
            // btnWord4
            // 
            this.btnWord4.Caption = "Сведения о правообладателе земельного участка (лист Г)";
            this.btnWord4.Id = 170;
            this.btnWord4.Name = "btnWord4";
            this.btnWord4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWord4_ItemClick);
            // 
            // btnWord5
            // 
            this.btnWord5.Caption = "Сведения о земельных участках, в отношении которых в течение прошлого налогового" +
    " периода информация не изменялась (лист Д)";
            this.btnWord5.Id = 171;
            this.btnWord5.Name = "btnWord5";
            this.btnWord5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWord5_ItemClick);
            // 
            // barBtnZumoUch
            // 
            this.barBtnZumoUch.Caption = "Регламентированный учет";
            this.barBtnZumoUch.Id = 164;
            this.barBtnZumoUch.ImageOptions.LargeImageIndex = 19;
            this.barBtnZumoUch.Name = "barBtnZumoUch";
            this.barBtnZumoUch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnZumoUch_ItemClick);
            // 
            // barBtnLicense
            // 
            this.barBtnLicense.Caption = "Продление лицензии";
            this.barBtnLicense.Id = 165;
            this.barBtnLicense.ImageOptions.LargeImageIndex = 22;
            this.barBtnLicense.Name = "barBtnLicense";
            this.barBtnLicense.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnLicense_ItemClick);
            // 
            // barBtnImportImu
            // 
            this.barBtnImportImu.Caption = "Импорт Имущества";
            this.barBtnImportImu.Id = 176;
            this.barBtnImportImu.ImageOptions.LargeImageIndex = 23;
            this.barBtnImportImu.Name = "barBtnImportImu";
            this.barBtnImportImu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnImportImu_ItemClick);
            // 
            // barBtnNachislArPlata
            // 
            this.barBtnNachislArPlata.Caption = "Начисление Аренды";
            this.barBtnNachislArPlata.Id = 178;
            this.barBtnNachislArPlata.ImageOptions.LargeImageIndex = 24;
            this.barBtnNachislArPlata.Name = "barBtnNachislArPlata";
            this.barBtnNachislArPlata.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnNachislArPlata_ItemClick);
            // 
            // btn_ImportArenda
            // 
            this.btn_ImportArenda.Caption = "Импорт Аренды+";
            this.btn_ImportArenda.Id = 187;
            this.btn_ImportArenda.ImageOptions.LargeImageIndex = 15;
            this.btn_ImportArenda.Name = "btn_ImportArenda";
            this.btn_ImportArenda.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_ImportArenda_ItemClick);
            // 
            // btn_WorkСalendar
            // 
            this.btn_WorkСalendar.Caption = "Рабочий календарь";
            this.btn_WorkСalendar.Id = 191;
            this.btn_WorkСalendar.ImageOptions.LargeImageIndex = 13;
            this.btn_WorkСalendar.Name = "btn_WorkСalendar";
            this.btn_WorkСalendar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_WorkСalendar_ItemClick);
            // 
            // barBtnСounterparty
            // 
            this.barBtnСounterparty.Caption = "Контрагенты";
            this.barBtnСounterparty.Id = 199;
            this.barBtnСounterparty.ImageOptions.ImageIndex = 8;
            this.barBtnСounterparty.ImageOptions.LargeImageIndex = 11;
            this.barBtnСounterparty.Name = "barBtnСounterparty";
            this.barBtnСounterparty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnСounterparty_ItemClick);
            // 
            // barBtn_PrintingPersonalAccountsWithFines
            // 
            this.barBtn_PrintingPersonalAccountsWithFines.Id = 208;
            this.barBtn_PrintingPersonalAccountsWithFines.Name = "barBtn_PrintingPersonalAccountsWithFines";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Арендуемое имущество";
            this.barButtonItem2.Id = 203;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Caption = "Ручное обновление";
            this.btnUpdate.Id = 209;
            this.btnUpdate.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.ImageOptions.Image")));
            this.btnUpdate.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnUpdate.ImageOptions.LargeImage")));
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUpdate_ItemClick);
            // 
            // ribbonImageCollectionLarge
            // 
            this.ribbonImageCollectionLarge.ImageSize = new System.Drawing.Size(32, 32);
            this.ribbonImageCollectionLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollectionLarge.ImageStream")));
            this.ribbonImageCollectionLarge.Images.SetKeyName(0, "information.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(1, "question.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(2, "Ribbon_Save_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(3, "Ribbon_Find_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(4, "clockwise-arrow1.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(5, "Ribbon_Exit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(6, "Ribbon_Content_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(7, "info_rhombus.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(8, "print.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(9, "hammer.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(10, "books.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(11, "account_balances.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(12, "book_open.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(13, "calendar-month.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(14, "smiley.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(15, "Import.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(16, "question.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(17, "script-text.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(18, "book_open.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(19, "database_green.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(20, "highlight_merge_fields.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(21, "file_publish_sharepoint.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(22, "key.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(23, "arrow-undo.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(24, "AccrualArena-.png");
            // 
            // ribbonPageNSI
            // 
            this.ribbonPageNSI.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2});
            this.ribbonPageNSI.Name = "ribbonPageNSI";
            this.ribbonPageNSI.Text = "НСИ";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barSubItemSpr);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.ShowCaptionButton = false;
            this.ribbonPageGroup2.Text = "Справочники";
            // 
            // ribbonPageReestr
            // 
            this.ribbonPageReestr.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup3,
            this.ribbonPageGroup5,
            this.ribbonPageGroup8,
            this.ribbonPageGroup9});
            this.ribbonPageReestr.Name = "ribbonPageReestr";
            this.ribbonPageReestr.Text = "Реестр";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barBtnRMI);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.ShowCaptionButton = false;
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.barBtnPrintRMI);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.ShowCaptionButton = false;
            // 
            // ribbonPageGroup8
            // 
            this.ribbonPageGroup8.ItemLinks.Add(this.barBtnOtchet);
            this.ribbonPageGroup8.Name = "ribbonPageGroup8";
            this.ribbonPageGroup8.ShowCaptionButton = false;
            // 
            // ribbonPageGroup9
            // 
            this.ribbonPageGroup9.ItemLinks.Add(this.barBtnImportImu);
            this.ribbonPageGroup9.Name = "ribbonPageGroup9";
            this.ribbonPageGroup9.ShowCaptionButton = false;
            // 
            // ribbonPageZumo
            // 
            this.ribbonPageZumo.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupZumo});
            this.ribbonPageZumo.Name = "ribbonPageZumo";
            this.ribbonPageZumo.Text = "ЗУМО";
            // 
            // ribbonPageGroupZumo
            // 
            this.ribbonPageGroupZumo.ItemLinks.Add(this.barBtnZumoUch);
            this.ribbonPageGroupZumo.ItemLinks.Add(this.barSubItemZumoOtchet);
            this.ribbonPageGroupZumo.ItemLinks.Add(this.barSubItemZumoBase);
            this.ribbonPageGroupZumo.Name = "ribbonPageGroupZumo";
            // 
            // ribbonPageArenda
            // 
            this.ribbonPageArenda.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup6,
            this.ribbonPageGroup10,
            this.ribbonPageGroup4,
            this.ribbonPageGroup11,
            this.ribbonPageGroup12});
            this.ribbonPageArenda.Name = "ribbonPageArenda";
            this.ribbonPageArenda.Text = "Аренда";
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.ItemLinks.Add(this.barBtnDogovors, true);
            this.ribbonPageGroup6.ItemLinks.Add(this.barBtnArendators);
            this.ribbonPageGroup6.ItemLinks.Add(this.barBtnСounterparty);
            this.ribbonPageGroup6.ItemLinks.Add(this.barBtnOperations);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            this.ribbonPageGroup6.ShowCaptionButton = false;
            this.ribbonPageGroup6.Text = "Режим работы";
            // 
            // ribbonPageGroup10
            // 
            this.ribbonPageGroup10.ItemLinks.Add(this.barBtnNachislArPlata);
            this.ribbonPageGroup10.Name = "ribbonPageGroup10";
            this.ribbonPageGroup10.ShowCaptionButton = false;
            this.ribbonPageGroup10.Text = "Начисления";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.barBtnPrintArenda);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.ShowCaptionButton = false;
            this.ribbonPageGroup4.Text = "Печать";
            // 
            // ribbonPageGroup11
            // 
            this.ribbonPageGroup11.ItemLinks.Add(this.btn_ImportArenda);
            this.ribbonPageGroup11.Name = "ribbonPageGroup11";
            this.ribbonPageGroup11.ShowCaptionButton = false;
            this.ribbonPageGroup11.Text = "Импорт";
            // 
            // ribbonPageGroup12
            // 
            this.ribbonPageGroup12.ItemLinks.Add(this.btn_WorkСalendar);
            this.ribbonPageGroup12.Name = "ribbonPageGroup12";
            this.ribbonPageGroup12.ShowCaptionButton = false;
            this.ribbonPageGroup12.Text = "Календарь";
            // 
            // ribbonPageService
            // 
            this.ribbonPageService.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.settingsRibbonPageGroup,
            this.skinsRibbonPageGroup,
            this.ribbonPageGroup1,
            this.ribbonPageGroup7,
            this.ribbonPageGroupUpdate});
            this.ribbonPageService.Name = "ribbonPageService";
            this.ribbonPageService.Text = "Сервис";
            // 
            // settingsRibbonPageGroup
            // 
            this.settingsRibbonPageGroup.ItemLinks.Add(this.barBtnSettings);
            this.settingsRibbonPageGroup.Name = "settingsRibbonPageGroup";
            this.settingsRibbonPageGroup.ShowCaptionButton = false;
            this.settingsRibbonPageGroup.Text = "Профиль";
            // 
            // skinsRibbonPageGroup
            // 
            this.skinsRibbonPageGroup.ItemLinks.Add(this.rgbiSkins);
            this.skinsRibbonPageGroup.Name = "skinsRibbonPageGroup";
            this.skinsRibbonPageGroup.ShowCaptionButton = false;
            this.skinsRibbonPageGroup.Text = "Темы";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barBtnHelp);
            this.ribbonPageGroup1.ItemLinks.Add(this.barBtnAbout);
            this.ribbonPageGroup1.ItemLinks.Add(this.barSubItemSupport);
            this.ribbonPageGroup1.ItemLinks.Add(this.barBtnLicense);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            // 
            // ribbonPageGroup7
            // 
            this.ribbonPageGroup7.ItemLinks.Add(this.barSubItemBaseOperations);
            this.ribbonPageGroup7.ItemLinks.Add(this.barBtnCharpShell, true);
            this.ribbonPageGroup7.Name = "ribbonPageGroup7";
            this.ribbonPageGroup7.ShowCaptionButton = false;
            // 
            // ribbonPageGroupUpdate
            // 
            this.ribbonPageGroupUpdate.ItemLinks.Add(this.btnUpdate);
            this.ribbonPageGroupUpdate.Name = "ribbonPageGroupUpdate";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.siStatus);
            this.ribbonStatusBar.ItemLinks.Add(this.siInfo);
            this.ribbonStatusBar.ItemLinks.Add(this.barProgress);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 763);
            this.ribbonStatusBar.Margin = new System.Windows.Forms.Padding(4);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonControl;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1277, 23);
            // 
            // barBtnUpdate
            // 
            this.barBtnUpdate.Caption = "Ручное обновление";
            this.barBtnUpdate.Id = 213;
            this.barBtnUpdate.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnUpdate.ImageOptions.Image")));
            this.barBtnUpdate.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barBtnUpdate.ImageOptions.LargeImage")));
            this.barBtnUpdate.Name = "barBtnUpdate";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1277, 786);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbonControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Form1";
            this.Ribbon = this.ribbonControl;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = " ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditWorkDate.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditWorkDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxOrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxBaseTimeSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

}
