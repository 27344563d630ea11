/*
 * A dialog that creates or edits one set_PrintSettings record with a code and a name. Load reads
 * the record by key in a short-lived XPO session. The save handler opens another session, creates
 * or fetches the record, writes both fields and saves. After the form closes, callers read FlagOK
 * and Id to learn whether a save happened and which key the record has.
 */
using System;
using System.Windows.Forms;

using DevExpress.Xpo;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// Редактирование Набора полей печати (Код, Наименование)
    /// </summary>
    public partial class formEdit_PrintSettings : XtraForm
    {
        private bool _FlagOK = false;
        private int _iId = -1;

        /// <summary>
        /// iId = -1 - новый набор
        /// </summary>
        public formEdit_PrintSettings(int iId = -1)
        {
            InitializeComponent();
            _iId = iId;
        }

        public bool FlagOK
        {
            // True only after Save succeeded in btnSave_Click; it stays false on cancel, on a
            // missing record or on an exception.
            get { return _FlagOK; }
        }

        public int Id
        {
            get { return _iId; }
        }

        private void formEdit_PrintSettings_Load(object sender, EventArgs e)
        {
            try
            {
                // Places the form 100 pixels up and left of the mouse pointer, passing its size to
                // cls_App.GetStartPositionPoint.
                this.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 100, Cursor.Position.Y - 100, this.Width, this.Height);
                if (_iId != -1)
                    using (Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("", false))
                    {
                        set_PrintSettings obj = sess.GetObjectByKey<set_PrintSettings>(_iId);
                        // A key with no record leaves both editors empty; saving then finds no
                        // object and changes nothing.
                        if (obj != null)
                        {
                            txtKod.Text = obj.Kod;
                            txtName.Text = obj.Name;
                        }
                        sess.Disconnect();
                    }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim() == String.Empty)
            {
                XtraMessageBox.Show("Задайте Наименование !?!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtName.Focus();
                return;
            }

            try
            {
                using (Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("", false))
                {
                    set_PrintSettings obj = (_iId == -1) ? new set_PrintSettings(sess) : sess.GetObjectByKey<set_PrintSettings>(_iId);
                    if (obj != null)
                    {
                        obj.Kod = txtKod.Text;
                        obj.Name = txtName.Text;
                        obj.Save();
                        // For a new record Oid is known only after Save, so the key is copied back
                        // here for the caller to read through Id.
                        _iId = obj.Oid;
                        _FlagOK = true;
                    }
                    sess.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
            // Close runs even after an exception, so the form then shuts with FlagOK still false.
            this.Close();
        }
    }
}
