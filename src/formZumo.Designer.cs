namespace DalvoTia
{
    partial class formZumo
    {
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnZumoDelete;
        private DevExpress.XtraEditors.SimpleButton btnZumoEdit;
        private DevExpress.XtraEditors.SimpleButton btnZumoNew;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.GridControl gridControlZumo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewZumo;
        private DevExpress.XtraEditors.CheckButton chkbtnFind;
        private DevExpress.Utils.ImageCollection imageCollectionB;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnHistory;
        private DevExpress.XtraEditors.SimpleButton btnMap;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formZumo));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gridControlZumo = new DevExpress.XtraGrid.GridControl();
            this.gridViewZumo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnMap = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnHistory = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.chkbtnFind = new DevExpress.XtraEditors.CheckButton();
            this.imageCollectionB = new DevExpress.Utils.ImageCollection(this.components);
            this.btnZumoDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnZumoEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnZumoNew = new DevExpress.XtraEditors.SimpleButton();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlZumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewZumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.gridControlZumo);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(899, 512);
            this.panelControl1.TabIndex = 0;
            // 
            // gridControlZumo
            // 
            this.gridControlZumo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlZumo.Location = new System.Drawing.Point(2, 26);
            this.gridControlZumo.MainView = this.gridViewZumo;
            this.gridControlZumo.Name = "gridControlZumo";
            this.gridControlZumo.Size = new System.Drawing.Size(895, 484);
            this.gridControlZumo.TabIndex = 1;
            this.gridControlZumo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewZumo});
            // 
            // gridViewZumo
            // 
            this.gridViewZumo.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewZumo.GridControl = this.gridControlZumo;
            this.gridViewZumo.Name = "gridViewZumo";
            this.gridViewZumo.OptionsBehavior.Editable = false;
            this.gridViewZumo.OptionsView.ShowGroupPanel = false;
            this.gridViewZumo.DoubleClick += new System.EventHandler(this.gridViewZumo_DoubleClick);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnMap);
            this.panelControl2.Controls.Add(this.btnHistory);
            this.panelControl2.Controls.Add(this.btnPrint);
            this.panelControl2.Controls.Add(this.chkbtnFind);
            this.panelControl2.Controls.Add(this.btnZumoDelete);
            this.panelControl2.Controls.Add(this.btnZumoEdit);
            this.panelControl2.Controls.Add(this.btnZumoNew);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(2, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(895, 24);
            this.panelControl2.TabIndex = 0;
            // 
            // btnMap
            // 
            this.btnMap.ImageIndex = 23;
            this.btnMap.ImageList = this.imageCollection1;
            this.btnMap.Location = new System.Drawing.Point(148, 2);
            this.btnMap.Name = "btnMap";
            this.btnMap.Size = new System.Drawing.Size(24, 20);
            this.btnMap.TabIndex = 15;
            this.btnMap.ToolTip = "Показать на карте";
            this.btnMap.Click += new System.EventHandler(this.btnMap_Click);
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
            this.imageCollection1.Images.SetKeyName(23, "map_magnify.png");
            // 
            // btnHistory
            // 
            this.btnHistory.ImageIndex = 22;
            this.btnHistory.ImageList = this.imageCollection1;
            this.btnHistory.Location = new System.Drawing.Point(124, 2);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(24, 20);
            this.btnHistory.TabIndex = 14;
            this.btnHistory.Text = "История";
            this.btnHistory.ToolTip = "История изменений";
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.ImageIndex = 20;
            this.btnPrint.ImageList = this.imageCollection1;
            this.btnPrint.Location = new System.Drawing.Point(100, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(24, 20);
            this.btnPrint.TabIndex = 13;
            this.btnPrint.Text = "simpleButton2";
            this.btnPrint.ToolTip = "Печать отчета";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // chkbtnFind
            // 
            this.chkbtnFind.ImageIndex = 4;
            this.chkbtnFind.ImageList = this.imageCollectionB;
            this.chkbtnFind.Location = new System.Drawing.Point(77, 2);
            this.chkbtnFind.Name = "chkbtnFind";
            this.chkbtnFind.Size = new System.Drawing.Size(23, 20);
            this.chkbtnFind.TabIndex = 12;
            this.chkbtnFind.ToolTip = " Поиск по таблице ";
            this.chkbtnFind.CheckedChanged += new System.EventHandler(this.chkbtnFind_CheckedChanged);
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
            // btnZumoDelete
            // 
            this.btnZumoDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnZumoDelete.ImageIndex = 3;
            this.btnZumoDelete.ImageList = this.imageCollection1;
            this.btnZumoDelete.Location = new System.Drawing.Point(48, 2);
            this.btnZumoDelete.Name = "btnZumoDelete";
            this.btnZumoDelete.Size = new System.Drawing.Size(23, 20);
            this.btnZumoDelete.TabIndex = 2;
            this.btnZumoDelete.Text = "Удалить";
            this.btnZumoDelete.ToolTip = "Удалить участок";
            this.btnZumoDelete.Click += new System.EventHandler(this.btnZumoDelete_Click);
            // 
            // btnZumoEdit
            // 
            this.btnZumoEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnZumoEdit.ImageIndex = 2;
            this.btnZumoEdit.ImageList = this.imageCollection1;
            this.btnZumoEdit.Location = new System.Drawing.Point(25, 2);
            this.btnZumoEdit.Name = "btnZumoEdit";
            this.btnZumoEdit.Size = new System.Drawing.Size(23, 20);
            this.btnZumoEdit.TabIndex = 1;
            this.btnZumoEdit.Text = "Редактировать";
            this.btnZumoEdit.ToolTip = "Редактировать участок";
            this.btnZumoEdit.Click += new System.EventHandler(this.btnZumoEdit_Click);
            // 
            // btnZumoNew
            // 
            this.btnZumoNew.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnZumoNew.ImageIndex = 1;
            this.btnZumoNew.ImageList = this.imageCollection1;
            this.btnZumoNew.Location = new System.Drawing.Point(2, 2);
            this.btnZumoNew.Name = "btnZumoNew";
            this.btnZumoNew.Size = new System.Drawing.Size(23, 20);
            this.btnZumoNew.TabIndex = 0;
            this.btnZumoNew.Text = "Добавить";
            this.btnZumoNew.ToolTip = "Добавить участок";
            this.btnZumoNew.Click += new System.EventHandler(this.btnZumoNew_Click);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(899, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 512);
            this.barDockControlBottom.Size = new System.Drawing.Size(899, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 512);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(899, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 512);
            // 
            // formZumo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(899, 512);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "formZumo";
            this.Text = "Список участков";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.formZumo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formZumo_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlZumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewZumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
