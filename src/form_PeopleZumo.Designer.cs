using System;

namespace DalvoTia
{
    partial class form_PeopleZumo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form_PeopleZumo));
            this.btnAddPeopleZumo = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnEditPeopleZumo = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeletePeopleZumo = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlPeopleZumo = new DevExpress.XtraGrid.GridControl();
            this.gridViewPeopleZumo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.chkbtnFind = new DevExpress.XtraEditors.CheckButton();
            this.imageCollectionB = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPeopleZumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPeopleZumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionB)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAddPeopleZumo
            // 
            this.btnAddPeopleZumo.ImageIndex = 1;
            this.btnAddPeopleZumo.ImageList = this.imageCollection1;
            this.btnAddPeopleZumo.Location = new System.Drawing.Point(2, 2);
            this.btnAddPeopleZumo.Name = "btnAddPeopleZumo";
            this.btnAddPeopleZumo.Size = new System.Drawing.Size(23, 20);
            this.btnAddPeopleZumo.TabIndex = 0;
            this.btnAddPeopleZumo.Text = "simpleButton1";
            this.btnAddPeopleZumo.ToolTip = "Добавить владельца";
            this.btnAddPeopleZumo.Click += new System.EventHandler(this.btnAddPeopleZumo_Click);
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
            // 
            // btnEditPeopleZumo
            // 
            this.btnEditPeopleZumo.ImageIndex = 2;
            this.btnEditPeopleZumo.ImageList = this.imageCollection1;
            this.btnEditPeopleZumo.Location = new System.Drawing.Point(25, 2);
            this.btnEditPeopleZumo.Name = "btnEditPeopleZumo";
            this.btnEditPeopleZumo.Size = new System.Drawing.Size(23, 20);
            this.btnEditPeopleZumo.TabIndex = 1;
            this.btnEditPeopleZumo.Text = "simpleButton2";
            this.btnEditPeopleZumo.ToolTip = "Редактировать владельца";
            this.btnEditPeopleZumo.Click += new System.EventHandler(this.btnEditPeopleZumo_Click);
            // 
            // btnDeletePeopleZumo
            // 
            this.btnDeletePeopleZumo.ImageIndex = 3;
            this.btnDeletePeopleZumo.ImageList = this.imageCollection1;
            this.btnDeletePeopleZumo.Location = new System.Drawing.Point(48, 2);
            this.btnDeletePeopleZumo.Name = "btnDeletePeopleZumo";
            this.btnDeletePeopleZumo.Size = new System.Drawing.Size(23, 20);
            this.btnDeletePeopleZumo.TabIndex = 2;
            this.btnDeletePeopleZumo.Text = "simpleButton3";
            this.btnDeletePeopleZumo.ToolTip = "Удалить владельца";
            this.btnDeletePeopleZumo.Click += new System.EventHandler(this.btnDeletePeopleZumo_Click);
            // 
            // gridControlPeopleZumo
            // 
            this.gridControlPeopleZumo.Location = new System.Drawing.Point(2, 23);
            this.gridControlPeopleZumo.MainView = this.gridViewPeopleZumo;
            this.gridControlPeopleZumo.Name = "gridControlPeopleZumo";
            this.gridControlPeopleZumo.Size = new System.Drawing.Size(926, 398);
            this.gridControlPeopleZumo.TabIndex = 3;
            this.gridControlPeopleZumo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPeopleZumo});
            // 
            // gridViewPeopleZumo
            // 
            this.gridViewPeopleZumo.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewPeopleZumo.GridControl = this.gridControlPeopleZumo;
            this.gridViewPeopleZumo.Name = "gridViewPeopleZumo";
            this.gridViewPeopleZumo.OptionsBehavior.Editable = false;
            this.gridViewPeopleZumo.OptionsView.ShowGroupPanel = false;
            this.gridViewPeopleZumo.DoubleClick += new System.EventHandler(this.gridViewPeopleZumo_DoubleClick);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(853, 423);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Выбрать";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(778, 423);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Отмена";
            // 
            // chkbtnFind
            // 
            this.chkbtnFind.ImageIndex = 4;
            this.chkbtnFind.ImageList = this.imageCollectionB;
            this.chkbtnFind.Location = new System.Drawing.Point(71, 2);
            this.chkbtnFind.Name = "chkbtnFind";
            this.chkbtnFind.Size = new System.Drawing.Size(23, 20);
            this.chkbtnFind.TabIndex = 13;
            this.chkbtnFind.ToolTip = " Поиск по таблице ";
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
            // form_PeopleZumo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(930, 448);
            this.Controls.Add(this.chkbtnFind);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gridControlPeopleZumo);
            this.Controls.Add(this.btnDeletePeopleZumo);
            this.Controls.Add(this.btnEditPeopleZumo);
            this.Controls.Add(this.btnAddPeopleZumo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "form_PeopleZumo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Список владельцев";
            this.Load += new System.EventHandler(this.form_PeopleZumo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPeopleZumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPeopleZumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton btnAddPeopleZumo;
        private DevExpress.XtraEditors.SimpleButton btnEditPeopleZumo;
        private DevExpress.XtraEditors.SimpleButton btnDeletePeopleZumo;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.GridControl gridControlPeopleZumo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPeopleZumo;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.CheckButton chkbtnFind;
        private DevExpress.Utils.ImageCollection imageCollectionB;
    }
}
