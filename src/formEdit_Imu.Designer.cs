namespace DalvoTia
{
    partial class formEdit_Imu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DalvoTia.formEdit_Imu));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.calcDepreciation = new DevExpress.XtraEditors.CalcEdit();
            this.lblDepreciation = new DevExpress.XtraEditors.LabelControl();
            this.calcEditUnitCost = new DevExpress.XtraEditors.CalcEdit();
            this.lblUnitCost = new DevExpress.XtraEditors.LabelControl();
            this.txtOsnovaniePriobr = new DevExpress.XtraEditors.TextEdit();
            this.labelControl42 = new DevExpress.XtraEditors.LabelControl();
            this.txtObremenenie = new DevExpress.XtraEditors.TextEdit();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.txtSvedeniya = new DevExpress.XtraEditors.TextEdit();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.dateDateReestrOut = new DevExpress.XtraEditors.DateEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.memoFullName = new DevExpress.XtraEditors.MemoEdit();
            this.calcCenaOstat = new DevExpress.XtraEditors.CalcEdit();
            this.calcCenaBalans = new DevExpress.XtraEditors.CalcEdit();
            this.calcCenaKadastr = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.dateDateReestrIn = new DevExpress.XtraEditors.DateEdit();
            this.memoComment = new DevExpress.XtraEditors.MemoEdit();
            this.txtNumReestr = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.lblComment = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageNeDvij = new DevExpress.XtraTab.XtraTabPage();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.dateND_DateIzgotov = new DevExpress.XtraEditors.DateEdit();
            this.labelControl48 = new DevExpress.XtraEditors.LabelControl();
            this.btnMapOld = new DevExpress.XtraEditors.SimpleButton();
            this.btnMap = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditND_Adres = new DevExpress.XtraEditors.ButtonEdit();
            this.cmbND_Podrazdelenie = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbND_MOL = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbND_PravoIspolz = new DevExpress.XtraEditors.ComboBoxEdit();
            this.calcND_Area = new DevExpress.XtraEditors.CalcEdit();
            this.calcND_SrokIspolz = new DevExpress.XtraEditors.CalcEdit();
            this.dateND_DataRegUsticia = new DevExpress.XtraEditors.DateEdit();
            this.dateND_DateVvoda = new DevExpress.XtraEditors.DateEdit();
            this.dateND_DateIspolz = new DevExpress.XtraEditors.DateEdit();
            this.txtND_KadastrNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtND_InventNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageDvij = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl41 = new DevExpress.XtraEditors.LabelControl();
            this.txtD_Marka = new DevExpress.XtraEditors.TextEdit();
            this.txtD_Pasport = new DevExpress.XtraEditors.TextEdit();
            this.dateD_DateIzgotov = new DevExpress.XtraEditors.DateEdit();
            this.labelControl40 = new DevExpress.XtraEditors.LabelControl();
            this.cmbD_Podrazdelenie = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbD_MOL = new DevExpress.XtraEditors.ComboBoxEdit();
            this.calcD_Kolvo = new DevExpress.XtraEditors.CalcEdit();
            this.calcD_SrokIspolz = new DevExpress.XtraEditors.CalcEdit();
            this.dateD_DateVvoda = new DevExpress.XtraEditors.DateEdit();
            this.dateD_DateIspolz = new DevExpress.XtraEditors.DateEdit();
            this.txtD_InventNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageOrg = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl43 = new DevExpress.XtraEditors.LabelControl();
            this.txtO_OPF = new DevExpress.XtraEditors.TextEdit();
            this.dateO_RegTime = new DevExpress.XtraEditors.DateEdit();
            this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
            this.btnEditO_DocOsnovanie = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl46 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl45 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl44 = new DevExpress.XtraEditors.LabelControl();
            this.txtO_Adres = new DevExpress.XtraEditors.TextEdit();
            this.txtO_RegNum = new DevExpress.XtraEditors.TextEdit();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.cmbO_Kontragent = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.calcO_UstFond = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl38 = new DevExpress.XtraEditors.LabelControl();
            this.calcO_Chislennost = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl39 = new DevExpress.XtraEditors.LabelControl();
            this.calcO_DolyaMO = new DevExpress.XtraEditors.CalcEdit();
            this.xtraTabPageDocuments = new DevExpress.XtraTab.XtraTabPage();
            this.btnDocImuOutDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocImuOutEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocImuOutAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocImuInDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocImuInEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocImuInAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocImuChangeDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocImuChangeEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocImuChangeAdd = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.gridControlDocImuOut = new DevExpress.XtraGrid.GridControl();
            this.gridViewDocImuOut = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControlDocImuChange = new DevExpress.XtraGrid.GridControl();
            this.gridViewDocImuChange = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.gridControlDocImuIn = new DevExpress.XtraGrid.GridControl();
            this.gridViewDocImuIn = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmbTypeReestr = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbPodRazdelImu = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.cmbBalansoderjatel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.txtOKOF = new DevExpress.XtraEditors.TextEdit();
            this.labelControl49 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calcDepreciation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEditUnitCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOsnovaniePriobr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObremenenie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSvedeniya.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateReestrOut.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateReestrOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoFullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcCenaOstat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcCenaBalans.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcCenaKadastr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateReestrIn.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateReestrIn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumReestr.Properties)).BeginInit();
            this.xtraTabPageNeDvij.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateND_DateIzgotov.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateND_DateIzgotov.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditND_Adres.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbND_Podrazdelenie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbND_MOL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbND_PravoIspolz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcND_Area.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcND_SrokIspolz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateND_DataRegUsticia.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateND_DataRegUsticia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateND_DateVvoda.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateND_DateVvoda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateND_DateIspolz.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateND_DateIspolz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtND_KadastrNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtND_InventNumber.Properties)).BeginInit();
            this.xtraTabPageDvij.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtD_Marka.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD_Pasport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateD_DateIzgotov.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateD_DateIzgotov.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbD_Podrazdelenie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbD_MOL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcD_Kolvo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcD_SrokIspolz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateD_DateVvoda.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateD_DateVvoda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateD_DateIspolz.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateD_DateIspolz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD_InventNumber.Properties)).BeginInit();
            this.xtraTabPageOrg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtO_OPF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateO_RegTime.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateO_RegTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditO_DocOsnovanie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtO_Adres.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtO_RegNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbO_Kontragent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcO_UstFond.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcO_Chislennost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcO_DolyaMO.Properties)).BeginInit();
            this.xtraTabPageDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDocImuOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDocImuOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDocImuChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDocImuChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDocImuIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDocImuIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTypeReestr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPodRazdelImu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBalansoderjatel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOKOF.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "printer.png");
            this.imageCollection1.Images.SetKeyName(1, "clipboard--plus.png");
            this.imageCollection1.Images.SetKeyName(2, "clipboard--pencil.png");
            this.imageCollection1.Images.SetKeyName(3, "clipboard--minus.png");
            this.imageCollection1.Images.SetKeyName(4, "clock_history_frame.png");
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Location = new System.Drawing.Point(1, 66);
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageGeneral;
            this.xtraTabControl1.Size = new System.Drawing.Size(844, 480);
            this.xtraTabControl1.TabIndex = 23;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageGeneral,
            this.xtraTabPageNeDvij,
            this.xtraTabPageDvij,
            this.xtraTabPageOrg,
            this.xtraTabPageDocuments});
            // 
            // xtraTabPageGeneral
            // 
            this.xtraTabPageGeneral.Controls.Add(this.txtOKOF);
            this.xtraTabPageGeneral.Controls.Add(this.labelControl49);
            this.xtraTabPageGeneral.Controls.Add(this.simpleButton1);
            this.xtraTabPageGeneral.Controls.Add(this.calcDepreciation);
            this.xtraTabPageGeneral.Controls.Add(this.lblDepreciation);
            this.xtraTabPageGeneral.Controls.Add(this.calcEditUnitCost);
            this.xtraTabPageGeneral.Controls.Add(this.lblUnitCost);
            this.xtraTabPageGeneral.Controls.Add(this.txtOsnovaniePriobr);
            this.xtraTabPageGeneral.Controls.Add(this.labelControl42);
            this.xtraTabPageGeneral.Controls.Add(this.txtObremenenie);
            this.xtraTabPageGeneral.Controls.Add(this.labelControl31);
            this.xtraTabPageGeneral.Controls.Add(this.txtSvedeniya);
            this.xtraTabPageGeneral.Controls.Add(this.labelControl28);
            this.xtraTabPageGeneral.Controls.Add(this.dateDateReestrOut);
            this.xtraTabPageGeneral.Controls.Add(this.labelControl14);
            this.xtraTabPageGeneral.Controls.Add(this.memoFullName);
            this.xtraTabPageGeneral.Controls.Add(this.calcCenaOstat);
            this.xtraTabPageGeneral.Controls.Add(this.calcCenaBalans);
            this.xtraTabPageGeneral.Controls.Add(this.calcCenaKadastr);
            this.xtraTabPageGeneral.Controls.Add(this.labelControl18);
            this.xtraTabPageGeneral.Controls.Add(this.labelControl17);
            this.xtraTabPageGeneral.Controls.Add(this.labelControl16);
            this.xtraTabPageGeneral.Controls.Add(this.dateDateReestrIn);
            this.xtraTabPageGeneral.Controls.Add(this.memoComment);
            this.xtraTabPageGeneral.Controls.Add(this.txtNumReestr);
            this.xtraTabPageGeneral.Controls.Add(this.labelControl15);
            this.xtraTabPageGeneral.Controls.Add(this.lblComment);
            this.xtraTabPageGeneral.Controls.Add(this.labelControl12);
            this.xtraTabPageGeneral.Controls.Add(this.labelControl13);
            this.xtraTabPageGeneral.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.xtraTabPageGeneral.Name = "xtraTabPageGeneral";
            this.xtraTabPageGeneral.Size = new System.Drawing.Size(842, 452);
            this.xtraTabPageGeneral.Text = "Общие";
            // 
            // simpleButton1
            // 
            this.simpleButton1.ImageOptions.ImageIndex = 4;
            this.simpleButton1.ImageOptions.ImageList = this.imageCollection1;
            this.simpleButton1.Location = new System.Drawing.Point(339, 106);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(22, 22);
            this.simpleButton1.TabIndex = 25;
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new System.EventHandler(this.SimpleButton1_Click);
            // 
            // calcDepreciation
            // 
            this.calcDepreciation.Location = new System.Drawing.Point(204, 166);
            this.calcDepreciation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.calcDepreciation.Name = "calcDepreciation";
            this.calcDepreciation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcDepreciation.Properties.DisplayFormat.FormatString = "0.00";
            this.calcDepreciation.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcDepreciation.Properties.Mask.EditMask = "###########0.00";
            this.calcDepreciation.Size = new System.Drawing.Size(133, 22);
            this.calcDepreciation.TabIndex = 23;
            // 
            // lblDepreciation
            // 
            this.lblDepreciation.Location = new System.Drawing.Point(96, 169);
            this.lblDepreciation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblDepreciation.Name = "lblDepreciation";
            this.lblDepreciation.Size = new System.Drawing.Size(95, 16);
            this.lblDepreciation.TabIndex = 24;
            this.lblDepreciation.Text = "Амортизация:";
            // 
            // calcEditUnitCost
            // 
            this.calcEditUnitCost.Location = new System.Drawing.Point(633, 196);
            this.calcEditUnitCost.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.calcEditUnitCost.Name = "calcEditUnitCost";
            this.calcEditUnitCost.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcEditUnitCost.Properties.DisplayFormat.FormatString = "0.00";
            this.calcEditUnitCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcEditUnitCost.Properties.Mask.EditMask = "###########0.00";
            this.calcEditUnitCost.Size = new System.Drawing.Size(133, 22);
            this.calcEditUnitCost.TabIndex = 21;
            // 
            // lblUnitCost
            // 
            this.lblUnitCost.Location = new System.Drawing.Point(407, 199);
            this.lblUnitCost.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblUnitCost.Name = "lblUnitCost";
            this.lblUnitCost.Size = new System.Drawing.Size(213, 16);
            this.lblUnitCost.TabIndex = 22;
            this.lblUnitCost.Text = "Удельная стоимость (руб./м²):";
            // 
            // txtOsnovaniePriobr
            // 
            this.txtOsnovaniePriobr.Location = new System.Drawing.Point(325, 316);
            this.txtOsnovaniePriobr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtOsnovaniePriobr.Name = "txtOsnovaniePriobr";
            this.txtOsnovaniePriobr.Size = new System.Drawing.Size(496, 22);
            this.txtOsnovaniePriobr.TabIndex = 20;
            // 
            // labelControl42
            // 
            this.labelControl42.Location = new System.Drawing.Point(139, 320);
            this.labelControl42.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl42.Name = "labelControl42";
            this.labelControl42.Size = new System.Drawing.Size(180, 16);
            this.labelControl42.TabIndex = 19;
            this.labelControl42.Text = "Основание приобретения:";
            // 
            // txtObremenenie
            // 
            this.txtObremenenie.Location = new System.Drawing.Point(325, 284);
            this.txtObremenenie.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtObremenenie.Name = "txtObremenenie";
            this.txtObremenenie.Size = new System.Drawing.Size(496, 22);
            this.txtObremenenie.TabIndex = 18;
            // 
            // labelControl31
            // 
            this.labelControl31.Location = new System.Drawing.Point(123, 288);
            this.labelControl31.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(195, 16);
            this.labelControl31.TabIndex = 17;
            this.labelControl31.Text = "Сведения об Обременениях:";
            // 
            // txtSvedeniya
            // 
            this.txtSvedeniya.Location = new System.Drawing.Point(325, 252);
            this.txtSvedeniya.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtSvedeniya.Name = "txtSvedeniya";
            this.txtSvedeniya.Size = new System.Drawing.Size(496, 22);
            this.txtSvedeniya.TabIndex = 16;
            // 
            // labelControl28
            // 
            this.labelControl28.Location = new System.Drawing.Point(35, 256);
            this.labelControl28.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(281, 16);
            this.labelControl28.TabIndex = 15;
            this.labelControl28.Text = "Сведения о зарегистрированных правах:";
            // 
            // dateDateReestrOut
            // 
            this.dateDateReestrOut.EditValue = null;
            this.dateDateReestrOut.Location = new System.Drawing.Point(633, 166);
            this.dateDateReestrOut.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dateDateReestrOut.Name = "dateDateReestrOut";
            this.dateDateReestrOut.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateDateReestrOut.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateDateReestrOut.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dateDateReestrOut.Size = new System.Drawing.Size(188, 22);
            this.dateDateReestrOut.TabIndex = 14;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(439, 169);
            this.labelControl14.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(181, 16);
            this.labelControl14.TabIndex = 13;
            this.labelControl14.Text = "Дата выбытия из реестра:";
            // 
            // memoFullName
            // 
            this.memoFullName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoFullName.EditValue = "";
            this.memoFullName.Location = new System.Drawing.Point(204, 15);
            this.memoFullName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.memoFullName.Name = "memoFullName";
            this.memoFullName.Size = new System.Drawing.Size(617, 53);
            this.memoFullName.TabIndex = 0;
            // 
            // calcCenaOstat
            // 
            this.calcCenaOstat.Location = new System.Drawing.Point(204, 136);
            this.calcCenaOstat.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.calcCenaOstat.Name = "calcCenaOstat";
            this.calcCenaOstat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcCenaOstat.Properties.DisplayFormat.FormatString = "0.00";
            this.calcCenaOstat.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcCenaOstat.Properties.Mask.EditMask = "###########0.00";
            this.calcCenaOstat.Size = new System.Drawing.Size(133, 22);
            this.calcCenaOstat.TabIndex = 3;
            // 
            // calcCenaBalans
            // 
            this.calcCenaBalans.Location = new System.Drawing.Point(204, 106);
            this.calcCenaBalans.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.calcCenaBalans.Name = "calcCenaBalans";
            this.calcCenaBalans.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcCenaBalans.Properties.DisplayFormat.FormatString = "0.00";
            this.calcCenaBalans.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcCenaBalans.Properties.Mask.EditMask = "###########0.00";
            this.calcCenaBalans.Size = new System.Drawing.Size(133, 22);
            this.calcCenaBalans.TabIndex = 2;
            // 
            // calcCenaKadastr
            // 
            this.calcCenaKadastr.Location = new System.Drawing.Point(204, 76);
            this.calcCenaKadastr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.calcCenaKadastr.Name = "calcCenaKadastr";
            this.calcCenaKadastr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcCenaKadastr.Properties.DisplayFormat.FormatString = "0.00";
            this.calcCenaKadastr.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcCenaKadastr.Properties.Mask.EditMask = "###########0.00";
            this.calcCenaKadastr.Size = new System.Drawing.Size(133, 22);
            this.calcCenaKadastr.TabIndex = 1;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(30, 139);
            this.labelControl18.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(161, 16);
            this.labelControl18.TabIndex = 12;
            this.labelControl18.Text = "Остаточная стоимость:";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(30, 109);
            this.labelControl17.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(161, 16);
            this.labelControl17.TabIndex = 11;
            this.labelControl17.Text = "Балансовая стоимость:";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(23, 79);
            this.labelControl16.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(168, 16);
            this.labelControl16.TabIndex = 10;
            this.labelControl16.Text = "Кадастровая стоимость:";
            // 
            // dateDateReestrIn
            // 
            this.dateDateReestrIn.EditValue = null;
            this.dateDateReestrIn.Location = new System.Drawing.Point(633, 136);
            this.dateDateReestrIn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dateDateReestrIn.Name = "dateDateReestrIn";
            this.dateDateReestrIn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateDateReestrIn.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateDateReestrIn.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dateDateReestrIn.Size = new System.Drawing.Size(188, 22);
            this.dateDateReestrIn.TabIndex = 5;
            // 
            // memoComment
            // 
            this.memoComment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.memoComment.Location = new System.Drawing.Point(0, 399);
            this.memoComment.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.memoComment.Name = "memoComment";
            this.memoComment.Size = new System.Drawing.Size(842, 53);
            this.memoComment.TabIndex = 8;
            // 
            // txtNumReestr
            // 
            this.txtNumReestr.Location = new System.Drawing.Point(633, 76);
            this.txtNumReestr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtNumReestr.Name = "txtNumReestr";
            this.txtNumReestr.Size = new System.Drawing.Size(188, 22);
            this.txtNumReestr.TabIndex = 4;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(417, 139);
            this.labelControl15.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(203, 16);
            this.labelControl15.TabIndex = 4;
            this.labelControl15.Text = "Дата регистрации в реестре:";
            // 
            // lblComment
            // 
            this.lblComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblComment.Location = new System.Drawing.Point(13, 372);
            this.lblComment.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(95, 16);
            this.lblComment.TabIndex = 3;
            this.lblComment.Text = "Комментарий:";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(35, 17);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(157, 16);
            this.labelControl12.TabIndex = 1;
            this.labelControl12.Text = "Полное наименование:";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(488, 79);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(132, 16);
            this.labelControl13.TabIndex = 2;
            this.labelControl13.Text = "Реестровый номер:";
            // 
            // xtraTabPageNeDvij
            // 
            this.xtraTabPageNeDvij.Controls.Add(this.btnUpdate);
            this.xtraTabPageNeDvij.Controls.Add(this.dateND_DateIzgotov);
            this.xtraTabPageNeDvij.Controls.Add(this.labelControl48);
            this.xtraTabPageNeDvij.Controls.Add(this.btnMapOld);
            this.xtraTabPageNeDvij.Controls.Add(this.btnMap);
            this.xtraTabPageNeDvij.Controls.Add(this.btnEditND_Adres);
            this.xtraTabPageNeDvij.Controls.Add(this.cmbND_Podrazdelenie);
            this.xtraTabPageNeDvij.Controls.Add(this.cmbND_MOL);
            this.xtraTabPageNeDvij.Controls.Add(this.cmbND_PravoIspolz);
            this.xtraTabPageNeDvij.Controls.Add(this.calcND_Area);
            this.xtraTabPageNeDvij.Controls.Add(this.calcND_SrokIspolz);
            this.xtraTabPageNeDvij.Controls.Add(this.dateND_DataRegUsticia);
            this.xtraTabPageNeDvij.Controls.Add(this.dateND_DateVvoda);
            this.xtraTabPageNeDvij.Controls.Add(this.dateND_DateIspolz);
            this.xtraTabPageNeDvij.Controls.Add(this.txtND_KadastrNumber);
            this.xtraTabPageNeDvij.Controls.Add(this.txtND_InventNumber);
            this.xtraTabPageNeDvij.Controls.Add(this.labelControl25);
            this.xtraTabPageNeDvij.Controls.Add(this.labelControl10);
            this.xtraTabPageNeDvij.Controls.Add(this.labelControl9);
            this.xtraTabPageNeDvij.Controls.Add(this.labelControl8);
            this.xtraTabPageNeDvij.Controls.Add(this.labelControl7);
            this.xtraTabPageNeDvij.Controls.Add(this.labelControl6);
            this.xtraTabPageNeDvij.Controls.Add(this.labelControl5);
            this.xtraTabPageNeDvij.Controls.Add(this.labelControl4);
            this.xtraTabPageNeDvij.Controls.Add(this.labelControl3);
            this.xtraTabPageNeDvij.Controls.Add(this.labelControl2);
            this.xtraTabPageNeDvij.Controls.Add(this.labelControl1);
            this.xtraTabPageNeDvij.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.xtraTabPageNeDvij.Name = "xtraTabPageNeDvij";
            this.xtraTabPageNeDvij.Size = new System.Drawing.Size(842, 422);
            this.xtraTabPageNeDvij.Text = "Недвижимое";
            // 
            // btnUpdate
            // 
            this.btnUpdate.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.ImageOptions.Image")));
            this.btnUpdate.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnUpdate.Location = new System.Drawing.Point(776, 292);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(43, 39);
            this.btnUpdate.TabIndex = 50;
            this.btnUpdate.ToolTip = "Обновить информацию по кадастровому номеру";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // dateND_DateIzgotov
            // 
            this.dateND_DateIzgotov.EditValue = null;
            this.dateND_DateIzgotov.Location = new System.Drawing.Point(241, 64);
            this.dateND_DateIzgotov.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dateND_DateIzgotov.Name = "dateND_DateIzgotov";
            this.dateND_DateIzgotov.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateND_DateIzgotov.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateND_DateIzgotov.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dateND_DateIzgotov.Size = new System.Drawing.Size(125, 22);
            this.dateND_DateIzgotov.TabIndex = 48;
            // 
            // labelControl48
            // 
            this.labelControl48.Location = new System.Drawing.Point(19, 68);
            this.labelControl48.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl48.Name = "labelControl48";
            this.labelControl48.Size = new System.Drawing.Size(115, 16);
            this.labelControl48.TabIndex = 49;
            this.labelControl48.Text = "Дата постройки:";
            // 
            // btnMapOld
            // 
            this.btnMapOld.Enabled = false;
            this.btnMapOld.Location = new System.Drawing.Point(751, 95);
            this.btnMapOld.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnMapOld.Name = "btnMapOld";
            this.btnMapOld.Size = new System.Drawing.Size(68, 28);
            this.btnMapOld.TabIndex = 27;
            this.btnMapOld.Text = "OldMap";
            this.btnMapOld.Visible = false;
            this.btnMapOld.Click += new System.EventHandler(this.btnMapOld_Click);
            // 
            // btnMap
            // 
            this.btnMap.Location = new System.Drawing.Point(659, 60);
            this.btnMap.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnMap.Name = "btnMap";
            this.btnMap.Size = new System.Drawing.Size(160, 28);
            this.btnMap.TabIndex = 26;
            this.btnMap.Text = "Посмотреть на карте";
            this.btnMap.Click += new System.EventHandler(this.btnMap_Click);
            // 
            // btnEditND_Adres
            // 
            this.btnEditND_Adres.Location = new System.Drawing.Point(73, 258);
            this.btnEditND_Adres.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnEditND_Adres.Name = "btnEditND_Adres";
            this.btnEditND_Adres.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditND_Adres.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btnEditND_Adres.Size = new System.Drawing.Size(745, 22);
            this.btnEditND_Adres.TabIndex = 11;
            this.btnEditND_Adres.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditND_Adres_ButtonClick);
            // 
            // cmbND_Podrazdelenie
            // 
            this.cmbND_Podrazdelenie.Location = new System.Drawing.Point(579, 160);
            this.cmbND_Podrazdelenie.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbND_Podrazdelenie.Name = "cmbND_Podrazdelenie";
            this.cmbND_Podrazdelenie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cmbND_Podrazdelenie.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbND_Podrazdelenie.Size = new System.Drawing.Size(240, 22);
            this.cmbND_Podrazdelenie.TabIndex = 8;
            this.cmbND_Podrazdelenie.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbND_Podrazdelenie_ButtonClick);
            // 
            // cmbND_MOL
            // 
            this.cmbND_MOL.Location = new System.Drawing.Point(579, 192);
            this.cmbND_MOL.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbND_MOL.Name = "cmbND_MOL";
            this.cmbND_MOL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cmbND_MOL.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbND_MOL.Size = new System.Drawing.Size(240, 22);
            this.cmbND_MOL.TabIndex = 9;
            this.cmbND_MOL.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbND_MOL_ButtonClick);
            // 
            // cmbND_PravoIspolz
            // 
            this.cmbND_PravoIspolz.Location = new System.Drawing.Point(179, 192);
            this.cmbND_PravoIspolz.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbND_PravoIspolz.Name = "cmbND_PravoIspolz";
            this.cmbND_PravoIspolz.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cmbND_PravoIspolz.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbND_PravoIspolz.Size = new System.Drawing.Size(240, 22);
            this.cmbND_PravoIspolz.TabIndex = 5;
            this.cmbND_PravoIspolz.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbND_PravoIspolz_ButtonClick);
            // 
            // calcND_Area
            // 
            this.calcND_Area.Location = new System.Drawing.Point(579, 96);
            this.calcND_Area.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.calcND_Area.Name = "calcND_Area";
            this.calcND_Area.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcND_Area.Properties.DisplayFormat.FormatString = "0.00";
            this.calcND_Area.Properties.Mask.EditMask = "###########0.00";
            this.calcND_Area.Size = new System.Drawing.Size(125, 22);
            this.calcND_Area.TabIndex = 6;
            // 
            // calcND_SrokIspolz
            // 
            this.calcND_SrokIspolz.Location = new System.Drawing.Point(579, 128);
            this.calcND_SrokIspolz.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.calcND_SrokIspolz.Name = "calcND_SrokIspolz";
            this.calcND_SrokIspolz.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcND_SrokIspolz.Properties.DisplayFormat.FormatString = "0.00";
            this.calcND_SrokIspolz.Properties.Mask.EditMask = "###########0.00";
            this.calcND_SrokIspolz.Size = new System.Drawing.Size(125, 22);
            this.calcND_SrokIspolz.TabIndex = 7;
            // 
            // dateND_DataRegUsticia
            // 
            this.dateND_DataRegUsticia.EditValue = null;
            this.dateND_DataRegUsticia.Location = new System.Drawing.Point(241, 96);
            this.dateND_DataRegUsticia.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dateND_DataRegUsticia.Name = "dateND_DataRegUsticia";
            this.dateND_DataRegUsticia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateND_DataRegUsticia.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateND_DataRegUsticia.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dateND_DataRegUsticia.Size = new System.Drawing.Size(125, 22);
            this.dateND_DataRegUsticia.TabIndex = 4;
            // 
            // dateND_DateVvoda
            // 
            this.dateND_DateVvoda.EditValue = null;
            this.dateND_DateVvoda.Location = new System.Drawing.Point(241, 128);
            this.dateND_DateVvoda.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dateND_DateVvoda.Name = "dateND_DateVvoda";
            this.dateND_DateVvoda.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateND_DateVvoda.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateND_DateVvoda.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dateND_DateVvoda.Size = new System.Drawing.Size(125, 22);
            this.dateND_DateVvoda.TabIndex = 2;
            // 
            // dateND_DateIspolz
            // 
            this.dateND_DateIspolz.EditValue = null;
            this.dateND_DateIspolz.Location = new System.Drawing.Point(241, 160);
            this.dateND_DateIspolz.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dateND_DateIspolz.Name = "dateND_DateIspolz";
            this.dateND_DateIspolz.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateND_DateIspolz.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateND_DateIspolz.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dateND_DateIspolz.Size = new System.Drawing.Size(125, 22);
            this.dateND_DateIspolz.TabIndex = 3;
            // 
            // txtND_KadastrNumber
            // 
            this.txtND_KadastrNumber.Location = new System.Drawing.Point(579, 32);
            this.txtND_KadastrNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtND_KadastrNumber.Name = "txtND_KadastrNumber";
            this.txtND_KadastrNumber.Properties.Mask.EditMask = "\\d{0,2}:\\d{0,2}:\\d{0,7}:\\d{0,}";
            this.txtND_KadastrNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtND_KadastrNumber.Size = new System.Drawing.Size(240, 22);
            this.txtND_KadastrNumber.TabIndex = 1;
            this.txtND_KadastrNumber.TextChanged += new System.EventHandler(this.txtND_KadastrNumber_TextChanged);
            // 
            // txtND_InventNumber
            // 
            this.txtND_InventNumber.Location = new System.Drawing.Point(179, 32);
            this.txtND_InventNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtND_InventNumber.Name = "txtND_InventNumber";
            this.txtND_InventNumber.Size = new System.Drawing.Size(240, 22);
            this.txtND_InventNumber.TabIndex = 0;
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(19, 196);
            this.labelControl25.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(154, 16);
            this.labelControl25.TabIndex = 10;
            this.labelControl25.Text = "Право использования:";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(459, 164);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(110, 16);
            this.labelControl10.TabIndex = 9;
            this.labelControl10.Text = "Подразделение:";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(535, 196);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(37, 16);
            this.labelControl9.TabIndex = 8;
            this.labelControl9.Text = "МОЛ:";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(19, 262);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(47, 16);
            this.labelControl8.TabIndex = 7;
            this.labelControl8.Text = "Адрес:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(469, 100);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(99, 16);
            this.labelControl7.TabIndex = 6;
            this.labelControl7.Text = "Площадь (м²):";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(429, 132);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(143, 16);
            this.labelControl6.TabIndex = 5;
            this.labelControl6.Text = "Срок службы (мес.):";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(19, 100);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(207, 16);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "Дата регистрации в юстиции:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(19, 164);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(218, 16);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "Дата окончания срока службы:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(19, 132);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(201, 16);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "Дата ввода в эксплуатацию:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(429, 36);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(140, 16);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Кадастровый номер:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(19, 36);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(141, 16);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Инвентарный номер:";
            // 
            // xtraTabPageDvij
            // 
            this.xtraTabPageDvij.Controls.Add(this.labelControl34);
            this.xtraTabPageDvij.Controls.Add(this.labelControl41);
            this.xtraTabPageDvij.Controls.Add(this.txtD_Marka);
            this.xtraTabPageDvij.Controls.Add(this.txtD_Pasport);
            this.xtraTabPageDvij.Controls.Add(this.dateD_DateIzgotov);
            this.xtraTabPageDvij.Controls.Add(this.labelControl40);
            this.xtraTabPageDvij.Controls.Add(this.cmbD_Podrazdelenie);
            this.xtraTabPageDvij.Controls.Add(this.cmbD_MOL);
            this.xtraTabPageDvij.Controls.Add(this.calcD_Kolvo);
            this.xtraTabPageDvij.Controls.Add(this.calcD_SrokIspolz);
            this.xtraTabPageDvij.Controls.Add(this.dateD_DateVvoda);
            this.xtraTabPageDvij.Controls.Add(this.dateD_DateIspolz);
            this.xtraTabPageDvij.Controls.Add(this.txtD_InventNumber);
            this.xtraTabPageDvij.Controls.Add(this.labelControl26);
            this.xtraTabPageDvij.Controls.Add(this.labelControl27);
            this.xtraTabPageDvij.Controls.Add(this.labelControl29);
            this.xtraTabPageDvij.Controls.Add(this.labelControl30);
            this.xtraTabPageDvij.Controls.Add(this.labelControl32);
            this.xtraTabPageDvij.Controls.Add(this.labelControl33);
            this.xtraTabPageDvij.Controls.Add(this.labelControl35);
            this.xtraTabPageDvij.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.xtraTabPageDvij.Name = "xtraTabPageDvij";
            this.xtraTabPageDvij.Size = new System.Drawing.Size(842, 422);
            this.xtraTabPageDvij.Text = "Движимое";
            // 
            // labelControl34
            // 
            this.labelControl34.Location = new System.Drawing.Point(485, 36);
            this.labelControl34.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(49, 16);
            this.labelControl34.TabIndex = 48;
            this.labelControl34.Text = "Марка:";
            // 
            // labelControl41
            // 
            this.labelControl41.Location = new System.Drawing.Point(485, 68);
            this.labelControl41.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl41.Name = "labelControl41";
            this.labelControl41.Size = new System.Drawing.Size(62, 16);
            this.labelControl41.TabIndex = 49;
            this.labelControl41.Text = "Паспорт:";
            // 
            // txtD_Marka
            // 
            this.txtD_Marka.Location = new System.Drawing.Point(579, 32);
            this.txtD_Marka.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtD_Marka.Name = "txtD_Marka";
            this.txtD_Marka.Size = new System.Drawing.Size(240, 22);
            this.txtD_Marka.TabIndex = 1;
            // 
            // txtD_Pasport
            // 
            this.txtD_Pasport.Location = new System.Drawing.Point(579, 64);
            this.txtD_Pasport.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtD_Pasport.Name = "txtD_Pasport";
            this.txtD_Pasport.Size = new System.Drawing.Size(240, 22);
            this.txtD_Pasport.TabIndex = 5;
            // 
            // dateD_DateIzgotov
            // 
            this.dateD_DateIzgotov.EditValue = null;
            this.dateD_DateIzgotov.Location = new System.Drawing.Point(241, 64);
            this.dateD_DateIzgotov.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dateD_DateIzgotov.Name = "dateD_DateIzgotov";
            this.dateD_DateIzgotov.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateD_DateIzgotov.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateD_DateIzgotov.Size = new System.Drawing.Size(125, 22);
            this.dateD_DateIzgotov.TabIndex = 2;
            // 
            // labelControl40
            // 
            this.labelControl40.Location = new System.Drawing.Point(19, 68);
            this.labelControl40.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl40.Name = "labelControl40";
            this.labelControl40.Size = new System.Drawing.Size(136, 16);
            this.labelControl40.TabIndex = 47;
            this.labelControl40.Text = "Дата изготовления:";
            // 
            // cmbD_Podrazdelenie
            // 
            this.cmbD_Podrazdelenie.Location = new System.Drawing.Point(579, 160);
            this.cmbD_Podrazdelenie.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbD_Podrazdelenie.Name = "cmbD_Podrazdelenie";
            this.cmbD_Podrazdelenie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cmbD_Podrazdelenie.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbD_Podrazdelenie.Size = new System.Drawing.Size(240, 22);
            this.cmbD_Podrazdelenie.TabIndex = 8;
            this.cmbD_Podrazdelenie.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbD_Podrazdelenie_ButtonClick);
            // 
            // cmbD_MOL
            // 
            this.cmbD_MOL.Location = new System.Drawing.Point(579, 192);
            this.cmbD_MOL.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbD_MOL.Name = "cmbD_MOL";
            this.cmbD_MOL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cmbD_MOL.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbD_MOL.Size = new System.Drawing.Size(240, 22);
            this.cmbD_MOL.TabIndex = 9;
            this.cmbD_MOL.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbD_MOL_ButtonClick);
            // 
            // calcD_Kolvo
            // 
            this.calcD_Kolvo.Location = new System.Drawing.Point(579, 96);
            this.calcD_Kolvo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.calcD_Kolvo.Name = "calcD_Kolvo";
            this.calcD_Kolvo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcD_Kolvo.Size = new System.Drawing.Size(125, 22);
            this.calcD_Kolvo.TabIndex = 6;
            // 
            // calcD_SrokIspolz
            // 
            this.calcD_SrokIspolz.Location = new System.Drawing.Point(579, 128);
            this.calcD_SrokIspolz.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.calcD_SrokIspolz.Name = "calcD_SrokIspolz";
            this.calcD_SrokIspolz.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcD_SrokIspolz.Size = new System.Drawing.Size(125, 22);
            this.calcD_SrokIspolz.TabIndex = 7;
            // 
            // dateD_DateVvoda
            // 
            this.dateD_DateVvoda.EditValue = null;
            this.dateD_DateVvoda.Location = new System.Drawing.Point(241, 96);
            this.dateD_DateVvoda.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dateD_DateVvoda.Name = "dateD_DateVvoda";
            this.dateD_DateVvoda.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateD_DateVvoda.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateD_DateVvoda.Size = new System.Drawing.Size(125, 22);
            this.dateD_DateVvoda.TabIndex = 3;
            // 
            // dateD_DateIspolz
            // 
            this.dateD_DateIspolz.EditValue = null;
            this.dateD_DateIspolz.Location = new System.Drawing.Point(241, 128);
            this.dateD_DateIspolz.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dateD_DateIspolz.Name = "dateD_DateIspolz";
            this.dateD_DateIspolz.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateD_DateIspolz.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateD_DateIspolz.Size = new System.Drawing.Size(125, 22);
            this.dateD_DateIspolz.TabIndex = 4;
            // 
            // txtD_InventNumber
            // 
            this.txtD_InventNumber.Location = new System.Drawing.Point(179, 32);
            this.txtD_InventNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtD_InventNumber.Name = "txtD_InventNumber";
            this.txtD_InventNumber.Size = new System.Drawing.Size(240, 22);
            this.txtD_InventNumber.TabIndex = 0;
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(459, 164);
            this.labelControl26.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(110, 16);
            this.labelControl26.TabIndex = 33;
            this.labelControl26.Text = "Подразделение:";
            // 
            // labelControl27
            // 
            this.labelControl27.Location = new System.Drawing.Point(535, 196);
            this.labelControl27.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(37, 16);
            this.labelControl27.TabIndex = 32;
            this.labelControl27.Text = "МОЛ:";
            // 
            // labelControl29
            // 
            this.labelControl29.Location = new System.Drawing.Point(485, 100);
            this.labelControl29.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(85, 16);
            this.labelControl29.TabIndex = 30;
            this.labelControl29.Text = "Количество:";
            // 
            // labelControl30
            // 
            this.labelControl30.Location = new System.Drawing.Point(433, 132);
            this.labelControl30.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(143, 16);
            this.labelControl30.TabIndex = 29;
            this.labelControl30.Text = "Срок службы (мес.):";
            // 
            // labelControl32
            // 
            this.labelControl32.Location = new System.Drawing.Point(19, 132);
            this.labelControl32.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(218, 16);
            this.labelControl32.TabIndex = 27;
            this.labelControl32.Text = "Дата окончания срока службы:";
            // 
            // labelControl33
            // 
            this.labelControl33.Location = new System.Drawing.Point(19, 100);
            this.labelControl33.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(201, 16);
            this.labelControl33.TabIndex = 26;
            this.labelControl33.Text = "Дата ввода в эксплуатацию:";
            // 
            // labelControl35
            // 
            this.labelControl35.Location = new System.Drawing.Point(19, 36);
            this.labelControl35.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(141, 16);
            this.labelControl35.TabIndex = 24;
            this.labelControl35.Text = "Инвентарный номер:";
            // 
            // xtraTabPageOrg
            // 
            this.xtraTabPageOrg.Controls.Add(this.labelControl43);
            this.xtraTabPageOrg.Controls.Add(this.txtO_OPF);
            this.xtraTabPageOrg.Controls.Add(this.dateO_RegTime);
            this.xtraTabPageOrg.Controls.Add(this.labelControl47);
            this.xtraTabPageOrg.Controls.Add(this.btnEditO_DocOsnovanie);
            this.xtraTabPageOrg.Controls.Add(this.labelControl46);
            this.xtraTabPageOrg.Controls.Add(this.labelControl45);
            this.xtraTabPageOrg.Controls.Add(this.labelControl44);
            this.xtraTabPageOrg.Controls.Add(this.txtO_Adres);
            this.xtraTabPageOrg.Controls.Add(this.txtO_RegNum);
            this.xtraTabPageOrg.Controls.Add(this.labelControl36);
            this.xtraTabPageOrg.Controls.Add(this.cmbO_Kontragent);
            this.xtraTabPageOrg.Controls.Add(this.labelControl37);
            this.xtraTabPageOrg.Controls.Add(this.calcO_UstFond);
            this.xtraTabPageOrg.Controls.Add(this.labelControl38);
            this.xtraTabPageOrg.Controls.Add(this.calcO_Chislennost);
            this.xtraTabPageOrg.Controls.Add(this.labelControl39);
            this.xtraTabPageOrg.Controls.Add(this.calcO_DolyaMO);
            this.xtraTabPageOrg.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.xtraTabPageOrg.Name = "xtraTabPageOrg";
            this.xtraTabPageOrg.Size = new System.Drawing.Size(842, 422);
            this.xtraTabPageOrg.Text = "Организация";
            // 
            // labelControl43
            // 
            this.labelControl43.Location = new System.Drawing.Point(504, 31);
            this.labelControl43.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl43.Name = "labelControl43";
            this.labelControl43.Size = new System.Drawing.Size(238, 16);
            this.labelControl43.TabIndex = 60;
            this.labelControl43.Text = "Организационно-правовая форма:";
            // 
            // txtO_OPF
            // 
            this.txtO_OPF.Location = new System.Drawing.Point(745, 27);
            this.txtO_OPF.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtO_OPF.Name = "txtO_OPF";
            this.txtO_OPF.Size = new System.Drawing.Size(73, 22);
            this.txtO_OPF.TabIndex = 59;
            // 
            // dateO_RegTime
            // 
            this.dateO_RegTime.EditValue = null;
            this.dateO_RegTime.Location = new System.Drawing.Point(441, 123);
            this.dateO_RegTime.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dateO_RegTime.Name = "dateO_RegTime";
            this.dateO_RegTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateO_RegTime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateO_RegTime.Size = new System.Drawing.Size(125, 22);
            this.dateO_RegTime.TabIndex = 58;
            // 
            // labelControl47
            // 
            this.labelControl47.Location = new System.Drawing.Point(29, 127);
            this.labelControl47.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl47.Name = "labelControl47";
            this.labelControl47.Size = new System.Drawing.Size(240, 16);
            this.labelControl47.TabIndex = 57;
            this.labelControl47.Text = "Государственная регистрация  №:";
            // 
            // btnEditO_DocOsnovanie
            // 
            this.btnEditO_DocOsnovanie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditO_DocOsnovanie.Location = new System.Drawing.Point(15, 309);
            this.btnEditO_DocOsnovanie.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnEditO_DocOsnovanie.Name = "btnEditO_DocOsnovanie";
            this.btnEditO_DocOsnovanie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditO_DocOsnovanie.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btnEditO_DocOsnovanie.Size = new System.Drawing.Size(804, 22);
            this.btnEditO_DocOsnovanie.TabIndex = 56;
            this.btnEditO_DocOsnovanie.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditO_DocOsnovanie_ButtonClick);
            // 
            // labelControl46
            // 
            this.labelControl46.Location = new System.Drawing.Point(15, 288);
            this.labelControl46.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl46.Name = "labelControl46";
            this.labelControl46.Size = new System.Drawing.Size(359, 16);
            this.labelControl46.TabIndex = 55;
            this.labelControl46.Text = "Документ-основание создания юридического лица:";
            // 
            // labelControl45
            // 
            this.labelControl45.Location = new System.Drawing.Point(412, 127);
            this.labelControl45.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl45.Name = "labelControl45";
            this.labelControl45.Size = new System.Drawing.Size(21, 16);
            this.labelControl45.TabIndex = 54;
            this.labelControl45.Text = "от:";
            // 
            // labelControl44
            // 
            this.labelControl44.Location = new System.Drawing.Point(15, 228);
            this.labelControl44.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl44.Name = "labelControl44";
            this.labelControl44.Size = new System.Drawing.Size(130, 16);
            this.labelControl44.TabIndex = 52;
            this.labelControl44.Text = "Местонахождение:";
            // 
            // txtO_Adres
            // 
            this.txtO_Adres.Location = new System.Drawing.Point(153, 224);
            this.txtO_Adres.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtO_Adres.Name = "txtO_Adres";
            this.txtO_Adres.Size = new System.Drawing.Size(665, 22);
            this.txtO_Adres.TabIndex = 51;
            // 
            // txtO_RegNum
            // 
            this.txtO_RegNum.Location = new System.Drawing.Point(279, 123);
            this.txtO_RegNum.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtO_RegNum.Name = "txtO_RegNum";
            this.txtO_RegNum.Size = new System.Drawing.Size(125, 22);
            this.txtO_RegNum.TabIndex = 49;
            // 
            // labelControl36
            // 
            this.labelControl36.Location = new System.Drawing.Point(29, 31);
            this.labelControl36.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Size = new System.Drawing.Size(246, 16);
            this.labelControl36.TabIndex = 28;
            this.labelControl36.Text = "Доля МО в уставном капитале (%):";
            // 
            // cmbO_Kontragent
            // 
            this.cmbO_Kontragent.Location = new System.Drawing.Point(153, 256);
            this.cmbO_Kontragent.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbO_Kontragent.Name = "cmbO_Kontragent";
            this.cmbO_Kontragent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cmbO_Kontragent.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbO_Kontragent.Size = new System.Drawing.Size(665, 22);
            this.cmbO_Kontragent.TabIndex = 3;
            this.cmbO_Kontragent.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbO_Kontragent_ButtonClick);
            // 
            // labelControl37
            // 
            this.labelControl37.Location = new System.Drawing.Point(29, 63);
            this.labelControl37.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl37.Name = "labelControl37";
            this.labelControl37.Size = new System.Drawing.Size(210, 16);
            this.labelControl37.TabIndex = 29;
            this.labelControl37.Text = "Среднсписочная численность:";
            // 
            // calcO_UstFond
            // 
            this.calcO_UstFond.Location = new System.Drawing.Point(279, 91);
            this.calcO_UstFond.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.calcO_UstFond.Name = "calcO_UstFond";
            this.calcO_UstFond.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcO_UstFond.Size = new System.Drawing.Size(125, 22);
            this.calcO_UstFond.TabIndex = 2;
            // 
            // labelControl38
            // 
            this.labelControl38.Location = new System.Drawing.Point(29, 95);
            this.labelControl38.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl38.Name = "labelControl38";
            this.labelControl38.Size = new System.Drawing.Size(176, 16);
            this.labelControl38.TabIndex = 30;
            this.labelControl38.Text = "Размер уставного фонда:";
            // 
            // calcO_Chislennost
            // 
            this.calcO_Chislennost.Location = new System.Drawing.Point(279, 59);
            this.calcO_Chislennost.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.calcO_Chislennost.Name = "calcO_Chislennost";
            this.calcO_Chislennost.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcO_Chislennost.Size = new System.Drawing.Size(125, 22);
            this.calcO_Chislennost.TabIndex = 1;
            // 
            // labelControl39
            // 
            this.labelControl39.Location = new System.Drawing.Point(52, 260);
            this.labelControl39.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl39.Name = "labelControl39";
            this.labelControl39.Size = new System.Drawing.Size(94, 16);
            this.labelControl39.TabIndex = 31;
            this.labelControl39.Text = "Организация:";
            // 
            // calcO_DolyaMO
            // 
            this.calcO_DolyaMO.Location = new System.Drawing.Point(279, 27);
            this.calcO_DolyaMO.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.calcO_DolyaMO.Name = "calcO_DolyaMO";
            this.calcO_DolyaMO.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcO_DolyaMO.Size = new System.Drawing.Size(125, 22);
            this.calcO_DolyaMO.TabIndex = 0;
            this.calcO_DolyaMO.Validated += new System.EventHandler(this.calcO_DolyaMO_Validated);
            // 
            // xtraTabPageDocuments
            // 
            this.xtraTabPageDocuments.Controls.Add(this.btnDocImuOutDelete);
            this.xtraTabPageDocuments.Controls.Add(this.btnDocImuOutEdit);
            this.xtraTabPageDocuments.Controls.Add(this.btnDocImuOutAdd);
            this.xtraTabPageDocuments.Controls.Add(this.btnDocImuInDelete);
            this.xtraTabPageDocuments.Controls.Add(this.btnDocImuInEdit);
            this.xtraTabPageDocuments.Controls.Add(this.btnDocImuInAdd);
            this.xtraTabPageDocuments.Controls.Add(this.btnDocImuChangeDelete);
            this.xtraTabPageDocuments.Controls.Add(this.btnDocImuChangeEdit);
            this.xtraTabPageDocuments.Controls.Add(this.btnDocImuChangeAdd);
            this.xtraTabPageDocuments.Controls.Add(this.labelControl24);
            this.xtraTabPageDocuments.Controls.Add(this.labelControl23);
            this.xtraTabPageDocuments.Controls.Add(this.gridControlDocImuOut);
            this.xtraTabPageDocuments.Controls.Add(this.gridControlDocImuChange);
            this.xtraTabPageDocuments.Controls.Add(this.labelControl22);
            this.xtraTabPageDocuments.Controls.Add(this.gridControlDocImuIn);
            this.xtraTabPageDocuments.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.xtraTabPageDocuments.Name = "xtraTabPageDocuments";
            this.xtraTabPageDocuments.Size = new System.Drawing.Size(842, 422);
            this.xtraTabPageDocuments.Text = "Документы";
            // 
            // btnDocImuOutDelete
            // 
            this.btnDocImuOutDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDocImuOutDelete.ImageOptions.ImageIndex = 3;
            this.btnDocImuOutDelete.ImageOptions.ImageList = this.imageCollection1;
            this.btnDocImuOutDelete.Location = new System.Drawing.Point(805, 332);
            this.btnDocImuOutDelete.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnDocImuOutDelete.Name = "btnDocImuOutDelete";
            this.btnDocImuOutDelete.Size = new System.Drawing.Size(32, 27);
            this.btnDocImuOutDelete.TabIndex = 19;
            this.btnDocImuOutDelete.Text = "Удалить документ Изменения";
            this.btnDocImuOutDelete.Click += new System.EventHandler(this.btnDocImuOutDelete_Click);
            // 
            // btnDocImuOutEdit
            // 
            this.btnDocImuOutEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDocImuOutEdit.ImageOptions.ImageIndex = 2;
            this.btnDocImuOutEdit.ImageOptions.ImageList = this.imageCollection1;
            this.btnDocImuOutEdit.Location = new System.Drawing.Point(805, 304);
            this.btnDocImuOutEdit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnDocImuOutEdit.Name = "btnDocImuOutEdit";
            this.btnDocImuOutEdit.Size = new System.Drawing.Size(32, 27);
            this.btnDocImuOutEdit.TabIndex = 18;
            this.btnDocImuOutEdit.Text = "Редактировать документ Изменения";
            this.btnDocImuOutEdit.Click += new System.EventHandler(this.btnDocImuOutEdit_Click);
            // 
            // btnDocImuOutAdd
            // 
            this.btnDocImuOutAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDocImuOutAdd.ImageOptions.ImageIndex = 1;
            this.btnDocImuOutAdd.ImageOptions.ImageList = this.imageCollection1;
            this.btnDocImuOutAdd.Location = new System.Drawing.Point(805, 276);
            this.btnDocImuOutAdd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnDocImuOutAdd.Name = "btnDocImuOutAdd";
            this.btnDocImuOutAdd.Size = new System.Drawing.Size(32, 27);
            this.btnDocImuOutAdd.TabIndex = 17;
            this.btnDocImuOutAdd.Text = "Добавить документ Изменения";
            this.btnDocImuOutAdd.Click += new System.EventHandler(this.btnDocImuOutAdd_Click);
            // 
            // btnDocImuInDelete
            // 
            this.btnDocImuInDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDocImuInDelete.ImageOptions.ImageIndex = 3;
            this.btnDocImuInDelete.ImageOptions.ImageList = this.imageCollection1;
            this.btnDocImuInDelete.Location = new System.Drawing.Point(805, 71);
            this.btnDocImuInDelete.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnDocImuInDelete.Name = "btnDocImuInDelete";
            this.btnDocImuInDelete.Size = new System.Drawing.Size(32, 27);
            this.btnDocImuInDelete.TabIndex = 16;
            this.btnDocImuInDelete.Text = "Удалить документ Изменения";
            this.btnDocImuInDelete.Click += new System.EventHandler(this.btnDocImuInDelete_Click);
            // 
            // btnDocImuInEdit
            // 
            this.btnDocImuInEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDocImuInEdit.ImageOptions.ImageIndex = 2;
            this.btnDocImuInEdit.ImageOptions.ImageList = this.imageCollection1;
            this.btnDocImuInEdit.Location = new System.Drawing.Point(805, 43);
            this.btnDocImuInEdit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnDocImuInEdit.Name = "btnDocImuInEdit";
            this.btnDocImuInEdit.Size = new System.Drawing.Size(32, 27);
            this.btnDocImuInEdit.TabIndex = 15;
            this.btnDocImuInEdit.Text = "Редактировать документ Изменения";
            this.btnDocImuInEdit.Click += new System.EventHandler(this.btnDocImuInEdit_Click);
            // 
            // btnDocImuInAdd
            // 
            this.btnDocImuInAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDocImuInAdd.ImageOptions.ImageIndex = 1;
            this.btnDocImuInAdd.ImageOptions.ImageList = this.imageCollection1;
            this.btnDocImuInAdd.Location = new System.Drawing.Point(805, 15);
            this.btnDocImuInAdd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnDocImuInAdd.Name = "btnDocImuInAdd";
            this.btnDocImuInAdd.Size = new System.Drawing.Size(32, 27);
            this.btnDocImuInAdd.TabIndex = 14;
            this.btnDocImuInAdd.Text = "Добавить документ Изменения";
            this.btnDocImuInAdd.Click += new System.EventHandler(this.btnDocImuInAdd_Click);
            // 
            // btnDocImuChangeDelete
            // 
            this.btnDocImuChangeDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDocImuChangeDelete.ImageOptions.ImageIndex = 3;
            this.btnDocImuChangeDelete.ImageOptions.ImageList = this.imageCollection1;
            this.btnDocImuChangeDelete.Location = new System.Drawing.Point(805, 194);
            this.btnDocImuChangeDelete.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnDocImuChangeDelete.Name = "btnDocImuChangeDelete";
            this.btnDocImuChangeDelete.Size = new System.Drawing.Size(32, 27);
            this.btnDocImuChangeDelete.TabIndex = 13;
            this.btnDocImuChangeDelete.Text = "Удалить документ Изменения";
            this.btnDocImuChangeDelete.Click += new System.EventHandler(this.btnDocImuChangeDelete_Click);
            // 
            // btnDocImuChangeEdit
            // 
            this.btnDocImuChangeEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDocImuChangeEdit.ImageOptions.ImageIndex = 2;
            this.btnDocImuChangeEdit.ImageOptions.ImageList = this.imageCollection1;
            this.btnDocImuChangeEdit.Location = new System.Drawing.Point(805, 166);
            this.btnDocImuChangeEdit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnDocImuChangeEdit.Name = "btnDocImuChangeEdit";
            this.btnDocImuChangeEdit.Size = new System.Drawing.Size(32, 27);
            this.btnDocImuChangeEdit.TabIndex = 12;
            this.btnDocImuChangeEdit.Text = "Редактировать документ Изменения";
            this.btnDocImuChangeEdit.Click += new System.EventHandler(this.btnDocImuChangeEdit_Click);
            // 
            // btnDocImuChangeAdd
            // 
            this.btnDocImuChangeAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDocImuChangeAdd.ImageOptions.ImageIndex = 1;
            this.btnDocImuChangeAdd.ImageOptions.ImageList = this.imageCollection1;
            this.btnDocImuChangeAdd.Location = new System.Drawing.Point(805, 138);
            this.btnDocImuChangeAdd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnDocImuChangeAdd.Name = "btnDocImuChangeAdd";
            this.btnDocImuChangeAdd.Size = new System.Drawing.Size(32, 27);
            this.btnDocImuChangeAdd.TabIndex = 11;
            this.btnDocImuChangeAdd.Text = "Добавить документ Изменения";
            this.btnDocImuChangeAdd.Click += new System.EventHandler(this.btnDocImuChangeAdd_Click);
            // 
            // labelControl24
            // 
            this.labelControl24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl24.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl24.Appearance.Options.UseFont = true;
            this.labelControl24.Location = new System.Drawing.Point(15, 238);
            this.labelControl24.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(196, 13);
            this.labelControl24.TabIndex = 10;
            this.labelControl24.Text = "Документы Выбытия из Реестра:";
            // 
            // labelControl23
            // 
            this.labelControl23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl23.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl23.Appearance.Options.UseFont = true;
            this.labelControl23.Location = new System.Drawing.Point(13, 114);
            this.labelControl23.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(262, 13);
            this.labelControl23.TabIndex = 9;
            this.labelControl23.Text = "Документы Изменения Реестровых записей:";
            // 
            // gridControlDocImuOut
            // 
            this.gridControlDocImuOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlDocImuOut.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridControlDocImuOut.Location = new System.Drawing.Point(4, 276);
            this.gridControlDocImuOut.MainView = this.gridViewDocImuOut;
            this.gridControlDocImuOut.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridControlDocImuOut.Name = "gridControlDocImuOut";
            this.gridControlDocImuOut.Size = new System.Drawing.Size(795, 92);
            this.gridControlDocImuOut.TabIndex = 8;
            this.gridControlDocImuOut.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDocImuOut});
            // 
            // gridViewDocImuOut
            // 
            this.gridViewDocImuOut.DetailHeight = 431;
            this.gridViewDocImuOut.GridControl = this.gridControlDocImuOut;
            this.gridViewDocImuOut.Name = "gridViewDocImuOut";
            this.gridViewDocImuOut.OptionsBehavior.Editable = false;
            this.gridViewDocImuOut.OptionsView.ShowGroupPanel = false;
            // 
            // gridControlDocImuChange
            // 
            this.gridControlDocImuChange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlDocImuChange.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridControlDocImuChange.Location = new System.Drawing.Point(4, 138);
            this.gridControlDocImuChange.MainView = this.gridViewDocImuChange;
            this.gridControlDocImuChange.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridControlDocImuChange.Name = "gridControlDocImuChange";
            this.gridControlDocImuChange.Size = new System.Drawing.Size(795, 92);
            this.gridControlDocImuChange.TabIndex = 7;
            this.gridControlDocImuChange.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDocImuChange});
            // 
            // gridViewDocImuChange
            // 
            this.gridViewDocImuChange.DetailHeight = 431;
            this.gridViewDocImuChange.GridControl = this.gridControlDocImuChange;
            this.gridViewDocImuChange.Name = "gridViewDocImuChange";
            this.gridViewDocImuChange.OptionsBehavior.Editable = false;
            this.gridViewDocImuChange.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl22
            // 
            this.labelControl22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl22.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl22.Appearance.Options.UseFont = true;
            this.labelControl22.Location = new System.Drawing.Point(16, -25);
            this.labelControl22.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(206, 13);
            this.labelControl22.TabIndex = 3;
            this.labelControl22.Text = "Документы Поступления в Реестр:";
            // 
            // gridControlDocImuIn
            // 
            this.gridControlDocImuIn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlDocImuIn.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridControlDocImuIn.Location = new System.Drawing.Point(4, 15);
            this.gridControlDocImuIn.MainView = this.gridViewDocImuIn;
            this.gridControlDocImuIn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridControlDocImuIn.Name = "gridControlDocImuIn";
            this.gridControlDocImuIn.Size = new System.Drawing.Size(795, 92);
            this.gridControlDocImuIn.TabIndex = 0;
            this.gridControlDocImuIn.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDocImuIn});
            // 
            // gridViewDocImuIn
            // 
            this.gridViewDocImuIn.DetailHeight = 431;
            this.gridViewDocImuIn.GridControl = this.gridControlDocImuIn;
            this.gridViewDocImuIn.Name = "gridViewDocImuIn";
            this.gridViewDocImuIn.OptionsBehavior.Editable = false;
            this.gridViewDocImuIn.OptionsView.ShowGroupPanel = false;
            // 
            // cmbTypeReestr
            // 
            this.cmbTypeReestr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTypeReestr.Location = new System.Drawing.Point(632, 6);
            this.cmbTypeReestr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbTypeReestr.Name = "cmbTypeReestr";
            this.cmbTypeReestr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTypeReestr.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbTypeReestr.Size = new System.Drawing.Size(208, 22);
            this.cmbTypeReestr.TabIndex = 20;
            // 
            // cmbPodRazdelImu
            // 
            this.cmbPodRazdelImu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPodRazdelImu.Location = new System.Drawing.Point(632, 36);
            this.cmbPodRazdelImu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbPodRazdelImu.Name = "cmbPodRazdelImu";
            this.cmbPodRazdelImu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPodRazdelImu.Properties.DropDownRows = 20;
            this.cmbPodRazdelImu.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbPodRazdelImu.Size = new System.Drawing.Size(208, 22);
            this.cmbPodRazdelImu.TabIndex = 19;
            // 
            // labelControl20
            // 
            this.labelControl20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl20.Location = new System.Drawing.Point(536, 10);
            this.labelControl20.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(91, 16);
            this.labelControl20.TabIndex = 17;
            this.labelControl20.Text = "Тип реестра:";
            // 
            // labelControl19
            // 
            this.labelControl19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl19.Location = new System.Drawing.Point(544, 39);
            this.labelControl19.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(78, 16);
            this.labelControl19.TabIndex = 16;
            this.labelControl19.Text = "Подраздел:";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(161, 36);
            this.txtName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(367, 22);
            this.txtName.TabIndex = 5;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(17, 39);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(104, 16);
            this.labelControl11.TabIndex = 0;
            this.labelControl11.Text = "Наименование:";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(17, 10);
            this.labelControl21.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(135, 16);
            this.labelControl21.TabIndex = 18;
            this.labelControl21.Text = "Балансодержатель:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(621, 554);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "Отмена";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(729, 554);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.TabIndex = 25;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cmbBalansoderjatel
            // 
            this.cmbBalansoderjatel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBalansoderjatel.Location = new System.Drawing.Point(161, 6);
            this.cmbBalansoderjatel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbBalansoderjatel.Name = "cmbBalansoderjatel";
            this.cmbBalansoderjatel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.cmbBalansoderjatel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbBalansoderjatel.Size = new System.Drawing.Size(367, 22);
            this.cmbBalansoderjatel.TabIndex = 21;
            this.cmbBalansoderjatel.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbBalansoderjatel_ButtonClick);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // txtOKOF
            // 
            this.txtOKOF.Location = new System.Drawing.Point(633, 106);
            this.txtOKOF.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtOKOF.Name = "txtOKOF";
            this.txtOKOF.Size = new System.Drawing.Size(188, 22);
            this.txtOKOF.TabIndex = 27;
            // 
            // labelControl49
            // 
            this.labelControl49.Location = new System.Drawing.Point(575, 109);
            this.labelControl49.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl49.Name = "labelControl49";
            this.labelControl49.Size = new System.Drawing.Size(45, 16);
            this.labelControl49.TabIndex = 26;
            this.labelControl49.Text = "ОКОФ:";
            // 
            // formEdit_Imu
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(845, 597);
            this.Controls.Add(this.cmbTypeReestr);
            this.Controls.Add(this.cmbBalansoderjatel);
            this.Controls.Add(this.labelControl20);
            this.Controls.Add(this.cmbPodRazdelImu);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.labelControl19);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.labelControl21);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labelControl11);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MinimumSize = new System.Drawing.Size(650, 500);
            this.Name = "formEdit_Imu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Имущество";
            this.Load += new System.EventHandler(this.formEdit_Imu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPageGeneral.ResumeLayout(false);
            this.xtraTabPageGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calcDepreciation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEditUnitCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOsnovaniePriobr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObremenenie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSvedeniya.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateReestrOut.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateReestrOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoFullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcCenaOstat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcCenaBalans.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcCenaKadastr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateReestrIn.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateReestrIn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumReestr.Properties)).EndInit();
            this.xtraTabPageNeDvij.ResumeLayout(false);
            this.xtraTabPageNeDvij.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateND_DateIzgotov.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateND_DateIzgotov.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditND_Adres.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbND_Podrazdelenie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbND_MOL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbND_PravoIspolz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcND_Area.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcND_SrokIspolz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateND_DataRegUsticia.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateND_DataRegUsticia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateND_DateVvoda.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateND_DateVvoda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateND_DateIspolz.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateND_DateIspolz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtND_KadastrNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtND_InventNumber.Properties)).EndInit();
            this.xtraTabPageDvij.ResumeLayout(false);
            this.xtraTabPageDvij.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtD_Marka.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD_Pasport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateD_DateIzgotov.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateD_DateIzgotov.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbD_Podrazdelenie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbD_MOL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcD_Kolvo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcD_SrokIspolz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateD_DateVvoda.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateD_DateVvoda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateD_DateIspolz.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateD_DateIspolz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD_InventNumber.Properties)).EndInit();
            this.xtraTabPageOrg.ResumeLayout(false);
            this.xtraTabPageOrg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtO_OPF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateO_RegTime.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateO_RegTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditO_DocOsnovanie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtO_Adres.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtO_RegNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbO_Kontragent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcO_UstFond.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcO_Chislennost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcO_DolyaMO.Properties)).EndInit();
            this.xtraTabPageDocuments.ResumeLayout(false);
            this.xtraTabPageDocuments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDocImuOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDocImuOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDocImuChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDocImuChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDocImuIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDocImuIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTypeReestr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPodRazdelImu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBalansoderjatel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOKOF.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
