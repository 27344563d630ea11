/*
 * Builds an edit dialog for one record of a template-driven enumeration reference, where both the
 * persistent type and the member names come from BaseSpr at run time. The constructor only stores
 * the key and sets the dialog style. The Load handler creates editors for whichever template
 * fields are named, and for an existing key reads the record through GetMember. Saving writes the
 * same fields back with SetMember, fills the group members of a new record, and leaves the saved
 * key in _iId and success in _FlagOK for the caller.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// Редактирование записи справочника-перечисления: тип и поля берутся из BaseSpr (шаблон отображения)
    /// </summary>
    public class formEdit_BaseSprEnumeration : formEdit_BaseSpr
    {
        /// <summary>
        /// These editors are created in Load only when the template names the matching member, and
        /// txtName is always created; a null editor means that field is not shown, loaded or saved.
        /// </summary>
        private TextEdit txtKod;
        private TextEdit txtName;
        private MemoEdit memoSoder;
        private CheckEdit chkDef;
        private ImageComboBoxEdit imgComboImage;

        /// <summary>
        /// id = -1 - новая запись; BaseSpr задается до показа формы
        /// </summary>
        public formEdit_BaseSprEnumeration(int id = -1)
        {
            _iId = id;
            _FlagOK = false;
            this.ClientSize = new System.Drawing.Size(460, 100);
            SetDialogStyle();   // поля и кнопки добавляются в Load, когда окно уже создано
            this.Load += formEdit_BaseSprEnumeration_Load;
        }

        /// <summary>
        /// Read from BaseSpr again on each access, so it reflects the BaseSpr assigned before the
        /// form is shown.
        /// </summary>
        private set_SprShablonViewEnumeration Shablon
        {
            get { return BaseSpr.SprShablonViewEnumeration; }
        }

        private void formEdit_BaseSprEnumeration_Load(object sender, EventArgs e)
        {
            try
            {
                // поля формы - по шаблону справочника
                this.Text = " " + BaseSpr.SprShablonView.Soder;
                if (!string.IsNullOrEmpty(Shablon.FieldKod)) txtKod = AddRow(Shablon.FieldKodCaption, new TextEdit());
                txtName = AddRow(Shablon.FieldNameCaption, new TextEdit());
                if (!string.IsNullOrEmpty(Shablon.FieldSoder)) memoSoder = AddRow(Shablon.FieldSoderCaption, new MemoEdit(), 60);
                if (!string.IsNullOrEmpty(BaseSpr.SprShablonView.FieldDef)) chkDef = AddRow("По умолчанию", new CheckEdit());
                if (!string.IsNullOrEmpty(BaseSpr.FieldImageIndex))
                {
                    imgComboImage = AddRow("Изображение", new ImageComboBoxEdit());
                    imgComboImage.Properties.SmallImages = BaseSpr.ImageCollection;
                    // Adds one item per image, with value and image index both set to its
                    // position; for three images the items are 0, 1 and 2, and the record member
                    // stores the chosen position.
                    for (int i = 0; i < BaseSpr.ImageCollection.Images.Count; i++)
                        imgComboImage.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(i, i));
                }
                AddSaveCancel(btnSave_Click);

                // A new record (-1) keeps the editors empty; otherwise the record is read in a
                // short-lived session.
                if (_iId == -1) return;
                using (Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                {
                    // The third argument makes XPO reload the object from the database instead of
                    // reusing a cached copy; if no row has this key, the editors stay empty.
                    object o = sess.GetObjectByKey(BaseSpr.GetTypeSpr(), _iId, true);
                    if (o != null)
                    {
                        if (txtKod != null) txtKod.Text = Convert.ToString(GetMember(o, Shablon.FieldKod));
                        txtName.Text = Convert.ToString(GetMember(o, Shablon.FieldName));
                        if (memoSoder != null) memoSoder.Text = Convert.ToString(GetMember(o, Shablon.FieldSoder));
                        if (chkDef != null) chkDef.Checked = Convert.ToBoolean(GetMember(o, BaseSpr.SprShablonView.FieldDef));
                        if (imgComboImage != null) imgComboImage.EditValue = GetMember(o, BaseSpr.FieldImageIndex);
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
            // Only an exactly empty name is rejected, so a name made of spaces passes.
            if (txtName.Text == string.Empty)
            {
                XtraMessageBox.Show("Задайте " + Shablon.FieldNameCaption + " !?!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtName.Focus();
                return;
            }
            try
            {
                using (Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                {
                    object o;
                    if (_iId != -1) o = sess.GetObjectByKey(BaseSpr.GetTypeSpr(), _iId, true);
                    else
                    {
                        // новая запись попадает в ту же группу, по которой справочник отбирает записи (GetCriteria)
                        o = Activator.CreateInstance(BaseSpr.GetTypeSpr(), sess);
                        SetMember(o, BaseSpr.SprShablonView.FieldGuid, Guid.NewGuid().ToString());
                        // The first group member is always set to SprVariant; the other three are
                        // set only when the template names them, with the work year, the current
                        // user and the organization g_id.
                        SetMember(o, Shablon.FieldGroupI1, BaseSpr.SprVariant);
                        if (!string.IsNullOrEmpty(Shablon.FieldGroupI2)) SetMember(o, Shablon.FieldGroupI2, SOLRILIAGlobal.oApp.WorkDate.Year);
                        if (!string.IsNullOrEmpty(Shablon.FieldGroupS1)) SetMember(o, Shablon.FieldGroupS1, SOLRILIAGlobal.oApp.User);
                        if (!string.IsNullOrEmpty(Shablon.FieldGroupS2)) SetMember(o, Shablon.FieldGroupS2, SOLRILIAGlobal.oXpo.Org.g_id);
                    }
                    if (txtKod != null) SetMember(o, Shablon.FieldKod, txtKod.Text);
                    SetMember(o, Shablon.FieldName, txtName.Text);
                    if (memoSoder != null) SetMember(o, Shablon.FieldSoder, memoSoder.Text);
                    if (chkDef != null) SetMember(o, BaseSpr.SprShablonView.FieldDef, chkDef.Checked);
                    if (imgComboImage != null && imgComboImage.EditValue != null) SetMember(o, BaseSpr.FieldImageIndex, imgComboImage.EditValue);
                    // The key is read back after Save, so a new record reports its assigned Oid to
                    // the caller through _iId.
                    sess.Save(o);
                    _iId = (int)GetMember(o, "Oid");
                    _FlagOK = true;
                    sess.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
            // Closing only after a successful save keeps the dialog open with the entered values
            // when saving throws.
            if (_FlagOK) this.Close();
        }
    }
}
