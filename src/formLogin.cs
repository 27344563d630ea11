/*
 * Runs the login dialog. On load it fills the user list from a session opened through
 * SOLRILIAGlobal.oXpo and puts the cursor in the password box. OK, or Enter in the password box,
 * hashes the typed password with cls_App.GetHashStringApp and compares it with the chosen user's
 * stored value. On a match it publishes the user and an organization to the global objects, sets
 * FlagOK and closes. Cancel closes with FlagOK false. The caller reads FlagOK after the form has
 * closed.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// Вход в программу: пользователь set_User и пароль (сравнивается хэш cls_App.GetHashStringApp)
    /// </summary>
    public partial class formLogin : XtraForm
    {
        /// <summary>
        /// Opened in formLogin_Load and reused in btnOK_Click to look up set_Org, so OK relies on
        /// Load having run first.
        /// </summary>
        private Session sess;

        /// <summary>
        /// Вход выполнен
        /// </summary>
        public bool FlagOK { get; private set; }

        public formLogin()
        {
            InitializeComponent();
        }

        private void formLogin_Load(object sender, EventArgs e)
        {
            try
            {
                sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
                cmbUser.Properties.Items.Clear();
                bool any = false;
                // A null criteria loads every set_User, ordered by Index ascending.
                foreach (set_User user in new XPCollection<set_User>(sess, null, new SortProperty("Index", DevExpress.Xpo.DB.SortingDirection.Ascending)))
                {
                    cmbUser.Properties.Items.Add(user);
                    any = true;
                }
                // Only picks the first user when the list is non-empty; otherwise nothing is
                // selected and OK shows the "choose a user" warning.
                if (any) cmbUser.SelectedIndex = 0;
                txtPassword.Select();
            }
            catch (Exception ex)
            {
                // The combo may be partly filled at this point; the error is logged and shown, and
                // the dialog stays open.
                SOLRILIAGlobal._logger.Debug(ex.Message + "\r\n                         " + ex.StackTrace);
                XtraMessageBox.Show(ex.Message, " Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reuses the whole OK path; btnOK_Click ignores sender and e.
            if (e.KeyCode == Keys.Enter) btnOK_Click(sender, e);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            set_User user = cmbUser.SelectedItem as set_User;
            if (user == null)
            {
                XtraMessageBox.Show("Выберите пользователя", " Вход", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Plain string inequality: user.Password must hold a value produced by this same hash
            // function. An empty password is hashed like any other.
            if (cls_App.GetHashStringApp(txtPassword.Text) != user.Password)
            {
                XtraMessageBox.Show("Неверный пароль", " Вход", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The dialog stays open with the wrong text selected, so retyping replaces it.
                txtPassword.SelectAll();
                txtPassword.Focus();
                return;
            }

            SOLRILIAGlobal.oXpo.User = user;
            SOLRILIAGlobal.oApp.User = user.Name;

            // организация пользователя (сохраняется при выборе в главном окне), иначе первая
            set_Org org = null;
            int oid;
            // A per-user setting holds the organization key as text. For example "12" parses and
            // loads set_Org 12; a missing or non-numeric value, or a key with no row, leaves org
            // null.
            if (int.TryParse(SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(null, "oid_default_org", string.Empty, false, false, 1, user.Name), out oid))
                org = sess.GetObjectByKey<set_Org>(oid);
            if (org == null)
                org = sess.FindObject<set_Org>(null);
            SOLRILIAGlobal.oXpo.Org = org;

            // This is the only place FlagOK becomes true.
            FlagOK = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            FlagOK = false;
            Close();
        }
    }
}
