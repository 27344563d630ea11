/*
 * Edits one land-plot record and its list of ownership rows through a single XPO session, or shows
 * a past snapshot of a plot read-only. The constructor takes the plot key (-1 for a new plot) and
 * a mode: 0 loads the live plot, 1 loads a history snapshot and hides every editing button. The
 * Load handler fills the reference combos first and then the fields, and LoadGrid fills the owner
 * grid. btnSave_Click writes the plot together with a new history row that shares its guid.
 * EditVlad and the delete, history and print handlers all work on the plot key held in _Id, which
 * btnSave_Click updates once a new plot is saved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.Xpo;
using DevExpress.Utils;
using DevExpress.Data.Filtering;

namespace DalvoTia
{
    public partial class formEdit_Zumo : XtraForm
    {
        /// <summary>
        /// _Id is the plot key, or the snapshot key in mode 1; -1 means nothing has been saved yet.
        /// _Mode is 0 for the live plot and 1 for a history snapshot.
        /// </summary>
        private int _Id, _Mode;
        /// <summary>
        /// The address the form will copy into the plot on save. Load replaces it with the plot's
        /// own address, or with a copy in mode 1, and memoAdres_Click replaces it with the chosen
        /// address.
        /// </summary>
        private set_AdresZumo _Adres;
        /// <summary>
        /// True during a normal save, which checks the address and owners and then closes the form.
        /// EditVlad clears it only around its implicit save of a new plot.
        /// </summary>
        private bool _End;
        /// <summary>
        /// Set once in the constructor and shared by every query, lookup and save on this form.
        /// Objects from other sessions are re-fetched into it by Oid before they are assigned.
        /// </summary>
        private Session sess
        {
            get;
        }
        public formEdit_Zumo(int id = -1, int mode = 0)
        {
            InitializeComponent();
            // The session has to exist before the address object below is created in it.
            this.sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
            this._Id = id;
            this._End = true;
            this._Mode = mode;
            // A blank address so that _Adres is never null before Load or the address dialog sets
            // a real one.
            this._Adres = new set_AdresZumo(sess);
        }
        public int Id { get { return _Id; } }
        public set_AdresZumo Adres { get { return _Adres; } }
        private void formEditZumo_Load(object sender, EventArgs e)
        {
            // Places the window about 50 pixels up and left of the mouse pointer, using the form's
            // own size to fit it on screen.
            this.Location = (Point)cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, this.Width, this.Height);
            try
            {
                // Every reference entry of every type is loaded once, and each is sorted into the
                // combos by its type field. Entries whose type matches no case are skipped.
                XPCollection<set_SprZumo> _auc = new XPCollection<set_SprZumo>(sess);
                foreach (set_SprZumo _simple in _auc)
                {
                    switch (_simple.type)
                    {
                        case "zem":
                            this.comboForm.Properties.Items.Add(_simple);
                            break;
                        case "napr":
                            this.comboOrnapr.Properties.Items.Add(_simple);
                            break;
                        // A category goes into two combos: its object into the name combo and its
                        // kod string into the code combo. The two SelectedIndexChanged handlers
                        // keep these combos in step.
                        case "katzem":
                            this.comboKatzem.Properties.Items.Add(_simple);
                            this.comboKatzemKod.Properties.Items.Add(_simple.kod);
                            break;
                        // Units of measure feed both the area unit combo and the landmark distance
                        // unit combo.
                        case "edizm":
                            this.comboZemedizm.Properties.Items.Add(_simple);
                            this.comboOredizm.Properties.Items.Add(_simple);
                            break;
                        case "status":
                            this.comboStatus.Properties.Items.Add(_simple);
                            break;
                        case "razr":
                            this.comboRazr.Properties.Items.Add(_simple);
                            break;
                        case "form":
                            this.comboFormsob.Properties.Items.Add(_simple);
                            break;
                    }

                }
                // A key of -1 means a new plot. It gets empty fields and no history or print
                // buttons, because both need a saved key.
                if (_Id != -1)
                {
                     if (_Mode == 0) {
                        // The cadastral number of an existing plot is read-only. The
                        // duplicate-number check in btnSave_Click only runs for new plots.
                        this.textKadnum.Enabled = false;
                        set_UchZumo _Uch = sess.GetObjectByKey<set_UchZumo>(this._Id);
                        if (_Uch != null)
                        {
                            // Takes the plot's own address row, so a later save copies the edited
                            // fields back into that same row.
                            _Adres = _Uch.adres;
                            this.textNum.Text = _Uch.Oid.ToString();
                            this.dateCurrent.DateTime = DateTime.Now;

                            this.comboForm.SelectedItem = (_Uch.form == null ? null : _Uch.form);

                            this.textKadnum.Text = _Uch.kadnum;
                            // A date of DateTime.MinValue is treated as no date and shown as an
                            // empty editor. Any other date is passed as its short-date text.
                            this.dateDate1.EditValue = (_Uch.date1 == DateTime.MinValue ? string.Empty : _Uch.date1.ToShortDateString());

                            this.comboStatus.SelectedItem = (_Uch.status == null ? null : _Uch.status);

                            this.comboKatzem.SelectedItem = (_Uch.katzem == null ? null : _Uch.katzem);
                            // Reference fields are assigned as objects from this session, so they
                            // can match the items added above. The code combo holds strings, so it
                            // gets the category's kod text.
                            this.comboKatzemKod.Text = (_Uch.katzem == null ? string.Empty : _Uch.katzem.kod);

                            this.comboRazr.SelectedItem = (_Uch.razr == null ? null : _Uch.razr);

                            this.memoAdres.Text = _Uch.adres.name;
                            // calcZempl and the other numeric fields are stored as double on the
                            // record and converted to decimal for the editors.
                            this.calcZempl.Value = (decimal)_Uch.zempl;

                            this.comboZemedizm.SelectedItem = (_Uch.zemedizm == null ? null : _Uch.zemedizm);

                            this.calcKadstoim.Value = (decimal)_Uch.kadstoim;
                            this.dateDatestoim.EditValue = (_Uch.datestoim == DateTime.MinValue ? string.Empty : _Uch.datestoim.ToShortDateString());

                            this.comboFormsob.SelectedItem = (_Uch.formsob == null ? null : _Uch.formsob);

                            this.calcStavka.Value = (decimal)_Uch.stavka;
                            this.checkIndstr.Checked = _Uch.indstr;
                            this.checkJilstr.Checked = _Uch.jilstr;
                            this.textOrname.Text = _Uch.orname;
                            this.calcOrrast.Value = (decimal)_Uch.orrast;

                            this.comboOredizm.SelectedItem = (_Uch.oredizm == null ? null : _Uch.oredizm);
                            this.comboOrnapr.SelectedItem = (_Uch.ornapr == null ? null : _Uch.ornapr);
                            this.memoOropr.Text = _Uch.oropr;
                            this.textDkk.Text = _Uch.dkk;
                            // Shows only current ownerships on first open. The eye button can
                            // widen this later.
                            this.LoadGrid(false);
                        }
                    }
                     // Mode 1 shows a saved snapshot. The fields are filled the same way as in
                     // mode 0, but from the history record.
                     if (_Mode == 1)
                     {
                         this.textKadnum.Enabled = false;
                         set_UchZumoHistory _Uch = sess.GetObjectByKey<set_UchZumoHistory>(this._Id);
                         if (_Uch != null)
                         {
                             // A snapshot with no address gets a fresh one with a new guid, so the
                             // reads of _Uch.adres below do not fail.
                             if (_Uch.adres == null)
                                 _Uch.adres = new set_AdresZumo(sess) { guid = Guid.NewGuid().ToString() };
                             // Copies the snapshot's address into a separate object, so editing
                             // this form's address cannot change the stored snapshot.
                             _Adres = new set_AdresZumo(sess);
                             _Adres.name = _Uch.adres.name;
                             _Adres.street_guid = _Uch.adres.street_guid;
                             _Adres.house = _Uch.adres.house;
                             _Adres.flat = _Uch.adres.flat;

                             this.textNum.Text = _Uch.Oid.ToString();
                             this.dateCurrent.DateTime = DateTime.Now;

                             this.comboForm.SelectedItem = (_Uch.form == null ? null : _Uch.form);

                             this.textKadnum.Text = _Uch.kadnum;
                             this.dateDate1.EditValue = (_Uch.date1 == DateTime.MinValue ? string.Empty : _Uch.date1.ToShortDateString());

                             this.comboStatus.SelectedItem = (_Uch.status == null ? null : _Uch.status);

                             this.comboKatzem.SelectedItem = (_Uch.katzem == null ? null : _Uch.katzem);
                             this.comboKatzemKod.Text = (_Uch.katzem == null ? string.Empty : _Uch.katzem.kod);

                             this.comboRazr.SelectedItem = (_Uch.razr == null ? null : _Uch.razr);

                             this.memoAdres.Text = _Uch.adres.name;
                             this.calcZempl.Value = (decimal)_Uch.zempl;

                             this.comboZemedizm.SelectedItem = (_Uch.zemedizm == null ? null : _Uch.zemedizm);

                             this.calcKadstoim.Value = (decimal)_Uch.kadstoim;
                             this.dateDatestoim.EditValue = (_Uch.datestoim == DateTime.MinValue ? string.Empty : _Uch.datestoim.ToShortDateString());

                             this.comboFormsob.SelectedItem = (_Uch.formsob == null ? null : _Uch.formsob);

                             this.calcStavka.Value = (decimal)_Uch.stavka;
                             this.checkIndstr.Checked = _Uch.indstr;
                             this.checkJilstr.Checked = _Uch.jilstr;
                             this.textOrname.Text = _Uch.orname;
                             this.calcOrrast.Value = (decimal)_Uch.orrast;

                             this.comboOredizm.SelectedItem = (_Uch.oredizm == null ? null : _Uch.oredizm);
                             this.comboOrnapr.SelectedItem = (_Uch.ornapr == null ? null : _Uch.ornapr);
                             this.memoOropr.Text = _Uch.oropr;
                             this.textDkk.Text = _Uch.dkk;
                             // In mode 1 LoadGrid reads the owner keys stored on the snapshot
                             // rather than querying by plot.
                             this.LoadGrid(false);
                             // Hides every button that could change data, which leaves the form
                             // read-only apart from printing and history.
                             this.btnSave.Visible = false;
                             this.btnCancel.Visible = false;
                             this.btnVladDelete.Visible = false;
                             this.btnVladEdit.Visible = false;
                             this.btnVladNew.Visible = false;
                             this.btnVladStop.Visible = false;
                             this.btnEye.Visible = false;
                         }
                     }
                }
                else {
                    // A new plot has no saved key yet, so there is no history to list and no
                    // record to print.
                    this.btnHistory.Visible = false;
                    this.btnPrint.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading is logged with its stack trace and shown to the user.
                // The form stays open with whatever was filled so far.
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Fills the owner grid. With eye false, only ownerships still in force on the form's
        /// current date are shown; with eye true, terminated ones are shown too. Columns are added
        /// as text placeholders and then filled row by row from the owner objects.
        /// </summary>
        private void LoadGrid(bool eye = false)
        {
            try
            {
                // Matches owner rows that point at this plot. The plot is fetched by key, so for
                // an unsaved plot the key lookup finds no object.
                CriteriaOperator _uch = new BinaryOperator("uch", sess.GetObjectByKey<set_UchZumo>(this._Id));
                // An ownership counts as in force if its stop date is later than the date shown in
                // the header, or if the stop date holds any of the three values this code treats
                // as no date.
                CriteriaOperator _stopdate1 = new BinaryOperator("stopdate", this.dateCurrent.DateTime, BinaryOperatorType.Greater);
                CriteriaOperator _stopdate2 = new BinaryOperator("stopdate", new DateTime(1899, 12, 30));
                CriteriaOperator _stopdate3 = new NullOperator("stopdate");
                CriteriaOperator _stopdate4 = new BinaryOperator("stopdate", DateTime.MinValue);
                CriteriaOperator _stopdate = new GroupOperator(GroupOperatorType.Or,
                    _stopdate1,
                    _stopdate2,
                    _stopdate3,
                    _stopdate4);
                // Clearing the stop-date part leaves the plot condition as the only filter, so
                // terminated ownerships appear as well.
                if (eye)
                    _stopdate = null;
                CriteriaOperator _filtr = new GroupOperator(GroupOperatorType.And,
                    _uch,
                    _stopdate);
                // The view selects only Oid; the other columns are added and computed below.
                XPView zumov = new XPView(sess, typeof(set_VladZumo), "Oid",
                    _filtr);
                // A snapshot keeps its owners as a space-separated list of Oids in vlad. Those
                // owners are shown whatever their stop dates and whether or not they are still
                // linked to the plot.
                if (_Mode == 1)
                {
                    List<int> all = new List<int>();
                    set_UchZumoHistory _Uch = sess.GetObjectByKey<set_UchZumoHistory>(this._Id);
                    int probel = -1;
                    // Walks the text and cuts out each run that ends in a space. For "12 45 ", the
                    // space at index 2 yields "12" and the space at index 5 yields "45". Text
                    // after the last space is not read, which is why btnSave_Click writes a space
                    // after every key. Null or empty text gives an empty list.
                    for (int i = 0; i < (_Uch.vlad ?? "").Length; i++)
                    {
                        if (_Uch.vlad.Substring(i, 1) == " ")
                        {
                            all.Add(Convert.ToInt32(_Uch.vlad.Substring(probel + 1, i - probel - 1)));
                            probel = i;
                        }
                    }
                    zumov = new XPView(sess, typeof(set_VladZumo), "Oid"
                    , new InOperator("Oid", all));
                    // Deleted owner rows stay selectable here, so a snapshot still lists owners
                    // removed after it was taken.
                    zumov.SelectDeleted = true;
                }
                // With no rows the data source is cleared instead. btnSave_Click then refuses a
                // normal save because DataRowCount is below 1.
                if (zumov.Count > 0)
                {

                    // Each constant expression adds a column holding a single space. The row loop
                    // below overwrites it with display text.
                    zumov.AddProperty("p", "' '");
                    zumov.AddProperty("dol", "' '");
                    zumov.AddProperty("pravo", "' '");
                    zumov.AddProperty("regdate", "' '");
                    zumov.AddProperty("stopdate", "' '");
                    this.gridControlVlad.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable(zumov);
                    set_VladZumo _Uch = new set_VladZumo(sess);
                    for (int rc = 0; rc < this.gridViewVlad.RowCount; rc++)
                    {
                        // Looks up the owner row behind each grid row by its Oid, so that the
                        // share, holder, right and dates can be formatted.
                        _Uch = sess.GetObjectByKey<set_VladZumo>(this.gridViewVlad.GetRowCellValue(rc, "Oid"));
                        // The share is shown as numerator/denominator; for example, dolch 1 and
                        // dolzn 3 give "1/3".
                        this.gridViewVlad.SetRowCellValue(rc, "dol", _Uch.dolch.ToString() + "/" + _Uch.dolzn.ToString());
                        // Surname plus initials, for example "Petrov A.B."; a legal entity shows
                        // its name.
                        this.gridViewVlad.SetRowCellValue(rc, "p", _Uch.p.fizur ? _Uch.p.names + " " + (_Uch.p.namef + " ").Substring(0, 1) + "." + (_Uch.p.namet + " ").Substring(0, 1) + "." : _Uch.p.name);
                        this.gridViewVlad.SetRowCellValue(rc, "pravo", (_Uch.pravo == null ? string.Empty : _Uch.pravo.ToString()));
                        this.gridViewVlad.SetRowCellValue(rc, "regdate", (_Uch.regdate == DateTime.MinValue ? string.Empty : _Uch.regdate.ToShortDateString()));
                        // A stop date equal to MinValue or to the 1899-12-30 value shows as blank,
                        // matching the values the filter above treats as no stop date.
                        this.gridViewVlad.SetRowCellValue(rc, "stopdate", (_Uch.stopdate == DateTime.MinValue || _Uch.stopdate == new DateTime(1899, 12, 30) ? string.Empty : _Uch.stopdate.ToShortDateString()));
                    }
                    // The key column stays in the data so that EditVlad and the delete handler can
                    // read Oid, but it is not displayed.
                    this.gridViewVlad.Columns["Oid"].Visible = false;
                    this.gridViewVlad.Columns["p"].Caption = "Владелец";
                    this.gridViewVlad.Columns["dol"].Caption = "Доля";
                    this.gridViewVlad.Columns["pravo"].Caption = "Вид права";
                    this.gridViewVlad.Columns["regdate"].Caption = "Дата рег.";
                    this.gridViewVlad.Columns["stopdate"].Caption = "Дата прекр.";

                    this.gridViewVlad.Columns["p"].VisibleIndex = 0;
                    this.gridViewVlad.Columns["dol"].VisibleIndex = 1;
                    this.gridViewVlad.Columns["pravo"].VisibleIndex = 2;
                    this.gridViewVlad.Columns["regdate"].VisibleIndex = 3;
                    this.gridViewVlad.Columns["stopdate"].VisibleIndex = 4;
                    // Best-fits and freezes the width of every column except the last in the
                    // collection. pravo is then set to 85 pixels regardless of its fit.
                    for (int sc = 0; sc < this.gridViewVlad.Columns.Count - 1; sc++)
                    {
                        this.gridViewVlad.Columns[sc].BestFit();
                        this.gridViewVlad.Columns[sc].OptionsColumn.FixedWidth = true;
                    }
                    this.gridViewVlad.Columns["pravo"].Width = 85;
                    // Leaves no row focused after a reload. Stop, edit and double-click then do
                    // nothing until the user picks a row.
                    this.gridViewVlad.FocusedRowHandle = -1;
                }
                else
                    this.gridControlVlad.DataSource = null;
            }
            catch (Exception ex)
            {
                // Logged and shown like the other handlers; the grid keeps whatever state it had
                // reached.
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Saves the plot and also writes a new history snapshot with the same guid, the current
        /// time, the user and the owner keys. Duplicate cadastral number and duplicate address are
        /// checked only for a new plot, the cadastral number also on the implicit save before its
        /// first owner; the address and owner checks apply only while _End is true, and at least
        /// one owner row must be in the grid.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The three checks run in order, and only the first that fails shows its message.
            // Nothing is written unless all three pass.
            try
            {
                if (sess.FindObject<set_UchZumo>(new BinaryOperator("kadnum", this.textKadnum.Text)) != null && _Id == -1)
                    XtraMessageBox.Show("Запись об участке с таким кадастровым номером уже существует.", " Сообщение",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    if (sess.FindObject<set_UchZumo>(new BinaryOperator("adres.guid", this._Adres.guid)) != null && _Id == -1 && this._End)
                    XtraMessageBox.Show("Запись об участке с таким адресом уже существует.", " Сообщение",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    if (this.gridViewVlad.DataRowCount < 1 && _End)
                    XtraMessageBox.Show("Участок должен иметь действующего владельца", " Сообщение",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                {
                    // A new plot starts with a fresh guid and fresh related objects. The combos
                    // below overwrite the reference fields, possibly with null. The address stays
                    // a new row that receives _Adres's fields.
                    set_UchZumo _Uch = new set_UchZumo(sess) { guid = Guid.NewGuid().ToString(), adres = new set_AdresZumo(sess), form = new set_SprZumo(sess), katzem = new set_SprZumo(sess), zemedizm = new set_SprZumo(sess), ornapr = new set_SprZumo(sess) };
                    // An existing plot is loaded by key and edited in place, so its guid and
                    // address row are kept.
                    if (_Id > -1)
                        _Uch = sess.GetObjectByKey<set_UchZumo>(this._Id);
                    // The snapshot copies the plot's guid. This is how history rows are tied to
                    // the plot they describe.
                    set_UchZumoHistory _UchHistory = new set_UchZumoHistory(sess) { guid = _Uch.guid, adres = new set_AdresZumo(sess), form = new set_SprZumo(sess), katzem = new set_SprZumo(sess), zemedizm = new set_SprZumo(sess), ornapr = new set_SprZumo(sess) };
                    // Combo items are re-fetched by Oid, so the value assigned is the session's
                    // own instance. An empty combo stores null.
                    _Uch.form = (this.comboForm.SelectedItem == null ? null : sess.GetObjectByKey<set_SprZumo>(((set_SprZumo)this.comboForm.SelectedItem).Oid));
                    _Uch.kadnum = this.textKadnum.Text;
                    // An empty date editor yields DateTime.MinValue here, which Load and LoadGrid
                    // read back as no date.
                    _Uch.date1 = (this.dateDate1.DateTime);
                    _Uch.status = (this.comboStatus.SelectedItem == null ? null : sess.GetObjectByKey<set_SprZumo>(((set_SprZumo)this.comboStatus.EditValue).Oid));
                    _Uch.katzem = (this.comboKatzem.SelectedItem == null ? null : sess.GetObjectByKey<set_SprZumo>(((set_SprZumo)this.comboKatzem.SelectedItem).Oid));
                    _Uch.razr = (this.comboRazr.SelectedItem == null ? null : sess.GetObjectByKey<set_SprZumo>(((set_SprZumo)this.comboRazr.EditValue).Oid));
                    _Uch.zempl = (double)this.calcZempl.Value;
                    _Uch.zemedizm = (this.comboZemedizm.SelectedItem == null ? null : sess.GetObjectByKey<set_SprZumo>(((set_SprZumo)this.comboZemedizm.SelectedItem).Oid));
                    _Uch.kadstoim = (double)this.calcKadstoim.Value;
                    _Uch.datestoim = this.dateDatestoim.DateTime;
                    _Uch.formsob = (this.comboFormsob.SelectedItem == null ? null : sess.GetObjectByKey<set_SprZumo>(((set_SprZumo)this.comboFormsob.EditValue).Oid));
                    _Uch.stavka = (double)this.calcStavka.Value;
                    _Uch.jilstr = this.checkJilstr.Checked;
                    _Uch.indstr = this.checkIndstr.Checked;
                    _Uch.orname = this.textOrname.Text;
                    // The distance is stored as an int, so the fraction is dropped; for example,
                    // 12.7 becomes 12.
                    _Uch.orrast = (int)this.calcOrrast.Value;
                    _Uch.ornapr = (this.comboOrnapr.SelectedItem == null ? null : sess.GetObjectByKey<set_SprZumo>(((set_SprZumo)this.comboOrnapr.SelectedItem).Oid));
                    _Uch.oredizm = (this.comboOredizm.SelectedItem == null ? null : sess.GetObjectByKey<set_SprZumo>(((set_SprZumo)this.comboOredizm.SelectedItem).Oid));
                    _Uch.oropr = this.memoOropr.Text;
                    _Uch.dkk = this.textDkk.Text;
                    // Only the address fields are copied, so the plot keeps its own address row
                    // instead of sharing the object chosen in the dialog.
                    if(this._Adres != null)
                    {
                        _Uch.adres.flat = _Adres.flat;
                        _Uch.adres.street_guid = _Adres.street_guid;
                        _Uch.adres.house = _Adres.house;
                        _Uch.adres.name = _Adres.name;
                        _Uch.adres.Save();
                    }

                    _UchHistory.form = (this.comboForm.SelectedItem == null ? null : sess.GetObjectByKey<set_SprZumo>(((set_SprZumo)this.comboForm.SelectedItem).Oid));
                    _UchHistory.kadnum = this.textKadnum.Text;
                    _UchHistory.date1 = (this.dateDate1.DateTime);
                    _UchHistory.status = (this.comboStatus.SelectedItem == null ? null : sess.GetObjectByKey<set_SprZumo>(((set_SprZumo)this.comboStatus.EditValue).Oid));
                    _UchHistory.katzem = (this.comboKatzem.SelectedItem == null ? null : sess.GetObjectByKey<set_SprZumo>(((set_SprZumo)this.comboKatzem.SelectedItem).Oid));
                    _UchHistory.razr = (this.comboRazr.SelectedItem == null ? null : sess.GetObjectByKey<set_SprZumo>(((set_SprZumo)this.comboRazr.EditValue).Oid));
                    _UchHistory.zempl = (double)this.calcZempl.Value;
                    _UchHistory.zemedizm = (this.comboZemedizm.SelectedItem == null ? null : sess.GetObjectByKey<set_SprZumo>(((set_SprZumo)this.comboZemedizm.SelectedItem).Oid));
                    _UchHistory.kadstoim = (double)this.calcKadstoim.Value;
                    _UchHistory.datestoim = this.dateDatestoim.DateTime;
                    _UchHistory.formsob = (this.comboFormsob.SelectedItem == null ? null : sess.GetObjectByKey<set_SprZumo>(((set_SprZumo)this.comboFormsob.EditValue).Oid));
                    _UchHistory.stavka = (double)this.calcStavka.Value;
                    _UchHistory.jilstr = this.checkJilstr.Checked;
                    _UchHistory.indstr = this.checkIndstr.Checked;
                    _UchHistory.orname = this.textOrname.Text;
                    _UchHistory.orrast = (int)this.calcOrrast.Value;
                    _UchHistory.ornapr = (this.comboOrnapr.SelectedItem == null ? null : sess.GetObjectByKey<set_SprZumo>(((set_SprZumo)this.comboOrnapr.SelectedItem).Oid));
                    // Takes the value just resolved for the plot, which is the same entry as the
                    // combo selection.
                    _UchHistory.oredizm = _Uch.oredizm;
                    _UchHistory.oropr = this.memoOropr.Text;
                    _UchHistory.dkk = this.textDkk.Text;
                    // The snapshot receives its own copy of the address, so later edits to the
                    // plot's address leave the snapshot unchanged.
                    if(this._Adres!=null)
                    {
                        _UchHistory.adres.flat = _Adres.flat;
                        _UchHistory.adres.street_guid = _Adres.street_guid;
                        _UchHistory.adres.house = _Adres.house;
                        _UchHistory.adres.name = _Adres.name;
                        _UchHistory.adres.Save();
                    }

                    // Stamps the snapshot with the current time and the user tied to this session.
                    _UchHistory.date = DateTime.Now;
                    _UchHistory.user = SOLRILIAGlobal.oXpo.GetUserBySession(this.sess);

                    // Collects the keys of the owner rows linked to the plot. For an unsaved plot
                    // _Id is still -1 here, so the snapshot gets no owners.
                    XPCollection<set_VladZumo> _auc = new XPCollection<set_VladZumo>(sess,
                          new BinaryOperator("uch.Oid", this._Id));
                    foreach (set_VladZumo _vlad in _auc)
                    {
                        // Appends each key followed by a space; owners 12 and 45 give "12 45 ".
                        // The first concatenation treats the initial null as empty text. This is
                        // the format LoadGrid parses in mode 1.
                        _UchHistory.vlad = _UchHistory.vlad + _vlad.Oid.ToString() + " ";
                    }
                    _UchHistory.Save();
                    _Uch.Save();
                    // A new plot gets its key only when saved. Storing it lets EditVlad, LoadGrid,
                    // history and print work on the saved row.
                    this._Id = _Uch.Oid;
                    // Only a normal save disconnects the session and closes the form. The implicit
                    // save from EditVlad keeps the form open so the owner dialog can follow.
                    if (_End)
                    {
                        sess.Disconnect();
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the form stays open. Objects already changed in the session are not
                // rolled back here.
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Code 1 opens the owner dialog to register a new right on this plot.
        /// </summary>
        private void btnVladNew_Click(object sender, EventArgs e)
        {
            EditVlad(1);
        }
        /// <summary>
        /// Code 2 ends the focused ownership. Nothing happens when no row is focused.
        /// </summary>
        private void btnVladStop_Click(object sender, EventArgs e)
        {
            if (this.gridViewVlad.FocusedRowHandle > -1)
                EditVlad(2);
        }
        private void btnVladEdit_Click(object sender, EventArgs e)
        {
            if (this.gridViewVlad.FocusedRowHandle > -1)
                EditVlad(3);
        }
        /// <summary>
        /// var selects the owner dialog's action: 1 new, 2 stop, 3 edit. The dialog receives the
        /// plot key for 1 and the focused owner row's key otherwise.
        /// </summary>
        private void EditVlad(int var)
        {
            try
            {
                // An owner needs a saved plot to attach to, so a new plot is saved first without
                // the address and owner checks and without closing. _End is restored right after;
                // a plot refused for its cadastral number gets no owner.
                if (this._Id == -1)
                {
                    this._End = false;
                    btnSave_Click(null, null);
                    this._End = true;
                    if (this._Id == -1) return;
                }
                int zemid = this._Id;
                if (var != 1)
                    zemid = (int)this.gridViewVlad.GetFocusedRowCellValue("Oid");
                formEdit_VladZumo form = new formEdit_VladZumo(var, zemid);
                form.ShowDialog();
                // Reloads the grid with the eye button's current state, so the filter the user
                // chose survives the dialog.
                this.LoadGrid(this.btnEye.Checked);
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Deletes the focused owner row after a confirmation that defaults to No. With no row
        /// focused, the Oid lookup fails and the failure is shown through the catch.
        /// </summary>
        private void btnVladDelete_Click(object sender, EventArgs e)
        {
            int i = this.gridViewVlad.FocusedRowHandle;
            try
            {
                int intOid = (int)this.gridViewVlad.GetRowCellValue(i, "Oid");
                string strKod = (string)this.gridViewVlad.GetRowCellValue(i, "p");
                if (XtraMessageBox.Show("Действительно удалить владельца: \"" + strKod + "\"", " Сообщение",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    set_VladZumo _owner = sess.GetObjectByKey<set_VladZumo>(intOid);
                    _owner.Delete();

                    // Reloads with terminated ownerships hidden, whatever the eye button shows.
                    LoadGrid(false);
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Opens the address dialog prefilled with the current address. It then reuses an address
        /// row with the same full name or creates and saves a new one, and shows the resulting
        /// name.
        /// </summary>
        private void memoAdres_Click(object sender, EventArgs e)
        {
            try
            {
                formEdit_Kladr _Adres = new formEdit_Kladr(this._Adres.name, this._Adres.street_guid, this._Adres.house, this._Adres.flat);
                _Adres.ShowDialog();

                // Address rows are matched on full name text only. Two entries with the same text
                // resolve to the first row found.
                this._Adres = sess.FindObject<set_AdresZumo>(new BinaryOperator("name", _Adres.Adres));
                if (this._Adres == null)
                {
                    // No row has that name yet, so one is built from the dialog's parts and saved
                    // in this session straight away, before the plot itself is saved.
                    this._Adres = new set_AdresZumo(sess);
                    this._Adres.name = _Adres.Adres;
                    this._Adres.street_guid = _Adres.Guid;
                    this._Adres.house = _Adres.House;
                    this._Adres.flat = _Adres.Flat;
                    this.sess.Save(this._Adres);
                }

                this.memoAdres.Text = this._Adres.name;
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Puts the selected category's kod into the code combo. A cleared selection makes the cast
        /// fail, which is reported through the catch.
        /// </summary>
        private void comboKatzem_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.comboKatzemKod.EditValue = sess.GetObjectByKey<set_SprZumo>(((set_SprZumo)this.comboKatzem.SelectedItem).Oid).kod;
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Finds the category by its code and selects it in the name combo, the reverse of
        /// comboKatzem_SelectedIndexChanged. Codes repeat across reference types, so the type is
        /// matched too; if codes repeat within it, the first match is taken.
        /// </summary>
        private void comboKatzemKod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.comboKatzem.EditValue = sess.FindObject<set_SprZumo>(new GroupOperator(GroupOperatorType.And,
                    new BinaryOperator("type", "katzem"), new BinaryOperator("kod", this.comboKatzemKod.SelectedItem)));
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Same flow as btnVladDelete_Click, but the confirmation also shows the registration date
        /// text from the grid, so rows for the same holder can be told apart.
        /// </summary>
        private void btnVladDelete_Click_1(object sender, EventArgs e)
        {
            int i = this.gridViewVlad.FocusedRowHandle;
            try
            {
                int intOid = (int)this.gridViewVlad.GetRowCellValue(i, "Oid");
                string strKod = (string)this.gridViewVlad.GetRowCellValue(i, "p");
                string regdate = (string)this.gridViewVlad.GetRowCellValue(i, "regdate");
                if (XtraMessageBox.Show("Действительно удалить информацию о владении: \"" + strKod + " " + regdate + "\"", " Сообщение",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    set_VladZumo _owner = sess.GetObjectByKey<set_VladZumo>(intOid);
                    _owner.Delete();

                    // As with the other delete, the reload hides terminated ownerships even if the
                    // eye button is on.
                    LoadGrid(false);
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Index 1 is the plain second button added after the drop-down arrow in
        /// InitializeComponent. It opens the reference editor limited to one type.
        /// </summary>
        private void comboStatus_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                try
                {
                    form_SprZumo form = new form_SprZumo("status");
                    form.ShowDialog();

                    // The editor's Id is the entry picked there. Any value above -1 is fetched
                    // into this session and selected, even if it was added after the combo items
                    // were loaded.
                    if (form.Id > -1)
                        this.comboStatus.EditValue = sess.GetObjectByKey<set_SprZumo>(form.Id);
                }
                catch (Exception ex)
                {
                    SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        private void comboKatzem_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                try
                {
                    form_SprZumo form = new form_SprZumo("katzem");
                    form.ShowDialog();

                    // This handler accepts only Ids above zero, while the other reference buttons
                    // accept zero as well.
                    if (form.Id > 0)
                        this.comboKatzem.EditValue = sess.GetObjectByKey<set_SprZumo>(form.Id);
                }
                catch (Exception ex)
                {
                    SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        private void comboKatzemKod_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                try
                {
                    form_SprZumo form = new form_SprZumo("katzem");
                    form.ShowDialog();

                    // The code combo takes the entry's kod text. If no entry exists for that key,
                    // the null-conditional leaves the combo empty instead of failing.
                    if (form.Id > -1)
                        this.comboKatzemKod.EditValue = sess.GetObjectByKey<set_SprZumo>(form.Id)?.kod;
                }
                catch (Exception ex)
                {
                    SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        private void comboRazr_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                try
                {
                    form_SprZumo form = new form_SprZumo("razr");
                    form.ShowDialog();

                    if (form.Id > -1)
                        this.comboRazr.EditValue = sess.GetObjectByKey<set_SprZumo>(form.Id);
                }
                catch (Exception ex)
                {
                    SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        private void comboZemedizm_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                try
                {
                    form_SprZumo form = new form_SprZumo("edizm");
                    form.ShowDialog();

                    if (form.Id > -1)
                        this.comboZemedizm.EditValue = sess.GetObjectByKey<set_SprZumo>(form.Id);
                }
                catch (Exception ex)
                {
                    SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        private void comboFormsob_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                try
                {
                    form_SprZumo form = new form_SprZumo("form");
                    form.ShowDialog();

                    if (form.Id > -1)
                        this.comboFormsob.EditValue = sess.GetObjectByKey<set_SprZumo>(form.Id);
                }
                catch (Exception ex)
                {
                    SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        private void comboOredizm_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                try
                {
                    form_SprZumo form = new form_SprZumo("edizm");
                    form.ShowDialog();

                    if (form.Id > -1)
                        this.comboOredizm.EditValue = sess.GetObjectByKey<set_SprZumo>(form.Id);
                }
                catch (Exception ex)
                {
                    SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        private void comboOrnapr_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                try
                {
                    form_SprZumo form = new form_SprZumo("napr");
                    form.ShowDialog();

                    if (form.Id > -1)
                        this.comboOrnapr.EditValue = sess.GetObjectByKey<set_SprZumo>(form.Id);
                }
                catch (Exception ex)
                {
                    SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Opens the editor for the type that Load puts into comboForm.
        /// </summary>
        private void comboForm_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                try
                {
                    form_SprZumo form = new form_SprZumo("zem");
                    form.ShowDialog();

                    if (form.Id > -1)
                        this.comboForm.EditValue = sess.GetObjectByKey<set_SprZumo>(form.Id);
                }
                catch (Exception ex)
                {
                    SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Hit-testing at the pointer ignores double clicks on headers and empty space. Only a
        /// click on a row with a focused handle opens the edit dialog.
        /// </summary>
        private void gridViewVlad_DoubleClick(object sender, EventArgs e)
        {
            Point pt = this.gridControlVlad.PointToClient(Cursor.Position);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = this.gridViewVlad.CalcHitInfo(pt);
            if (info.InRow)
            {
                int GridRow = this.gridViewVlad.FocusedRowHandle;
                if (GridRow > -1)
                    EditVlad(3);
            }
        }

        /// <summary>
        /// Swaps the tooltip between its show and hide texts. It then reloads the grid with
        /// terminated ownerships included exactly when the button is checked.
        /// </summary>
        private void btnEye_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.btnEye.ToolTip == "Показать прекращенные")
                    this.btnEye.ToolTip = "Спрятать прекращенные";
                else
                    this.btnEye.ToolTip = "Показать прекращенные";
                LoadGrid(this.btnEye.Checked);
                this.gridViewVlad.RefreshData();
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lists the saved snapshots of this plot. The button is hidden for a new plot, whose key
        /// is still -1.
        /// </summary>
        private void btnHistory_Click(object sender, EventArgs e)
        {
            try
            {
                form_HistoryZumo _historyForm = new form_HistoryZumo(this._Id);
                _historyForm.ShowDialog();
                
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills the karta_zu.xlt template from the saved plot and all of its owner rows.
        /// Terminated owners are included, unlike the default grid. The designer sets
        /// DialogResult.Cancel on this button, so when the form is shown with ShowDialog the click
        /// also closes it.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads from the database record, not the editors, so unsaved edits are not
                // printed.
                set_UchZumo uch = sess.GetObjectByKey<set_UchZumo>(this._Id);

                XPCollection<set_VladZumo> _auc = new XPCollection<set_VladZumo>(sess,
                      new BinaryOperator("uch.Oid", this._Id));

                OutProject.cls_MSExcel_VFP mse = new OutProject.cls_MSExcel_VFP("karta_zu.xlt", System.DateTime.Now,
                    SOLRILIAGlobal.oApp.AppParam.TemplatesDir, SOLRILIAGlobal.oApp.AppParam.OutDir);
                DataSet ds = new DataSet();
                DataTable _tableA = new DataTable();
                DataRow _rowA;
                // The table's column order is the order passed to the export. Columns "1" to "4"
                // sit between the data columns and are always left empty.
                string[] mas = { "p", "1", "2", "dol", "pravo", "3", "datereg", "4", "datestop" };
                for (int i = 0; i < mas.Length; i++)
                    _tableA.Columns.Add(mas[i]);
                foreach (set_VladZumo _owner in _auc)
                {
                    _rowA = _tableA.NewRow();
                    _rowA["p"] = _owner.p.ToString();
                    // The leading apostrophe keeps a share such as 1/3 as text, so the spreadsheet
                    // does not turn it into a date.
                    _rowA["dol"] = "'" + _owner.dolch.ToString() + "/" + _owner.dolzn.ToString() + "'";
                    _rowA["pravo"] = _owner.pravo == null ? string.Empty : _owner.pravo.ToString();
                    // The check compares text, so it blanks MinValue only when the short-date
                    // format renders it as 01.01.0001, as with a dd.MM.yyyy culture.
                    _rowA["datereg"] = _owner.regdate.ToShortDateString() == "01.01.0001" ? string.Empty : _owner.regdate.ToShortDateString();
                    _rowA["datestop"] = _owner.stopdate.ToShortDateString() == "01.01.0001" ? string.Empty : _owner.stopdate.ToShortDateString();
                    _rowA["1"] = string.Empty;
                    _rowA["2"] = string.Empty;
                    _rowA["3"] = string.Empty;
                    _rowA["4"] = string.Empty;
                    _tableA.Rows.Add(_rowA);
                }

                ds.Tables.Add(_tableA);

                // Each number is a slot in the template's placeholder list. Slots 4 and 5 are
                // written out of order, but each value goes to its own slot.
                mse.SetText(1, uch.Oid);
                mse.SetText(2, DateTime.Now.ToShortDateString() == "01.01.0001" ? string.Empty : DateTime.Now.ToShortDateString());

                mse.SetText(3, uch.form == null ? string.Empty : uch.form.ToString());
                mse.SetText(5, uch.date1.ToShortDateString() == "01.01.0001" ? string.Empty : uch.date1.ToShortDateString());
                mse.SetText(4, uch.kadnum);
                mse.SetText(6, uch.status == null ? string.Empty : uch.status.ToString());

                mse.SetText(7, uch.katzem == null ? string.Empty : uch.katzem.ToString());
                mse.SetText(8, uch.katzem == null ? string.Empty : uch.katzem.kod);
                mse.SetText(9, uch.razr == null ? string.Empty : uch.razr.ToString());
                // An address whose ToString returns null prints as empty text.
                mse.SetText(10, uch.adres == null ? string.Empty : uch.adres.ToString() ?? string.Empty);
                mse.SetText(11, uch.zempl.ToString());
                mse.SetText(12, uch.zemedizm == null ? string.Empty : uch.zemedizm.ToString());
                mse.SetText(13, uch.kadstoim.ToString());
                mse.SetText(14, uch.datestoim.ToShortDateString() == "01.01.0001" ? string.Empty : uch.datestoim.ToShortDateString());
                mse.SetText(15, uch.formsob == null ? string.Empty : uch.formsob.ToString());
                mse.SetText(16, uch.stavka.ToString());
                // The check mark appears only when the flag is set; otherwise the cell is left
                // blank.
                mse.SetText(17, (uch.jilstr == true ? "✓" : string.Empty));
                mse.SetText(18, (uch.indstr == true ? "✓" : string.Empty));
                mse.SetText(19, uch.orname);
                mse.SetText(20, uch.orrast.ToString());
                mse.SetText(21, uch.oredizm == null ? string.Empty : uch.oredizm.ToString());
                mse.SetText(22, uch.ornapr == null ? string.Empty : uch.ornapr.ToString());
                mse.SetText(23, uch.oropr);
                mse.SetText(24, uch.dkk);
                
                // Sends the scalar slots and the owner table to the spreadsheet in one export. A
                // failure is logged and shown like the other handlers.
                mse.ExportTablesToExcel(ds, true, false);
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
