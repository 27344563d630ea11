/*
 * Lists the entries of one reference table, chosen by the type string given to the constructor, in
 * a read-only grid, and lets the user add, edit, delete or pick an entry. LoadGrid builds an XPO
 * view of set_SprZumo rows whose type equals that string, then sets the column captions and the
 * window title for each known type. Add, edit and double-click all go through Edit_Spr, which
 * opens formEdit_SprZumo modally and then reloads the grid so changes appear; delete also reloads.
 * The load handler and the button handlers catch their own exceptions, log the message and stack
 * trace and show the message, so a failure leaves the form open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.Xpo;
using DevExpress.Utils;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.Data;



namespace DalvoTia
{
    /// <summary>
    /// Форма редактирования справочников
    /// </summary>
    public partial class form_SprZumo : XtraForm
    {
        /// <summary>
        /// Конструктор класса редактирования
        /// </summary>
        public form_SprZumo(string type = "")
        {
            InitializeComponent();
            // _Type is only read later, by LoadGrid and Edit_Spr, so setting it after
            // InitializeComponent is enough; the Load event fires when the form is shown, not
            // during construction.
            _Type = type;
        }

        /// <summary>
        /// Decides which rows the grid shows and which captions and title LoadGrid applies; only
        /// the constructor writes it, so it stays fixed for the life of the form.
        /// </summary>
        private string _Type;
        public string Type { get { return _Type; } }
        /// <summary>
        /// Written by btnSave_Click and by a double-click on a row, and read by the caller through
        /// Id.
        /// </summary>
        private int _Id = -1;
        /// <summary>
        /// Key of the chosen entry, read by the caller after the dialog closes; -1 means nothing was
        /// picked.
        /// </summary>
        public int Id { get { return _Id; } }

        /// <summary>
        /// Fills the grid when the form is first shown; LoadGrid has its own catch, so errors
        /// raised inside it are reported there rather than here.
        /// </summary>
        private void form_SprZumo_Load(object sender, EventArgs e)
        {
            try
            {
                using (Session session = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("", false))
                {
                    LoadGrid(_Type);
                }
            }
            catch (Exception error)
            {
                // Logs the message, then the stack trace on a new indented line; every catch in
                // this form uses the same format.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", error.Message, error.StackTrace));
                XtraMessageBox.Show(error.Message);
            }
        }

        /// <summary>
        /// Процедура загружает данные из базы данных в таблицу
        /// </summary>
        /// <param name="type"></param>
        private void LoadGrid(string type)
        {
            try
            {
                using (Session session = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("", false))
                {
                    XPCollection<set_SprZumo> xpcSprZumo = new XPCollection<set_SprZumo>(session, new BinaryOperator("type", type));
                    // The view fetches just four properties of the rows whose type column equals
                    // the type argument. The grid builds its columns from these property names,
                    // which is why the code below can index Columns by "Oid", "kod", "name" and
                    // "info".
                    XPView xpvSprZumo = new XPView(session, typeof(set_SprZumo), "Oid;kod;name;info", new BinaryOperator("type", type));
                    if (xpvSprZumo != null)
                    {
                        // Replacing the data source on each call is how the reloads after an edit
                        // or a delete reach the screen.
                        gridControl1.DataSource = xpvSprZumo;
                        // The key column stays hidden for every type, yet the handlers still read
                        // it through GetFocusedRowCellValue("Oid").
                        gridView1.Columns["Oid"].Visible = false;
                        gridView1.Columns["kod"].Caption = "Код";
                        // Each case sets the captions and the title for one reference table; a
                        // type not listed here keeps the default captions and the designer title
                        // "Справочники".
                        switch (type)
                        {
                            case "arend":
                                gridView1.Columns["name"].Caption = "Наименование";
                                gridView1.Columns["info"].Caption = "";
                                gridView1.Columns["Oid"].Visible = false;
                                this.Text = "Типы арендатора";
                                break;
                            case "edizm":
                                gridView1.Columns["name"].Caption = "Наименование";
                                gridView1.Columns["info"].Caption = "Обозначение";
                                gridView1.Columns["Oid"].Visible = false;
                                this.Text = "Единицы измерения";
                                break;
                            case "katzem":
                                gridView1.Columns["name"].Caption = "Наименование";
                                gridView1.Columns["info"].Caption = "Ставка";
                                this.Text = "Категории земли";
                                break;
                            case "prav":
                                gridView1.Columns["name"].Caption = "Наименование";
                                // For this type the info column is hidden rather than relabelled.
                                gridView1.Columns["info"].Visible = false;
                                this.Text = "Виды права собственности";
                                break;
                            case "doc":
                                gridView1.Columns["name"].Caption = "Наименование";
                                gridView1.Columns["info"].Caption = "Краткое наименование";
                                gridView1.Columns["Oid"].Visible = false;
                                this.Text = "Документы, удостоверяющие личность";
                                break;
                            case "zem":
                                gridView1.Columns["name"].Caption = "Наименование";
                                gridView1.Columns["info"].Caption = "";
                                gridView1.Columns["Oid"].Visible = false;
                                this.Text = "Содержание формы документа";
                                break;
                            case "napr":
                                gridView1.Columns["name"].Caption = "Наименование";
                                gridView1.Columns["info"].Caption = "Краткое наименование";
                                gridView1.Columns["Oid"].Visible = false;
                                this.Text = "Направления";
                                break;
                            case "status":
                                gridView1.Columns["name"].Caption = "Наименование";
                                gridView1.Columns["info"].Caption = "Краткое наименование";
                                gridView1.Columns["Oid"].Visible = false;
                                this.Text = "Статусы земельных участков";
                                break;
                            case "razr":
                                gridView1.Columns["name"].Caption = "Наименование";
                                gridView1.Columns["info"].Caption = "Краткое наименование";
                                gridView1.Columns["Oid"].Visible = false;
                                this.Text = "Виды разрешенного использования";
                                break;
                            case "form":
                                gridView1.Columns["name"].Caption = "Наименование";
                                gridView1.Columns["info"].Caption = "Краткое наименование";
                                gridView1.Columns["Oid"].Visible = false;
                                this.Text = "Виды форм собственности";
                                break;
                           
                        }
                        // Key, code and name are fitted to their current content and then marked
                        // FixedWidth, so they keep those widths when the grid stretches its
                        // columns to fill its width, and the leftover space goes to info.
                        this.gridView1.Columns["kod"].BestFit();
                        this.gridView1.Columns["kod"].OptionsColumn.FixedWidth = true;
                        this.gridView1.Columns["name"].BestFit();
                        this.gridView1.Columns["name"].OptionsColumn.FixedWidth = true;
                        this.gridView1.Columns["Oid"].BestFit();
                        this.gridView1.Columns["Oid"].OptionsColumn.FixedWidth = true;
                    }
                }
            }
            catch (Exception error)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", error.Message, error.StackTrace));
                XtraMessageBox.Show(error.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                using (Session session = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("", false))
                {
                    // Id stays -1 until a row is chosen; the button's DialogResult is Cancel, so
                    // the caller learns of a pick only through Id, never through the dialog
                    // result. With no focused row the cast of null throws, the catch shows the
                    // error, and the form stays open.
                    _Id = (int)gridView1.GetFocusedRowCellValue("Oid");

                    this.Close();
                }
            }
            catch (Exception error)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", error.Message, error.StackTrace));
                XtraMessageBox.Show(error.Message);
            }
        }

        private void btnAddSprZumo_Click(object sender, EventArgs e)
        {
            try
            {
                using (Session session = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("", false))
                {
                    // Passes -1 where the edit button passes a real row key; formEdit_SprZumo
                    // receives that value unchanged along with the type.
                    Edit_Spr(-1);
                }
            }
            catch (Exception error)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", error.Message, error.StackTrace));
                XtraMessageBox.Show(error.Message);
            }
        }

        private void btnEditSprZumo_Click(object sender, EventArgs e)
        {
            try
            {
                using (Session session = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("", false))
                {
                    // With no focused row the cell value is null and unboxing it throws, so the
                    // catch reports an error instead of opening the editor.
                    Edit_Spr((int)gridView1.GetFocusedRowCellValue("Oid"));
                }
            }
            catch (Exception error)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", error.Message, error.StackTrace));
                XtraMessageBox.Show(error.Message);
            }
        }

        /// <summary>
        /// Процедура, предназначенная для редактирования
        /// выбранной записи в справочнике
        /// </summary>
        private void Edit_Spr(int id)
        {
            try
            {
                using (Session session = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("", false))
                {
                    formEdit_SprZumo newform = new formEdit_SprZumo(id, _Type);
                    // ShowDialog blocks until the editor closes. The grid is then reloaded
                    // whatever the dialog result, so saved changes appear without tracking what
                    // the editor did.
                    newform.ShowDialog();
                    LoadGrid(_Type);
                }
            }
            catch (Exception error)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", error.Message, error.StackTrace));
                XtraMessageBox.Show(error.Message);
            }
        }
        private void btnDeleteSprZumo_Click(object sender, EventArgs e)
        {
            // Both cell reads below use this one handle, so the key that gets deleted and the name
            // shown in the prompt come from the same row.
            int rowHandle = gridView1.FocusedRowHandle;
            try
            {
                // In an empty grid the key is null and the cast throws; the catch shows the error
                // and nothing is deleted.
                int id = (int)gridView1.GetRowCellValue(rowHandle, "Oid");
                string name = (string)gridView1.GetRowCellValue(rowHandle, "name");
                // Button2 (No) is the default, so pressing Enter cancels the prompt; only an
                // explicit Yes goes on to delete.
                if (XtraMessageBox.Show("Действительно удалить объект: \"" + name + "\"", " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    using (Session session = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("", false))
                    {
                        // The grid rows are view records, not persistent objects, so the object is
                        // fetched again by its key in this session before it can be deleted.
                        set_SprZumo obj = session.GetObjectByKey<set_SprZumo>(id);
                        obj.Delete(); //Удаляем запись из базы данных.
                        // The grid is reloaded after the delete, so the removed row disappears
                        // from the list.
                        LoadGrid(_Type);
                        session.Disconnect();
                    }
                }
            }
            catch (Exception error)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", error.Message, error.StackTrace));
                XtraMessageBox.Show(error.Message);
            }
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // The mouse position is converted to grid coordinates so CalcHitInfo can tell a row
            // apart from a header or empty space; only a hit on a row opens the editor.
            System.Drawing.Point pt = gridControl1.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gridView1.CalcHitInfo(pt);
            if (info.InRow)
            {
                using (Session session = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("", false))
                {
                    // Unlike Выбрать, this does not close the form; _Id keeps this key after the
                    // editor returns.
                    _Id = (int)gridView1.GetFocusedRowCellValue("Oid");
                    Edit_Spr(_Id);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is the container passed to imageCollection1, so disposing it also
            // releases the button images.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form_SprZumo));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnDeleteSprZumo = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnEditSprZumo = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddSprZumo = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(12, 35);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(357, 394);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // btnDeleteSprZumo
            // 
            this.btnDeleteSprZumo.ImageIndex = 3;
            this.btnDeleteSprZumo.ImageList = this.imageCollection1;
            this.btnDeleteSprZumo.Location = new System.Drawing.Point(58, 12);
            this.btnDeleteSprZumo.Name = "btnDeleteSprZumo";
            this.btnDeleteSprZumo.Size = new System.Drawing.Size(23, 20);
            this.btnDeleteSprZumo.TabIndex = 5;
            this.btnDeleteSprZumo.Text = "simpleButton3";
            this.btnDeleteSprZumo.ToolTip = "Удалить";
            this.btnDeleteSprZumo.Click += new System.EventHandler(this.btnDeleteSprZumo_Click);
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
            // btnEditSprZumo
            // 
            this.btnEditSprZumo.ImageIndex = 2;
            this.btnEditSprZumo.ImageList = this.imageCollection1;
            this.btnEditSprZumo.Location = new System.Drawing.Point(35, 12);
            this.btnEditSprZumo.Name = "btnEditSprZumo";
            this.btnEditSprZumo.Size = new System.Drawing.Size(23, 20);
            this.btnEditSprZumo.TabIndex = 4;
            this.btnEditSprZumo.Text = "simpleButton2";
            this.btnEditSprZumo.ToolTip = "Редактировать";
            this.btnEditSprZumo.Click += new System.EventHandler(this.btnEditSprZumo_Click);
            // 
            // btnAddSprZumo
            // 
            this.btnAddSprZumo.ImageIndex = 1;
            this.btnAddSprZumo.ImageList = this.imageCollection1;
            this.btnAddSprZumo.Location = new System.Drawing.Point(12, 12);
            this.btnAddSprZumo.Name = "btnAddSprZumo";
            this.btnAddSprZumo.Size = new System.Drawing.Size(23, 20);
            this.btnAddSprZumo.TabIndex = 3;
            this.btnAddSprZumo.Text = "simpleButton1";
            this.btnAddSprZumo.ToolTip = "Добавить";
            this.btnAddSprZumo.Click += new System.EventHandler(this.btnAddSprZumo_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(219, 435);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Отмена";
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSave.Location = new System.Drawing.Point(294, 435);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Выбрать";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // form_SprZumo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(381, 463);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDeleteSprZumo);
            this.Controls.Add(this.btnEditSprZumo);
            this.Controls.Add(this.btnAddSprZumo);
            this.Controls.Add(this.gridControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "form_SprZumo";
            this.Text = "Справочники";
            this.Load += new System.EventHandler(this.form_SprZumo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// gridView1 is set read-only (Editable false) in InitializeComponent, so entries can only
        /// be changed through formEdit_SprZumo.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        private DevExpress.XtraEditors.SimpleButton btnDeleteSprZumo;
        private DevExpress.XtraEditors.SimpleButton btnEditSprZumo;
        private DevExpress.XtraEditors.SimpleButton btnAddSprZumo;
        /// <summary>
        /// The add, edit and delete buttons take their icons from this collection by index: 1, 2
        /// and 3 in that order.
        /// </summary>
        private DevExpress.Utils.ImageCollection imageCollection1;
        /// <summary>
        /// btnCancel is the form's CancelButton, so Esc also closes the form without writing Id.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
   }
}
