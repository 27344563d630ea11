namespace DalvoTia
{
    partial class formEdit_Zumo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_Zumo));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textKadnum = new DevExpress.XtraEditors.TextEdit();
            this.dateDate1 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textNum = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.dateCurrent = new DevExpress.XtraEditors.DateEdit();
            this.comboForm = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.comboKatzem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboKatzemKod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboRazr = new DevExpress.XtraEditors.ComboBoxEdit();
            this.memoAdres = new DevExpress.XtraEditors.MemoEdit();
            this.calcZempl = new DevExpress.XtraEditors.CalcEdit();
            this.comboZemedizm = new DevExpress.XtraEditors.ComboBoxEdit();
            this.calcKadstoim = new DevExpress.XtraEditors.CalcEdit();
            this.dateDatestoim = new DevExpress.XtraEditors.DateEdit();
            this.comboStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboFormsob = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.calcStavka = new DevExpress.XtraEditors.CalcEdit();
            this.checkJilstr = new DevExpress.XtraEditors.CheckEdit();
            this.checkIndstr = new DevExpress.XtraEditors.CheckEdit();
            this.textOrname = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.calcOrrast = new DevExpress.XtraEditors.CalcEdit();
            this.comboOredizm = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.comboOrnapr = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.memoOropr = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.textDkk = new DevExpress.XtraEditors.TextEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.gridControlVlad = new DevExpress.XtraGrid.GridControl();
            this.gridViewVlad = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnVladNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnVladStop = new DevExpress.XtraEditors.SimpleButton();
            this.btnVladEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnVladDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnEye = new DevExpress.XtraEditors.CheckButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnHistory = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textKadnum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDate1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDate1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCurrent.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCurrent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboForm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboKatzem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboKatzemKod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRazr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoAdres.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcZempl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboZemedizm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcKadstoim.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDatestoim.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDatestoim.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFormsob.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcStavka.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkJilstr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIndstr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOrname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcOrrast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOredizm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOrnapr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoOropr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDkk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlVlad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewVlad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(296, 47);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(119, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Кадастровый номер";
            // 
            // textKadnum
            // 
            this.textKadnum.Location = new System.Drawing.Point(421, 44);
            this.textKadnum.Name = "textKadnum";
            this.textKadnum.Properties.Mask.EditMask = "\\d{0,2}:\\d{0,2}:\\d{0,7}:\\d{0,}";
            this.textKadnum.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textKadnum.Size = new System.Drawing.Size(181, 20);
            this.textKadnum.TabIndex = 1;
            // 
            // dateDate1
            // 
            this.dateDate1.EditValue = null;
            this.dateDate1.Location = new System.Drawing.Point(171, 83);
            this.dateDate1.Name = "dateDate1";
            this.dateDate1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateDate1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateDate1.Size = new System.Drawing.Size(250, 20);
            this.dateDate1.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 12);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(170, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Карточка земельного участка №";
            // 
            // textNum
            // 
            this.textNum.Enabled = false;
            this.textNum.Location = new System.Drawing.Point(189, 9);
            this.textNum.Name = "textNum";
            this.textNum.Properties.AllowFocused = false;
            this.textNum.Size = new System.Drawing.Size(94, 20);
            this.textNum.TabIndex = 4;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(289, 12);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(26, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Дата";
            // 
            // dateCurrent
            // 
            this.dateCurrent.EditValue = null;
            this.dateCurrent.Location = new System.Drawing.Point(321, 9);
            this.dateCurrent.Name = "dateCurrent";
            this.dateCurrent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateCurrent.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateCurrent.Size = new System.Drawing.Size(100, 20);
            this.dateCurrent.TabIndex = 6;
            // 
            // comboForm
            // 
            this.comboForm.Location = new System.Drawing.Point(602, 9);
            this.comboForm.Name = "comboForm";
            this.comboForm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.comboForm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboForm.Size = new System.Drawing.Size(250, 20);
            this.comboForm.TabIndex = 7;
            this.comboForm.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboForm_ButtonClick);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(432, 12);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(159, 13);
            this.labelControl4.TabIndex = 8;
            this.labelControl4.Text = "Содержание формы документа";
            // 
            // comboKatzem
            // 
            this.comboKatzem.Location = new System.Drawing.Point(171, 137);
            this.comboKatzem.Name = "comboKatzem";
            this.comboKatzem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.comboKatzem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboKatzem.Size = new System.Drawing.Size(250, 20);
            this.comboKatzem.TabIndex = 10;
            this.comboKatzem.SelectedIndexChanged += new System.EventHandler(this.comboKatzem_SelectedIndexChanged);
            this.comboKatzem.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboKatzem_ButtonClick);
            // 
            // comboKatzemKod
            // 
            this.comboKatzemKod.Location = new System.Drawing.Point(171, 164);
            this.comboKatzemKod.Name = "comboKatzemKod";
            this.comboKatzemKod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.comboKatzemKod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboKatzemKod.Size = new System.Drawing.Size(250, 20);
            this.comboKatzemKod.TabIndex = 11;
            this.comboKatzemKod.SelectedIndexChanged += new System.EventHandler(this.comboKatzemKod_SelectedIndexChanged);
            this.comboKatzemKod.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboKatzemKod_ButtonClick);
            // 
            // comboRazr
            // 
            this.comboRazr.Location = new System.Drawing.Point(171, 191);
            this.comboRazr.Name = "comboRazr";
            this.comboRazr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.comboRazr.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboRazr.Size = new System.Drawing.Size(250, 20);
            this.comboRazr.TabIndex = 12;
            this.comboRazr.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboRazr_ButtonClick);
            // 
            // memoAdres
            // 
            this.memoAdres.Location = new System.Drawing.Point(171, 218);
            this.memoAdres.Name = "memoAdres";
            this.memoAdres.Size = new System.Drawing.Size(250, 68);
            this.memoAdres.TabIndex = 13;
            this.memoAdres.Click += new System.EventHandler(this.memoAdres_Click);
            // 
            // calcZempl
            // 
            this.calcZempl.Location = new System.Drawing.Point(65, 293);
            this.calcZempl.Name = "calcZempl";
            this.calcZempl.Size = new System.Drawing.Size(100, 20);
            this.calcZempl.TabIndex = 14;
            // 
            // comboZemedizm
            // 
            this.comboZemedizm.Location = new System.Drawing.Point(171, 293);
            this.comboZemedizm.Name = "comboZemedizm";
            this.comboZemedizm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.comboZemedizm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboZemedizm.Size = new System.Drawing.Size(250, 20);
            this.comboZemedizm.TabIndex = 15;
            this.comboZemedizm.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboZemedizm_ButtonClick);
            // 
            // calcKadstoim
            // 
            this.calcKadstoim.Location = new System.Drawing.Point(171, 320);
            this.calcKadstoim.Name = "calcKadstoim";
            this.calcKadstoim.Size = new System.Drawing.Size(250, 20);
            this.calcKadstoim.TabIndex = 16;
            // 
            // dateDatestoim
            // 
            this.dateDatestoim.EditValue = null;
            this.dateDatestoim.Location = new System.Drawing.Point(171, 347);
            this.dateDatestoim.Name = "dateDatestoim";
            this.dateDatestoim.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateDatestoim.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateDatestoim.Size = new System.Drawing.Size(250, 20);
            this.dateDatestoim.TabIndex = 17;
            // 
            // comboStatus
            // 
            this.comboStatus.Location = new System.Drawing.Point(171, 110);
            this.comboStatus.Name = "comboStatus";
            this.comboStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.comboStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboStatus.Size = new System.Drawing.Size(250, 20);
            this.comboStatus.TabIndex = 18;
            this.comboStatus.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboStatus_ButtonClick);
            // 
            // comboFormsob
            // 
            this.comboFormsob.Location = new System.Drawing.Point(171, 373);
            this.comboFormsob.Name = "comboFormsob";
            this.comboFormsob.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.comboFormsob.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboFormsob.Size = new System.Drawing.Size(250, 20);
            this.comboFormsob.TabIndex = 19;
            this.comboFormsob.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboFormsob_ButtonClick);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(12, 86);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(130, 13);
            this.labelControl5.TabIndex = 20;
            this.labelControl5.Text = "Дата постановки на учет";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 113);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(82, 13);
            this.labelControl6.TabIndex = 21;
            this.labelControl6.Text = "Статус объекта";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(12, 140);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(92, 13);
            this.labelControl7.TabIndex = 22;
            this.labelControl7.Text = "Категория земель";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(12, 167);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(114, 13);
            this.labelControl8.TabIndex = 23;
            this.labelControl8.Text = "Код категории земель";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(12, 194);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(146, 13);
            this.labelControl9.TabIndex = 24;
            this.labelControl9.Text = "Разрешенное использование";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(12, 220);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(119, 13);
            this.labelControl10.TabIndex = 25;
            this.labelControl10.Text = "Адрес местоположения";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(12, 296);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(47, 13);
            this.labelControl11.TabIndex = 26;
            this.labelControl11.Text = "Площадь";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(12, 323);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(122, 13);
            this.labelControl12.TabIndex = 27;
            this.labelControl12.Text = "Кадастровая стоимость";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(12, 350);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(153, 13);
            this.labelControl13.TabIndex = 28;
            this.labelControl13.Text = "Дата утверждения стоимости";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(12, 376);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(110, 13);
            this.labelControl14.TabIndex = 29;
            this.labelControl14.Text = "Форма собственности";
            // 
            // calcStavka
            // 
            this.calcStavka.Location = new System.Drawing.Point(171, 399);
            this.calcStavka.Name = "calcStavka";
            this.calcStavka.Size = new System.Drawing.Size(250, 20);
            this.calcStavka.TabIndex = 30;
            // 
            // checkJilstr
            // 
            this.checkJilstr.Location = new System.Drawing.Point(10, 425);
            this.checkJilstr.Name = "checkJilstr";
            this.checkJilstr.Properties.Caption = "Жилищное строительство";
            this.checkJilstr.ShowToolTips = false;
            this.checkJilstr.Size = new System.Drawing.Size(355, 19);
            this.checkJilstr.TabIndex = 31;
            // 
            // checkIndstr
            // 
            this.checkIndstr.Location = new System.Drawing.Point(10, 448);
            this.checkIndstr.Name = "checkIndstr";
            this.checkIndstr.Properties.Caption = "Индивидуальное жилищное строительство";
            this.checkIndstr.Size = new System.Drawing.Size(248, 19);
            this.checkIndstr.TabIndex = 32;
            // 
            // textOrname
            // 
            this.textOrname.Location = new System.Drawing.Point(602, 84);
            this.textOrname.Name = "textOrname";
            this.textOrname.Size = new System.Drawing.Size(250, 20);
            this.textOrname.TabIndex = 33;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(441, 86);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(130, 13);
            this.labelControl15.TabIndex = 34;
            this.labelControl15.Text = "Наименование ориентира";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(12, 402);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(92, 13);
            this.labelControl16.TabIndex = 35;
            this.labelControl16.Text = "Налоговая ставка";
            // 
            // calcOrrast
            // 
            this.calcOrrast.Location = new System.Drawing.Point(602, 111);
            this.calcOrrast.Name = "calcOrrast";
            this.calcOrrast.Size = new System.Drawing.Size(93, 20);
            this.calcOrrast.TabIndex = 36;
            // 
            // comboOredizm
            // 
            this.comboOredizm.Location = new System.Drawing.Point(701, 111);
            this.comboOredizm.Name = "comboOredizm";
            this.comboOredizm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.comboOredizm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboOredizm.Size = new System.Drawing.Size(151, 20);
            this.comboOredizm.TabIndex = 37;
            this.comboOredizm.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboOredizm_ButtonClick);
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(441, 113);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(130, 13);
            this.labelControl17.TabIndex = 38;
            this.labelControl17.Text = "Расстояние от ориентира";
            // 
            // comboOrnapr
            // 
            this.comboOrnapr.Location = new System.Drawing.Point(602, 137);
            this.comboOrnapr.Name = "comboOrnapr";
            this.comboOrnapr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.comboOrnapr.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboOrnapr.Size = new System.Drawing.Size(250, 20);
            this.comboOrnapr.TabIndex = 39;
            this.comboOrnapr.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboOrnapr_ButtonClick);
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(441, 140);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(124, 13);
            this.labelControl18.TabIndex = 40;
            this.labelControl18.Text = "Направление ориентира";
            // 
            // memoOropr
            // 
            this.memoOropr.Location = new System.Drawing.Point(602, 164);
            this.memoOropr.Name = "memoOropr";
            this.memoOropr.Size = new System.Drawing.Size(250, 41);
            this.memoOropr.TabIndex = 41;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(441, 167);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(141, 13);
            this.labelControl19.TabIndex = 42;
            this.labelControl19.Text = "Определение от ориентира";
            // 
            // textDkk
            // 
            this.textDkk.Location = new System.Drawing.Point(602, 215);
            this.textDkk.Name = "textDkk";
            this.textDkk.Size = new System.Drawing.Size(250, 20);
            this.textDkk.TabIndex = 43;
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(441, 218);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(97, 13);
            this.labelControl20.TabIndex = 44;
            this.labelControl20.Text = "Положение на ДКК";
            // 
            // gridControlVlad
            // 
            this.gridControlVlad.Location = new System.Drawing.Point(441, 271);
            this.gridControlVlad.MainView = this.gridViewVlad;
            this.gridControlVlad.Name = "gridControlVlad";
            this.gridControlVlad.Size = new System.Drawing.Size(411, 148);
            this.gridControlVlad.TabIndex = 45;
            this.gridControlVlad.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewVlad});
            // 
            // gridViewVlad
            // 
            this.gridViewVlad.GridControl = this.gridControlVlad;
            this.gridViewVlad.Name = "gridViewVlad";
            this.gridViewVlad.OptionsBehavior.Editable = false;
            this.gridViewVlad.OptionsView.ShowGroupPanel = false;
            this.gridViewVlad.DoubleClick += new System.EventHandler(this.gridViewVlad_DoubleClick);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "funnel.png");
            this.imageCollection1.Images.SetKeyName(1, "clipboard--plus.png");
            this.imageCollection1.Images.SetKeyName(2, "clipboard--pencil.png");
            this.imageCollection1.Images.SetKeyName(3, "clipboard--minus.png");
            this.imageCollection1.Images.SetKeyName(4, "Ribbon_Save_16x16.png");
            this.imageCollection1.Images.SetKeyName(5, "cross-script.png");
            this.imageCollection1.Images.SetKeyName(6, "magnifier-left.png");
            this.imageCollection1.Images.SetKeyName(7, "arrow-curve-180-left.png");
            this.imageCollection1.Images.SetKeyName(8, "printer.png");
            this.imageCollection1.Images.SetKeyName(9, "book.png");
            this.imageCollection1.Images.SetKeyName(10, "bookpencil.png");
            this.imageCollection1.Images.SetKeyName(11, "bookopentext.png");
            this.imageCollection1.Images.SetKeyName(12, "report.png");
            this.imageCollection1.Images.SetKeyName(13, "report--pencil.png");
            this.imageCollection1.Images.SetKeyName(14, "notebook--plus.png");
            this.imageCollection1.Images.SetKeyName(15, "notebook--pencil.png");
            this.imageCollection1.Images.SetKeyName(16, "notebook--minus.png");
            this.imageCollection1.Images.SetKeyName(17, "notebooks.png");
            this.imageCollection1.Images.SetKeyName(18, "arrow-180-medium.png");
            this.imageCollection1.Images.SetKeyName(19, "arrow-000-medium.png");
            this.imageCollection1.Images.SetKeyName(20, "printer.png");
            this.imageCollection1.Images.SetKeyName(21, "printer_add.png");
            this.imageCollection1.Images.SetKeyName(22, "cancel.png");
            this.imageCollection1.Images.SetKeyName(23, "eye.png");
            this.imageCollection1.Images.SetKeyName(24, "eye--minus.png");
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(696, 444);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 51;
            this.btnCancel.Text = "Отмена";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(777, 444);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 50;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnVladNew
            // 
            this.btnVladNew.ImageOptions.ImageIndex = 1;
            this.btnVladNew.ImageOptions.ImageList = this.imageCollection1;
            this.btnVladNew.Location = new System.Drawing.Point(441, 250);
            this.btnVladNew.Name = "btnVladNew";
            this.btnVladNew.Size = new System.Drawing.Size(150, 20);
            this.btnVladNew.TabIndex = 46;
            this.btnVladNew.Text = "Регистрация права";
            this.btnVladNew.Click += new System.EventHandler(this.btnVladNew_Click);
            // 
            // btnVladStop
            // 
            this.btnVladStop.ImageOptions.ImageIndex = 3;
            this.btnVladStop.ImageOptions.ImageList = this.imageCollection1;
            this.btnVladStop.Location = new System.Drawing.Point(591, 250);
            this.btnVladStop.Name = "btnVladStop";
            this.btnVladStop.Size = new System.Drawing.Size(152, 20);
            this.btnVladStop.TabIndex = 48;
            this.btnVladStop.Text = "Прекращение владения";
            this.btnVladStop.Click += new System.EventHandler(this.btnVladStop_Click);
            // 
            // btnVladEdit
            // 
            this.btnVladEdit.ImageOptions.ImageIndex = 2;
            this.btnVladEdit.ImageOptions.ImageList = this.imageCollection1;
            this.btnVladEdit.Location = new System.Drawing.Point(807, 250);
            this.btnVladEdit.Name = "btnVladEdit";
            this.btnVladEdit.Size = new System.Drawing.Size(23, 20);
            this.btnVladEdit.TabIndex = 52;
            this.btnVladEdit.Text = "Редактировать";
            this.btnVladEdit.ToolTip = "Редактировать право";
            this.btnVladEdit.Click += new System.EventHandler(this.btnVladEdit_Click);
            // 
            // btnVladDelete
            // 
            this.btnVladDelete.ImageOptions.ImageIndex = 5;
            this.btnVladDelete.ImageOptions.ImageList = this.imageCollection1;
            this.btnVladDelete.Location = new System.Drawing.Point(829, 250);
            this.btnVladDelete.Name = "btnVladDelete";
            this.btnVladDelete.Size = new System.Drawing.Size(23, 20);
            this.btnVladDelete.TabIndex = 53;
            this.btnVladDelete.Text = "Удалить";
            this.btnVladDelete.ToolTip = "Удалить право";
            this.btnVladDelete.Click += new System.EventHandler(this.btnVladDelete_Click_1);
            // 
            // btnEye
            // 
            this.btnEye.ImageOptions.ImageIndex = 23;
            this.btnEye.ImageOptions.ImageList = this.imageCollection1;
            this.btnEye.Location = new System.Drawing.Point(784, 250);
            this.btnEye.Name = "btnEye";
            this.btnEye.Size = new System.Drawing.Size(23, 20);
            this.btnEye.TabIndex = 54;
            this.btnEye.Text = "Показать прекращенные";
            this.btnEye.ToolTip = "Показать прекращенные";
            this.btnEye.CheckedChanged += new System.EventHandler(this.btnEye_CheckedChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPrint.Location = new System.Drawing.Point(615, 444);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 55;
            this.btnPrint.Text = "Печать";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnHistory
            // 
            this.btnHistory.Location = new System.Drawing.Point(534, 444);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(75, 23);
            this.btnHistory.TabIndex = 56;
            this.btnHistory.Text = "История";
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // formEdit_Zumo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(865, 473);
            this.Controls.Add(this.btnHistory);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnEye);
            this.Controls.Add(this.btnVladDelete);
            this.Controls.Add(this.btnVladEdit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnVladStop);
            this.Controls.Add(this.btnVladNew);
            this.Controls.Add(this.gridControlVlad);
            this.Controls.Add(this.labelControl20);
            this.Controls.Add(this.textDkk);
            this.Controls.Add(this.labelControl19);
            this.Controls.Add(this.memoOropr);
            this.Controls.Add(this.labelControl18);
            this.Controls.Add(this.comboOrnapr);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.comboOredizm);
            this.Controls.Add(this.calcOrrast);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.textOrname);
            this.Controls.Add(this.checkIndstr);
            this.Controls.Add(this.checkJilstr);
            this.Controls.Add(this.calcStavka);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.comboFormsob);
            this.Controls.Add(this.comboStatus);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.dateDatestoim);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.calcKadstoim);
            this.Controls.Add(this.textKadnum);
            this.Controls.Add(this.comboZemedizm);
            this.Controls.Add(this.dateDate1);
            this.Controls.Add(this.calcZempl);
            this.Controls.Add(this.textNum);
            this.Controls.Add(this.memoAdres);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.comboRazr);
            this.Controls.Add(this.dateCurrent);
            this.Controls.Add(this.comboKatzemKod);
            this.Controls.Add(this.comboForm);
            this.Controls.Add(this.comboKatzem);
            this.Controls.Add(this.labelControl4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "formEdit_Zumo";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редактирование сведений о земельном участке";
            this.Load += new System.EventHandler(this.formEditZumo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textKadnum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDate1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDate1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCurrent.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCurrent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboForm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboKatzem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboKatzemKod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRazr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoAdres.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcZempl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboZemedizm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcKadstoim.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDatestoim.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDatestoim.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFormsob.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcStavka.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkJilstr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIndstr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOrname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcOrrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOredizm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOrnapr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoOropr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDkk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlVlad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewVlad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textKadnum;
        private DevExpress.XtraEditors.DateEdit dateDate1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textNum;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit dateCurrent;
        private DevExpress.XtraEditors.ComboBoxEdit comboForm;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit comboKatzem;
        private DevExpress.XtraEditors.ComboBoxEdit comboKatzemKod;
        private DevExpress.XtraEditors.ComboBoxEdit comboRazr;
        private DevExpress.XtraEditors.MemoEdit memoAdres;
        private DevExpress.XtraEditors.CalcEdit calcZempl;
        private DevExpress.XtraEditors.ComboBoxEdit comboZemedizm;
        private DevExpress.XtraEditors.CalcEdit calcKadstoim;
        private DevExpress.XtraEditors.DateEdit dateDatestoim;
        private DevExpress.XtraEditors.ComboBoxEdit comboStatus;
        private DevExpress.XtraEditors.ComboBoxEdit comboFormsob;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.CalcEdit calcStavka;
        private DevExpress.XtraEditors.CheckEdit checkJilstr;
        private DevExpress.XtraEditors.CheckEdit checkIndstr;
        private DevExpress.XtraEditors.TextEdit textOrname;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.CalcEdit calcOrrast;
        private DevExpress.XtraEditors.ComboBoxEdit comboOredizm;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.ComboBoxEdit comboOrnapr;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.MemoEdit memoOropr;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit textDkk;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraGrid.GridControl gridControlVlad;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewVlad;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnVladNew;
        private DevExpress.XtraEditors.SimpleButton btnVladStop;
        private DevExpress.XtraEditors.SimpleButton btnVladEdit;
        private DevExpress.XtraEditors.SimpleButton btnVladDelete;
        private DevExpress.XtraEditors.CheckButton btnEye;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnHistory;
    }
}
