/*
 * Shows a fixed-size About dialog with the program title and the version held by
 * oApp.ProgramVersion. InitDialog lays out a label and an OK button on any XtraForm, so other
 * simple dialogs can reuse it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// О программе: название и версия (oApp.ProgramVersion)
    /// </summary>
    public class formAbout : XtraForm
    {
        private readonly LabelControl lblInfo = new LabelControl();
        private readonly SimpleButton btnOK = new SimpleButton();

        public formAbout()
        {
            lblInfo.Font = new Font(Font.FontFamily, 10F, FontStyle.Bold);
            // The version is read once, when the form is built; a null ProgramVersion leaves
            // nothing after "Версия".
            lblInfo.Text = "Управление Муниципальным Имуществом\r\n\r\nВерсия " + SOLRILIAGlobal.oApp.ProgramVersion;
            InitDialog(this, lblInfo, btnOK, new Size(366, 134), " О программе");
        }

        /// <summary>
        /// Простой диалог: надпись слева вверху, кнопка OK справа внизу
        /// </summary>
        internal static void InitDialog(XtraForm f, LabelControl lblInfo, SimpleButton btnOK, Size clientSize, string caption)
        {
            lblInfo.Location = new Point(16, 16);
            // The button is placed from the client size. With 366 x 134 it sits at (256, 96), and
            // being 95 x 25 it ends 15 px from the right and 13 px from the bottom.
            btnOK.Location = new Point(clientSize.Width - 110, clientSize.Height - 38);
            btnOK.Size = new Size(95, 25);
            btnOK.Text = "OK";
            // Clicking OK sets the form's DialogResult, which closes a modally shown form;
            // AcceptButton also lets Enter press it.
            btnOK.DialogResult = DialogResult.OK;
            f.ClientSize = clientSize;
            f.Controls.Add(lblInfo);
            f.Controls.Add(btnOK);
            f.AcceptButton = btnOK;
            f.FormBorderStyle = FormBorderStyle.FixedDialog;
            f.MaximizeBox = false;
            f.MinimizeBox = false;
            f.StartPosition = FormStartPosition.CenterParent;
            f.Text = caption;
        }
    }
}
