using System;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// Форма справочника: список по шаблону cls_BaseSpr, добавление, изменение, удаление и выбор записи
    /// </summary>
    public class form_BaseSpr : XtraForm
    {
        private DevExpress.XtraGrid.GridControl gridControlSpr;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSpr;
        private System.Windows.Forms.Panel panelButtons;
        private SimpleButton btnAdd;
        private SimpleButton btnEdit;
        private SimpleButton btnDelete;
        private SimpleButton btnSelect;
        private SimpleButton btnCancel;

        private cls_BaseSpr _BaseSpr;
        private int _iSprVariant;
        private int _iVerSpr;
        private CriteriaOperator _Criteria;
        private SortingCollection _Sort;
        private string _ImageField;
        private object _oPar1;
        private object _oPar2;
        private object _oPar3;
        private bool _FirstFill = true;

        private int _iId;
        private bool _FlagOK;

        /// <summary>
        /// Выбранная запись (Oid)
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
        /// iSprVariant - справочник (cls_App.SprVariants), id - запись для позиционирования (-1 - нет),
        /// iVerSpr - вариант шаблона, criteria/sort - дополнительный отбор и сортировка вызывающего,
        /// oPar1..oPar3 - параметры формы редактирования (cls_BaseSpr.GetFormEdit)
        /// </summary>
        public form_BaseSpr(int iSprVariant, int id = -1, int iVerSpr = 1, CriteriaOperator criteria = null, SortingCollection sort = null,
            ImageCollection image_collection = null, string image_field = "", object oPar1 = null, object oPar2 = null, object oPar3 = null)
        {
            InitializeComponent();
            _iSprVariant = iSprVariant;
            _iId = id;
            _iVerSpr = iVerSpr;
            _Criteria = criteria;
            _Sort = sort;
            _ImageField = image_field;
            _oPar1 = oPar1;
            _oPar2 = oPar2;
            _oPar3 = oPar3;
            _FlagOK = false;

            _BaseSpr = new cls_BaseSpr();
            // переданная коллекция картинок сохраняется при Init
            _BaseSpr.ImageCollection = image_collection;
        }

        private void InitializeComponent()
        {
            this.gridControlSpr = new DevExpress.XtraGrid.GridControl();
            this.gridViewSpr = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnAdd = new SimpleButton();
            this.btnEdit = new SimpleButton();
            this.btnDelete = new SimpleButton();
            this.btnSelect = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // gridControlSpr
            this.gridControlSpr.Dock = DockStyle.Fill;
            this.gridControlSpr.MainView = this.gridViewSpr;
            this.gridControlSpr.Name = "gridControlSpr";
            this.gridControlSpr.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewSpr });
            // gridViewSpr
            this.gridViewSpr.GridControl = this.gridControlSpr;
            this.gridViewSpr.Name = "gridViewSpr";
            this.gridViewSpr.OptionsBehavior.Editable = false;
            this.gridViewSpr.OptionsView.ShowGroupPanel = false;
            this.gridViewSpr.DoubleClick += new EventHandler(this.gridViewSpr_DoubleClick);
            // кнопки
            this.btnAdd.Text = "Добавить";
            this.btnAdd.Location = new System.Drawing.Point(6, 6);
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnEdit.Text = "Изменить";
            this.btnEdit.Location = new System.Drawing.Point(87, 6);
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnDelete.Text = "Удалить";
            this.btnDelete.Location = new System.Drawing.Point(168, 6);
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            foreach (SimpleButton b in new SimpleButton[] { btnAdd, btnEdit, btnDelete })
            {
                b.Size = new System.Drawing.Size(75, 23);
                this.panelButtons.Controls.Add(b);
            }
            // form_BaseSpr
            InitSelectForm(this, this.gridControlSpr, this.panelButtons, this.btnSelect, this.btnCancel, this.btnSelect_Click, 420, "form_BaseSpr", " Справочник");
            this.Load += new EventHandler(this.form_BaseSpr_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Кнопки Выбрать/Закрыть на панели внизу формы выбора и общие свойства формы (form_BaseSpr, form_AnySelect, form_AnySprTree)
        /// </summary>
        internal static void InitSelectForm(XtraForm form, Control list, Panel panelButtons, SimpleButton btnSelect, SimpleButton btnCancel,
            EventHandler select_click, int width, string name, string text)
        {
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 36;
            btnSelect.Text = "Выбрать";
            btnSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSelect.Click += select_click;
            btnCancel.Text = "Закрыть";
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // With DialogResult.Cancel and CancelButton set, both Esc and this button close the
            // form while FlagOK stays false.
            btnCancel.DialogResult = DialogResult.Cancel;
            btnSelect.Size = btnCancel.Size = new System.Drawing.Size(75, 23);
            panelButtons.Controls.Add(btnSelect);
            panelButtons.Controls.Add(btnCancel);
            form.CancelButton = btnCancel;
            form.ClientSize = new System.Drawing.Size(width, 480);
            form.Controls.Add(list);
            form.Controls.Add(panelButtons);
            form.MinimizeBox = false;
            form.Name = name;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Text = text;
            // The buttons are placed by hand from the panel width, so they are re-placed on every
            // resize.
            form.Resize += (sender, e) => PlaceSelectButtons(panelButtons, btnSelect, btnCancel);
        }

        /// <summary>
        /// Кнопки Выбрать/Закрыть - у правого края панели
        /// </summary>
        internal static void PlaceSelectButtons(Panel panelButtons, SimpleButton btnSelect, SimpleButton btnCancel)
        {
            // 81 is the button width of 75 plus a 6-pixel gap. With a 420-pixel panel, Закрыть
            // starts at 339 and Выбрать at 258.
            btnCancel.Location = new System.Drawing.Point(panelButtons.Width - 81, 6);
            btnSelect.Location = new System.Drawing.Point(panelButtons.Width - 162, 6);
        }

        /// <summary>
        /// Шаблон справочника, размер, заголовок, кнопки; затем данные с позиционированием на Id
        /// </summary>
        private void form_BaseSpr_Load(object sender, EventArgs e)
        {
            try
            {
                // Init must run first, because the size, title, edit buttons and fields all come
                // from the template it loads.
                _BaseSpr.Init(null, _iSprVariant, _iVerSpr);
                // The image column is used only when both a collection and a field name were
                // passed in.
                if (_BaseSpr.ImageCollection != null && !string.IsNullOrEmpty(_ImageField)) _BaseSpr.FieldImageIndex = _ImageField;

                this.Size = new System.Drawing.Size(_BaseSpr.GetSizeW(), _BaseSpr.GetSizeH());
                this.Text = " " + _BaseSpr.SprShablonView.SprText;

                bool b = _BaseSpr.SprShablonView.EditButtons;
                this.btnAdd.Visible = b;
                this.btnEdit.Visible = b;
                this.btnDelete.Visible = b;
                // The buttons are re-placed here because the form size was just changed from the
                // template.
                PlaceSelectButtons(panelButtons, btnSelect, btnCancel);

                LoadSpr(_iId);
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
                // A form whose template fails to load is closed at once.
                this.Close();
            }
        }

        /// <summary>
        /// Отбор справочника: критерий шаблона вместе с критерием вызывающего
        /// </summary>
        internal CriteriaOperator GetCriteria()
        {
            CriteriaOperator cop = _BaseSpr.GetCriteria();
            if (_Criteria == null) return cop;
            // The caller's criterion is ANDed with the template's. If either is null, the other is
            // used alone.
            return (cop == null) ? _Criteria : CriteriaOperator.And(cop, _Criteria);
        }

        /// <summary>
        /// Заполнение списка (XPView по типу справочника) и позиционирование на записи id
        /// </summary>
        internal void LoadSpr(int id = -1)
        {
            Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
            XPView view = new XPView(sess, _BaseSpr.GetTypeSpr(), _BaseSpr.GetFieldsString(), GetCriteria());
            // A caller's sort replaces the template sort completely.
            SortingCollection sort = _Sort ?? _BaseSpr.GetSorting();
            if (sort != null) view.Sorting = sort;
            gridControlSpr.DataSource = view;

            // колонки настраиваются один раз, при первом заполнении
            if (_FirstFill)
            {
                _BaseSpr.FillGridView(gridViewSpr);
                _FirstFill = false;
            }

            // If id is not in the filtered view, no row is located.
            if (id != -1) gridViewSpr.FocusedRowHandle = gridViewSpr.LocateByValue(_BaseSpr.FieldId, id);
        }

        /// <summary>
        /// Oid текущей строки (-1 - нет строки)
        /// </summary>
        internal int GetFocusedId()
        {
            int handle = gridViewSpr.FocusedRowHandle;
            // Negative handles (no row, group rows) do not hold a record.
            if (handle < 0) return -1;
            object o = gridViewSpr.GetRowCellValue(handle, _BaseSpr.FieldId);
            return (o == null) ? -1 : Convert.ToInt32(o);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            EditRecord(-1);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            int id = GetFocusedId();
            // Add passes -1 to request a new record, while edit needs a focused record.
            if (id != -1) EditRecord(id);
        }

        /// <summary>
        /// Форма редактирования справочника (cls_BaseSpr.GetFormEdit); после сохранения - на сохраненную запись
        /// </summary>
        private void EditRecord(int id)
        {
            try
            {
                formEdit_BaseSpr frm = _BaseSpr.GetFormEdit(id, _oPar1, _oPar2, _oPar3);
                // A null form means there is nothing to edit, and the grid is left as is.
                if (frm == null) return;
                frm.ShowDialog();
                AfterEdit(frm);
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        internal void AfterEdit(formEdit_BaseSpr frm)
        {
            // The list is reloaded only after a save that produced an id, and the cursor then
            // moves to that record.
            if (frm.FlagOK && frm.Id != -1) LoadSpr(frm.Id);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int id = GetFocusedId();
            if (id == -1) return;
            // No is the default button, so Enter does not delete.
            if (XtraMessageBox.Show("Действительно удалить запись ?", " Сообщение", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                DeleteRecord(id);
        }

        /// <summary>
        /// Удаление записи, если на нее нет ссылок (cls_BaseSpr.CheckForDelete показывает причину отказа)
        /// </summary>
        internal bool DeleteRecord(int id, bool bMess = true)
        {
            bool b = false;
            try
            {
                Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
                // When bMess is set, CheckForDelete itself tells the user why the record cannot be
                // removed.
                if (!_BaseSpr.CheckForDelete(sess, id, bMess)) return false;

                // курсор - на соседнюю строку
                int handle = gridViewSpr.GetNextVisibleRow(gridViewSpr.FocusedRowHandle);
                // The previous row is used only when the deleted one is last. The neighbour's id
                // is read before deletion because the old handles are gone after the reload. The
                // result is -1 when it was the only row.
                if (handle < 0) handle = gridViewSpr.GetPrevVisibleRow(gridViewSpr.FocusedRowHandle);
                int idNewCursor = (handle < 0) ? -1 : Convert.ToInt32(gridViewSpr.GetRowCellValue(handle, _BaseSpr.FieldId));

                // true makes XPO read the object from the database instead of the session cache.
                XPBaseObject o = sess.GetObjectByKey(_BaseSpr.GetTypeSpr(), id, true) as XPBaseObject;
                if (o != null)
                {
                    o.Delete();
                    b = true;
                }
                sess.Disconnect();
                // The list is reloaded even when the record was already gone, so the stale row
                // disappears. The return value then stays false.
                LoadSpr(idNewCursor);
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
            // Returns false on refusal, on a missing record or on an exception.
            return b;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            int id = GetFocusedId();
            if (id == -1) return;
            _iId = id;
            _FlagOK = true;
            this.Close();
        }

        private void gridViewSpr_DoubleClick(object sender, EventArgs e)
        {
            // A double-click acts as Выбрать on the focused row.
            btnSelect_Click(null, null);
        }
    }
}
