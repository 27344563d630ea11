/*
 * Edits one counterparty record (set_Kontragent) through an XPO session kept in sess, which is
 * either passed into the second constructor or fetched on first use in Load or Save. The
 * constructors and the FlBalans, FlArendator and _CategoryKontragent setters only store flags;
 * they take effect when formEdit_Kontragent_Load runs, so callers must set them before the form is
 * shown. Load fills the lookup combos from reference tables, then either copies an existing record
 * into the controls (when _iId is not -1) or picks defaults for a new one. btnSave_Click copies
 * the controls back, saves, stores the record's Oid in _iId, sets _FlagOK and closes, which is how
 * the caller learns the outcome. The remaining handlers open pickers for banks, enumerations,
 * organisations and OKOPF codes, and manage the email link toggle.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using System;

namespace DalvoTia
{
    public partial class formEdit_Kontragent : formEdit_BaseSpr
    {

        /// <summary>
        /// Read only in Load's new-record branch: when true, the balance-holder panel is shown,
        /// chkFlBalans is ticked and cmbOrg gets the application's current organisation. For an
        /// existing record the stored o.FlBalans wins and this flag is ignored.
        /// </summary>
        private bool _FlBalans;
        /// <summary>
        /// Applied in Load after both the new and existing branches, so when true it forces
        /// chkFlArendator on even if the loaded record says otherwise.
        /// </summary>
        private bool _FlArendator;
        
        /// <summary>
        /// An iId of -1 means "create a new record"; any other value is the Oid loaded in Load and
        /// updated in btnSave_Click. sess stays null here unless the session constructor supplies
        /// it.
        /// </summary>
        public formEdit_Kontragent(int iId = -1, bool fl_balans = false, bool fl_arendator = false)
        {
            InitializeComponent();
            this._iId = iId;
            this._FlagOK = false;
            this._FlBalans = fl_balans;
            this._FlArendator = fl_arendator;
            // Cleared so that a category is preselected only if the caller assigns this field
            // after construction and before the form loads.
            this._CategoryKontragent = null;
        }
        /// <summary>
        /// Chains to the main constructor with both flags false, then keeps the caller's session so
        /// Load and Save reuse it instead of fetching one from SOLRILIAGlobal.oXpo.
        /// </summary>
        public formEdit_Kontragent(Session session, int iId = -1) : this(iId, false, false)
        {
            this.sess = session;
        }


        #region Свойства

        #region FlBalans
        /// <summary>
        /// Setter only; must be assigned before Load, since later changes are not read again.
        /// </summary>
        public bool FlBalans
        {
            set { this._FlBalans = value; }
        }
        #endregion

        /// <summary>
        /// Consulted only when creating a record and only if its Oid is not -1; the object is
        /// re-fetched by that Oid in sess so the combo holds an object of this form's session.
        /// </summary>
        public set_CategoryKontragent _CategoryKontragent;

        #region FlArendator
        public bool FlArendator
        {
            set { this._FlArendator = value; }
        }
        #endregion

        #endregion


        #region Функции

        /// <summary>
        /// Position is computed from the mouse cursor plus 50 pixels on each axis and the form's
        /// current size.
        /// </summary>
        private void formEdit_Kontragent_Load(object sender, EventArgs e)
        {
            //  Нужно чтобы форма всегда влезала на экран
            this.Location = cls_App.GetStartPositionPoint(System.Windows.Forms.Cursor.Position.X + 50, System.Windows.Forms.Cursor.Position.Y + 50, base.Width, base.Height);

            // Any exception while loading is logged and shown; the form stays open with whatever
            // controls were filled before the failure.
            try
            {
                // Both panels are moved to the top-left corner and stretched to the form width
                // minus 8, so they overlap; the branches below make at most one of them visible.
                this.panelControlBalansoderjatel.Location = new System.Drawing.Point(0, 0);
                this.panelControlReestr.Location = new System.Drawing.Point(0, 0);
                this.panelControlBalansoderjatel.Size = new System.Drawing.Size(this.Size.Width - 8, this.panelControlBalansoderjatel.Size.Height);
                this.panelControlReestr.Size = new System.Drawing.Size(this.Size.Width - 8, this.panelControlReestr.Size.Height);
                this.imgComboCategoryKontragent.Properties.SmallImages = cls_App.ImgCol.imageCollectionCategoryKontragent;
                this.imgComboTypeKontragent.Properties.SmallImages = cls_App.ImgCol.imageCollectionSprEnumeration;
                // Gives the arendator check box a boolean value up front, so the (bool) cast in
                // btnSave_Click works for new records too.
                this.chkFlArendator.EditValue = false;

                // Same lazy fetch as in btnSave_Click; a session supplied through the constructor
                // is never replaced.
                if (this.sess == null)
                {
                    this.sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
                }
                // These return values are used only in the new-record branch, as the default
                // SelectedIndex of each combo.
                int iRetBase = 0;
                int iRetVid = 0;
                int iRetStatus = 0;
                int iRetGroup = 0;
                int iRetType = 0;

                //  statusKontragent
                iRetStatus = cls_BaseSpr.FillComboBoxBase<set_SprEnumeration>(this.sess, this.cmbStatusKontragent, -1, 15, null);

                //  vidKontragent
                iRetVid = cls_BaseSpr.FillComboBoxBase<set_SprEnumeration>(this.sess, this.cmbVidKontragent, -1, 13, null);

                //  categoryKontragent  OK
                iRetBase = cls_BaseSpr.FillImageComboBoxBase<set_CategoryKontragent>(this.sess, imgComboCategoryKontragent, -1, -1, null);

                //  groupKontragent  OK
                iRetGroup = cls_BaseSpr.FillImageComboBoxBase<set_SprEnumeration>(this.sess, this.imgComboGroupKontragent, -1, 14, null);

                //  typeKontragent  OK
                iRetType = cls_BaseSpr.FillImageComboBoxBase<set_SprEnumeration>(this.sess, this.imgComboTypeKontragent, -1, 12, null);


                // -1 is the "new record" marker set by the constructor default.
                if (this._iId != -1)
                {
                    //  Загрузим выбранную запись
                    set_Kontragent o = sess.GetObjectByKey<set_Kontragent>(this._iId);
                    // If no record has this key, the controls keep their empty state and no
                    // message is shown.
                    if (o != null)
                    {
                        //  o_FlBalans
                        this.chkFlBalans.EditValue = o.FlBalans;
                        // A balance holder shows its organisation; other counterparties may
                        // instead show the registry panel below.
                        if (o.FlBalans == true)
                        {
                            this.panelControlBalansoderjatel.Visible = true;
                            //  o_Org
                            this.cmbOrg.EditValue = o.Org;
                        }
                        else
                        {
                            // Looks for the set_ImuOrg row whose Kontragent.Oid equals this
                            // record's id; the false argument of FindObject excludes objects
                            // marked as deleted.
                            set_ImuOrg o_ImuOrg = sess.FindObject<set_ImuOrg>(new DevExpress.Data.Filtering.BinaryOperator("Kontragent.Oid", this._iId), false);
                            if (o_ImuOrg != null)
                            {
                                // The registry panel is display only here: btnSave_Click does not
                                // read cmbBalansoderjatel or cmbIdReestr.
                                this.panelControlReestr.Visible = true;
                                this.cmbBalansoderjatel.EditValue = o_ImuOrg.Balansoderjatel;
                                this.cmbIdReestr.EditValue = o_ImuOrg.PodRazdelImu;
                            }

                        }

                        //  Arendator
                        this.chkFlArendator.EditValue = o.FlArendator;
                        //  o_Name
                        this.txtName.Text = o.Name;
                        //  o_INN
                        this.txtINN.Text = o.INN;
                        //  o_KPP
                        this.txtKPP.Text = o.KPP;
                        //  o_FullName
                        this.memoFullName.Text = o.FullName;
                        //  o_AdresU
                        this.memoAdresU.Text = o.AdresU;
                        //  o_AdresP
                        this.memoAdresP.Text = o.AdresP;
                        //  o_RukDolg
                        this.txtRukDolg.Text = o.RukDolg;
                        //  o_RukFIO
                        this.txtRukFIO.Text = o.RukFIO;
                        //  o_GbDolg
                        this.txtGbDolg.Text = o.GbDolg;
                        //  o_GbFIO
                        this.txtGbFIO.Text = o.GbFIO;
                        //  o_Phone
                        this.txtPhone.Text = o.Phone;
                        //  o_Email
                        this.hyperLinkEditEmail.EditValue = o.Email;
                        //  o_RSch
                        this.txtRSch.Text = o.RSch;
                        //  o_Bank
                        this.btnEditBank.EditValue = o.Bank;

                        // The code field shows the stored OKOPF code, and the readable name is
                        // looked up in set_SprOKOPF by kod, only among rows with fl_visible true;
                        // with no match the name box stays empty.
                        this.btnEditOKOPF.EditValue = o.KodOKOPF;
                        if (o.KodOKOPF != string.Empty)
                        {
                            var o_SprOKOPF = this.sess.FindObject<set_SprOKOPF>(CriteriaOperator.And(new BinaryOperator("kod", o.KodOKOPF), new BinaryOperator("fl_visible", true)));
                            if (o_SprOKOPF != null)
                                this.txtOKOPFName.Text = o_SprOKOPF.Name;
                        }
                        this.txtRegNum.Text = o.RegNum;
                        // DateTime.MinValue stands for "no date", leaving the date editor empty;
                        // btnSave_Click writes MinValue back when the editor is empty, so the
                        // round trip keeps it blank.
                        if (o.RegTime != DateTime.MinValue)
                            this.dateRegTime.DateTime = o.RegTime;

                        //  o_VidKontragent  OK
                        this.cmbVidKontragent.SelectedIndex = SOLRILIAGlobal.oFuncXpo.Get_Index_of_Oid_or_g_id(this.cmbVidKontragent.Properties.Items, o.VidKontragent, 13, false);

                        //  o_StatusKontragent  OK
                        this.cmbStatusKontragent.SelectedIndex = SOLRILIAGlobal.oFuncXpo.Get_Index_of_Oid_or_g_id(this.cmbStatusKontragent.Properties.Items, o.StatusKontragent, 15, false);

                        //  o_CategoryKontragent  OK
                        this.imgComboCategoryKontragent.SelectedIndex = SOLRILIAGlobal.oFuncXpo.Get_Index_of_Oid_or_g_id_img(this.imgComboCategoryKontragent.Properties.Items, o.CategoryKontragent, 5, false);

                        //  o_TypeKontragent  OK
                        this.imgComboTypeKontragent.SelectedIndex = SOLRILIAGlobal.oFuncXpo.Get_Index_of_Oid_or_g_id_img(this.imgComboTypeKontragent.Properties.Items, o.TypeKontragent, 12, false);

                        //  o_GroupKontragent  OK
                        this.imgComboGroupKontragent.SelectedIndex = SOLRILIAGlobal.oFuncXpo.Get_Index_of_Oid_or_g_id_img(this.imgComboGroupKontragent.Properties.Items, o.GroupKontragent, 14, false);

                        //  o_Comment
                        this.memoComment.Text = o.Comment;

                    }
                }
                else
                {
                    // New record: only the flags and combo defaults are set; text fields stay
                    // empty.
                    if (this._FlBalans == true)
                    {
                        this.panelControlBalansoderjatel.Visible = true;
                        this.chkFlBalans.EditValue = true;
                        // Defaults the organisation to the application's current one held by
                        // SOLRILIAGlobal.oXpo.
                        this.cmbOrg.EditValue = SOLRILIAGlobal.oXpo.Org;
                    }

                    //  o_VidKontragent  OK
                    this.cmbVidKontragent.SelectedIndex = iRetVid;

                    //  o_StatusKontragent  OK
                    this.cmbStatusKontragent.SelectedIndex = iRetStatus;

                    //  o_TypeKontragent  OK
                    this.imgComboTypeKontragent.SelectedIndex = iRetType;

                    //  o_GroupKontragent  OK
                    this.imgComboGroupKontragent.SelectedIndex = iRetGroup;

                    //  o_CategoryKontragent  OK
                    if ((this._CategoryKontragent != null) && (this._CategoryKontragent.Oid != -1))
                    {
                        // A caller-supplied category wins over iRetBase; re-fetching by Oid ties
                        // the object to sess so btnSave_Click can resolve it again.
                        set_CategoryKontragent o_CategoryKontragent = this.sess.GetObjectByKey<set_CategoryKontragent>(this._CategoryKontragent.Oid);
                        if (o_CategoryKontragent != null)
                            this.imgComboCategoryKontragent.EditValue = o_CategoryKontragent;
                    }
                    else
                        this.imgComboCategoryKontragent.SelectedIndex = iRetBase;
                }




                // Runs after both branches, so a caller asking for arendator mode overrides the
                // loaded value.
                if (this._FlArendator == true)
                {
                    this.chkFlArendator.EditValue = true;
                    this.chkFlArendator.Properties.ReadOnly = true;
                }

                // Restores the email toggle from local settings, defaulting to "false". Setting
                // Checked raises chkbtnEmailView_CheckedChanged only when the value changes from
                // the designer default, so a stored false leaves the designer's icon and tooltip
                // as they are.
                using (DevExpress.Xpo.Session session = SOLRILIAGlobal.oXpo.Get_SessionLocal())
                {
                    var myParam = SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(session,
                        "formEdit_Kontragent_chkbtnEmailView", "false", false, false);
                    // Convert.ToBoolean accepts "True"/"False" in any case, matching what
                    // bool.ToString() stores in chkbtnEmailView_CheckedChanged; any other text
                    // throws into the catch below.
                    this.chkbtnEmailView.Checked = Convert.ToBoolean(myParam);
                    session.Disconnect();
                }

            }
            catch (Exception ex)
            {
                // Logs message and stack trace, then shows only the message to the user.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}",
                    ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Saving requires a name; an empty txtName shows a warning and moves focus there without
        /// touching the database. A name of only spaces passes this check.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.txtName.Text == string.Empty)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Задайте Наименование !?!", " Сообщение", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                this.txtName.Focus();
            }
            else
            {
                // Starts false and is not changed anywhere in this method, so both checks on it
                // pass.
                bool bRet = false;   
                try
                {
                    // Same lazy session fetch as in Load, so Save also works if Load failed before
                    // it got a session.
                    if (this.sess == null)
                    {
                        this.sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
                    }
                    set_Kontragent dt;
                    // An existing Oid is loaded from sess; otherwise a new object is created in
                    // sess with a fresh GUID string in g_id.
                    if (this._iId != -1)
                        dt = this.sess.GetObjectByKey<set_Kontragent>(this._iId);
                    else
                        dt = new set_Kontragent(this.sess) { g_id = Guid.NewGuid().ToString() }; //  Создадим новую запись

                    if (bRet == false)
                    {
                        // When the key no longer exists, nothing is saved, _FlagOK stays false and
                        // the form remains open.
                        if (dt != null)
                        {
                            // The organisation is overwritten only when cmbOrg has a value; an
                            // empty combo keeps the organisation already stored on the record.
                            set_Org o_Org = null;
                            //  o_FlBalans
                            dt.FlBalans = (bool)this.chkFlBalans.EditValue;

                            //  o_Org
                            if (this.cmbOrg.EditValue != null)
                                o_Org = this.sess.GetObjectByKey<set_Org>(((set_Org)this.cmbOrg.EditValue).Oid);

                            if (o_Org != null) dt.Org = o_Org;

                            //  o_Arendator
                            dt.FlArendator = (bool)this.chkFlArendator.EditValue;
                            //  o_Name
                            dt.Name = this.txtName.Text;
                            //  o_INN
                            dt.INN = this.txtINN.Text;
                            //  o_KPP
                            dt.KPP = this.txtKPP.Text;
                            //  o_FullName
                            dt.FullName = this.memoFullName.Text;
                            //  o_AdresU
                            dt.AdresU = this.memoAdresU.Text;
                            //  o_AdresP
                            dt.AdresP = this.memoAdresP.Text;
                            //  o_RukDolg
                            dt.RukDolg = this.txtRukDolg.Text;
                            //  o_RukFIO
                            dt.RukFIO = this.txtRukFIO.Text;
                            //  o_GbDolg
                            dt.GbDolg = this.txtGbDolg.Text;
                            //  o_GbFIO
                            dt.GbFIO = this.txtGbFIO.Text;
                            //  o_Phone
                            dt.Phone = this.txtPhone.Text;
                            //  o_Email
                            dt.Email = this.hyperLinkEditEmail.EditValue == null ? string.Empty : this.hyperLinkEditEmail.EditValue.ToString();
                            //  o_RSch
                            dt.RSch = this.txtRSch.Text;
                            //  o_KodOKOPF
                            dt.KodOKOPF = this.btnEditOKOPF.Text;
                            //  o_RegNum
                            dt.RegNum = this.txtRegNum.Text;
                            //  o_RegTime
                            dt.RegTime = this.dateRegTime.DateTime;


                            //  o_Bank
                            if (this.btnEditBank.EditValue != null)
                            {
                                // The picked bank is reloaded by Oid in sess so dt references an
                                // object from its own session, which XPO requires for references;
                                // an empty editor leaves the stored bank unchanged.
                                set_SprBank o_SprBank = this.sess.GetObjectByKey<set_SprBank>(((set_SprBank)this.btnEditBank.EditValue).Oid);
                                if (o_SprBank != null) dt.Bank = o_SprBank;
                            }

                            //  o_CategoryKontragent
                            if (this.imgComboCategoryKontragent.EditValue != null)
                            {
                                // Image combo items wrap the object in ComboBoxItem.Value, so the
                                // category is read from the selected item, cast, and reloaded by
                                // Oid in sess.
                                set_CategoryKontragent o_Category = this.sess.GetObjectByKey<set_CategoryKontragent>(((set_CategoryKontragent)((DevExpress.XtraEditors.Controls.ComboBoxItem)this.imgComboCategoryKontragent.Properties.Items[this.imgComboCategoryKontragent.SelectedIndex]).Value).Oid);
                                if (o_Category != null) dt.CategoryKontragent = o_Category;
                            }

                            //  o_TypeKontragent
                            set_SprEnumeration o_SprEnumeration;
                            // Same pattern as the category: unwrap the selected item's Value,
                            // reload by Oid, assign only if found.
                            if (this.imgComboTypeKontragent.EditValue != null)
                            {
                                o_SprEnumeration = this.sess.GetObjectByKey<set_SprEnumeration>(((set_SprEnumeration)((DevExpress.XtraEditors.Controls.ComboBoxItem)this.imgComboTypeKontragent.Properties.Items[this.imgComboTypeKontragent.SelectedIndex]).Value).Oid);
                                if (o_SprEnumeration != null) dt.TypeKontragent = o_SprEnumeration;
                            }
                            //  o_GroupKontragent
                            if (this.imgComboGroupKontragent.EditValue != null)
                            {
                                o_SprEnumeration = this.sess.GetObjectByKey<set_SprEnumeration>(((set_SprEnumeration)((DevExpress.XtraEditors.Controls.ComboBoxItem)this.imgComboGroupKontragent.Properties.Items[this.imgComboGroupKontragent.SelectedIndex]).Value).Oid);
                                if (o_SprEnumeration != null) dt.GroupKontragent = o_SprEnumeration;
                            }

                            //  o_VidKontragent
                            if (this.cmbVidKontragent.EditValue != null)
                            {
                                // Plain combo items are the set_SprEnumeration objects themselves,
                                // so they are cast directly instead of unwrapping a ComboBoxItem
                                // as the image combos need.
                                o_SprEnumeration = this.sess.GetObjectByKey<set_SprEnumeration>(((set_SprEnumeration)this.cmbVidKontragent.Properties.Items[this.cmbVidKontragent.SelectedIndex]).Oid);
                                if (o_SprEnumeration != null) dt.VidKontragent = o_SprEnumeration;
                            }
                            //  o_StatusKontragent
                            if (this.cmbStatusKontragent.EditValue != null)
                            {
                                o_SprEnumeration = this.sess.GetObjectByKey<set_SprEnumeration>(((set_SprEnumeration)this.cmbStatusKontragent.Properties.Items[this.cmbStatusKontragent.SelectedIndex]).Oid);
                                if (o_SprEnumeration != null) dt.StatusKontragent = o_SprEnumeration;
                            }

                            //  o_Comment
                            dt.Comment = this.memoComment.Text;

                            // The record must be saved while the form is open; after Save, dt.Oid
                            // holds the key, which is copied to _iId so the caller can find a
                            // newly created record.
                            dt.Save();// Сохранить до закрытия формы
                            this._iId = dt.Oid;
                            // _FlagOK is set only after a successful save; the caller reads it to
                            // tell save from cancel.
                            this._FlagOK = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}",
                        ex.Message, ex.StackTrace));
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                }
                // The form closes only on success; after an exception it stays open so the user
                // can correct the input.
                if (bRet == false && this._FlagOK == true)
                    this.Close();
            }
        }



        /// <summary>
        /// Any button of the bank editor opens the shared bank picker, which writes its choice into
        /// btnEditBank; the number 8 is passed through unchanged.
        /// </summary>
        private void btnEditBank_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            cls_BaseSpr.ButtonEditButtonClickBase<set_SprBank>(null, this.btnEditBank, 8, 1, null, null, false);
        }

        private void imgComboCategoryKontragent_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Index 1 is the second button added in the designer, the plain one after the Combo
            // drop-down; index 0 is the drop-down itself and is left to the editor.
            switch (e.Button.Index)
            {
                // The 5 passed here matches the value Load uses to find this combo's selected
                // index, not the -1 used when filling it.
                case 1:
                    //  Button More ...
                    cls_BaseSpr.ImageComboBoxButtonClickBase<set_CategoryKontragent>(null, this.imgComboCategoryKontragent, 5, 1, null, null, false);
                    break;
            }
        }

        private void imgComboTypeKontragent_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                // 12 matches the value used for this combo in Load when filling and selecting, so
                // all three must be changed together.
                case 1:
                    //  Button More ...
                    cls_BaseSpr.ImageComboBoxButtonClickBase<set_SprEnumeration>(null, this.imgComboTypeKontragent, 12, 1, null, null, false);
                    break;
            }
        }
        private void imgComboGroupKontragent_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                // 14 is the same value Load passes when filling this combo and when finding its
                // selected index.
                case 1:
                    //  Button More ...
                    cls_BaseSpr.ImageComboBoxButtonClickBase<set_SprEnumeration>(null, this.imgComboGroupKontragent, 14, 1, null, null, false);
                    break;
            }
        }

        private void cmbVidKontragent_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                // 13 matches the value Load uses for this combo when filling and when selecting
                // its index.
                case 1:
                    //  Button More ...
                    cls_BaseSpr.ComboBoxButtonClickBase<set_SprEnumeration>(null, this.cmbVidKontragent, 13, 1, null, null, false);
                    break;
            }
        }

        private void cmbStatusKontragent_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                // 15 matches the value Load uses for this combo when filling and when selecting
                // its index.
                case 1:
                    //  Button More ...
                    cls_BaseSpr.ComboBoxButtonClickBase<set_SprEnumeration>(null, this.cmbStatusKontragent, 15, 1, null, null, false);
                    break;
            }
        }

        private void cmbOrg_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                // Only the second button opens the organisation picker; unlike the enumeration
                // combos, the last argument here is true.
                case 1:
                    //  Button More ...
                    cls_BaseSpr.ComboBoxButtonClickBase<set_Org>(null, this.cmbOrg, 0, 1, null, null, true);
                    break;
            }
        }

        private void cmbBalansoderjatel_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                // The picker is limited by the criteria to counterparties with FlBalans true in
                // the application's current organisation; the two ? placeholders take true and
                // that Oid in order.
                case 1:
                    //  Button More ...
                    cls_BaseSpr.ComboBoxButtonClickBase<set_Kontragent>(null,
                        this.cmbBalansoderjatel, 4, 
                        1, 
                        DevExpress.Data.Filtering.CriteriaOperator.Parse(
                            "FlBalans = ? and Org.Oid = ?", true, SOLRILIAGlobal.oXpo.Org.Oid),
                        null, true, null, string.Empty, true
                        );
                    break;
            }
        }

        /// <summary>
        /// Each toggle is written to local settings under the same key Load reads, then the icon
        /// and tooltip are switched: image 0 when checked, image 1 when unchecked.
        /// </summary>
        private void chkbtnEmailView_CheckedChanged(object sender, EventArgs e)
        {
            SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(null,
                "formEdit_Kontragent_chkbtnEmailView", this.chkbtnEmailView.Checked.ToString(), true, true);
            if (this.chkbtnEmailView.Checked == true)
            {
                this.chkbtnEmailView.ImageIndex = 0;
                this.chkbtnEmailView.ToolTip = " Make NotClicked() ";
            }
            else
            {
                this.chkbtnEmailView.ImageIndex = 1;
                this.chkbtnEmailView.ToolTip = " Make Clicked() ";
            }
        }

        /// <summary>
        /// Adds a "mailto:" prefix when the value lacks it, checked case-insensitively. Setting
        /// Handled stops DevExpress from opening the link, so it is opened only while
        /// chkbtnEmailView is checked.
        /// </summary>
        private void hyperLinkEditEmail_OpenLink(object sender,
            DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            if (!e.EditValue.ToString().ToLower().StartsWith("mailto:"))
                e.EditValue = "mailto:" + e.EditValue.ToString();
            e.Handled = !this.chkbtnEmailView.Checked;
        }

        /// <summary>
        /// Opens the tree picker with the current code as the starting selection; a result other
        /// than -1 is taken as the chosen OKOPF Oid.
        /// </summary>
        private void btnEditOKOPF_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var id = -1;
            var g_id_Ret = string.Empty;
            if(this.btnEditOKOPF.Text !=string.Empty)
                g_id_Ret = this.btnEditOKOPF.Text;
            try
            {
                var retInt = cls_BaseSpr.RunAnySprTree(
                    28, id, g_id_Ret, null);
                if (retInt != -1)
                {
                    // A short-lived session is enough because only the kod and Name strings are
                    // copied into the controls; no object from it reaches sess.
                    using (DevExpress.Xpo.Session session = 
                        SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                    {
                        // The true argument makes XPO reload the object from the database rather
                        // than reuse a cached copy.
                        var ret = session.GetObjectByKey<set_SprOKOPF>(retInt, true);
                        if (ret != null)
                        {
                            this.btnEditOKOPF.EditValue = ret.kod;
                            this.txtOKOPFName.Text = ret.Name;
                        }
                        session.Disconnect();
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors from the picker or the lookup are logged and shown; the previous code and
                // name stay in the editors.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}",
                    ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        #endregion

    }
}
