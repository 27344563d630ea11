namespace DalvoTia
{
    partial class formEdit_Kladr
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_Kladr));
            this.gridControlKladr = new DevExpress.XtraGrid.GridControl();
            this.gridViewKladr = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textHouse = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.memoAdres = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnBack = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textFlat = new DevExpress.XtraEditors.TextEdit();
            this.imageCollectionB = new DevExpress.Utils.ImageCollection(this.components);
            this.chkbtnFind = new DevExpress.XtraEditors.CheckButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKladr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKladr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textHouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoAdres.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFlat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionB)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlKladr
            // 
            this.gridControlKladr.Location = new System.Drawing.Point(6, 31);
            this.gridControlKladr.MainView = this.gridViewKladr;
            this.gridControlKladr.Name = "gridControlKladr";
            this.gridControlKladr.Size = new System.Drawing.Size(418, 330);
            this.gridControlKladr.TabIndex = 0;
            this.gridControlKladr.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewKladr});
            // 
            // gridViewKladr
            // 
            this.gridViewKladr.GridControl = this.gridControlKladr;
            this.gridViewKladr.Name = "gridViewKladr";
            this.gridViewKladr.OptionsBehavior.Editable = false;
            this.gridViewKladr.OptionsView.ShowGroupPanel = false;
            this.gridViewKladr.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView1_RowClick);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 377);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(59, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Номер дома";
            // 
            // textHouse
            // 
            this.textHouse.Location = new System.Drawing.Point(99, 374);
            this.textHouse.Name = "textHouse";
            this.textHouse.Size = new System.Drawing.Size(75, 20);
            this.textHouse.TabIndex = 2;
            this.textHouse.EditValueChanged += new System.EventHandler(this.textEdit1_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(6, 433);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(76, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Полный адрес:";
            // 
            // memoAdres
            // 
            this.memoAdres.Location = new System.Drawing.Point(6, 452);
            this.memoAdres.Name = "memoAdres";
            this.memoAdres.Size = new System.Drawing.Size(418, 69);
            this.memoAdres.TabIndex = 4;
            // 
            // simpleButton1
            // 
            this.simpleButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton1.Location = new System.Drawing.Point(268, 531);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 5;
            this.simpleButton1.Text = "Отмена";
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(349, 531);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 6;
            this.simpleButton2.Text = "Сохранить";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(6, 5);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 7;
            this.btnBack.Text = "Наверх";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(9, 404);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(84, 13);
            this.labelControl3.TabIndex = 8;
            this.labelControl3.Text = "Номер кватриры";
            // 
            // textFlat
            // 
            this.textFlat.Location = new System.Drawing.Point(99, 401);
            this.textFlat.Name = "textFlat";
            this.textFlat.Size = new System.Drawing.Size(75, 20);
            this.textFlat.TabIndex = 9;
            this.textFlat.EditValueChanged += new System.EventHandler(this.textEdit1_EditValueChanged);
            // 
            // imageCollectionB
            // 
            this.imageCollectionB.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionB.ImageStream")));
            this.imageCollectionB.Images.SetKeyName(0, "document--plus.png");
            this.imageCollectionB.Images.SetKeyName(1, "document--pencil.png");
            this.imageCollectionB.Images.SetKeyName(2, "document-copy.png");
            this.imageCollectionB.Images.SetKeyName(3, "document--minus.png");
            this.imageCollectionB.Images.SetKeyName(4, "binocular.png");
            this.imageCollectionB.Images.SetKeyName(5, "funnel.png");
            this.imageCollectionB.Images.SetKeyName(6, "application-list.png");
            this.imageCollectionB.Images.SetKeyName(7, "printer.png");
            this.imageCollectionB.Images.SetKeyName(8, "tick.png");
            // 
            // chkbtnFind
            // 
            this.chkbtnFind.ImageIndex = 4;
            this.chkbtnFind.ImageList = this.imageCollectionB;
            this.chkbtnFind.Location = new System.Drawing.Point(401, 8);
            this.chkbtnFind.Name = "chkbtnFind";
            this.chkbtnFind.Size = new System.Drawing.Size(23, 20);
            this.chkbtnFind.TabIndex = 13;
            this.chkbtnFind.ToolTip = " Поиск по таблице ";
            this.chkbtnFind.CheckedChanged += new System.EventHandler(this.chkbtnFind_CheckedChanged);
            // 
            // formEdit_Kladr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton1;
            this.ClientSize = new System.Drawing.Size(431, 561);
            this.Controls.Add(this.chkbtnFind);
            this.Controls.Add(this.textFlat);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.memoAdres);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.textHouse);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.gridControlKladr);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "formEdit_Kladr";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редактирование адреса";
            this.Load += new System.EventHandler(this.formEdit_Kladr_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKladr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKladr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textHouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoAdres.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFlat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraGrid.GridControl gridControlKladr;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewKladr;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textHouse;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.MemoEdit memoAdres;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton btnBack;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textFlat;
        private DevExpress.Utils.ImageCollection imageCollectionB;
        private DevExpress.XtraEditors.CheckButton chkbtnFind;
    }
}
