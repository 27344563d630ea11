/*
 * Edits an organization's details: names, registration codes, addresses, signatories, settlement
 * account and bank. All editors are created in the constructor in display order. The bank field is
 * a button editor without text entry whose value is a set_SprBank object picked from the bank
 * reference. LoadRecord fills the editors, and SaveRecord supplies the session and, for a new
 * record, a set_Org with a fresh g_id before the editors are copied back.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// Редактирование реквизитов организации (set_Org)
    /// </summary>
    public class formEdit_Org : formEdit_BaseSpr
    {
        private TextEdit txtName;
        private MemoEdit memoFullName;
        private TextEdit txtINN;
        private TextEdit txtKPP;
        private TextEdit txtOKTMO;
        private MemoEdit memoAdresU;
        private MemoEdit memoAdresP;
        private TextEdit txtPhone;
        private TextEdit txtRukDolg;
        private TextEdit txtRukFIO;
        private TextEdit txtGbDolg;
        private TextEdit txtGbFIO;
        private TextEdit txtRSch;
        /// <summary>
        /// Holds the set_SprBank object itself rather than text; save reads it back by Oid.
        /// </summary>
        private ButtonEdit btnEditBank;

        /// <summary>
        /// id = -1 - новая запись
        /// </summary>
        public formEdit_Org(int id = -1)
        {
            _iId = id;
            _FlagOK = false;
            this.Text = " Организация";
            this.ClientSize = new System.Drawing.Size(560, 400);
            txtName = AddRow("Наименование", new TextEdit());
            memoFullName = AddRow("Полное наименование", new MemoEdit(), 40);
            txtINN = AddRow("ИНН", new TextEdit());
            txtKPP = AddRow("КПП", new TextEdit());
            txtOKTMO = AddRow("ОКТМО", new TextEdit());
            memoAdresU = AddRow("Юридический адрес", new MemoEdit(), 40);
            memoAdresP = AddRow("Фактический адрес", new MemoEdit(), 40);
            txtPhone = AddRow("Телефон", new TextEdit());
            txtRukDolg = AddRow("Должность руководителя", new TextEdit());
            txtRukFIO = AddRow("ФИО руководителя", new TextEdit());
            txtGbDolg = AddRow("Должность гл.бухгалтера", new TextEdit());
            txtGbFIO = AddRow("ФИО гл.бухгалтера", new TextEdit());
            txtRSch = AddRow("Расчетный счет", new TextEdit());
            btnEditBank = AddRow("Банк", new ButtonEdit());
            btnEditBank.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            // Text entry is disabled, so the bank changes only through the button.
            btnEditBank.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            btnEditBank.ButtonClick += btnEditBank_ButtonClick;
            AddSaveCancel(btnSave_Click);
            this.Load += formEdit_Org_Load;
        }

        private void formEdit_Org_Load(object sender, EventArgs e)
        {
            LoadRecord<set_Org>(o =>
            {
                txtName.Text = o.Name;
                memoFullName.Text = o.FullName;
                txtINN.Text = o.INN;
                txtKPP.Text = o.KPP;
                txtOKTMO.Text = o.OKTMO;
                memoAdresU.Text = o.AdresU;
                memoAdresP.Text = o.AdresP;
                txtPhone.Text = o.Phone;
                txtRukDolg.Text = o.RukDolg;
                txtRukFIO.Text = o.RukFIO;
                txtGbDolg.Text = o.GbDolg;
                txtGbFIO.Text = o.GbFIO;
                txtRSch.Text = o.RSch;
                // The loaded bank object goes straight into EditValue, and save later resolves it
                // by Oid in its own session.
                btnEditBank.EditValue = o.Bank;
            });
        }

        private void btnEditBank_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Each click of the editor's single button hands btnEditBank and the bank variant to
            // the shared reference helper.
            cls_BaseSpr.ButtonEditButtonClickBase<set_SprBank>(null, this.btnEditBank, (int)cls_App.SprVariants.Spr_Bank, 1);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty bank editor clears o.Bank; a filled one is cast to set_SprBank, so the
            // editor's value has to be of that type.
            SaveRecord(txtName, "Наименование", sess => new set_Org(sess) { g_id = Guid.NewGuid().ToString() }, (sess, o) =>
            {
                o.Name = txtName.Text;
                o.FullName = memoFullName.Text;
                o.INN = txtINN.Text;
                o.KPP = txtKPP.Text;
                o.OKTMO = txtOKTMO.Text;
                o.AdresU = memoAdresU.Text;
                o.AdresP = memoAdresP.Text;
                o.Phone = txtPhone.Text;
                o.RukDolg = txtRukDolg.Text;
                o.RukFIO = txtRukFIO.Text;
                o.GbDolg = txtGbDolg.Text;
                o.GbFIO = txtGbFIO.Text;
                o.RSch = txtRSch.Text;
                // Банк берем в сессии сохранения (ссылка только на объект той же сессии)
                o.Bank = (btnEditBank.EditValue == null) ? null : sess.GetObjectByKey<set_SprBank>(((set_SprBank)btnEditBank.EditValue).Oid);
            });
        }
    }
}
