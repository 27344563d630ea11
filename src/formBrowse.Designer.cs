namespace DalvoTia
{
    partial class formBrowse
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
            this.lblKadNum = new DevExpress.XtraEditors.LabelControl();
            this.txtUrl = new DevExpress.XtraEditors.TextEdit();
            this.SuspendLayout();
            // 
            // lblKadNum
            // 
            this.lblKadNum.Location = new System.Drawing.Point(12, 12);
            this.lblKadNum.Name = "lblKadNum";
            this.lblKadNum.Size = new System.Drawing.Size(560, 20);
            // 
            // txtUrl
            // 
            this.txtUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUrl.Location = new System.Drawing.Point(12, 38);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Properties.ReadOnly = true;
            this.txtUrl.Size = new System.Drawing.Size(560, 20);
            // 
            // formBrowse
            // 
            this.ClientSize = new System.Drawing.Size(584, 100);
            this.Controls.Add(this.lblKadNum);
            this.Controls.Add(this.txtUrl);
            this.Name = "formBrowse";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Публичная кадастровая карта";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl lblKadNum;
        private DevExpress.XtraEditors.TextEdit txtUrl;
    }
}
