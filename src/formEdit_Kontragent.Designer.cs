namespace DalvoTia
{
    partial class formEdit_Kontragent
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_Kontragent));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageInfo = new DevExpress.XtraTab.XtraTabPage();
            this.txtOKOPFName = new DevExpress.XtraEditors.TextEdit();
            this.dateRegTime = new DevExpress.XtraEditors.DateEdit();
            this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl45 = new DevExpress.XtraEditors.LabelControl();
            this.txtRegNum = new DevExpress.XtraEditors.TextEdit();
            this.btnEditOKOPF = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.cmbVidKontragent = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.cmbStatusKontragent = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.txtGbFIO = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtRukDolg = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.txtRukFIO = new DevExpress.XtraEditors.TextEdit();
            this.imgComboTypeKontragent = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.memoComment = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtGbDolg = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtKPP = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtINN = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtRSch = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnEditBank = new DevExpress.XtraEditors.ButtonEdit();
            this.memoFullName = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPageKontakts = new DevExpress.XtraTab.XtraTabPage();
            this.hyperLinkEditEmail = new DevExpress.XtraEditors.HyperLinkEdit();
            this.chkbtnEmailView = new DevExpress.XtraEditors.CheckButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtPhone = new DevExpress.XtraEditors.TextEdit();
            this.memoAdresU = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.memoAdresP = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageDopInfo = new DevExpress.XtraTab.XtraTabPage();
            this.imgComboCategoryKontragent = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.imgComboGroupKontragent = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.panelControlReestr = new DevExpress.XtraEditors.PanelControl();
            this.cmbBalansoderjatel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.cmbIdReestr = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.panelControlBalansoderjatel = new DevExpress.XtraEditors.PanelControl();
            this.cmbOrg = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkFlBalans = new DevExpress.XtraEditors.CheckEdit();
            this.chkFlArendator = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPageInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOKOPFName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRegTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRegTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditOKOPF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVidKontragent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatusKontragent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGbFIO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRukDolg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRukFIO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgComboTypeKontragent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGbDolg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKPP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtINN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRSch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditBank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoFullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            this.xtraTabPageKontakts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoAdresU.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoAdresP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgComboCategoryKontragent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgComboGroupKontragent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlReestr)).BeginInit();
            this.panelControlReestr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBalansoderjatel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIdReestr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlBalansoderjatel)).BeginInit();
            this.panelControlBalansoderjatel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFlBalans.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFlArendator.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(597, 553);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 28);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Отмена";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(692, 553);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 28);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 92);
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageInfo;
            this.xtraTabControl1.Size = new System.Drawing.Size(782, 455);
            this.xtraTabControl1.TabIndex = 192;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageInfo,
            this.xtraTabPageKontakts,
            this.xtraTabPageDopInfo});
            // 
            // xtraTabPageInfo
            // 
            this.xtraTabPageInfo.Controls.Add(this.txtOKOPFName);
            this.xtraTabPageInfo.Controls.Add(this.dateRegTime);
            this.xtraTabPageInfo.Controls.Add(this.labelControl47);
            this.xtraTabPageInfo.Controls.Add(this.labelControl45);
            this.xtraTabPageInfo.Controls.Add(this.txtRegNum);
            this.xtraTabPageInfo.Controls.Add(this.btnEditOKOPF);
            this.xtraTabPageInfo.Controls.Add(this.labelControl23);
            this.xtraTabPageInfo.Controls.Add(this.cmbVidKontragent);
            this.xtraTabPageInfo.Controls.Add(this.labelControl20);
            this.xtraTabPageInfo.Controls.Add(this.cmbStatusKontragent);
            this.xtraTabPageInfo.Controls.Add(this.labelControl18);
            this.xtraTabPageInfo.Controls.Add(this.labelControl16);
            this.xtraTabPageInfo.Controls.Add(this.txtGbFIO);
            this.xtraTabPageInfo.Controls.Add(this.labelControl11);
            this.xtraTabPageInfo.Controls.Add(this.txtRukDolg);
            this.xtraTabPageInfo.Controls.Add(this.labelControl15);
            this.xtraTabPageInfo.Controls.Add(this.txtRukFIO);
            this.xtraTabPageInfo.Controls.Add(this.imgComboTypeKontragent);
            this.xtraTabPageInfo.Controls.Add(this.labelControl13);
            this.xtraTabPageInfo.Controls.Add(this.memoComment);
            this.xtraTabPageInfo.Controls.Add(this.labelControl10);
            this.xtraTabPageInfo.Controls.Add(this.labelControl9);
            this.xtraTabPageInfo.Controls.Add(this.txtGbDolg);
            this.xtraTabPageInfo.Controls.Add(this.labelControl7);
            this.xtraTabPageInfo.Controls.Add(this.txtKPP);
            this.xtraTabPageInfo.Controls.Add(this.labelControl6);
            this.xtraTabPageInfo.Controls.Add(this.txtINN);
            this.xtraTabPageInfo.Controls.Add(this.labelControl5);
            this.xtraTabPageInfo.Controls.Add(this.txtRSch);
            this.xtraTabPageInfo.Controls.Add(this.labelControl1);
            this.xtraTabPageInfo.Controls.Add(this.btnEditBank);
            this.xtraTabPageInfo.Controls.Add(this.memoFullName);
            this.xtraTabPageInfo.Controls.Add(this.labelControl14);
            this.xtraTabPageInfo.Controls.Add(this.labelControl2);
            this.xtraTabPageInfo.Controls.Add(this.txtName);
            this.xtraTabPageInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabPageInfo.Name = "xtraTabPageInfo";
            this.xtraTabPageInfo.Size = new System.Drawing.Size(776, 424);
            this.xtraTabPageInfo.Text = "Основная информация";
            // 
            // txtOKOPFName
            // 
            this.txtOKOPFName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOKOPFName.Location = new System.Drawing.Point(248, 166);
            this.txtOKOPFName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOKOPFName.Name = "txtOKOPFName";
            this.txtOKOPFName.Properties.ReadOnly = true;
            this.txtOKOPFName.Size = new System.Drawing.Size(519, 22);
            this.txtOKOPFName.TabIndex = 231;
            // 
            // dateRegTime
            // 
            this.dateRegTime.EditValue = null;
            this.dateRegTime.Location = new System.Drawing.Point(413, 198);
            this.dateRegTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dateRegTime.Name = "dateRegTime";
            this.dateRegTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateRegTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateRegTime.Size = new System.Drawing.Size(110, 22);
            this.dateRegTime.TabIndex = 230;
            // 
            // labelControl47
            // 
            this.labelControl47.Location = new System.Drawing.Point(29, 202);
            this.labelControl47.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl47.Name = "labelControl47";
            this.labelControl47.Size = new System.Drawing.Size(227, 17);
            this.labelControl47.TabIndex = 229;
            this.labelControl47.Text = "Государственная регистрация  №:";
            // 
            // labelControl45
            // 
            this.labelControl45.Location = new System.Drawing.Point(378, 202);
            this.labelControl45.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl45.Name = "labelControl45";
            this.labelControl45.Size = new System.Drawing.Size(18, 16);
            this.labelControl45.TabIndex = 228;
            this.labelControl45.Text = "от:";
            // 
            // txtRegNum
            // 
            this.txtRegNum.Location = new System.Drawing.Point(247, 198);
            this.txtRegNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRegNum.Name = "txtRegNum";
            this.txtRegNum.Size = new System.Drawing.Size(110, 22);
            this.txtRegNum.TabIndex = 227;
            // 
            // btnEditOKOPF
            // 
            this.btnEditOKOPF.Location = new System.Drawing.Point(170, 166);
            this.btnEditOKOPF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEditOKOPF.Name = "btnEditOKOPF";
            this.btnEditOKOPF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditOKOPF.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btnEditOKOPF.Size = new System.Drawing.Size(77, 22);
            this.btnEditOKOPF.TabIndex = 226;
            this.btnEditOKOPF.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditOKOPF_ButtonClick);
            // 
            // labelControl23
            // 
            this.labelControl23.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl23.Location = new System.Drawing.Point(5, 159);
            this.labelControl23.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(158, 32);
            this.labelControl23.TabIndex = 225;
            this.labelControl23.Text = "Организационно-правовая\r\nформа (ОКОПФ):";
            // 
            // cmbVidKontragent
            // 
            this.cmbVidKontragent.Location = new System.Drawing.Point(413, 15);
            this.cmbVidKontragent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbVidKontragent.Name = "cmbVidKontragent";
            this.cmbVidKontragent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cmbVidKontragent.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbVidKontragent.Size = new System.Drawing.Size(187, 22);
            this.cmbVidKontragent.TabIndex = 224;
            this.cmbVidKontragent.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbVidKontragent_ButtonClick);
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(379, 18);
            this.labelControl20.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(26, 16);
            this.labelControl20.TabIndex = 223;
            this.labelControl20.Text = "Вид:";
            // 
            // cmbStatusKontragent
            // 
            this.cmbStatusKontragent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStatusKontragent.Location = new System.Drawing.Point(681, 47);
            this.cmbStatusKontragent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbStatusKontragent.Name = "cmbStatusKontragent";
            this.cmbStatusKontragent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cmbStatusKontragent.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbStatusKontragent.Size = new System.Drawing.Size(86, 22);
            this.cmbStatusKontragent.TabIndex = 220;
            this.cmbStatusKontragent.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbStatusKontragent_ButtonClick);
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(628, 50);
            this.labelControl18.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(44, 16);
            this.labelControl18.TabIndex = 219;
            this.labelControl18.Text = "Статус:";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(374, 325);
            this.labelControl16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(32, 16);
            this.labelControl16.TabIndex = 222;
            this.labelControl16.Text = "ФИО:";
            // 
            // txtGbFIO
            // 
            this.txtGbFIO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGbFIO.Location = new System.Drawing.Point(413, 321);
            this.txtGbFIO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtGbFIO.Name = "txtGbFIO";
            this.txtGbFIO.Size = new System.Drawing.Size(355, 22);
            this.txtGbFIO.TabIndex = 221;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(5, 293);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(154, 16);
            this.labelControl11.TabIndex = 220;
            this.labelControl11.Text = "Руководитель должность:";
            // 
            // txtRukDolg
            // 
            this.txtRukDolg.Location = new System.Drawing.Point(170, 289);
            this.txtRukDolg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRukDolg.Name = "txtRukDolg";
            this.txtRukDolg.Size = new System.Drawing.Size(187, 22);
            this.txtRukDolg.TabIndex = 217;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(374, 293);
            this.labelControl15.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(32, 16);
            this.labelControl15.TabIndex = 219;
            this.labelControl15.Text = "ФИО:";
            // 
            // txtRukFIO
            // 
            this.txtRukFIO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRukFIO.Location = new System.Drawing.Point(413, 289);
            this.txtRukFIO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRukFIO.Name = "txtRukFIO";
            this.txtRukFIO.Size = new System.Drawing.Size(355, 22);
            this.txtRukFIO.TabIndex = 218;
            // 
            // imgComboTypeKontragent
            // 
            this.imgComboTypeKontragent.Location = new System.Drawing.Point(170, 15);
            this.imgComboTypeKontragent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.imgComboTypeKontragent.Name = "imgComboTypeKontragent";
            this.imgComboTypeKontragent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.imgComboTypeKontragent.Size = new System.Drawing.Size(187, 22);
            this.imgComboTypeKontragent.TabIndex = 202;
            this.imgComboTypeKontragent.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.imgComboTypeKontragent_ButtonClick);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(59, 18);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(104, 16);
            this.labelControl13.TabIndex = 216;
            this.labelControl13.Text = "Тип Учреждения:";
            // 
            // memoComment
            // 
            this.memoComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoComment.Location = new System.Drawing.Point(170, 353);
            this.memoComment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.memoComment.Name = "memoComment";
            this.memoComment.Size = new System.Drawing.Size(597, 48);
            this.memoComment.TabIndex = 203;
            this.memoComment.TabStop = false;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(87, 357);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(77, 16);
            this.labelControl10.TabIndex = 214;
            this.labelControl10.Text = "Примечание:";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(6, 325);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(153, 16);
            this.labelControl9.TabIndex = 213;
            this.labelControl9.Text = "Гл. бухгалтер должность:";
            // 
            // txtGbDolg
            // 
            this.txtGbDolg.Location = new System.Drawing.Point(170, 321);
            this.txtGbDolg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtGbDolg.Name = "txtGbDolg";
            this.txtGbDolg.Size = new System.Drawing.Size(187, 22);
            this.txtGbDolg.TabIndex = 197;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(377, 82);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(28, 16);
            this.labelControl7.TabIndex = 211;
            this.labelControl7.Text = "КПП:";
            // 
            // txtKPP
            // 
            this.txtKPP.Location = new System.Drawing.Point(413, 79);
            this.txtKPP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtKPP.Name = "txtKPP";
            this.txtKPP.Size = new System.Drawing.Size(187, 22);
            this.txtKPP.TabIndex = 193;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(134, 82);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(29, 16);
            this.labelControl6.TabIndex = 210;
            this.labelControl6.Text = "ИНН:";
            // 
            // txtINN
            // 
            this.txtINN.Location = new System.Drawing.Point(170, 79);
            this.txtINN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtINN.Name = "txtINN";
            this.txtINN.Size = new System.Drawing.Size(187, 22);
            this.txtINN.TabIndex = 192;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(64, 261);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(98, 16);
            this.labelControl5.TabIndex = 209;
            this.labelControl5.Text = "Расчетный счет:";
            // 
            // txtRSch
            // 
            this.txtRSch.Location = new System.Drawing.Point(170, 257);
            this.txtRSch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRSch.Name = "txtRSch";
            this.txtRSch.Size = new System.Drawing.Size(187, 22);
            this.txtRSch.TabIndex = 199;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(373, 261);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 16);
            this.labelControl1.TabIndex = 206;
            this.labelControl1.Text = "Банк:";
            // 
            // btnEditBank
            // 
            this.btnEditBank.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditBank.Location = new System.Drawing.Point(413, 257);
            this.btnEditBank.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEditBank.Name = "btnEditBank";
            this.btnEditBank.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditBank.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btnEditBank.Size = new System.Drawing.Size(355, 22);
            this.btnEditBank.TabIndex = 200;
            this.btnEditBank.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditBank_ButtonClick);
            // 
            // memoFullName
            // 
            this.memoFullName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoFullName.Location = new System.Drawing.Point(170, 111);
            this.memoFullName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.memoFullName.Name = "memoFullName";
            this.memoFullName.Size = new System.Drawing.Size(597, 48);
            this.memoFullName.TabIndex = 194;
            this.memoFullName.TabStop = false;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(28, 113);
            this.labelControl14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(137, 16);
            this.labelControl14.TabIndex = 205;
            this.labelControl14.Text = "Полное наименование:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(73, 50);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(91, 16);
            this.labelControl2.TabIndex = 204;
            this.labelControl2.Text = "Наименование:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(170, 47);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(429, 22);
            this.txtName.TabIndex = 191;
            // 
            // xtraTabPageKontakts
            // 
            this.xtraTabPageKontakts.Controls.Add(this.hyperLinkEditEmail);
            this.xtraTabPageKontakts.Controls.Add(this.chkbtnEmailView);
            this.xtraTabPageKontakts.Controls.Add(this.labelControl22);
            this.xtraTabPageKontakts.Controls.Add(this.labelControl8);
            this.xtraTabPageKontakts.Controls.Add(this.txtPhone);
            this.xtraTabPageKontakts.Controls.Add(this.memoAdresU);
            this.xtraTabPageKontakts.Controls.Add(this.labelControl4);
            this.xtraTabPageKontakts.Controls.Add(this.memoAdresP);
            this.xtraTabPageKontakts.Controls.Add(this.labelControl3);
            this.xtraTabPageKontakts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabPageKontakts.Name = "xtraTabPageKontakts";
            this.xtraTabPageKontakts.Size = new System.Drawing.Size(804, 433);
            this.xtraTabPageKontakts.Text = "Контактная информация";
            // 
            // hyperLinkEditEmail
            // 
            this.hyperLinkEditEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hyperLinkEditEmail.Location = new System.Drawing.Point(586, 15);
            this.hyperLinkEditEmail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.hyperLinkEditEmail.Name = "hyperLinkEditEmail";
            this.hyperLinkEditEmail.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.hyperLinkEditEmail.Size = new System.Drawing.Size(169, 22);
            this.hyperLinkEditEmail.TabIndex = 222;
            this.hyperLinkEditEmail.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEditEmail_OpenLink);
            // 
            // chkbtnEmailView
            // 
            this.chkbtnEmailView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkbtnEmailView.Enabled = false;
            this.chkbtnEmailView.ImageIndex = 7;
            this.chkbtnEmailView.ImageList = this.imageCollection1;
            this.chkbtnEmailView.Location = new System.Drawing.Point(757, 15);
            this.chkbtnEmailView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkbtnEmailView.Name = "chkbtnEmailView";
            this.chkbtnEmailView.Size = new System.Drawing.Size(28, 25);
            this.chkbtnEmailView.TabIndex = 221;
            this.chkbtnEmailView.ToolTip = " Make Clicked() ";
            this.chkbtnEmailView.CheckedChanged += new System.EventHandler(this.chkbtnEmailView_CheckedChanged);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "document--plus.png");
            this.imageCollection1.Images.SetKeyName(1, "documentpencil.png");
            this.imageCollection1.Images.SetKeyName(2, "document--minus.png");
            this.imageCollection1.Images.SetKeyName(3, "user--plus.png");
            this.imageCollection1.Images.SetKeyName(4, "user--pencil.png");
            this.imageCollection1.Images.SetKeyName(5, "user--minus.png");
            this.imageCollection1.Images.SetKeyName(6, "mail--pencil.png");
            this.imageCollection1.Images.SetKeyName(7, "mail-send.png");
            this.imageCollection1.Images.SetKeyName(8, "globe--pencil.png");
            this.imageCollection1.Images.SetKeyName(9, "globe--arrow.png");
            this.imageCollection1.Images.SetKeyName(10, "wand.png");
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(546, 18);
            this.labelControl22.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(36, 16);
            this.labelControl22.TabIndex = 220;
            this.labelControl22.Text = "Email:";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(98, 18);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(67, 16);
            this.labelControl8.TabIndex = 218;
            this.labelControl8.Text = "Телефоны:";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(170, 15);
            this.txtPhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(369, 22);
            this.txtPhone.TabIndex = 215;
            // 
            // memoAdresU
            // 
            this.memoAdresU.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoAdresU.Location = new System.Drawing.Point(170, 96);
            this.memoAdresU.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.memoAdresU.Name = "memoAdresU";
            this.memoAdresU.Size = new System.Drawing.Size(615, 48);
            this.memoAdresU.TabIndex = 213;
            this.memoAdresU.TabStop = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(37, 100);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(124, 16);
            this.labelControl4.TabIndex = 217;
            this.labelControl4.Text = "Юридический Адрес:";
            // 
            // memoAdresP
            // 
            this.memoAdresP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoAdresP.Location = new System.Drawing.Point(170, 151);
            this.memoAdresP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.memoAdresP.Name = "memoAdresP";
            this.memoAdresP.Size = new System.Drawing.Size(615, 48);
            this.memoAdresP.TabIndex = 214;
            this.memoAdresP.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(59, 155);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(102, 16);
            this.labelControl3.TabIndex = 216;
            this.labelControl3.Text = "Почтовый Адрес:";
            // 
            // xtraTabPageDopInfo
            // 
            this.xtraTabPageDopInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabPageDopInfo.Name = "xtraTabPageDopInfo";
            this.xtraTabPageDopInfo.Size = new System.Drawing.Size(804, 433);
            this.xtraTabPageDopInfo.Text = "Дополнительная информация";
            // 
            // imgComboCategoryKontragent
            // 
            this.imgComboCategoryKontragent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgComboCategoryKontragent.Location = new System.Drawing.Point(597, 60);
            this.imgComboCategoryKontragent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.imgComboCategoryKontragent.Name = "imgComboCategoryKontragent";
            this.imgComboCategoryKontragent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.imgComboCategoryKontragent.Size = new System.Drawing.Size(182, 22);
            this.imgComboCategoryKontragent.TabIndex = 201;
            this.imgComboCategoryKontragent.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.imgComboCategoryKontragent_ButtonClick);
            // 
            // labelControl12
            // 
            this.labelControl12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl12.Location = new System.Drawing.Point(523, 64);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(65, 16);
            this.labelControl12.TabIndex = 215;
            this.labelControl12.Text = "Категория:";
            // 
            // imgComboGroupKontragent
            // 
            this.imgComboGroupKontragent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgComboGroupKontragent.Location = new System.Drawing.Point(597, 33);
            this.imgComboGroupKontragent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.imgComboGroupKontragent.Name = "imgComboGroupKontragent";
            this.imgComboGroupKontragent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.imgComboGroupKontragent.Size = new System.Drawing.Size(182, 22);
            this.imgComboGroupKontragent.TabIndex = 223;
            this.imgComboGroupKontragent.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.imgComboGroupKontragent_ButtonClick);
            // 
            // labelControl19
            // 
            this.labelControl19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl19.Location = new System.Drawing.Point(544, 37);
            this.labelControl19.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(46, 16);
            this.labelControl19.TabIndex = 224;
            this.labelControl19.Text = "Группа:";
            // 
            // panelControlReestr
            // 
            this.panelControlReestr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControlReestr.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControlReestr.Appearance.Options.UseBackColor = true;
            this.panelControlReestr.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlReestr.Controls.Add(this.cmbBalansoderjatel);
            this.panelControlReestr.Controls.Add(this.labelControl21);
            this.panelControlReestr.Controls.Add(this.cmbIdReestr);
            this.panelControlReestr.Controls.Add(this.labelControl17);
            this.panelControlReestr.Location = new System.Drawing.Point(1, 553);
            this.panelControlReestr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControlReestr.Name = "panelControlReestr";
            this.panelControlReestr.Size = new System.Drawing.Size(589, 32);
            this.panelControlReestr.TabIndex = 229;
            this.panelControlReestr.Visible = false;
            // 
            // cmbBalansoderjatel
            // 
            this.cmbBalansoderjatel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBalansoderjatel.Location = new System.Drawing.Point(520, 4);
            this.cmbBalansoderjatel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbBalansoderjatel.Name = "cmbBalansoderjatel";
            this.cmbBalansoderjatel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cmbBalansoderjatel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbBalansoderjatel.Size = new System.Drawing.Size(66, 22);
            this.cmbBalansoderjatel.TabIndex = 230;
            this.cmbBalansoderjatel.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbBalansoderjatel_ButtonClick);
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(394, 7);
            this.labelControl21.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(119, 16);
            this.labelControl21.TabIndex = 229;
            this.labelControl21.Text = "Балансодержателя:";
            // 
            // cmbIdReestr
            // 
            this.cmbIdReestr.Location = new System.Drawing.Point(132, 4);
            this.cmbIdReestr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbIdReestr.Name = "cmbIdReestr";
            this.cmbIdReestr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbIdReestr.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbIdReestr.Size = new System.Drawing.Size(255, 22);
            this.cmbIdReestr.TabIndex = 228;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(6, 7);
            this.labelControl17.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(118, 16);
            this.labelControl17.TabIndex = 227;
            this.labelControl17.Text = "Включена в Реестр:";
            // 
            // panelControlBalansoderjatel
            // 
            this.panelControlBalansoderjatel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControlBalansoderjatel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControlBalansoderjatel.Appearance.Options.UseBackColor = true;
            this.panelControlBalansoderjatel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlBalansoderjatel.Controls.Add(this.cmbOrg);
            this.panelControlBalansoderjatel.Controls.Add(this.chkFlBalans);
            this.panelControlBalansoderjatel.Location = new System.Drawing.Point(0, 0);
            this.panelControlBalansoderjatel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControlBalansoderjatel.Name = "panelControlBalansoderjatel";
            this.panelControlBalansoderjatel.Size = new System.Drawing.Size(782, 32);
            this.panelControlBalansoderjatel.TabIndex = 230;
            this.panelControlBalansoderjatel.Visible = false;
            // 
            // cmbOrg
            // 
            this.cmbOrg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOrg.Location = new System.Drawing.Point(318, 4);
            this.cmbOrg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbOrg.Name = "cmbOrg";
            this.cmbOrg.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cmbOrg.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbOrg.Size = new System.Drawing.Size(461, 22);
            this.cmbOrg.TabIndex = 230;
            this.cmbOrg.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbOrg_ButtonClick);
            // 
            // chkFlBalans
            // 
            this.chkFlBalans.Location = new System.Drawing.Point(7, 4);
            this.chkFlBalans.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkFlBalans.Name = "chkFlBalans";
            this.chkFlBalans.Properties.Caption = " является Балансодержателем в Организации:";
            this.chkFlBalans.Properties.ReadOnly = true;
            this.chkFlBalans.Size = new System.Drawing.Size(304, 21);
            this.chkFlBalans.TabIndex = 229;
            this.chkFlBalans.TabStop = false;
            // 
            // chkFlArendator
            // 
            this.chkFlArendator.Location = new System.Drawing.Point(7, 33);
            this.chkFlArendator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkFlArendator.Name = "chkFlArendator";
            this.chkFlArendator.Properties.Caption = " является Арендатором";
            this.chkFlArendator.Properties.ReadOnly = true;
            this.chkFlArendator.Size = new System.Drawing.Size(174, 21);
            this.chkFlArendator.TabIndex = 231;
            this.chkFlArendator.TabStop = false;
            // 
            // formEdit_Kontragent
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(782, 583);
            this.Controls.Add(this.chkFlArendator);
            this.Controls.Add(this.panelControlBalansoderjatel);
            this.Controls.Add(this.panelControlReestr);
            this.Controls.Add(this.imgComboGroupKontragent);
            this.Controls.Add(this.labelControl19);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.imgComboCategoryKontragent);
            this.Controls.Add(this.labelControl12);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 630);
            this.Name = "formEdit_Kontragent";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " Редактирование Организации-Контрагента";
            this.Load += new System.EventHandler(this.formEdit_Kontragent_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPageInfo.ResumeLayout(false);
            this.xtraTabPageInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOKOPFName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRegTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRegTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditOKOPF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVidKontragent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatusKontragent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGbFIO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRukDolg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRukFIO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgComboTypeKontragent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGbDolg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKPP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtINN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRSch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditBank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoFullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            this.xtraTabPageKontakts.ResumeLayout(false);
            this.xtraTabPageKontakts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoAdresU.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoAdresP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgComboCategoryKontragent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgComboGroupKontragent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlReestr)).EndInit();
            this.panelControlReestr.ResumeLayout(false);
            this.panelControlReestr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBalansoderjatel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIdReestr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlBalansoderjatel)).EndInit();
            this.panelControlBalansoderjatel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFlBalans.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFlArendator.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.Xpo.Session sess;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageInfo;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit txtGbFIO;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit txtRukDolg;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit txtRukFIO;
        private DevExpress.XtraEditors.ImageComboBoxEdit imgComboTypeKontragent;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.ImageComboBoxEdit imgComboCategoryKontragent;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.MemoEdit memoComment;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtGbDolg;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtKPP;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtINN;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtRSch;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit btnEditBank;
        private DevExpress.XtraEditors.MemoEdit memoFullName;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageKontakts;
        private DevExpress.XtraEditors.ComboBoxEdit cmbStatusKontragent;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.ImageComboBoxEdit imgComboGroupKontragent;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDopInfo;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtPhone;
        private DevExpress.XtraEditors.MemoEdit memoAdresU;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.MemoEdit memoAdresP;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cmbVidKontragent;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.PanelControl panelControlReestr;
        private DevExpress.XtraEditors.ComboBoxEdit cmbBalansoderjatel;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.ComboBoxEdit cmbIdReestr;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.PanelControl panelControlBalansoderjatel;
        private DevExpress.XtraEditors.ComboBoxEdit cmbOrg;
        private DevExpress.XtraEditors.CheckEdit chkFlBalans;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEditEmail;
        private DevExpress.XtraEditors.CheckButton chkbtnEmailView;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.CheckEdit chkFlArendator;
        private DevExpress.XtraEditors.ButtonEdit btnEditOKOPF;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.DateEdit dateRegTime;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private DevExpress.XtraEditors.LabelControl labelControl45;
        private DevExpress.XtraEditors.TextEdit txtRegNum;
        private DevExpress.XtraEditors.TextEdit txtOKOPFName;
    }
}
