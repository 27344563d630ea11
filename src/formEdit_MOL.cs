/*
 * Edits one materially responsible person, with a fixed set of editors built in the constructor.
 * LoadRecord fills the editors from the set_MOL object, and SaveRecord either uses the existing
 * object or creates a new set_MOL with a fresh g_id, then copies the editors back.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// Редактирование материально-ответственного лица (set_MOL)
    /// </summary>
    public class formEdit_MOL : formEdit_BaseSpr
    {
        private TextEdit txtFIO;
        private TextEdit txtPhone;
        private TextEdit txtEmail;
        private MemoEdit memoComment;
        private CheckEdit chkDef;

        /// <summary>
        /// id = -1 - новая запись
        /// </summary>
        public formEdit_MOL(int id = -1)
        {
            _iId = id;
            _FlagOK = false;
            this.Text = " Материально-ответственное лицо";
            this.ClientSize = new System.Drawing.Size(460, 200);
            txtFIO = AddRow("ФИО", new TextEdit());
            txtPhone = AddRow("Телефон", new TextEdit());
            txtEmail = AddRow("E-mail", new TextEdit());
            memoComment = AddRow("Комментарий", new MemoEdit(), 60);
            chkDef = AddRow("По умолчанию", new CheckEdit());
            AddSaveCancel(btnSave_Click);
            this.Load += formEdit_MOL_Load;
        }

        private void formEdit_MOL_Load(object sender, EventArgs e)
        {
            LoadRecord<set_MOL>(o =>
            {
                txtFIO.Text = o.FIO;
                txtPhone.Text = o.Phone;
                txtEmail.Text = o.Email;
                memoComment.Text = o.Comment;
                chkDef.Checked = o.fl_def;
            });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // SaveRecord receives the full-name editor and its caption along with the factory and
            // copy delegates; the copy delegate writes every editor, the default flag included.
            SaveRecord(txtFIO, "ФИО", sess => new set_MOL(sess) { g_id = Guid.NewGuid().ToString() }, (sess, o) =>
            {
                o.FIO = txtFIO.Text;
                o.Phone = txtPhone.Text;
                o.Email = txtEmail.Text;
                o.Comment = memoComment.Text;
                o.fl_def = chkDef.Checked;
            });
        }
    }
}
