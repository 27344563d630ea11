using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// Выбор записи любого типа из списка (тип, поля, сортировка задаются вызывающим)
    /// </summary>
    public class form_AnySelect : XtraForm
    {
        private DevExpress.XtraGrid.GridControl gridControlSelect;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSelect;
        private System.Windows.Forms.Panel panelButtons;
        private LabelControl lblComment;
        private SimpleButton btnSelect;
        private SimpleButton btnCancel;

        private Type _Type;
        private string _SelectFields = "Oid";
        private string _FieldId = "Oid";
        private string _FieldComment = string.Empty;
        private SortingCollection _Sorting;
        private int _EditFormVariant = -1;

        private int _iId;
        private bool _FlagOK;

        /// <summary>
        /// Выбранная запись
        /// </summary>
        public int Id
        {
            get { return _iId; }
        }

        /// <summary>
        /// Запись выбрана
        /// </summary>
        public bool FlagOK
        {
            get { return _FlagOK; }
        }

        /// <summary>
        /// id - текущая запись для позиционирования (-1 - нет)
        /// </summary>
        public form_AnySelect(int id, int iSprVariant = -1)
        {
            InitializeComponent();
            _iId = id;
            _FlagOK = false;
        }

        public void Set_Type(Type type) { _Type = type; }
        public void Set_SelectFields(string fields) { _SelectFields = fields; }
        public void Set_FieldId(string field) { _FieldId = field; }
        public void Set_FieldComment(string field) { _FieldComment = field; }
        public void Set_Size(int w, int h) { this.Size = new System.Drawing.Size(w, h); }
        public void Set_Sorting(SortingCollection sort) { _Sorting = sort; }
        public void Set_EditFormVariant(int variant) { _EditFormVariant = variant; }

        private void InitializeComponent()
        {
            this.gridControlSelect = new DevExpress.XtraGrid.GridControl();
            this.gridViewSelect = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.lblComment = new LabelControl();
            this.btnSelect = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.gridControlSelect.Dock = DockStyle.Fill;
            this.gridControlSelect.MainView = this.gridViewSelect;
            this.gridControlSelect.Name = "gridControlSelect";
            this.gridControlSelect.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewSelect });
            this.gridViewSelect.GridControl = this.gridControlSelect;
            this.gridViewSelect.Name = "gridViewSelect";
            this.gridViewSelect.OptionsBehavior.Editable = false;
            this.gridViewSelect.OptionsView.ShowGroupPanel = false;
            this.gridViewSelect.DoubleClick += new EventHandler(this.gridViewSelect_DoubleClick);
            this.gridViewSelect.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewSelect_FocusedRowChanged);
            this.lblComment.Location = new System.Drawing.Point(6, 10);
            this.panelButtons.Controls.Add(this.lblComment);
            form_BaseSpr.InitSelectForm(this, this.gridControlSelect, this.panelButtons, this.btnSelect, this.btnCancel, this.btnSelect_Click, 600, "form_AnySelect", " Выбор");
            this.Load += new EventHandler(this.form_AnySelect_Load);
            this.ResumeLayout(false);
        }

        private void form_AnySelect_Load(object sender, EventArgs e)
        {
            try
            {
                form_BaseSpr.PlaceSelectButtons(panelButtons, btnSelect, btnCancel);
                if (_EditFormVariant == 2 && sender != null)   // 2 - макеты таблиц (set_TablePrintSettings): добавление и правка
                {
                    foreach (int i in new[] { -1, 0 })
                    {
                        SimpleButton b = new SimpleButton() { Text = i == -1 ? "Добавить" : "Изменить", Size = btnSelect.Size, Anchor = AnchorStyles.Top | AnchorStyles.Left, Location = new System.Drawing.Point(i == -1 ? 6 : 87, 6) };
                        b.Click += (o, a) => EditTable(i == -1 ? -1 : (gridViewSelect.FocusedRowHandle < 0 ? -2 : Convert.ToInt32(gridViewSelect.GetRowCellValue(gridViewSelect.FocusedRowHandle, _FieldId))));
                        panelButtons.Controls.Add(b);
                    }
                    lblComment.Left = 168;
                }
                Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
                XPView view = new XPView(sess, _Type, _SelectFields, null);
                if (_Sorting != null) view.Sorting = _Sorting;
                gridControlSelect.DataSource = view;
                gridViewSelect.Columns[_FieldId].Visible = false;
                if (_iId != -1) gridViewSelect.FocusedRowHandle = gridViewSelect.LocateByValue(_FieldId, _iId);
                gridViewSelect_FocusedRowChanged(null, null);
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Комментарий текущей записи - внизу формы
        /// </summary>
        private void gridViewSelect_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            int handle = gridViewSelect.FocusedRowHandle;
            lblComment.Text = (handle < 0 || string.IsNullOrEmpty(_FieldComment)) ? string.Empty
                : Convert.ToString(gridViewSelect.GetRowCellValue(handle, _FieldComment));
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            int handle = gridViewSelect.FocusedRowHandle;
            if (handle < 0) return;
            _iId = Convert.ToInt32(gridViewSelect.GetRowCellValue(handle, _FieldId));
            _FlagOK = true;
            this.Close();
        }

        private void gridViewSelect_DoubleClick(object sender, EventArgs e)
        {
            btnSelect_Click(null, null);
        }

        /// <summary>
        /// Добавление (id = -1) или правка макета таблицы, затем список заново - на записанной строке
        /// </summary>
        private void EditTable(int id)
        {
            if (id == -2) return;
            formEdit_TablePrintSettings frm = new formEdit_TablePrintSettings(id);
            frm.ShowDialog();
            if (!frm.FlagOK) return;
            _iId = frm.Id;
            form_AnySelect_Load(null, null);
        }
    }

    /// <summary>
    /// Макет таблицы печатной формы: Код, Наименование, Комментарий
    /// </summary>
    public class formEdit_TablePrintSettings : formEdit_BaseSpr
    {
        private TextEdit txtKod, txtName;
        private MemoEdit memoComment;

        public formEdit_TablePrintSettings(int id = -1)
        {
            _iId = id;
            this.ClientSize = new System.Drawing.Size(460, 100);
            this.Text = " Макет таблицы";
            txtKod = AddRow("Код", new TextEdit());
            txtName = AddRow("Наименование", new TextEdit());
            memoComment = AddRow("Комментарий", new MemoEdit(), 60);
            AddSaveCancel((o, a) => SaveRecord<set_TablePrintSettings>(txtName, "Наименование", sess => new set_TablePrintSettings(sess),
                (sess, t) => { t.Kod = txtKod.Text; t.Name = txtName.Text; t.Comment = memoComment.Text; }));
            LoadRecord<set_TablePrintSettings>(t => { txtKod.Text = t.Kod; txtName.Text = t.Name; memoComment.Text = t.Comment; });
        }
    }
}
