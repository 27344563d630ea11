namespace DalvoTia
{
    partial class formEdit_PrintMenu
    {
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.Utils.ImageCollection imageCollectionUsers;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.LabelControl lblPrintSettings;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl lblTemplate;
        private DevExpress.XtraEditors.ButtonEdit btnEditTemplate;
        private DevExpress.XtraEditors.TextEdit txtPrintSettings;
        private DevExpress.XtraEditors.ComboBoxEdit cmbPrintPlace;
        private DevExpress.XtraEditors.LabelControl lblPrintPlace;
        private DevExpress.XtraEditors.CheckEdit chkFlDefault;
        private DevExpress.XtraEditors.CheckEdit chkFlVisible;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit btnEditTable1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ButtonEdit btnEditTable2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ButtonEdit btnEditTable3;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_PrintMenu));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollectionUsers = new DevExpress.Utils.ImageCollection(this.components);
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.lblPrintSettings = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.lblTemplate = new DevExpress.XtraEditors.LabelControl();
            this.btnEditTemplate = new DevExpress.XtraEditors.ButtonEdit();
            this.txtPrintSettings = new DevExpress.XtraEditors.TextEdit();
            this.cmbPrintPlace = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPrintPlace = new DevExpress.XtraEditors.LabelControl();
            this.chkFlDefault = new DevExpress.XtraEditors.CheckEdit();
            this.chkFlVisible = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnEditTable1 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnEditTable2 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.btnEditTable3 = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditTemplate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrintSettings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPrintPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFlDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFlVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditTable1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditTable2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditTable3.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(241, 296);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Отмена";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(322, 296);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // imageCollectionUsers
            // 
            this.imageCollectionUsers.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionUsers.ImageStream")));
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // lblPrintSettings
            // 
            this.lblPrintSettings.Location = new System.Drawing.Point(39, 21);
            this.lblPrintSettings.Name = "lblPrintSettings";
            this.lblPrintSettings.Size = new System.Drawing.Size(68, 13);
            this.lblPrintSettings.TabIndex = 38;
            this.lblPrintSettings.Text = "Набор полей:";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(30, 73);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(77, 13);
            this.lblName.TabIndex = 37;
            this.lblName.Text = "Наименование:";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(113, 70);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(284, 20);
            this.txtName.TabIndex = 2;
            // 
            // lblTemplate
            // 
            this.lblTemplate.Location = new System.Drawing.Point(63, 99);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Size = new System.Drawing.Size(44, 13);
            this.lblTemplate.TabIndex = 176;
            this.lblTemplate.Text = "Шаблон:";
            // 
            // btnEditTemplate
            // 
            this.btnEditTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditTemplate.Location = new System.Drawing.Point(113, 96);
            this.btnEditTemplate.Name = "btnEditTemplate";
            this.btnEditTemplate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditTemplate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnEditTemplate.Size = new System.Drawing.Size(284, 20);
            this.btnEditTemplate.TabIndex = 3;
            this.btnEditTemplate.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditTemplate_ButtonClick);
            // 
            // txtPrintSettings
            // 
            this.txtPrintSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrintSettings.Location = new System.Drawing.Point(113, 18);
            this.txtPrintSettings.Name = "txtPrintSettings";
            this.txtPrintSettings.Properties.ReadOnly = true;
            this.txtPrintSettings.Size = new System.Drawing.Size(284, 20);
            this.txtPrintSettings.TabIndex = 0;
            // 
            // cmbPrintPlace
            // 
            this.cmbPrintPlace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPrintPlace.Location = new System.Drawing.Point(113, 44);
            this.cmbPrintPlace.Name = "cmbPrintPlace";
            this.cmbPrintPlace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPrintPlace.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbPrintPlace.Size = new System.Drawing.Size(284, 20);
            this.cmbPrintPlace.TabIndex = 1;
            // 
            // lblPrintPlace
            // 
            this.lblPrintPlace.Location = new System.Drawing.Point(33, 47);
            this.lblPrintPlace.Name = "lblPrintPlace";
            this.lblPrintPlace.Size = new System.Drawing.Size(74, 13);
            this.lblPrintPlace.TabIndex = 177;
            this.lblPrintPlace.Text = "Место печати:";
            // 
            // chkFlDefault
            // 
            this.chkFlDefault.Location = new System.Drawing.Point(110, 236);
            this.chkFlDefault.Name = "chkFlDefault";
            this.chkFlDefault.Properties.Caption = " Выводить по Умолчанию";
            this.chkFlDefault.Size = new System.Drawing.Size(167, 19);
            this.chkFlDefault.TabIndex = 4;
            this.chkFlDefault.TabStop = false;
            // 
            // chkFlVisible
            // 
            this.chkFlVisible.Location = new System.Drawing.Point(110, 261);
            this.chkFlVisible.Name = "chkFlVisible";
            this.chkFlVisible.Properties.Caption = " Доступно для отображения";
            this.chkFlVisible.Size = new System.Drawing.Size(178, 19);
            this.chkFlVisible.TabIndex = 5;
            this.chkFlVisible.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(52, 143);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(55, 13);
            this.labelControl1.TabIndex = 179;
            this.labelControl1.Text = "Таблица 1:";
            // 
            // btnEditTable1
            // 
            this.btnEditTable1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditTable1.Location = new System.Drawing.Point(113, 140);
            this.btnEditTable1.Name = "btnEditTable1";
            this.btnEditTable1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditTable1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnEditTable1.Size = new System.Drawing.Size(284, 20);
            this.btnEditTable1.TabIndex = 178;
            this.btnEditTable1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditTable1_ButtonClick);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(52, 169);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(55, 13);
            this.labelControl2.TabIndex = 181;
            this.labelControl2.Text = "Таблица 2:";
            // 
            // btnEditTable2
            // 
            this.btnEditTable2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditTable2.Location = new System.Drawing.Point(113, 166);
            this.btnEditTable2.Name = "btnEditTable2";
            this.btnEditTable2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditTable2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnEditTable2.Size = new System.Drawing.Size(284, 20);
            this.btnEditTable2.TabIndex = 180;
            this.btnEditTable2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditTable2_ButtonClick);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(52, 195);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(55, 13);
            this.labelControl3.TabIndex = 183;
            this.labelControl3.Text = "Таблица 3:";
            // 
            // btnEditTable3
            // 
            this.btnEditTable3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditTable3.Location = new System.Drawing.Point(113, 192);
            this.btnEditTable3.Name = "btnEditTable3";
            this.btnEditTable3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditTable3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnEditTable3.Size = new System.Drawing.Size(284, 20);
            this.btnEditTable3.TabIndex = 182;
            this.btnEditTable3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditTable3_ButtonClick);
            // 
            // formEdit_PrintMenu
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(399, 320);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.btnEditTable3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.btnEditTable2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnEditTable1);
            this.Controls.Add(this.chkFlVisible);
            this.Controls.Add(this.chkFlDefault);
            this.Controls.Add(this.cmbPrintPlace);
            this.Controls.Add(this.lblPrintPlace);
            this.Controls.Add(this.txtPrintSettings);
            this.Controls.Add(this.lblTemplate);
            this.Controls.Add(this.btnEditTemplate);
            this.Controls.Add(this.lblPrintSettings);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "formEdit_PrintMenu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " Печатная форма";
            this.Load += new System.EventHandler(this.formEdit_PrintMenu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditTemplate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrintSettings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPrintPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFlDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFlVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditTable1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditTable2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditTable3.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
