/*
 * Edits one set_PrintSettingsFields record, or creates one under the print settings record whose
 * key comes in the constructor. The constructor stores both keys. The Load handler fills the
 * editors from the stored record. The Save handler requires a tag, rejects a tag and Excel-name
 * pair already used by another field of the same print settings, writes the four values and
 * records the saved Oid. Each handler opens its own session from BVVGlobal.oXpo and disconnects
 * it. Callers read FlagOK and Id once the dialog has closed.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;


using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.Utils;

namespace DalvoTia {
    public partial class formEdit_PrintSettingsFields : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// An iId of -1 means a new field is being created under the print settings record
        /// iIdPrintSettings.
        /// </summary>
        public formEdit_PrintSettingsFields(int iIdPrintSettings, int iId = -1)
        {
            InitializeComponent();

            _iIdPrintSettings = iIdPrintSettings;

            _iId = iId;

            _FlagOK = false;
        }

        private bool _FlagOK;
        /// <summary>
        /// Becomes true only when btnSave_Click finishes without an exception, so a cancelled or
        /// failed edit reads false.
        /// </summary>
        public bool FlagOK
        {
            get { return _FlagOK; }
        }

        private int _iId;
        /// <summary>
        /// For a new record this is -1 until a save succeeds, and after that it holds the new
        /// record's Oid.
        /// </summary>
        public int Id
        {
            get { return _iId; }
        }

        private int _iIdPrintSettings;
        

        private void formEdit_PrintSettingsFields_Load(object sender, EventArgs e)
        {
            try
            {
                // The form's StartPosition is Manual, so the location is computed here from a
                // point 100 pixels up and left of the cursor.
                this.Location = cls_App.GetStartPositionPoint(
                Cursor.Position.X - 100, Cursor.Position.Y - 100, this.Width, this.Height);

                using (Session _session = BVVGlobal.oXpo.GetSessionThreadSafeDataLayer("", false))
                {
                    // For a new record, or a key that finds no record, the editors stay empty.
                    if (_iId != -1)
                    {
                        set_PrintSettingsFields obj = _session.GetObjectByKey<set_PrintSettingsFields>(_iId);
                        if (obj != null)
                        {
                            this.btnEditTag.EditValue = obj.Tag;
                            this.txtVarName.Text = obj.VarName;
                            this.btnEditFormatName.EditValue = obj.FormatName;
                            this.txtFormatValue.Text = obj.FormatValue;
                            
                        }
                    }     
                    _session.Disconnect();
                }
            }
            catch (Exception ex)
            {
                // A load error is logged and shown, and the form stays open with whatever was
                // filled.
                BVVGlobal._logger.Debug(string.Format("{0}\r\n " +
                    "                        {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the tag is required; the Excel name, format name and format value may be left
            // empty.
            if (this.btnEditTag.EditValue == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Задайте Тэг !?!", " Сообщение",
                                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.btnEditTag.Focus();
                return;
            }

            try
            {
                using (Session _session = BVVGlobal.oXpo.GetSessionThreadSafeDataLayer("", false))
                {
                    set_PrintSettingsFields obj;
                    if (_iId != -1)
                    {
                        obj = _session.GetObjectByKey<set_PrintSettingsFields>(_iId);
                    }
                    else
                    {
                        set_PrintSettings objSET = _session.GetObjectByKey<set_PrintSettings>(_iIdPrintSettings);
                        obj = new set_PrintSettingsFields(_session)
                        {
                            PrintSettings = objSET
                        };
                    }

                    if (obj != null)
                    {
                        // The duplicate search is skipped when an existing record keeps its tag
                        // and name. Example: a record with tag Oid 5 and VarName "A" saved
                        // unchanged skips the search, while changing VarName to "B" looks for
                        // another field with tag 5 and name "B" in the same print settings.
                        if(((obj.Tag != null)
                        && (obj.Tag.Oid != ((set_TagList)this.btnEditTag.EditValue).Oid))
                        || (obj.VarName!= this.txtVarName.Text))
                        {
                            // Excluding obj.Oid keeps the record from matching itself.
                            set_PrintSettingsFields obj1 = _session.FindObject<set_PrintSettingsFields>(
                                        new GroupOperator(GroupOperatorType.And,
                                        new BinaryOperator("Tag.Oid", ((set_TagList)this.btnEditTag.EditValue).Oid)
                                        , new BinaryOperator("VarName", this.txtVarName.Text)
                                        , new BinaryOperator("PrintSettings.Oid", obj.PrintSettings.Oid, BinaryOperatorType.Equal)
                                        , new BinaryOperator("Oid", obj.Oid, BinaryOperatorType.NotEqual))
                                                                                     , false);
                            if (obj1 != null)
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show("Такое Наименование Тэга уже существует !" + Environment.NewLine +
                                                                           "Задайте другое.", " Сообщение",
                                                                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.btnEditTag.Focus();
                                return;
                            }
                        }

                        // The tag object in the editor may come from another session, so it is
                        // fetched again by Oid in this session before it is assigned.
                        obj.Tag = _session.GetObjectByKey<set_TagList>(((set_TagList)this.btnEditTag.EditValue).Oid);
                        obj.VarName = this.txtVarName.Text;
                        obj.FormatName = (string)this.btnEditFormatName.EditValue;
                        obj.FormatValue = this.txtFormatValue.Text;
                        obj.Save();

                        // A new record only gets its Oid from Save, so it is copied here for the
                        // Id property and for later saves.
                        _iId = obj.Oid;
                    }

                    _session.Disconnect();
                }

                // Skipped when an exception is thrown, so FlagOK stays false.
                _FlagOK = true;
            }
            catch (Exception ex)
            {
                BVVGlobal._logger.Debug(string.Format("{0}\r\n " +
                    "                        {1}", ex.Message, ex.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }

            // The form closes after a failed save as well, with FlagOK still false.
            this.Close();
        }

        private void btnEditTag_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Picking a tag is handed to the shared cls_BaseSpr helper for set_TagList, which
            // works on the ButtonEdit passed as sender.
            cls_BaseSpr.ButtonEditButtonClickBase<set_TagList>(
                            null, (ButtonEdit)sender, 30, 1,
                            null, null, false, null);
        }

        private void btnEditFormatName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            int iId = -1;

            // Finds the Oid of the format currently shown so the picker can open on it; iId stays
            // -1 when no format matches the name.
            set_FormatList obj = BVVGlobal.oXpo.GetSessionThreadSafeDataLayer("", false).FindObject<set_FormatList>(
                                                new BinaryOperator("FormatName", (string)this.btnEditFormatName.EditValue));
            if (obj != null)
                iId = obj.Oid;

            // The picker lists set_FormatList rows by Oid, FormatName and Comment, sorted by
            // FormatName.
            form_AnySelect fm = new form_AnySelect(iId, -1);
            fm.Set_Type(typeof(set_FormatList));
            fm.Set_SelectFields("Oid;FormatName;Comment");
            fm.Set_FieldId("Oid");
            fm.Set_FieldComment("Comment");
            fm.Set_Size(900, 660);
            fm.Set_Sorting(new SortingCollection(new SortProperty("FormatName",
                                                                  DevExpress.Xpo.DB.SortingDirection.Ascending)));
            fm.ShowDialog();
            if (fm.FlagOK)
            {
                // The editor holds the format name, not its key, so the chosen record is loaded by
                // Id to get the name.
                if (fm.Id != -1)
                {
                    iId = fm.Id;
                    using (Session _session = BVVGlobal.oXpo.GetSessionThreadSafeDataLayer("", false))
                    {
                        // The true argument makes the record be read from the database.
                        obj = _session.GetObjectByKey<set_FormatList>(iId, true);
                        if (obj != null)
                        {
                            this.btnEditFormatName.EditValue = obj.FormatName;
                        }
                        _session.Disconnect();
                    }
                }
            }
        }

        private void btnFormatTest_Click(object sender, EventArgs e)
        {
            // Without a format name there is nothing to test, so the call is skipped.
            if (this.btnEditFormatName.EditValue == null)
                return;

            cls_PrintSettings.FormatTest((string)this.btnEditFormatName.EditValue,
                                         this.txtFormatValue.Text);            
        }

    }
}
