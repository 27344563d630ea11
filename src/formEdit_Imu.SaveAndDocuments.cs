/*
 * Backs the property card form's save button and its three document grids. FillGridsDocuments
 * binds each grid to an XPView of one document type, filtered by the card's Oid or, while the card
 * is unsaved, by a null Imu. btnSave_Click checks the required fields and rejects a duplicate
 * register number. It then fills one of three card subclasses chosen by the section, saves it, and
 * links any documents that still have no card. The add, edit and delete handlers pass a variant
 * number (0, 1 or 2) to DocImuEdit and DocImuDelete, which map it to a grid through
 * GetGridViewObject and reload that grid afterwards.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;

namespace DalvoTia
{
    public partial class formEdit_Imu : formEdit_BaseSpr
    {
        /// <summary>
        /// Binds one of the three document grids (variant 0, 1 or 2) to a fresh XPView and sets up
        /// its columns once per grid. It is called again after every document edit or delete, and
        /// each call rebinds the data source. Only the first call for a given grid adds the
        /// FileType editor and captions, so later calls do not stack extra repository items.
        /// </summary>
        private void FillGridsDocuments(Session sess, int iDocVariant)
        {
            // A null session is allowed. DocImuEdit passes null, and then the view reads through a
            // session from the thread-safe data layer instead of the form's Session.
            if (sess == null)
                sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();

            GridView gv = GetGridViewObject(iDocVariant);
            DevExpress.XtraGrid.GridControl gc = null;
            Type t = null;
            Boolean flag = true;
            // Only variants 0, 1 and 2 are mapped here. Any other value leaves gc and t null, just
            // as GetGridViewObject returns no view for it.
            switch (iDocVariant)
            {
                case 0:
                    gc = this.gridControlDocImuIn; 
                    t = typeof(set_DocumentImuIn);
                    // Reads the per-grid first-init flag and clears it in the same step. Only the
                    // first call for this grid gets flag = true; every later call skips the column
                    // setup below.
                    flag = _FIRST_INIT_gridViewDocImuIn;
                    _FIRST_INIT_gridViewDocImuIn = false;
                    break;
                case 1:
                    gc = this.gridControlDocImuChange;
                    t = typeof(set_DocumentImuChange);
                    flag = _FIRST_INIT_gridViewDocImuChange;
                    _FIRST_INIT_gridViewDocImuChange = false;
                    break;
                case 2:
                    gc = this.gridControlDocImuOut;
                    t = typeof(set_DocumentImuOut);
                    flag = _FIRST_INIT_gridViewDocImuOut;
                    _FIRST_INIT_gridViewDocImuOut = false;
                    break;
            }

            // While the card is unsaved (_iId == -1), the grid lists documents whose Imu is still
            // null. These are the documents btnSave_Click attaches to the card after its first
            // save. Once the card has an Oid, the filter matches documents of that card only.
            CriteriaOperator __filter = null;
            if (this._iId == -1)
                __filter = new DevExpress.Data.Filtering.NullOperator("Imu");
            else
                __filter = CriteriaOperator.Parse("Imu.Oid == ?", this._iId);
            // The property list fixes which columns exist in the view. The column setup below
            // reaches them by these exact names (for example "TypeDocument.Name"), so renaming one
            // here breaks the Columns[...] lookups.
            XPView xpv = new XPView(sess, t, "Oid;FlMain;FileType;TypeDocument.Name;Date;Number;Name;FileName;Comment", __filter);
            if (xpv != null)
            {
                gc.DataSource = xpv;

                // Column setup has to come after the DataSource assignment, because the grid
                // view's columns are generated from the bound XPView's properties.
                if (flag)
                {
                    // ------ Для колонки FileType ------
                    RepositoryItemImageComboBox rIIcb = gc.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
                    rIIcb.SmallImages = cls_App.ImgCol.imageCollectionFileType;
                    // Each file type becomes one item (name as text, Oid as the value matched
                    // against the cell, ImageIndex as the icon). The list is loaded only at first
                    // init, so file types added later do not appear until the form is opened
                    // again.
                    XPCollection<set_FileType> fileTypes = new XPCollection<set_FileType>(sess);
                    foreach (set_FileType ft in fileTypes)
                        rIIcb.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ft.Name, ft.Oid, ft.ImageIndex));
                    rIIcb.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
                    // ----------------------------------
                    gv.Columns["FileType"].ColumnEdit = rIIcb;
                    // Oid stays in the view but is hidden. DocImuEdit and DocImuDelete read it
                    // from the focused row, and LocateByValue uses it to refocus a row.
                    gv.Columns["Oid"].Visible = false;
                    gv.Columns["FlMain"].Caption = "Осн";
                    gv.Columns["FileType"].Caption = "v";
                    gv.Columns["TypeDocument.Name"].Caption = "Тип";
                    gv.Columns["Date"].Caption = "Дата";
                    gv.Columns["Number"].Caption = "Номер";
                    gv.Columns["Name"].Caption = "Наименование";
                    gv.Columns["FileName"].Caption = "Файл";
                    gv.Columns["Comment"].Caption = "Примечание";
                    // Date values are shown as day.month.year, for example 05.03.2021.
                    gv.Columns["Date"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    gv.Columns["Date"].DisplayFormat.FormatString = "dd.MM.yyyy";
                    // FlMain and FileType get very narrow fixed widths because they show a flag
                    // and an icon. Date and Number are fixed at 64 pixels, and the remaining
                    // columns share the rest of the width.
                    gv.Columns["FlMain"].Width = 10;
                    gv.Columns["FileType"].Width = 10;
                    gv.Columns["Date"].Width = 64;
                    gv.Columns["Number"].Width = 64;
                    gv.Columns["FlMain"].OptionsColumn.FixedWidth = true;
                    gv.Columns["FileType"].OptionsColumn.FixedWidth = true;
                    gv.Columns["Date"].OptionsColumn.FixedWidth = true;
                    gv.Columns["Number"].OptionsColumn.FixedWidth = true;
                }
            }
        }

        /// <summary>
        /// Saves the card. It checks the required fields, re-reads the chosen references from the
        /// form's Session, and rejects a register number used by another card. It then creates or
        /// updates the subclass chosen by the section, attaches unlinked documents to a newly
        /// created card, and closes the form only when _FlagOK is true.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order: name, subsection, register type, balance holder.
            // Only the first missing field is reported and focused, and nothing is written until
            // all four pass.
            if (txtName.Text == string.Empty)
            {
                XtraMessageBox.Show("Задайте Наименование !?!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtName.Focus();
            }
            else
            if (cmbPodRazdelImu.SelectedItem == null)
            {
                XtraMessageBox.Show("Задайте Подраздел Имущества !?!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbPodRazdelImu.Focus();
            }
            else
            if (cmbTypeReestr.SelectedItem == null)
            {
                XtraMessageBox.Show("Задайте Тип реестра !?!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbTypeReestr.Focus();
            }
            else
            if (cmbBalansoderjatel.SelectedItem == null)
            {
                XtraMessageBox.Show("Задайте Балансодержателя !?!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbBalansoderjatel.Focus();
            }
            else
            {
                Boolean f = false;
                try
                {
                    set_PodRazdelImu podrcr = null;
                    // Each chosen reference is fetched again by its Oid through the form's
                    // Session, so the card points to objects from the session it is saved in. If
                    // the key finds nothing, a warning is shown and the method returns without
                    // saving or closing.
                    if (cmbPodRazdelImu.EditValue != null)
                    {
                        podrcr = Session.GetObjectByKey(typeof(set_PodRazdelImu), ((set_PodRazdelImu)(cmbPodRazdelImu.EditValue)).Oid) as set_PodRazdelImu;
                        if (podrcr == null)
                        {
                            XtraMessageBox.Show("Подраздел Имущества не определен !?!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    set_TypeReestr typereestr = null;
                    if (cmbTypeReestr.EditValue != null)
                    {
                        typereestr = Session.GetObjectByKey(typeof(set_TypeReestr), ((set_TypeReestr)(cmbTypeReestr.EditValue)).Oid) as set_TypeReestr;
                        if (typereestr == null)
                        {
                            XtraMessageBox.Show("Тип реестра не определен !?!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    set_Kontragent balans = null;
                    if (cmbBalansoderjatel.EditValue != null)
                    {
                        balans = Session.GetObjectByKey(typeof(set_Kontragent), ((set_Kontragent)(cmbBalansoderjatel.EditValue)).Oid) as set_Kontragent;
                        if (balans == null)
                        {
                            XtraMessageBox.Show("Балансодержатель не определен !?!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    // Finds another card with the same trimmed register number. Excluding Oid ==
                    // _iId lets an existing card keep its own number. For a new card, _iId is -1,
                    // which no saved card has, so every card is checked.
                    CriteriaOperator filterNumReestEq = new GroupOperator
                        (
                            new BinaryOperator("NumReestr", txtNumReestr.Text.Trim(), BinaryOperatorType.Equal),
                            new BinaryOperator("Oid", this._iId, BinaryOperatorType.NotEqual)
                        );

                    set_Imu imu = Session.FindObject(typeof(set_Imu), filterNumReestEq) as set_Imu;

                    // A duplicate stops the save, shows the conflicting number and moves focus to
                    // the field; the form stays open.
                    if (imu != null)
                    {
                        XtraMessageBox.Show("Реестровый Номер \"" + txtNumReestr.Text.Trim() + "\" уже имеется в Базе !", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtNumReestr.Focus();
                        return;
                    }

                    // Captured before the switch because each branch overwrites _iId with the
                    // saved object's Oid. After that, _iId == -1 can no longer tell whether the
                    // card was new.
                    bool fNew = this._iId == -1;
                    // The section decides which subclass is created or edited: real estate,
                    // movable property or organisation. Each branch repeats the common fields and
                    // adds its own.
                    switch (_Razdel.EnumRazdelImu)
                    {
                        case EnumDataVariant.RazdelImu.Nedvizimoe:

                            set_ImuNeDvij nd = null;
                            // A new card gets a fresh GUID string in g_id, a creation time and
                            // exist = false. An existing card is loaded by _iId from the form's
                            // Session.
                            if (this._iId == -1)
                                nd = new set_ImuNeDvij(Session)
                                {
                                    g_id = Guid.NewGuid().ToString(),
                                    date_create = DateTime.Now,
                                    exist = false
                                };
                            else
                                nd = Session.GetObjectByKey(typeof(set_ImuNeDvij), this._iId) as set_ImuNeDvij;

                            // When the lookup by _iId returns null, the whole branch is skipped:
                            // nothing is saved and _FlagOK is not set here.
                            if ((f != true) && (nd != null))
                            {
                                // The references are fetched once more by the Oids found above.
                                // podrcr and typereestr use ?. while balans.Oid is read directly.
                                nd.PodRazdelImu = Session.GetObjectByKey(typeof(set_PodRazdelImu), podrcr?.Oid) as set_PodRazdelImu;
                                nd.TypeReestr = Session.GetObjectByKey(typeof(set_TypeReestr), typereestr?.Oid) as set_TypeReestr;
                                nd.Balansoderjatel = Session.GetObjectByKey(typeof(set_Kontragent), balans.Oid) as set_Kontragent;
                                // Every save stamps date_update and sets import to false, whether
                                // the card is new or existing.
                                nd.date_update = DateTime.Now;
                                nd.import = false;
                                nd.Name = txtName.Text;
                                nd.FullName = memoFullName.Text;
                                nd.DateReestrIn = dateDateReestrIn.DateTime;
                                nd.DateReestrOut = dateDateReestrOut.DateTime;
                                nd.NumReestr = txtNumReestr.Text;
                                nd.OKOF = txtOKOF.Text;
                                nd.Comment = memoComment.Text;
                                // The calc editors return decimal values that are cast to the
                                // stored types. SrokIspolz is truncated to an int by the (int)
                                // cast, so 12.7 becomes 12.
                                nd.CenaKadastr = (decimal)calcCenaKadastr.Value;
                                nd.CenaBalans = (decimal)calcCenaBalans.Value;
                                nd.CenaOstat = (decimal)calcCenaOstat.Value;
                                nd.InventNumber = txtND_InventNumber.Text;
                                nd.DataRegUsticia = dateND_DataRegUsticia.DateTime;
                                nd.DateVvoda = dateND_DateVvoda.DateTime;
                                nd.SrokIspolz = (int)calcND_SrokIspolz.Value;
                                nd.DateIspolz = dateND_DateIspolz.DateTime;
                                nd.DateIzgotov = dateND_DateIzgotov.DateTime;
                                nd.Area = calcND_Area.Value;
                                nd.KadastrNumber = txtND_KadastrNumber.Text;
                                nd.Svedeniya = txtSvedeniya.Text;
                                nd.Obremenenie = txtObremenenie.Text;
                                nd.OsnovaniePriobr = txtOsnovaniePriobr.Text;
                                // Adres takes the button edit's text first and may be replaced
                                // below from its EditValue. Guid and Dom come from fields of the
                                // form, not from an editor on this card.
                                nd.Adres = btnEditND_Adres.Text;
                                nd.Guid = this._Adrguid;
                                nd.Dom = this._Dom;
                                // The lookup fields follow the same three-way rule. A null
                                // EditValue leaves the stored reference unchanged, an empty-string
                                // value clears it, and otherwise the object is re-read by Oid and
                                // assigned only if it is found.
                                if (cmbND_MOL.EditValue != null)
                                {
                                    if (cmbND_MOL.EditValue.ToString() == String.Empty)
                                        nd.MOL = null;
                                    else
                                    {
                                        set_MOL ss = Session.GetObjectByKey(typeof(set_MOL), ((set_MOL)cmbND_MOL.EditValue).Oid) as set_MOL;
                                        if (ss != null)
                                            nd.MOL = ss;
                                    }
                                }
                                if (cmbND_Podrazdelenie.EditValue != null)
                                {
                                    if (cmbND_Podrazdelenie.EditValue.ToString() == String.Empty)
                                        nd.Podrazdelenie = null;
                                    else
                                    {
                                        set_Podrazdelenie ss = Session.GetObjectByKey(typeof(set_Podrazdelenie), ((set_Podrazdelenie)cmbND_Podrazdelenie.EditValue).Oid) as set_Podrazdelenie;
                                        if (ss != null)
                                            nd.Podrazdelenie = ss;
                                    }
                                }
                                // A non-null EditValue overrides the text assigned above. An empty
                                // string stores null instead of an empty address.
                                if (btnEditND_Adres.EditValue != null)
                                {
                                    if (btnEditND_Adres.EditValue.ToString() == String.Empty)
                                        nd.Adres = null;
                                    else
                                    {
                                        nd.Adres = (String)btnEditND_Adres.EditValue;
                                    }
                                }
                                if (cmbND_PravoIspolz.EditValue != null)
                                {
                                    if (cmbND_PravoIspolz.EditValue.ToString() == String.Empty)
                                        nd.PravoIspolz = null;
                                    else
                                    {
                                        set_SprEnumeration ss_Adr = Session.GetObjectByKey(typeof(set_SprEnumeration), ((set_SprEnumeration)cmbND_PravoIspolz.EditValue).Oid) as set_SprEnumeration;
                                        if (ss_Adr != null)
                                            nd.PravoIspolz = ss_Adr;
                                    }
                                }
                                // An empty depreciation editor is stored as 0. Otherwise its value
                                // is converted with Convert.ToDecimal.
                                nd.Depreciation = (calcDepreciation.EditValue == null) ? 0 : Convert.ToDecimal(calcDepreciation.EditValue);
                                nd.UnitCost = calcEditUnitCost.Value;

                                // After Save, the object's Oid is the key that later steps use.
                                nd.Save();

                                // Only this real-estate branch sets RentalObject; the movable and
                                // organisation branches do not.
                                this.RentalObject = nd;

                                // _iId now holds the saved Oid. This lets the document-linking
                                // step below find the card, and a new card keeps this key from
                                // here on.
                                this._iId = nd.Oid;
                                _FlagOK = true;
                            }
                            break;

                        case EnumDataVariant.RazdelImu.Dvijimoe:

                            // Movable property: same creation rule and common fields as the
                            // real-estate branch, plus brand, passport, quantity and service-life
                            // fields.
                            set_ImuDvij d = null;
                            if (this._iId == -1)
                                d = new set_ImuDvij(Session)
                                {
                                    g_id = Guid.NewGuid().ToString(),
                                    date_create = DateTime.Now,
                                    exist = false
                                };
                            else
                                d = Session.GetObjectByKey(typeof(set_ImuDvij), this._iId) as set_ImuDvij;

                            if ((f != true) && (d != null))
                            {
                                d.PodRazdelImu = Session.GetObjectByKey(typeof(set_PodRazdelImu), podrcr?.Oid) as set_PodRazdelImu;
                                d.TypeReestr = Session.GetObjectByKey(typeof(set_TypeReestr), typereestr?.Oid) as set_TypeReestr;
                                d.Balansoderjatel = Session.GetObjectByKey(typeof(set_Kontragent), balans.Oid) as set_Kontragent;
                                d.date_update = DateTime.Now;
                                d.import = false;
                                d.Name = txtName.Text;
                                d.FullName = memoFullName.Text;
                                d.DateReestrIn = dateDateReestrIn.DateTime;
                                d.DateReestrOut = dateDateReestrOut.DateTime;
                                d.NumReestr = txtNumReestr.Text;
                                d.OKOF = txtOKOF.Text;
                                d.Comment = memoComment.Text;
                                d.InventNumber = txtD_InventNumber.Text;
                                d.Marka = txtD_Marka.Text;
                                d.Pasport = txtD_Pasport.Text;
                                d.DateIspolz = dateD_DateIspolz.DateTime;
                                d.DateIzgotov = dateD_DateIzgotov.DateTime;
                                d.DateVvoda = dateD_DateVvoda.DateTime;
                                // Kolvo and SrokIspolz are truncated to int by the cast.
                                d.Kolvo = (int)calcD_Kolvo.Value;
                                d.SrokIspolz = (int)calcD_SrokIspolz.Value;
                                d.CenaKadastr = (decimal)calcCenaKadastr.Value;
                                d.CenaBalans = (decimal)calcCenaBalans.Value;
                                d.CenaOstat = (decimal)calcCenaOstat.Value;
                                d.Svedeniya = txtSvedeniya.Text;
                                d.Obremenenie = txtObremenenie.Text;
                                d.OsnovaniePriobr = txtOsnovaniePriobr.Text;
                                // Same rule as in the real-estate branch: null keeps, empty string
                                // clears, a found object replaces.
                                if (cmbD_MOL.EditValue != null)
                                {
                                    if (cmbD_MOL.EditValue.ToString() == String.Empty)
                                        d.MOL = null;
                                    else
                                    {
                                        set_MOL ss = Session.GetObjectByKey(typeof(set_MOL), ((set_MOL)cmbD_MOL.EditValue).Oid) as set_MOL;
                                        if (ss != null)
                                            d.MOL = ss;
                                    }
                                }
                                if (cmbD_Podrazdelenie.EditValue != null)
                                {
                                    if (cmbD_Podrazdelenie.EditValue.ToString() == String.Empty)
                                        d.Podrazdelenie = null;
                                    else
                                    {
                                        set_Podrazdelenie ss = Session.GetObjectByKey(typeof(set_Podrazdelenie), ((set_Podrazdelenie)cmbD_Podrazdelenie.EditValue).Oid) as set_Podrazdelenie;
                                        if (ss != null)
                                            d.Podrazdelenie = ss;
                                    }
                                }
                                d.Depreciation = (calcDepreciation.EditValue == null) ? 0 : Convert.ToDecimal(calcDepreciation.EditValue);
                                d.UnitCost = calcEditUnitCost.Value;

                                d.Save();

                                this._iId = d.Oid;
                                _FlagOK = true;
                            }
                            break;

                        // Organisation: same creation rule and common fields, plus headcount,
                        // share, charter capital, counterparty, registration data and the founding
                        // document.
                        case EnumDataVariant.RazdelImu.Organisation:

                            set_ImuOrg o = null;
                            if (this._iId == -1)
                                o = new set_ImuOrg(Session)
                                {
                                    g_id = Guid.NewGuid().ToString(),
                                    date_create = DateTime.Now,
                                    exist = false
                                };
                            else
                                o = Session.GetObjectByKey(typeof(set_ImuOrg), this._iId) as set_ImuOrg;

                            if ((f != true) && (o != null))
                            {
                                o.PodRazdelImu = Session.GetObjectByKey(typeof(set_PodRazdelImu), podrcr?.Oid) as set_PodRazdelImu;
                                o.TypeReestr = Session.GetObjectByKey(typeof(set_TypeReestr), typereestr?.Oid) as set_TypeReestr;
                                o.Balansoderjatel = Session.GetObjectByKey(typeof(set_Kontragent), balans.Oid) as set_Kontragent;
                                o.date_update = DateTime.Now;
                                o.import = false;
                                o.Name = txtName.Text;
                                o.FullName = memoFullName.Text;
                                o.DateReestrIn = dateDateReestrIn.DateTime;
                                o.DateReestrOut = dateDateReestrOut.DateTime;
                                o.NumReestr = txtNumReestr.Text;
                                o.OKOF = txtOKOF.Text;
                                o.Comment = memoComment.Text;
                                o.CenaKadastr = (decimal)calcCenaKadastr.Value;
                                o.CenaBalans = (decimal)calcCenaBalans.Value;
                                o.CenaOstat = (decimal)calcCenaOstat.Value;
                                o.Chislennost = (int)calcO_Chislennost.Value;
                                // DolyaMO and UstFond are stored as double, unlike the decimal
                                // price fields.
                                o.DolyaMO = (double)calcO_DolyaMO.Value;
                                o.UstFond = (double)calcO_UstFond.Value;
                                o.Svedeniya = txtSvedeniya.Text;
                                o.Obremenenie = txtObremenenie.Text;
                                o.OsnovaniePriobr = txtOsnovaniePriobr.Text;
                                if (cmbO_Kontragent.EditValue != null)
                                {
                                    if (cmbO_Kontragent.EditValue.ToString() == String.Empty)
                                        o.Kontragent = null;
                                    else
                                    {
                                        set_Kontragent ss = Session.GetObjectByKey(typeof(set_Kontragent), ((set_Kontragent)cmbO_Kontragent.EditValue).Oid) as set_Kontragent;
                                        if (ss != null)
                                            o.Kontragent = ss;
                                    }
                                }
                                o.OPF = txtO_OPF.Text;
                                o.Adres = txtO_Adres.Text;
                                o.RegNum = txtO_RegNum.Text;
                                o.RegTime = dateO_RegTime.DateTime;
                                // The founding document has no empty-string case. A null EditValue
                                // leaves it unchanged, and a value that is not found also keeps
                                // the old reference.
                                if (btnEditO_DocOsnovanie.EditValue != null)
                                {
                                    set_Document ss = Session.GetObjectByKey(typeof(set_Document), ((set_Document)btnEditO_DocOsnovanie.EditValue).Oid) as set_Document;
                                    if (ss != null)
                                        o.DocOsnovanie = ss;
                                }
                                o.Depreciation = (calcDepreciation.EditValue == null) ? 0 : Convert.ToDecimal(calcDepreciation.EditValue);
                                o.UnitCost = calcEditUnitCost.Value;

                                o.Save();

                                this._iId = o.Oid;
                                _FlagOK = true;
                            }
                            break;
                    }

                    // Документы, добавленные в новую карточку до ее сохранения, привязываются к ней
                    if (fNew && _FlagOK)
                    {
                        // Runs only after a new card was saved. Every In, Change and Out document
                        // whose Imu is null is given this card and saved, which matches the set
                        // the unsaved card's grids showed.
                        set_Imu card = Session.GetObjectByKey<set_Imu>(this._iId);
                        foreach (set_DocumentImuIn doc in new XPCollection<set_DocumentImuIn>(Session, new NullOperator("Imu"))) { doc.Imu = card; doc.Save(); }
                        foreach (set_DocumentImuChange doc in new XPCollection<set_DocumentImuChange>(Session, new NullOperator("Imu"))) { doc.Imu = card; doc.Save(); }
                        foreach (set_DocumentImuOut doc in new XPCollection<set_DocumentImuOut>(Session, new NullOperator("Imu"))) { doc.Imu = card; doc.Save(); }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure during lookup, saving or linking is logged with its stack trace
                    // and shown to the user. The form then stays open unless _FlagOK was already
                    // true.
                    SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n" +
                            "                         {1}", ex.Message, ex.StackTrace));
                    XtraMessageBox.Show(ex.Message);
                }
                // The form closes only after a branch has saved successfully; any early return
                // above leaves it open.
                if ((f != true) && (_FlagOK == true))
                    this.Close();
            }
        }
        /// <summary>
        /// Button index 1 of the balance-holder combo opens the counterparty reference form, with a
        /// criterion limited to counterparties flagged FlBalans that belong to the current
        /// organisation. Other button indexes are ignored.
        /// </summary>
        private void cmbBalansoderjatel_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                // This is the only picker here that passes iSprButton: true and a criterion tied
                // to SOLRILIAGlobal.oXpo.Org.Oid.
                cls_BaseSpr.ComboBoxButtonClickBase<set_Kontragent>(null,
                    this.cmbBalansoderjatel,
                    idFormSpr: 4, DataVariant: 1,
                    criteria: CriteriaOperator.Parse("FlBalans = ? and Org.Oid = ?", true, SOLRILIAGlobal.oXpo.Org.Oid),
                    scolCol: null, iSprButton: true, imageCollection: null, __fltr: "",
                    FilterPropertyName: null, filterPropertyValue: null, filterSprButtonCriteria: null);
            }
        }
        /// <summary>
        /// Button index 1 opens the department reference for the real-estate tab, without a filter.
        /// </summary>
        private void cmbND_Podrazdelenie_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                cls_BaseSpr.ComboBoxButtonClickBase<set_Podrazdelenie>(null,
                    this.cmbND_Podrazdelenie,
                    idFormSpr: 18, DataVariant: 1,
                    criteria: null,
                    scolCol: null, iSprButton: false, imageCollection: null, __fltr: "",
                    FilterPropertyName: null, filterPropertyValue: null, filterSprButtonCriteria: null);
            }
        }
        /// <summary>
        /// Button index 1 opens the responsible-person reference for the real-estate tab, without a
        /// filter.
        /// </summary>
        private void cmbND_MOL_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                cls_BaseSpr.ComboBoxButtonClickBase<set_MOL>(null,
                    this.cmbND_MOL,
                    idFormSpr: 17, DataVariant: 1,
                    criteria: null,
                    scolCol: null, iSprButton: false, imageCollection: null, __fltr: "",
                    FilterPropertyName: null, filterPropertyValue: null, filterSprButtonCriteria: null);
            }
        }
        /// <summary>
        /// Button index 1 opens the enumeration reference that supplies the right-of-use value.
        /// </summary>
        private void cmbND_PravoIspolz_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                cls_BaseSpr.ComboBoxButtonClickBase<set_SprEnumeration>(null,
                    this.cmbND_PravoIspolz,
                    idFormSpr: 20, DataVariant: 1,
                    criteria: null,
                    scolCol: null, iSprButton: false, imageCollection: null, __fltr: "",
                    FilterPropertyName: null, filterPropertyValue: null, filterSprButtonCriteria: null);
            }
        }
        /// <summary>
        /// Button index 1 opens the department reference for the movable-property tab, without a
        /// filter.
        /// </summary>
        private void cmbD_Podrazdelenie_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                cls_BaseSpr.ComboBoxButtonClickBase<set_Podrazdelenie>(null,
                    this.cmbD_Podrazdelenie,
                    idFormSpr: 18, DataVariant: 1,
                    criteria: null,
                    scolCol: null, iSprButton: false, imageCollection: null, __fltr: "",
                    FilterPropertyName: null, filterPropertyValue: null, filterSprButtonCriteria: null);
            }
        }
        /// <summary>
        /// Button index 1 opens the responsible-person reference for the movable-property tab,
        /// without a filter.
        /// </summary>
        private void cmbD_MOL_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                cls_BaseSpr.ComboBoxButtonClickBase<set_MOL>(null,
                    this.cmbD_MOL,
                    idFormSpr: 17, DataVariant: 1,
                    criteria: null,
                    scolCol: null, iSprButton: false, imageCollection: null, __fltr: "",
                    FilterPropertyName: null, filterPropertyValue: null, filterSprButtonCriteria: null);
            }
        }
        private void cmbO_Kontragent_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                // Unlike the balance-holder picker, this one lists counterparties with FlBalans
                // false and has no organisation filter.
                cls_BaseSpr.ComboBoxButtonClickBase<set_Kontragent>(null,
                    this.cmbO_Kontragent,
                    idFormSpr: 4, DataVariant: 1,
                    criteria: CriteriaOperator.Parse("FlBalans = ?", false),
                    scolCol: null, iSprButton: false, imageCollection: null, __fltr: "",
                    FilterPropertyName: null, filterPropertyValue: null, filterSprButtonCriteria: null);
            }
        }

        /// <summary>
        /// The add, edit and delete handlers only pass the grid variant: 0 for incoming, 1 for
        /// change and 2 for outgoing documents. The same numbers are used in FillGridsDocuments and
        /// GetGridViewObject.
        /// </summary>
        private void btnDocImuInAdd_Click(object sender, EventArgs e)
        {
            this.DocImuEdit(0, true);
        }
        private void btnDocImuChangeAdd_Click(object sender, EventArgs e)
        {
            this.DocImuEdit(1, true);
        }
        private void btnDocImuOutAdd_Click(object sender, EventArgs e)
        {
            this.DocImuEdit(2, true);
        }
        private void btnDocImuInEdit_Click(object sender, EventArgs e)
        {
            this.DocImuEdit(0);
        }
        private void btnDocImuChangeEdit_Click(object sender, EventArgs e)
        {
            this.DocImuEdit(1);
        }
        private void btnDocImuOutEdit_Click(object sender, EventArgs e)
        {
            this.DocImuEdit(2);
        }
        private void btnDocImuInDelete_Click(object sender, EventArgs e)
        {
            this.DocImuDelete(0);
        }
        private void btnDocImuChangeDelete_Click(object sender, EventArgs e)
        {
            this.DocImuDelete(1);
        }
        private void btnDocImuOutDelete_Click(object sender, EventArgs e)
        {
            this.DocImuDelete(2);
        }

        /// <summary>
        /// Opens the document editor for a new document (fl_new) or for the focused row of the
        /// given grid. After a confirmed save, it reloads that grid and refocuses the edited row.
        /// </summary>
        private void DocImuEdit(int iDocVariant, Boolean fl_new = false)
        {
            int iId = -1;

            GridView gv = this.GetGridViewObject(iDocVariant);
            try
            {
                // When editing, iId comes from the hidden Oid column of the focused row. A
                // negative handle (no data row focused) leaves iId at -1, so the editor opens as
                // if for a new document.
                if (!fl_new)
                {
                    int currentFocused = gv.FocusedRowHandle;
                    if (currentFocused >= 0)
                        iId = (Int32)gv.GetRowCellValue(currentFocused, "Oid");
                }
                // ownerId is the card's Oid, or -1 while the card is unsaved. In that case the
                // reloaded grid shows documents with a null Imu, which btnSave_Click later links
                // to the card.
                formEdit_Document f = new formEdit_Document(id: iId, ownerId: this._iId, iDocVariant: iDocVariant);
                f.ShowDialog();
                if (f.FlagOK == true)
                {
                    // The grid is reloaded only when the dialog reports FlagOK and returns a real
                    // Id. Cancelling or getting Id -1 leaves the grid as it was.
                    if (f.Id != -1)
                    {
                        iId = f.Id;
                        // Passing null makes FillGridsDocuments read through a session from the
                        // thread-safe data layer rather than the form's Session. LocateByValue
                        // then moves focus to the row whose Oid equals the returned Id.
                        this.FillGridsDocuments(null, iDocVariant);
                        gv.FocusedRowHandle = gv.LocateByValue("Oid", iId);
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n" +
                        "                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Maps a variant to its grid view: 0 to incoming, 1 to change and 2 to outgoing. Any other
        /// value returns null, and callers then fail on gv with an exception that their catch
        /// blocks report.
        /// </summary>
        private GridView GetGridViewObject(int iGridVariant)
        {
            GridView gv = null;
            switch (iGridVariant)
            {
                case 0:
                    gv = this.gridViewDocImuIn;
                    break;
                case 1:
                    gv = this.gridViewDocImuChange;
                    break;
                case 2:
                    gv = this.gridViewDocImuOut;
                    break;
            }
            return gv;
        }
        /// <summary>
        /// Deletes the focused document of the given grid after a Yes/No prompt, then reloads that
        /// grid using the form's Session. Errors are logged and shown, as in DocImuEdit.
        /// </summary>
        private void DocImuDelete(int iDocVariant)
        {
            try
            {
                GridView gv = this.GetGridViewObject(iDocVariant);
                // With no data row focused (negative handle), the method does nothing.
                int currentFocused = gv.FocusedRowHandle;
                if (currentFocused >= 0)
                {
                    int iVal = (Int32)gv.GetRowCellValue(currentFocused, "Oid");

                    // All three document kinds are looked up by Oid through set_Document. If
                    // nothing is found, no prompt appears and nothing is deleted.
                    set_Document doc = Session.GetObjectByKey(typeof(set_Document), iVal) as set_Document;
                    if (doc != null)
                    {
                        // The prompt shows the document's ToString text. Button2 (No) is the
                        // default, so pressing Enter does not delete.
                        if (XtraMessageBox.Show("Действительно удалить Документ: \"" + doc.ToString() + "\"",
                                    " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            doc.Delete();
                            // The grid is reloaded with the form's Session, the same session the
                            // document was deleted through.
                            this.FillGridsDocuments(Session, iDocVariant);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n" +
                        "                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
