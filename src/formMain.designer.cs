namespace DalvoTia
{
    partial class formMain
    {
        /// <summary>
        /// Обязательная переменная конструктора.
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
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formMain));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeListRazdelImu = new DevExpress.XtraTreeList.TreeList();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControlBalansoderjatel = new DevExpress.XtraGrid.GridControl();
            this.gridViewBalansoderjatel = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnShablonSave = new DevExpress.XtraEditors.SimpleButton();
            this.lblBalansoderjateli = new DevExpress.XtraEditors.LabelControl();
            this.btnBalansoderjatelDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnBalansoderjatelEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnBalansoderjatelNew = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControlImu = new DevExpress.XtraGrid.GridControl();
            this.gridViewImu = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditPodRazdel = new DevExpress.XtraEditors.SimpleButton();
            this.dropDownBtnPrint = new DevExpress.XtraEditors.DropDownButton();
            this.chkbtnFind = new DevExpress.XtraEditors.CheckButton();
            this.imageCollectionB = new DevExpress.Utils.ImageCollection(this.components);
            this.btnControlImuDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnControlImuEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnControlImuNew = new DevExpress.XtraEditors.SimpleButton();
            this.cmbImu = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboEditPodRazdel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblImuschestvo = new DevExpress.XtraEditors.LabelControl();
            this.cmbBalansoderjatel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnSelect = new DevExpress.XtraEditors.CheckButton();
            this.btnEditImu = new DevExpress.XtraEditors.SimpleButton();
            this.btnViewHistory = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlHistory = new DevExpress.XtraGrid.GridControl();
            this.gridViewHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.lblHistory = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListRazdelImu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBalansoderjatel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBalansoderjatel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlImu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewImu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbImu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditPodRazdel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBalansoderjatel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 5);
            this.splitContainerControl1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.treeListRazdelImu);
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl5);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1299, 630);
            this.splitContainerControl1.SplitterPosition = 265;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // treeListRazdelImu
            // 
            this.treeListRazdelImu.AllowDrop = true;
            this.treeListRazdelImu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListRazdelImu.FixedLineWidth = 3;
            this.treeListRazdelImu.Location = new System.Drawing.Point(0, 30);
            this.treeListRazdelImu.Margin = new System.Windows.Forms.Padding(4);
            this.treeListRazdelImu.MinWidth = 27;
            this.treeListRazdelImu.Name = "treeListRazdelImu";
            this.treeListRazdelImu.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.treeListRazdelImu.OptionsBehavior.Editable = false;
            this.treeListRazdelImu.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Standard;
            this.treeListRazdelImu.OptionsNavigation.AutoFocusNewNode = true;
            this.treeListRazdelImu.OptionsSelection.InvertSelection = true;
            this.treeListRazdelImu.OptionsView.ShowColumns = false;
            this.treeListRazdelImu.OptionsView.ShowIndicator = false;
            this.treeListRazdelImu.SelectImageList = this.imageCollection1;
            this.treeListRazdelImu.Size = new System.Drawing.Size(265, 600);
            this.treeListRazdelImu.TabIndex = 0;
            this.treeListRazdelImu.TreeLevelWidth = 24;
            this.treeListRazdelImu.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListRazdelImu_NodeCellStyle);
            this.treeListRazdelImu.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListRazdelImu_FocusedNodeChanged);
            this.treeListRazdelImu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeListRazdelImu_MouseUp);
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
            this.imageCollection1.Images.SetKeyName(22, "if_Paul-13_2534337.png");
            this.imageCollection1.Images.SetKeyName(23, "if_16-square-blue-check_28129.png");
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.labelControl1);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(0, 0);
            this.panelControl5.Margin = new System.Windows.Forms.Padding(4);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(265, 30);
            this.panelControl5.TabIndex = 7;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(16, 6);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(122, 14);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "Категории имущества";
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.gridControlBalansoderjatel);
            this.splitContainerControl2.Panel1.Controls.Add(this.panelControl2);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.splitContainerControl3);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(1022, 630);
            this.splitContainerControl2.SplitterPosition = 199;
            this.splitContainerControl2.TabIndex = 1;
            this.splitContainerControl2.Text = "splitContainerControl2";
            this.splitContainerControl2.SplitterPositionChanged += new System.EventHandler(this.splitContainerControl2_SplitterPositionChanged);
            this.splitContainerControl2.SizeChanged += new System.EventHandler(this.splitContainerControl2_SizeChanged);
            // 
            // gridControlBalansoderjatel
            // 
            this.gridControlBalansoderjatel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlBalansoderjatel.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.gridControlBalansoderjatel.Location = new System.Drawing.Point(0, 30);
            this.gridControlBalansoderjatel.MainView = this.gridViewBalansoderjatel;
            this.gridControlBalansoderjatel.Margin = new System.Windows.Forms.Padding(4);
            this.gridControlBalansoderjatel.Name = "gridControlBalansoderjatel";
            this.gridControlBalansoderjatel.Size = new System.Drawing.Size(1022, 169);
            this.gridControlBalansoderjatel.TabIndex = 1;
            this.gridControlBalansoderjatel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBalansoderjatel});
            // 
            // gridViewBalansoderjatel
            // 
            this.gridViewBalansoderjatel.DetailHeight = 431;
            this.gridViewBalansoderjatel.GridControl = this.gridControlBalansoderjatel;
            this.gridViewBalansoderjatel.Name = "gridViewBalansoderjatel";
            this.gridViewBalansoderjatel.OptionsBehavior.Editable = false;
            this.gridViewBalansoderjatel.OptionsFind.AllowFindPanel = false;
            this.gridViewBalansoderjatel.OptionsView.ShowGroupPanel = false;
            this.gridViewBalansoderjatel.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewBalansoderjatel_FocusedRowChanged);
            this.gridViewBalansoderjatel.DoubleClick += new System.EventHandler(this.gridViewBalansoderjatel_DoubleClick);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnShablonSave);
            this.panelControl2.Controls.Add(this.lblBalansoderjateli);
            this.panelControl2.Controls.Add(this.btnBalansoderjatelDelete);
            this.panelControl2.Controls.Add(this.btnBalansoderjatelEdit);
            this.panelControl2.Controls.Add(this.btnBalansoderjatelNew);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(4);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1022, 30);
            this.panelControl2.TabIndex = 2;
            // 
            // btnShablonSave
            // 
            this.btnShablonSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnShablonSave.ImageOptions.ImageIndex = 4;
            this.btnShablonSave.ImageOptions.ImageList = this.imageCollection1;
            this.btnShablonSave.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnShablonSave.Location = new System.Drawing.Point(988, 2);
            this.btnShablonSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnShablonSave.Name = "btnShablonSave";
            this.btnShablonSave.Size = new System.Drawing.Size(32, 26);
            this.btnShablonSave.TabIndex = 7;
            this.btnShablonSave.ToolTip = " Сохранить текущий вариант Отображения в Шаблон ";
            this.btnShablonSave.Click += new System.EventHandler(this.btnShablonSave_Click);
            // 
            // lblBalansoderjateli
            // 
            this.lblBalansoderjateli.Appearance.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.lblBalansoderjateli.Appearance.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblBalansoderjateli.Appearance.Options.UseFont = true;
            this.lblBalansoderjateli.Appearance.Options.UseForeColor = true;
            this.lblBalansoderjateli.Location = new System.Drawing.Point(107, 6);
            this.lblBalansoderjateli.Margin = new System.Windows.Forms.Padding(4);
            this.lblBalansoderjateli.Name = "lblBalansoderjateli";
            this.lblBalansoderjateli.Size = new System.Drawing.Size(109, 14);
            this.lblBalansoderjateli.TabIndex = 6;
            this.lblBalansoderjateli.Text = "Балансодержатели";
            // 
            // btnBalansoderjatelDelete
            // 
            this.btnBalansoderjatelDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnBalansoderjatelDelete.ImageOptions.ImageIndex = 3;
            this.btnBalansoderjatelDelete.ImageOptions.ImageList = this.imageCollection1;
            this.btnBalansoderjatelDelete.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnBalansoderjatelDelete.Location = new System.Drawing.Point(66, 2);
            this.btnBalansoderjatelDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnBalansoderjatelDelete.Name = "btnBalansoderjatelDelete";
            this.btnBalansoderjatelDelete.Size = new System.Drawing.Size(32, 26);
            this.btnBalansoderjatelDelete.TabIndex = 3;
            this.btnBalansoderjatelDelete.ToolTip = "Удаление Балансодержателя";
            this.btnBalansoderjatelDelete.Click += new System.EventHandler(this.btnBalansoderjatelDelete_Click);
            // 
            // btnBalansoderjatelEdit
            // 
            this.btnBalansoderjatelEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnBalansoderjatelEdit.ImageOptions.ImageIndex = 2;
            this.btnBalansoderjatelEdit.ImageOptions.ImageList = this.imageCollection1;
            this.btnBalansoderjatelEdit.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnBalansoderjatelEdit.Location = new System.Drawing.Point(34, 2);
            this.btnBalansoderjatelEdit.Margin = new System.Windows.Forms.Padding(4);
            this.btnBalansoderjatelEdit.Name = "btnBalansoderjatelEdit";
            this.btnBalansoderjatelEdit.Size = new System.Drawing.Size(32, 26);
            this.btnBalansoderjatelEdit.TabIndex = 2;
            this.btnBalansoderjatelEdit.ToolTip = "Редактирование Балансодержателя";
            this.btnBalansoderjatelEdit.Click += new System.EventHandler(this.btnBalansoderjatelEdit_Click);
            // 
            // btnBalansoderjatelNew
            // 
            this.btnBalansoderjatelNew.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnBalansoderjatelNew.ImageOptions.ImageIndex = 1;
            this.btnBalansoderjatelNew.ImageOptions.ImageList = this.imageCollection1;
            this.btnBalansoderjatelNew.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnBalansoderjatelNew.Location = new System.Drawing.Point(2, 2);
            this.btnBalansoderjatelNew.Margin = new System.Windows.Forms.Padding(4);
            this.btnBalansoderjatelNew.Name = "btnBalansoderjatelNew";
            this.btnBalansoderjatelNew.Size = new System.Drawing.Size(32, 26);
            this.btnBalansoderjatelNew.TabIndex = 1;
            this.btnBalansoderjatelNew.ToolTip = "Добавление Балансодержателя";
            this.btnBalansoderjatelNew.Click += new System.EventHandler(this.btnBalansoderjatelNew_Click);
            // 
            // splitContainerControl3
            // 
            this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl3.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl3.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainerControl3.Name = "splitContainerControl3";
            // 
            // splitContainerControl3.Panel1
            // 
            this.splitContainerControl3.Panel1.Controls.Add(this.gridControlImu);
            this.splitContainerControl3.Panel1.Controls.Add(this.panelControl3);
            this.splitContainerControl3.Panel1.Text = "Panel1";
            // 
            // splitContainerControl3.Panel2
            // 
            this.splitContainerControl3.Panel2.Controls.Add(this.gridControlHistory);
            this.splitContainerControl3.Panel2.Controls.Add(this.panelControl4);
            this.splitContainerControl3.Panel2.Text = "Panel2";
            this.splitContainerControl3.Size = new System.Drawing.Size(1022, 419);
            this.splitContainerControl3.SplitterPosition = 0;
            this.splitContainerControl3.TabIndex = 0;
            this.splitContainerControl3.Text = "splitContainerControl3";
            // 
            // gridControlImu
            // 
            this.gridControlImu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlImu.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.gridControlImu.Location = new System.Drawing.Point(0, 30);
            this.gridControlImu.MainView = this.gridViewImu;
            this.gridControlImu.Margin = new System.Windows.Forms.Padding(4);
            this.gridControlImu.Name = "gridControlImu";
            this.gridControlImu.Size = new System.Drawing.Size(1010, 389);
            this.gridControlImu.TabIndex = 4;
            this.gridControlImu.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewImu});
            // 
            // gridViewImu
            // 
            this.gridViewImu.Appearance.FocusedCell.BackColor = System.Drawing.Color.Lavender;
            this.gridViewImu.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewImu.DetailHeight = 431;
            this.gridViewImu.GridControl = this.gridControlImu;
            this.gridViewImu.Name = "gridViewImu";
            this.gridViewImu.OptionsBehavior.Editable = false;
            this.gridViewImu.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewImu.OptionsSelection.MultiSelect = true;
            this.gridViewImu.OptionsView.ShowGroupPanel = false;
            this.gridViewImu.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridViewImu_RowClick);
            this.gridViewImu.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewImu_CustomDrawCell);
            this.gridViewImu.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridViewImu_RowStyle);
            this.gridViewImu.CustomSummaryCalculate += GridViewImu_CustomSummaryCalculate;
            this.gridViewImu.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewImu_FocusedRowChanged);
            this.gridViewImu.DoubleClick += new System.EventHandler(this.gridViewImu_DoubleClick);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnPrint);
            this.panelControl3.Controls.Add(this.btnEditPodRazdel);
            this.panelControl3.Controls.Add(this.dropDownBtnPrint);
            this.panelControl3.Controls.Add(this.chkbtnFind);
            this.panelControl3.Controls.Add(this.btnControlImuDelete);
            this.panelControl3.Controls.Add(this.btnControlImuEdit);
            this.panelControl3.Controls.Add(this.btnControlImuNew);
            this.panelControl3.Controls.Add(this.cmbImu);
            this.panelControl3.Controls.Add(this.comboEditPodRazdel);
            this.panelControl3.Controls.Add(this.lblImuschestvo);
            this.panelControl3.Controls.Add(this.cmbBalansoderjatel);
            this.panelControl3.Controls.Add(this.btnSelect);
            this.panelControl3.Controls.Add(this.btnEditImu);
            this.panelControl3.Controls.Add(this.btnViewHistory);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Margin = new System.Windows.Forms.Padding(4);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1010, 30);
            this.panelControl3.TabIndex = 5;

            this.btnPrint.ImageOptions.ImageIndex = 8;
            this.btnPrint.ImageOptions.ImageList = this.imageCollection1;
            this.btnPrint.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnPrint.Location = new System.Drawing.Point(155, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(32, 26);
            this.btnPrint.TabIndex = 209;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);

            this.btnEditPodRazdel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditPodRazdel.Location = new System.Drawing.Point(308, 2);
            this.btnEditPodRazdel.Margin = new System.Windows.Forms.Padding(4);
            this.btnEditPodRazdel.Name = "btnEditPodRazdel";
            this.btnEditPodRazdel.Size = new System.Drawing.Size(100, 26);
            this.btnEditPodRazdel.TabIndex = 207;
            this.btnEditPodRazdel.Text = "Перенести в";
            this.btnEditPodRazdel.Visible = false;
            this.btnEditPodRazdel.Click += new System.EventHandler(this.btnEditPodRazdel_Click);

            this.dropDownBtnPrint.Location = new System.Drawing.Point(155, 2);
            this.dropDownBtnPrint.Margin = new System.Windows.Forms.Padding(4);
            this.dropDownBtnPrint.Name = "dropDownBtnPrint";
            this.dropDownBtnPrint.Size = new System.Drawing.Size(49, 25);
            this.dropDownBtnPrint.TabIndex = 203;
            this.dropDownBtnPrint.Visible = false;
            this.dropDownBtnPrint.Click += new System.EventHandler(this.dropDownBtnPrint_Click);
            // 
            // chkbtnFind
            // 
            this.chkbtnFind.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkbtnFind.ImageOptions.ImageIndex = 4;
            this.chkbtnFind.ImageOptions.ImageList = this.imageCollectionB;
            this.chkbtnFind.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.chkbtnFind.Location = new System.Drawing.Point(98, 2);
            this.chkbtnFind.Margin = new System.Windows.Forms.Padding(4);
            this.chkbtnFind.Name = "chkbtnFind";
            this.chkbtnFind.Size = new System.Drawing.Size(32, 26);
            this.chkbtnFind.TabIndex = 11;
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
            // btnControlImuDelete
            // 
            this.btnControlImuDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnControlImuDelete.ImageOptions.ImageIndex = 3;
            this.btnControlImuDelete.ImageOptions.ImageList = this.imageCollection1;
            this.btnControlImuDelete.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnControlImuDelete.Location = new System.Drawing.Point(66, 2);
            this.btnControlImuDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnControlImuDelete.Name = "btnControlImuDelete";
            this.btnControlImuDelete.Size = new System.Drawing.Size(32, 26);
            this.btnControlImuDelete.TabIndex = 7;
            this.btnControlImuDelete.ToolTip = "Удалить имущество";
            this.btnControlImuDelete.Click += new System.EventHandler(this.btnControlImuDelete_Click);
            // 
            // btnControlImuEdit
            // 
            this.btnControlImuEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnControlImuEdit.ImageOptions.ImageIndex = 2;
            this.btnControlImuEdit.ImageOptions.ImageList = this.imageCollection1;
            this.btnControlImuEdit.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnControlImuEdit.Location = new System.Drawing.Point(34, 2);
            this.btnControlImuEdit.Margin = new System.Windows.Forms.Padding(4);
            this.btnControlImuEdit.Name = "btnControlImuEdit";
            this.btnControlImuEdit.Size = new System.Drawing.Size(32, 26);
            this.btnControlImuEdit.TabIndex = 6;
            this.btnControlImuEdit.ToolTip = "Редактировать имущество";
            this.btnControlImuEdit.Click += new System.EventHandler(this.btnControlImuEdit_Click);
            // 
            // btnControlImuNew
            // 
            this.btnControlImuNew.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnControlImuNew.ImageOptions.ImageIndex = 1;
            this.btnControlImuNew.ImageOptions.ImageList = this.imageCollection1;
            this.btnControlImuNew.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnControlImuNew.Location = new System.Drawing.Point(2, 2);
            this.btnControlImuNew.Margin = new System.Windows.Forms.Padding(4);
            this.btnControlImuNew.Name = "btnControlImuNew";
            this.btnControlImuNew.Size = new System.Drawing.Size(32, 26);
            this.btnControlImuNew.TabIndex = 5;
            this.btnControlImuNew.ToolTip = "Добавить имущество";
            this.btnControlImuNew.Click += new System.EventHandler(this.btnControlImuNew_Click);

            this.cmbImu.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmbImu.Location = new System.Drawing.Point(408, 2);
            this.cmbImu.Margin = new System.Windows.Forms.Padding(4);
            this.cmbImu.Name = "cmbImu";
            this.cmbImu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbImu.Properties.DropDownRows = 30;
            this.cmbImu.Size = new System.Drawing.Size(168, 22);
            this.cmbImu.TabIndex = 208;
            this.cmbImu.Visible = false;
            this.cmbImu.SelectedIndexChanged += new System.EventHandler(cmbImu_SelectedIndexChanged);

            this.comboEditPodRazdel.Dock = System.Windows.Forms.DockStyle.Right;
            this.comboEditPodRazdel.Location = new System.Drawing.Point(576, 2);
            this.comboEditPodRazdel.Margin = new System.Windows.Forms.Padding(4);
            this.comboEditPodRazdel.Name = "comboEditPodRazdel";
            this.comboEditPodRazdel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboEditPodRazdel.Properties.DropDownRows = 30;
            this.comboEditPodRazdel.Size = new System.Drawing.Size(168, 22);
            this.comboEditPodRazdel.TabIndex = 206;
            this.comboEditPodRazdel.Visible = false;

            this.lblImuschestvo.Appearance.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.lblImuschestvo.Appearance.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblImuschestvo.Appearance.Options.UseFont = true;
            this.lblImuschestvo.Appearance.Options.UseForeColor = true;
            this.lblImuschestvo.Location = new System.Drawing.Point(212, 6);
            this.lblImuschestvo.Margin = new System.Windows.Forms.Padding(4);
            this.lblImuschestvo.Name = "lblImuschestvo";
            this.lblImuschestvo.Size = new System.Drawing.Size(62, 14);
            this.lblImuschestvo.TabIndex = 8;
            this.lblImuschestvo.Text = "Имущество";

            this.cmbBalansoderjatel.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmbBalansoderjatel.Location = new System.Drawing.Point(744, 2);
            this.cmbBalansoderjatel.Margin = new System.Windows.Forms.Padding(4);
            this.cmbBalansoderjatel.Name = "cmbBalansoderjatel";
            this.cmbBalansoderjatel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBalansoderjatel.Properties.DropDownRows = 30;
            this.cmbBalansoderjatel.Size = new System.Drawing.Size(168, 22);
            this.cmbBalansoderjatel.TabIndex = 210;
            this.cmbBalansoderjatel.Visible = false;

            this.btnSelect.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSelect.ImageOptions.ImageIndex = 23;
            this.btnSelect.ImageOptions.ImageList = this.imageCollection1;
            this.btnSelect.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnSelect.Location = new System.Drawing.Point(912, 2);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(32, 26);
            this.btnSelect.TabIndex = 205;
            this.btnSelect.Text = "checkButton1";
            this.btnSelect.CheckedChanged += new System.EventHandler(this.btnSelect_CheckedChanged);

            this.btnEditImu.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditImu.ImageOptions.ImageIndex = 22;
            this.btnEditImu.ImageOptions.ImageList = this.imageCollection1;
            this.btnEditImu.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnEditImu.Location = new System.Drawing.Point(944, 2);
            this.btnEditImu.Margin = new System.Windows.Forms.Padding(4);
            this.btnEditImu.Name = "btnEditImu";
            this.btnEditImu.Size = new System.Drawing.Size(32, 26);
            this.btnEditImu.TabIndex = 204;
            this.btnEditImu.ToolTip = "История";
            this.btnEditImu.Click += new System.EventHandler(this.btnEditImu_Click);
            // 
            // btnViewHistory
            // 
            this.btnViewHistory.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnViewHistory.ImageOptions.ImageIndex = 19;
            this.btnViewHistory.ImageOptions.ImageList = this.imageCollection1;
            this.btnViewHistory.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnViewHistory.Location = new System.Drawing.Point(976, 2);
            this.btnViewHistory.Margin = new System.Windows.Forms.Padding(4);
            this.btnViewHistory.Name = "btnViewHistory";
            this.btnViewHistory.Size = new System.Drawing.Size(32, 26);
            this.btnViewHistory.TabIndex = 4;
            this.btnViewHistory.ToolTip = "История";
            this.btnViewHistory.Click += new System.EventHandler(this.btnViewHistory_Click);
            // 
            // gridControlHistory
            // 
            this.gridControlHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlHistory.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.gridControlHistory.Location = new System.Drawing.Point(0, 30);
            this.gridControlHistory.MainView = this.gridViewHistory;
            this.gridControlHistory.Margin = new System.Windows.Forms.Padding(4);
            this.gridControlHistory.Name = "gridControlHistory";
            this.gridControlHistory.Size = new System.Drawing.Size(0, 0);
            this.gridControlHistory.TabIndex = 5;
            this.gridControlHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewHistory});
            // 
            // gridViewHistory
            // 
            this.gridViewHistory.DetailHeight = 431;
            this.gridViewHistory.GridControl = this.gridControlHistory;
            this.gridViewHistory.Name = "gridViewHistory";
            this.gridViewHistory.OptionsBehavior.Editable = false;
            this.gridViewHistory.OptionsFind.AllowFindPanel = false;
            this.gridViewHistory.OptionsView.ShowGroupPanel = false;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.lblHistory);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Margin = new System.Windows.Forms.Padding(4);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(0, 30);
            this.panelControl4.TabIndex = 6;
            // 
            // lblHistory
            // 
            this.lblHistory.Appearance.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.lblHistory.Appearance.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblHistory.Appearance.Options.UseFont = true;
            this.lblHistory.Appearance.Options.UseForeColor = true;
            this.lblHistory.Location = new System.Drawing.Point(6, 6);
            this.lblHistory.Margin = new System.Windows.Forms.Padding(4);
            this.lblHistory.Name = "lblHistory";
            this.lblHistory.Size = new System.Drawing.Size(110, 14);
            this.lblHistory.TabIndex = 9;
            this.lblHistory.Text = "История изменений";
            // 
            // panelControl1
            // 
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1299, 5);
            this.panelControl1.TabIndex = 1;
            // 
            // formMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1299, 635);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panelControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formMain";
            this.Text = " Реестр имущества";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formMain_FormClosing);
            this.Load += new System.EventHandler(this.formMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListRazdelImu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBalansoderjatel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBalansoderjatel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlImu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewImu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbImu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditPodRazdel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBalansoderjatel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeListRazdelImu;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControlBalansoderjatel;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBalansoderjatel;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private DevExpress.XtraGrid.GridControl gridControlImu;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewImu;
        private DevExpress.XtraGrid.GridControl gridControlHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewHistory;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.SimpleButton btnBalansoderjatelDelete;
        private DevExpress.XtraEditors.SimpleButton btnBalansoderjatelEdit;
        private DevExpress.XtraEditors.SimpleButton btnBalansoderjatelNew;
        private DevExpress.XtraEditors.SimpleButton btnViewHistory;
        private DevExpress.XtraEditors.SimpleButton btnControlImuDelete;
        private DevExpress.XtraEditors.SimpleButton btnControlImuEdit;
        private DevExpress.XtraEditors.SimpleButton btnControlImuNew;
        private DevExpress.XtraEditors.LabelControl lblBalansoderjateli;
        private DevExpress.XtraEditors.LabelControl lblImuschestvo;
        private DevExpress.XtraEditors.LabelControl lblHistory;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckButton chkbtnFind;
        private DevExpress.Utils.ImageCollection imageCollectionB;
        private DevExpress.XtraEditors.SimpleButton btnShablonSave;
        private DevExpress.XtraEditors.DropDownButton dropDownBtnPrint;
        private DevExpress.XtraEditors.SimpleButton btnEditImu;
        private DevExpress.XtraEditors.CheckButton btnSelect;
        private DevExpress.XtraEditors.SimpleButton btnEditPodRazdel;
        private DevExpress.XtraEditors.ComboBoxEdit comboEditPodRazdel;
        private DevExpress.XtraEditors.ComboBoxEdit cmbImu;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.ComboBoxEdit cmbBalansoderjatel;
    }
}
