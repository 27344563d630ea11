/*
 * Registers, terminates or edits a right to a land plot (set_VladZumo) in one dialog whose mode is
 * the var argument. One XPO session opens in the constructor and is shared by loading, the lookup
 * dialogs and saving, so owners, right types and the record all belong to it. Load fills the owner
 * and right-type lists, then sets default shares or copies the stored record into the editors. It
 * also enables only the fields the current mode may change. Save copies every editor back,
 * creating the record in mode 1, and closes with DialogResult.OK.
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
    /// Право на земельный участок (set_VladZumo): var 1 - регистрация права на участок id (set_UchZumo.Oid),
    /// var 2 - прекращение права id, var 3 - редактирование права id (set_VladZumo.Oid).
    /// </summary>
    public class formEdit_VladZumo : XtraForm
    {
        /// <summary>
        /// _Var is the mode (1, 2 or 3); _Id is a set_UchZumo key in mode 1 and a set_VladZumo key
        /// otherwise.
        /// </summary>
        private int _Var, _Id;
        private Session sess;
        /// <summary>
        /// Null in mode 1 until the first save creates it; in modes 2 and 3 it is the loaded
        /// record.
        /// </summary>
        private set_VladZumo _Vlad;

        private ComboBoxEdit comboP, comboPravo;
        private CalcEdit calcDolch, calcDolzn;
        private DateEdit dateRegdate, dateDocdate, dateDeath, dateStopdate, dateStopdocdate;
        private TextEdit textDocnum, textDocprav, textStopdocnum, textStopdocname;
        private SimpleButton btnSave, btnCancel;

        public formEdit_VladZumo(int var, int id)
        {
            InitializeComponent();
            this._Var = var;
            this._Id = id;
            this.sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
        }

        private void formEdit_VladZumo_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (set_PeopleZumo p in new XPCollection<set_PeopleZumo>(sess))
                    this.comboP.Properties.Items.Add(p);
                foreach (set_SprZumo s in new XPCollection<set_SprZumo>(sess, new BinaryOperator("type", "prav")))
                    this.comboPravo.Properties.Items.Add(s);
                if (_Var == 1)
                {
                    this.Text = "Регистрация права";
                    // A new right defaults to a whole share, with numerator and denominator both
                    // 1.
                    this.calcDolch.Value = 1;
                    this.calcDolzn.Value = 1;
                }
                else
                {
                    _Vlad = sess.GetObjectByKey<set_VladZumo>(_Id);
                    this.Text = _Var == 2 ? "Прекращение права" : "Редактирование права";
                    this.comboP.SelectedItem = _Vlad.p;
                    this.calcDolch.Value = (decimal)_Vlad.dolch;
                    this.calcDolzn.Value = (decimal)_Vlad.dolzn;
                    this.comboPravo.SelectedItem = _Vlad.pravo;
                    this.dateRegdate.DateTime = _Vlad.regdate;
                    this.textDocnum.Text = _Vlad.docnum;
                    this.dateDocdate.DateTime = _Vlad.docdate;
                    this.textDocprav.Text = _Vlad.docprav;
                    this.dateDeath.DateTime = _Vlad.death;
                    this.dateStopdate.DateTime = _Vlad.stopdate;
                    this.textStopdocnum.Text = _Vlad.stopdocnum;
                    this.dateStopdocdate.DateTime = _Vlad.stopdocdate;
                    this.textStopdocname.Text = _Vlad.stopdocname;
                }
                // Регистрация не заполняет прекращение, прекращение не меняет сведений о праве.
                foreach (Control c in new Control[] { dateStopdate, textStopdocnum, dateStopdocdate, textStopdocname })
                    c.Enabled = _Var != 1;
                // Mode 3 leaves both groups enabled. In mode 2 these fields are disabled but still
                // hold the loaded values, which save writes back unchanged.
                foreach (Control c in new Control[] { comboP, calcDolch, calcDolzn, comboPravo, dateRegdate, textDocnum, dateDocdate, textDocprav, dateDeath })
                    c.Enabled = _Var != 2;
                // In termination mode, an empty stop date (DateTime.MinValue) defaults to today.
                if (_Var == 2 && this.dateStopdate.DateTime == DateTime.MinValue)
                    this.dateStopdate.DateTime = DateTime.Today;
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>Кнопка 1 - список владельцев (выбор или добавление).</summary>
        private void comboP_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Index 1 is the plain second button that Lookup adds after the drop-down button.
            if (e.Button.Index != 1) return;
            form_PeopleZumo form = new form_PeopleZumo();
            form.ShowDialog();
            // An Id above -1 means a choice was made. The object is reloaded by key in this form's
            // session so it can be assigned to the record.
            if (form.Id > -1)
                Choose(this.comboP, sess.GetObjectByKey<set_PeopleZumo>(form.Id));
        }

        /// <summary>Кнопка 1 - справочник видов права.</summary>
        private void comboPravo_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index != 1) return;
            form_SprZumo form = new form_SprZumo("prav");
            form.ShowDialog();
            if (form.Id > -1)
                Choose(this.comboPravo, sess.GetObjectByKey<set_SprZumo>(form.Id));
        }

        internal static void Choose(ComboBoxEdit combo, object item)
        {
            if (item == null) return;
            // A null item (key not found) is ignored. A missing item, such as an owner just
            // created in the lookup dialog, is appended before being selected.
            if (!combo.Properties.Items.Contains(item))
                combo.Properties.Items.Add(item);
            combo.SelectedItem = item;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                set_PeopleZumo p = this.comboP.SelectedItem as set_PeopleZumo;
                // The owner is the only required field; the right type may be left empty and is
                // then stored as null.
                if (p == null)
                {
                    XtraMessageBox.Show("Не указан владелец", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Only mode 1 reaches here with no record. The new record gets a fresh guid and is
                // linked to the plot whose key was passed in.
                if (_Vlad == null)
                    _Vlad = new set_VladZumo(sess) { guid = Guid.NewGuid().ToString(), uch = sess.GetObjectByKey<set_UchZumo>(_Id) };
                _Vlad.p = p;
                _Vlad.dolch = (double)this.calcDolch.Value;
                _Vlad.dolzn = (double)this.calcDolzn.Value;
                _Vlad.pravo = this.comboPravo.SelectedItem as set_SprZumo;
                _Vlad.regdate = this.dateRegdate.DateTime;
                _Vlad.docnum = this.textDocnum.Text;
                _Vlad.docdate = this.dateDocdate.DateTime;
                _Vlad.docprav = this.textDocprav.Text;
                _Vlad.death = this.dateDeath.DateTime;
                _Vlad.stopdate = this.dateStopdate.DateTime;
                _Vlad.stopdocnum = this.textStopdocnum.Text;
                _Vlad.stopdocdate = this.dateStopdocdate.DateTime;
                _Vlad.stopdocname = this.textStopdocname.Text;
                _Vlad.Save();
                // Reached only if Save did not throw; on an exception the form stays open with the
                // edits intact.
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

        private T Row<T>(string caption, T editor, int row, int col = 0, int width = 250) where T : Control
        {
            // Lays out a grid of 26-pixel rows and two columns 390 pixels apart, with the editor
            // 130 pixels right of its label. For example, row 3, column 1 gives x = 398 and y =
            // 90, with the editor at (528, 90).
            int x = 8 + col * 390, y = 12 + row * 26;
            this.Controls.Add(new LabelControl { Text = caption, Location = new Point(x, y + 3) });
            editor.Location = new Point(x + 130, y);
            editor.Size = new Size(width, 20);
            this.Controls.Add(editor);
            return editor;
        }

        internal static ComboBoxEdit Lookup(ButtonPressedEventHandler click)
        {
            ComboBoxEdit combo = new ComboBoxEdit();
            // Index 0 opens the list and index 1 is the plain button the ButtonClick handlers
            // react to. The disabled text editor limits input to list items.
            combo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo), new EditorButton() });
            combo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            combo.ButtonClick += click;
            return combo;
        }

        internal static DateEdit Date()
        {
            DateEdit date = new DateEdit();
            date.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            return date;
        }

        /// <summary>
        /// The last row, row 7, sits at y = 194, so the buttons at y = 226 lie below the grid. Only
        /// Cancel is bound to the form, as its CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.comboP = Row("Владелец", Lookup(comboP_ButtonClick), 0);
            this.calcDolch = Row("Доля: числитель", new CalcEdit(), 1, 0, 80);
            this.calcDolzn = Row("знаменатель", new CalcEdit(), 1, 1, 80);
            this.comboPravo = Row("Вид права", Lookup(comboPravo_ButtonClick), 2);
            this.dateRegdate = Row("Дата регистрации", Date(), 3, 0, 120);
            this.textDocnum = Row("Номер регистрации", new TextEdit(), 3, 1);
            this.dateDocdate = Row("Дата документа", Date(), 4, 0, 120);
            this.textDocprav = Row("Документ-основание", new TextEdit(), 4, 1);
            this.dateDeath = Row("Дата смерти", Date(), 5, 0, 120);
            this.dateStopdate = Row("Дата прекращения", Date(), 6, 0, 120);
            this.textStopdocnum = Row("Номер документа", new TextEdit(), 6, 1);
            this.dateStopdocdate = Row("Дата документа", Date(), 7, 0, 120);
            this.textStopdocname = Row("Документ о прекращении", new TextEdit(), 7, 1);
            this.btnCancel = new SimpleButton { Text = "Отмена", DialogResult = DialogResult.Cancel, Location = new Point(616, 226), Size = new Size(75, 23) };
            this.btnSave = new SimpleButton { Text = "Сохранить", Location = new Point(697, 226), Size = new Size(75, 23) };
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(780, 256);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "formEdit_VladZumo";
            this.Load += new EventHandler(this.formEdit_VladZumo_Load);
            this.ResumeLayout(false);
        }
    }
}
