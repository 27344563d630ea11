/*
 * Edits one set_Podrazdelenie record in a dialog built on formEdit_BaseSpr. The constructor lays
 * out rows for the code, name, FKR, KCSR, KVR and default flag. The Load handler fills these rows
 * from the stored record through LoadRecord, and the save handler writes them back through
 * SaveRecord. Both handlers pass the base class only lambdas that copy values between the editors
 * and the object's fields.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// Редактирование подразделения (set_Podrazdelenie)
    /// </summary>
    public class formEdit_Podrazdelenie : formEdit_BaseSpr
    {
        private TextEdit txtKod;
        private TextEdit txtName;
        private TextEdit txtFKR;
        private TextEdit txtKCSR;
        private TextEdit txtKVR;
        private CheckEdit chkDef;

        /// <summary>
        /// id = -1 - новая запись
        /// </summary>
        public formEdit_Podrazdelenie(int id = -1)
        {
            // _iId is the inherited record key; -1 means a new record.
            _iId = id;
            _FlagOK = false;
            this.Text = " Подразделение";
            this.ClientSize = new System.Drawing.Size(460, 200);
            txtKod = AddRow("Код", new TextEdit());
            txtName = AddRow("Наименование", new TextEdit());
            txtFKR = AddRow("ФКР", new TextEdit());
            txtKCSR = AddRow("КЦСР", new TextEdit());
            txtKVR = AddRow("КВР", new TextEdit());
            chkDef = AddRow("По умолчанию", new CheckEdit());
            AddSaveCancel(btnSave_Click);
            this.Load += formEdit_Podrazdelenie_Load;
        }

        private void formEdit_Podrazdelenie_Load(object sender, EventArgs e)
        {
            LoadRecord<set_Podrazdelenie>(o =>
            {
                txtKod.Text = o.Kod;
                txtName.Text = o.Name;
                txtFKR.Text = o.FKR;
                txtKCSR.Text = o.KCSR;
                txtKVR.Text = o.KVR;
                chkDef.Checked = o.fl_def;
            });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The factory is the only place g_id is set, so a new record gets a fresh Guid string,
            // and the copy callback never overwrites it on later edits.
            SaveRecord(txtName, "Наименование", sess => new set_Podrazdelenie(sess) { g_id = Guid.NewGuid().ToString() }, (sess, o) =>
            {
                o.Kod = txtKod.Text;
                o.Name = txtName.Text;
                o.FKR = txtFKR.Text;
                o.KCSR = txtKCSR.Text;
                o.KVR = txtKVR.Text;
                o.fl_def = chkDef.Checked;
            });
        }
    }
}
