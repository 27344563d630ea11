/*
 * Edits one field of a table print setting, which holds a tag, a format name and a format value.
 * The constructor takes the parent settings id and an optional field id. Load fills the editors
 * from the stored field when an id is given. Save either updates that field or creates a new one
 * under the parent, placed after the highest existing position. Load and Save each open their own
 * session in a using block, and callers read FlagOK and Id after the dialog closes.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Data.Common;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DalvoTia
{
    public partial class formEdit_TablePrintSettingsFields : XtraForm
    {
        /// <summary>
        /// Set only when a save finishes without an exception, so Cancel and a failed save both
        /// leave it false.
        /// </summary>
        bool _FlagOK = false;
        /// <summary>
        /// -1 marks a new field; after a successful save it holds the Oid of the written record.
        /// </summary>
        int _iId = -1;
        int _iIdTablePrintSettings = -1;

        public formEdit_TablePrintSettingsFields(int iIdTablePrintSettings , int iId = -1)
        {
            InitializeComponent();

            _iIdTablePrintSettings = iIdTablePrintSettings;
            _iId = iId;
            _FlagOK = false;
        }

        public bool FlagOK
        {
            get { return _FlagOK; }
        }

        public int Id
        {
            get { return _iId; }
        }
        private void formEdit_TablePrintSettingsFields_Load( object sender, EventArgs e )
        {
            try
            {
                // Places the form 100 pixels up and left of the mouse pointer; StartPosition is
                // Manual, so this location is the one used.
                this.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 100, Cursor.Position.Y - 100, this.Width, this.Height);
                using (Session Sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("", false))
                {
                    // For a new field (-1) the editors stay empty.
                    if (_iId != -1)
                    {
                        set_TablePrintSettingsFields val = Sess.GetObjectByKey<set_TablePrintSettingsFields>(_iId);
                        if (val != null)
                        {
                            // The tag editor holds the tag object itself, not its text, and Save
                            // later casts it back to set_TagList.
                            btnEditTag.EditValue = val.Tag;
                            btnEditFormatName.EditValue = val.FormatName;
                            txtFormatValue.Text = val.FormatValue;
                        }
                    }
                    Sess.Disconnect();
                }
            }
            catch (Exception ex )
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message , ex.StackTrace) );
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnSave_Click( object sender, EventArgs e )
        {
            // Only the tag is required; format name and format value may be left empty.
            if (btnEditTag.EditValue == null)
            {
                XtraMessageBox.Show("Задайте Тэг !?!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnEditTag.Focus();
                return;
            }

            try
            {
                using (Session Sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("", false))
                {
                    set_TablePrintSettingsFields val = null;
                    if (_iId != -1)
                        val = Sess.GetObjectByKey<set_TablePrintSettingsFields>(_iId);
                    else
                    {
                        set_TablePrintSettings valTablePrintSetting = Sess.GetObjectByKey<set_TablePrintSettings>(_iIdTablePrintSettings);
                        val = new set_TablePrintSettingsFields(Sess) { TablePrintSettings = valTablePrintSetting };
                        // Positions are numbered per parent settings record, e.g. existing
                        // positions 1, 2, 3 give the new field 4; when the query returns null, the
                        // new field gets position 1.
                        object Obj = Sess.ExecuteScalar("select max(NumPosition) from set_TablePrintSettingsFields where TablePrintSettings = " + _iIdTablePrintSettings.ToString());
                        int nVal = 0;
                        if (Obj != null)
                            nVal = Convert.ToInt32(Obj);
                        val.NumPosition = nVal + 1;
                    }

                    if (val != null)
                    {
                        // The tag is reloaded by its Oid in this session, because XPO objects from
                        // different sessions cannot be assigned to each other.
                        val.Tag = Sess.GetObjectByKey<set_TagList>(((set_TagList)btnEditTag.EditValue).Oid);
                        val.FormatName = (string)btnEditFormatName.EditValue;
                        val.FormatValue = txtFormatValue.Text;
                        val.Save();
                        // The Oid is read after Save so that callers learn the id of a newly
                        // created field.
                        _iId = val.Oid;
                     }

                    Sess.Disconnect();
                }
                _FlagOK = true;
            }
            catch (Exception ex )
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
            // The form closes even when saving failed; FlagOK then stays false and the error has
            // already been shown.
            this.Close();
        }

        private void btnEditTag_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            cls_BaseSpr.ButtonEditButtonClickBase<set_TagList>(null, (ButtonEdit)sender, 30, 1);
        }

        private void btnEditFormatName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            int nId = -1;
            // Looks up the record matching the current format name so the picker can preselect it;
            // nId stays -1 when nothing matches.
            set_FormatList valFormat = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("", false).FindObject < set_FormatList > ( new BinaryOperator("FormatName", (string)btnEditFormatName.EditValue) );
            if (valFormat != null)
                nId = valFormat.Oid;

            form_AnySelect frm = new form_AnySelect(nId);
            frm.Set_Type(typeof(set_FormatList));
            frm.Set_SelectFields("Oid;FormatName;Comment");
            frm.Set_FieldId("Oid");
            frm.Set_FieldComment("Comment");
            frm.Set_Size(900, 660);
            frm.Set_Sorting(new SortingCollection(new SortProperty("FormatName", DevExpress.Xpo.DB.SortingDirection.Ascending)));

            frm.ShowDialog();

            // Only a confirmed choice with a real id changes the editor, and the name is reloaded
            // from the database by that id.
            if (frm.FlagOK)
            {
                if (frm.Id != -1)
                {
                    nId = frm.Id;
                    using (Session Sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("", false))
                    {
                        valFormat = Sess.GetObjectByKey<set_FormatList>(nId, true);
                        if (valFormat != null)
                            btnEditFormatName.EditValue = valFormat.FormatName;
                        Sess.Disconnect();
                    }
                }
            }
        }

        private void btnFormatTest_Click(object sender, EventArgs e)
        {
            // Testing needs a format name, but the format value text may be empty.
            if (btnEditFormatName.EditValue == null)
                return;
            cls_PrintSettings.FormatTest((string)btnEditFormatName.EditValue, txtFormatValue.Text);
        }
    }
}
