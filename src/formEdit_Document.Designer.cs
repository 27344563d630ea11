namespace DalvoTia
{
    partial class formEdit_Document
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
            this.lblDate = new DevExpress.XtraEditors.LabelControl();
            this.dateDate = new DevExpress.XtraEditors.DateEdit();
            this.lblNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblTypeDocument = new DevExpress.XtraEditors.LabelControl();
            this.cmbTypeDocument = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.chkFlMain = new DevExpress.XtraEditors.CheckEdit();
            this.lblFile = new DevExpress.XtraEditors.LabelControl();
            this.btnEditFile = new DevExpress.XtraEditors.ButtonEdit();
            this.lblComment = new DevExpress.XtraEditors.LabelControl();
            this.memoComment = new DevExpress.XtraEditors.MemoEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(12, 15);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Дата:";
            // 
            // dateDate
            // 
            this.dateDate.EditValue = null;
            this.dateDate.Location = new System.Drawing.Point(120, 12);
            this.dateDate.Name = "dateDate";
            this.dateDate.Size = new System.Drawing.Size(120, 20);
            // 
            // lblNumber
            // 
            this.lblNumber.Location = new System.Drawing.Point(260, 15);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Text = "Номер:";
            // 
            // txtNumber
            // 
            this.txtNumber.Location = new System.Drawing.Point(310, 12);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(150, 20);
            // 
            // lblTypeDocument
            // 
            this.lblTypeDocument.Location = new System.Drawing.Point(12, 41);
            this.lblTypeDocument.Name = "lblTypeDocument";
            this.lblTypeDocument.Text = "Тип документа:";
            // 
            // cmbTypeDocument
            // 
            this.cmbTypeDocument.Location = new System.Drawing.Point(120, 38);
            this.cmbTypeDocument.Name = "cmbTypeDocument";
            this.cmbTypeDocument.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cmbTypeDocument.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbTypeDocument.Size = new System.Drawing.Size(340, 20);
            this.cmbTypeDocument.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbTypeDocument_ButtonClick);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 67);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Наименование:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(120, 64);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(340, 20);
            // 
            // chkFlMain
            // 
            this.chkFlMain.Location = new System.Drawing.Point(118, 90);
            this.chkFlMain.Name = "chkFlMain";
            this.chkFlMain.Properties.Caption = " Основной документ";
            this.chkFlMain.Size = new System.Drawing.Size(200, 20);
            // 
            // lblFile
            // 
            this.lblFile.Location = new System.Drawing.Point(12, 119);
            this.lblFile.Name = "lblFile";
            this.lblFile.Text = "Файл:";
            // 
            // btnEditFile
            // 
            this.btnEditFile.Location = new System.Drawing.Point(120, 116);
            this.btnEditFile.Name = "btnEditFile";
            this.btnEditFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEditFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btnEditFile.Size = new System.Drawing.Size(340, 20);
            this.btnEditFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditFile_ButtonClick);
            // 
            // lblComment
            // 
            this.lblComment.Location = new System.Drawing.Point(12, 145);
            this.lblComment.Name = "lblComment";
            this.lblComment.Text = "Примечание:";
            // 
            // memoComment
            // 
            this.memoComment.Location = new System.Drawing.Point(120, 142);
            this.memoComment.Name = "memoComment";
            this.memoComment.Size = new System.Drawing.Size(340, 60);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(254, 214);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(360, 214);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.Text = "Отмена";
            // 
            // formEdit_Document
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(474, 254);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dateDate);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.txtNumber);
            this.Controls.Add(this.lblTypeDocument);
            this.Controls.Add(this.cmbTypeDocument);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.chkFlMain);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.btnEditFile);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.memoComment);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Name = "formEdit_Document";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Документ";
            this.Load += new System.EventHandler(this.formEdit_Document_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblDate;
        private DevExpress.XtraEditors.DateEdit dateDate;
        private DevExpress.XtraEditors.LabelControl lblNumber;
        private DevExpress.XtraEditors.TextEdit txtNumber;
        private DevExpress.XtraEditors.LabelControl lblTypeDocument;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTypeDocument;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.CheckEdit chkFlMain;
        private DevExpress.XtraEditors.LabelControl lblFile;
        private DevExpress.XtraEditors.ButtonEdit btnEditFile;
        private DevExpress.XtraEditors.LabelControl lblComment;
        private DevExpress.XtraEditors.MemoEdit memoComment;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
