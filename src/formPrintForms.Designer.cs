namespace DalvoTia
{
    partial class formPrintForms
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
            this.lblPrintMenu = new DevExpress.XtraEditors.LabelControl();
            this.gridControlPrintMenu = new DevExpress.XtraGrid.GridControl();
            this.gridViewPrintMenu = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblPrintMenu
            // 
            this.lblPrintMenu.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPrintMenu.Location = new System.Drawing.Point(3, 13);
            this.lblPrintMenu.Name = "lblPrintMenu";
            this.lblPrintMenu.Size = new System.Drawing.Size(110, 13);
            this.lblPrintMenu.Text = "Печатные формы:";
            // 
            // gridControlPrintMenu
            // 
            this.gridControlPrintMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlPrintMenu.Location = new System.Drawing.Point(2, 32);
            this.gridControlPrintMenu.MainView = this.gridViewPrintMenu;
            this.gridControlPrintMenu.Name = "gridControlPrintMenu";
            this.gridControlPrintMenu.Size = new System.Drawing.Size(476, 300);
            this.gridControlPrintMenu.TabIndex = 0;
            this.gridControlPrintMenu.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPrintMenu});
            // 
            // gridViewPrintMenu
            // 
            this.gridViewPrintMenu.GridControl = this.gridControlPrintMenu;
            this.gridViewPrintMenu.Name = "gridViewPrintMenu";
            this.gridViewPrintMenu.OptionsBehavior.Editable = false;
            this.gridViewPrintMenu.OptionsView.ShowGroupPanel = false;
            this.gridViewPrintMenu.DoubleClick += new System.EventHandler(this.gridViewPrintMenu_DoubleClick);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(322, 338);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "Печать";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(403, 338);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Закрыть";
            // 
            // formPrintForms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 364);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.gridControlPrintMenu);
            this.Controls.Add(this.lblPrintMenu);
            this.MinimizeBox = false;
            this.Name = "formPrintForms";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " Отчеты";
            this.Load += new System.EventHandler(this.formPrintForms_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblPrintMenu;
        private DevExpress.XtraGrid.GridControl gridControlPrintMenu;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPrintMenu;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
