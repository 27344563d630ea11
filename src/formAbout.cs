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
            lblInfo.Location = new Point(16, 16);
            lblInfo.Font = new Font(Font.FontFamily, 10F, FontStyle.Bold);
            lblInfo.Text = "Управление Муниципальным Имуществом\r\n\r\nВерсия " + SOLRILIAGlobal.oApp.ProgramVersion;
            btnOK.Location = new Point(256, 96);
            btnOK.Size = new Size(95, 25);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            ClientSize = new Size(366, 134);
            Controls.Add(lblInfo);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = " О программе";
        }
    }
}
