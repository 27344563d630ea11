namespace DalvoTia
{
    partial class formEdit_TablePrintSettingsFields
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_TablePrintSettingsFields));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollectionUsers = new DevExpress.Utils.ImageCollection(this.components);
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.lblFormatValue = new DevExpress.XtraEditors.LabelControl();
            this.lblFormatName = new DevExpress.XtraEditors.LabelControl();
            this.lblTagName = new DevExpress.XtraEditors.LabelControl();
            this.btnEditTag = new DevExpress.XtraEditors.ButtonEdit();
            this.txtFormatValue = new DevExpress.XtraEditors.TextEdit();
            this.btnEditFormatName = new DevExpress.XtraEditors.ButtonEdit();
            this.btnFormatTest = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormatValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditFormatName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(195, 135);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Отмена";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(276, 135);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // imageCollectionUsers
            // 
            this.imageCollectionUsers.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionUsers.ImageStream")));
            this.imageCollectionUsers.Images.SetKeyName(0, "user-silhouette-question.png");
            this.imageCollectionUsers.Images.SetKeyName(1, "user-detective.png");
            this.imageCollectionUsers.Images.SetKeyName(2, "user-worker-boss.png");
            this.imageCollectionUsers.Images.SetKeyName(3, "user.png");
            this.imageCollectionUsers.Images.SetKeyName(4, "user-business.png");
            this.imageCollectionUsers.Images.SetKeyName(5, "user-business-gray.png");
            this.imageCollectionUsers.Images.SetKeyName(6, "user-gray.png");
            this.imageCollectionUsers.Images.SetKeyName(7, "user-green.png");
            this.imageCollectionUsers.Images.SetKeyName(8, "user-medical.png");
            this.imageCollectionUsers.Images.SetKeyName(9, "user-red.png");
            this.imageCollectionUsers.Images.SetKeyName(10, "user-black-female.png");
            this.imageCollectionUsers.Images.SetKeyName(11, "user-female.png");
            this.imageCollectionUsers.Images.SetKeyName(12, "user-gray-female.png");
            this.imageCollectionUsers.Images.SetKeyName(13, "user-green-female.png");
            this.imageCollectionUsers.Images.SetKeyName(14, "user-medical-female.png");
            this.imageCollectionUsers.Images.SetKeyName(15, "user-red-female.png");
            this.imageCollectionUsers.Images.SetKeyName(16, "user-yellow-female.png");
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
            // 
            // lblFormatValue
            // 
            this.lblFormatValue.Location = new System.Drawing.Point(8, 99);
            this.lblFormatValue.Name = "lblFormatValue";
            this.lblFormatValue.Size = new System.Drawing.Size(99, 13);
            this.lblFormatValue.TabIndex = 38;
            this.lblFormatValue.Text = "Значение формата:";
            // 
            // lblFormatName
            // 
            this.lblFormatName.Location = new System.Drawing.Point(65, 73);
            this.lblFormatName.Name = "lblFormatName";
            this.lblFormatName.Size = new System.Drawing.Size(42, 13);
            this.lblFormatName.TabIndex = 37;
            this.lblFormatName.Text = "Формат:";
            // 
            // lblTagName
            // 
            this.lblTagName.Location = new System.Drawing.Point(87, 21);
            this.lblTagName.Name = "lblTagName";
            this.lblTagName.Size = new System.Drawing.Size(20, 13);
            this.lblTagName.TabIndex = 176;
            this.lblTagName.Text = "Тэг:";
            // 
            // btnEditTag
            // 
            this.btnEditTag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditTag.Location = new System.Drawing.Point(113, 18);
            this.btnEditTag.Name = "btnEditTag";
            this.btnEditTag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditTag.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnEditTag.Size = new System.Drawing.Size(238, 20);
            this.btnEditTag.TabIndex = 0;
            this.btnEditTag.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditTag_ButtonClick);
            // 
            // txtFormatValue
            // 
            this.txtFormatValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFormatValue.Location = new System.Drawing.Point(113, 96);
            this.txtFormatValue.Name = "txtFormatValue";
            this.txtFormatValue.Size = new System.Drawing.Size(207, 20);
            this.txtFormatValue.TabIndex = 2;
            // 
            // btnEditFormatName
            // 
            this.btnEditFormatName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditFormatName.Location = new System.Drawing.Point(113, 70);
            this.btnEditFormatName.Name = "btnEditFormatName";
            this.btnEditFormatName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditFormatName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnEditFormatName.Size = new System.Drawing.Size(238, 20);
            this.btnEditFormatName.TabIndex = 179;
            this.btnEditFormatName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditFormatName_ButtonClick);
            // 
            // btnFormatTest
            // 
            this.btnFormatTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFormatTest.Location = new System.Drawing.Point(321, 96);
            this.btnFormatTest.Name = "btnFormatTest";
            this.btnFormatTest.Size = new System.Drawing.Size(30, 20);
            this.btnFormatTest.TabIndex = 180;
            this.btnFormatTest.Text = "тест";
            this.btnFormatTest.Click += new System.EventHandler(this.btnFormatTest_Click);
            // 
            // formEdit_TablePrintSettingsFields
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(353, 159);
            this.Controls.Add(this.btnFormatTest);
            this.Controls.Add(this.btnEditFormatName);
            this.Controls.Add(this.txtFormatValue);
            this.Controls.Add(this.lblTagName);
            this.Controls.Add(this.btnEditTag);
            this.Controls.Add(this.lblFormatValue);
            this.Controls.Add(this.lblFormatName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "formEdit_TablePrintSettingsFields";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " Табличное Поле формы";
            this.Load += new System.EventHandler(this.formEdit_TablePrintSettingsFields_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormatValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditFormatName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.Utils.ImageCollection imageCollectionUsers;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.LabelControl lblFormatValue;
        private DevExpress.XtraEditors.LabelControl lblFormatName;
        private DevExpress.XtraEditors.LabelControl lblTagName;
        private DevExpress.XtraEditors.ButtonEdit btnEditTag;
        private DevExpress.XtraEditors.TextEdit txtFormatValue;
        private DevExpress.XtraEditors.ButtonEdit btnEditFormatName;
        private DevExpress.XtraEditors.SimpleButton btnFormatTest;
    }
}
