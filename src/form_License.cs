/*
 * Builds one block of text for the label when the dialog loads. It starts with the current
 * organization and INN from SOLRILIAGlobal.oXpo.Org. Then, for three license names, it adds the
 * date of the matching Base_Settings row and whether CheckLicense accepts it. The dialog only
 * reads these rows and changes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// Продление лицензии: сроки лицензий (строки Base_Settings) и ИНН организации, по которому они выдаются.
    /// Даты обновляет только сервис лицензий при выборе организации (Form1.barEditItemOrg_EditValueChanged).
    /// </summary>
    public class form_License : XtraForm
    {
        private readonly LabelControl lblInfo = new LabelControl();
        private readonly SimpleButton btnOK = new SimpleButton();

        public form_License()
        {
            formAbout.InitDialog(this, lblInfo, btnOK, new Size(446, 214), " Продление лицензии");
            Load += form_License_Load;
        }

        private void form_License_Load(object sender, EventArgs e)
        {
            try
            {
                set_Org org = SOLRILIAGlobal.oXpo.Org;
                // With no organization selected, the name reads "не выбрана" and the INN stays
                // empty.
                string text = "Организация: " + (org == null ? "не выбрана" : org.Name) + "\r\nИНН: " + (org == null ? "" : org.INN) + "\r\n";
                using (Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                {
                    // Each pair is the settings row name and its shown title. For example, a found
                    // "License ZUMO" row gives "ЗУМО (License ZUMO): до" with its date, plus " -
                    // истекла" when CheckLicense returns false. A missing row gives "нет" without
                    // calling CheckLicense.
                    foreach (string[] lic in new[] { new[] { "License RMI", "Реестр имущества" }, new[] { "License ZUMO", "ЗУМО" }, new[] { "License Arenda", "Аренда" } })
                    {
                        Base_Settings bs = sess.FindObject<Base_Settings>(new BinaryOperator("Name", lic[0]));
                        text += "\r\n" + lic[1] + " (" + lic[0] + "): " + (bs == null ? "нет"
                            : "до " + bs.Date.ToShortDateString() + (SOLRILIAGlobal.oFuncXpo.CheckLicense(sess, lic[0]) ? "" : " - истекла"));
                    }
                }
                lblInfo.Text = text + "\r\n\r\nДля продления сообщите ИНН поставщику программы:\r\nсроки обновляются с сервиса лицензий при выборе организации.";
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(ex.Message + "\r\n                         " + ex.StackTrace);
                XtraMessageBox.Show(ex.Message, " Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
