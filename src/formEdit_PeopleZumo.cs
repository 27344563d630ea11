/*
 * Edits one owner card, where a checkbox switches between a physical person (surname, first name,
 * patronymic) and an organization name. The constructor builds the controls and opens one session,
 * which Load, the address dialog, the identity-document lookup and save all share, so new address
 * and owner objects live in the same session as the objects they reference. The Save and Select
 * buttons run the same handler: it validates, writes the owner and any edited address, then stores
 * the Oid in Id and records whether Select was pressed. Row lays the editors out in fixed rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace DalvoTia
{
    /// <summary>
    /// Карточка владельца (set_PeopleZumo); id = -1 - новый. "Выбрать" сохраняет и возвращает его
    /// списку владельцев как выбранного (Select, Id).
    /// </summary>
    public class formEdit_PeopleZumo : XtraForm
    {
        /// <summary>
        /// Starts as the key passed in and is replaced by the saved Oid; -1 means a new owner.
        /// </summary>
        private int _Id;
        private bool _Select;
        private Session sess;
        private set_PeopleZumo _People;
        /// <summary>
        /// Address being edited; it is created in memoAdres_Click and persisted only when the owner
        /// is saved.
        /// </summary>
        private set_AdresZumo _Adres;

        private CheckEdit checkFizur;
        private TextEdit textName, textNames, textNamef, textNamet, textInn, textKpp, textPasnum, textPaskem, textPodr;
        private ComboBoxEdit comboPasport;
        private DateEdit datePasdate;
        private MemoEdit memoAdres, memoPrim;
        private SimpleButton btnSave, btnSelect, btnCancel;

        public formEdit_PeopleZumo(int id)
        {
            InitializeComponent();
            this._Id = id;
            this.sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
        }

        /// <summary>Ключ сохранённого владельца (-1 - не сохранён).</summary>
        public int Id { get { return _Id; } }
        /// <summary>Владелец сохранён кнопкой "Выбрать".</summary>
        public new bool Select { get { return _Select; } }

        private void formEdit_PeopleZumo_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (set_SprZumo s in new XPCollection<set_SprZumo>(sess, new BinaryOperator("type", "doc")))
                    this.comboPasport.Properties.Items.Add(s);
                // A new CheckEdit starts unchecked, so setting it here raises CheckedChanged,
                // which enables the surname, first name and patronymic editors and disables the
                // name editor.
                this.checkFizur.Checked = true;
                if (_Id == -1) return;
                _People = sess.GetObjectByKey<set_PeopleZumo>(_Id);
                _Adres = _People.adres;
                this.checkFizur.Checked = _People.fizur;
                this.textName.Text = _People.name;
                this.textNames.Text = _People.names;
                this.textNamef.Text = _People.namef;
                this.textNamet.Text = _People.namet;
                this.textInn.Text = _People.inn;
                this.textKpp.Text = _People.kpp;
                this.comboPasport.SelectedItem = _People.pasport;
                this.textPasnum.Text = _People.pasnum;
                this.datePasdate.DateTime = _People.pasdate;
                this.textPaskem.Text = _People.paskem;
                // An owner without an address shows an empty memo.
                this.memoAdres.Text = _Adres == null ? string.Empty : _Adres.name;
                this.textPodr.Text = _People.podr;
                this.memoPrim.Text = _People.prim;
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void checkFizur_CheckedChanged(object sender, EventArgs e)
        {
            this.textName.Enabled = !this.checkFizur.Checked;
            this.textNames.Enabled = this.textNamef.Enabled = this.textNamet.Enabled = this.checkFizur.Checked;
        }

        /// <summary>Адрес через КЛАДР.</summary>
        private void memoAdres_Click(object sender, EventArgs e)
        {
            // The dialog is prefilled from the current address, if there is one; cancelling leaves
            // _Adres and the memo unchanged.
            formEdit_Kladr kladr = _Adres == null ? new formEdit_Kladr() : new formEdit_Kladr(_Adres.name, _Adres.street_guid, _Adres.house, _Adres.flat);
            if (kladr.ShowDialog() != DialogResult.OK) return;
            // A new address object is created only after the dialog returns OK, and it receives a
            // fresh guid.
            if (_Adres == null)
                _Adres = new set_AdresZumo(sess) { guid = Guid.NewGuid().ToString() };
            _Adres.name = kladr.Adres;
            _Adres.street_guid = kladr.Guid;
            _Adres.house = kladr.House;
            _Adres.flat = kladr.Flat;
            this.memoAdres.Text = _Adres.name;
        }

        /// <summary>Кнопка 1 - справочник документов, удостоверяющих личность.</summary>
        private void comboPasport_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index != 1) return;
            form_SprZumo form = new form_SprZumo("doc");
            form.ShowDialog();
            // An Id above -1 means a document was chosen; it is loaded in this form's session
            // before it goes into the combo.
            if (form.Id > -1)
                formEdit_VladZumo.Choose(this.comboPasport, sess.GetObjectByKey<set_SprZumo>(form.Id));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                bool fizur = this.checkFizur.Checked;
                // Which field is required depends on the checkbox: the surname for a physical
                // person, the name otherwise. The value is trimmed, so spaces alone are rejected.
                if ((fizur ? this.textNames.Text : this.textName.Text).Trim() == string.Empty)
                {
                    XtraMessageBox.Show(fizur ? "Не указана фамилия владельца" : "Не указано наименование владельца", " Сообщение",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (_People == null)
                    _People = new set_PeopleZumo(sess) { guid = Guid.NewGuid().ToString() };
                _People.fizur = fizur;
                _People.name = this.textName.Text;
                _People.names = this.textNames.Text;
                _People.namef = this.textNamef.Text;
                _People.namet = this.textNamet.Text;
                _People.inn = this.textInn.Text;
                _People.kpp = this.textKpp.Text;
                _People.pasport = this.comboPasport.SelectedItem as set_SprZumo;
                _People.pasnum = this.textPasnum.Text;
                _People.pasdate = this.datePasdate.DateTime;
                _People.paskem = this.textPaskem.Text;
                _People.podr = this.textPodr.Text;
                _People.prim = this.memoPrim.Text;
                // The address is saved before it is assigned and the owner is saved, so a new
                // address exists when the owner refers to it.
                if (_Adres != null)
                {
                    _Adres.Save();
                    _People.adres = _Adres;
                }
                _People.Save();
                this._Id = _People.Oid;
                // True only when the Select button raised this shared handler.
                this._Select = sender == this.btnSelect;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private T Row<T>(string caption, T editor, int row, int height = 20) where T : Control
        {
            // Rows are 26 pixels apart starting at 12, with the label 3 pixels lower. Row 12 sits
            // at y 324, and a 46-high memo reaches 370, past row 13 at 350, so the next memo uses
            // row 14 (y 376) and ends at 422, above the buttons at 428.
            int y = 12 + row * 26;
            this.Controls.Add(new LabelControl { Text = caption, Location = new Point(8, y + 3) });
            editor.Location = new Point(160, y);
            editor.Size = new Size(300, height);
            this.Controls.Add(editor);
            return editor;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.checkFizur = new CheckEdit { Location = new Point(160, 12), Size = new Size(300, 19) };
            this.checkFizur.Properties.Caption = "Физическое лицо";
            this.checkFizur.CheckedChanged += new EventHandler(this.checkFizur_CheckedChanged);
            this.Controls.Add(this.checkFizur);
            this.textNames = Row("Фамилия", new TextEdit(), 1);
            this.textNamef = Row("Имя", new TextEdit(), 2);
            this.textNamet = Row("Отчество", new TextEdit(), 3);
            this.textName = Row("Наименование", new TextEdit(), 4);
            this.textInn = Row("ИНН", new TextEdit(), 5);
            this.textKpp = Row("КПП", new TextEdit(), 6);
            this.comboPasport = Row("Документ", formEdit_VladZumo.Lookup(this.comboPasport_ButtonClick), 7);
            this.textPasnum = Row("Серия и номер", new TextEdit(), 8);
            this.datePasdate = Row("Дата выдачи", formEdit_VladZumo.Date(), 9);
            this.textPaskem = Row("Кем выдан", new TextEdit(), 10);
            this.textPodr = Row("Код подразделения", new TextEdit(), 11);
            this.memoAdres = Row("Адрес", new MemoEdit(), 12, 46);
            this.memoAdres.Click += new EventHandler(this.memoAdres_Click);
            this.memoPrim = Row("Примечание", new MemoEdit(), 14, 46);
            this.btnCancel = new SimpleButton { Text = "Отмена", DialogResult = DialogResult.Cancel, Location = new Point(223, 428), Size = new Size(75, 23) };
            this.btnSave = new SimpleButton { Text = "Сохранить", Location = new Point(304, 428), Size = new Size(75, 23) };
            this.btnSelect = new SimpleButton { Text = "Выбрать", Location = new Point(385, 428), Size = new Size(75, 23) };
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnSelect.Click += new EventHandler(this.btnSave_Click);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSelect);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(470, 460);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "formEdit_PeopleZumo";
            this.Text = "Владелец";
            this.Load += new EventHandler(this.formEdit_PeopleZumo_Load);
            this.ResumeLayout(false);
        }
    }
}
