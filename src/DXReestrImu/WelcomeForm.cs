/*
 * Shows a borderless splash window whose timer starts on load. Each tick moves the progress bar 20
 * further until that would reach Maximum, and then the timer stops and the window closes. Clicking
 * the message label closes it at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXReestrImu
{
    /// <summary>
    /// Заставка при запуске программы: полоса прогресса по таймеру, закрывается сама или по щелчку
    /// </summary>
    public partial class WelcomeForm : Form
    {
        public WelcomeForm()
        {
            InitializeComponent();
            // размеры и положение (в WelcomeForm.resx - только строки: сборка без сериализованных ресурсов)
            FormBorderStyle = FormBorderStyle.None;
            // These values are set after InitializeComponent, so they take the place of any
            // designer layout.
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 150);
            panel1.SetBounds(0, 0, 420, 110);
            label2.SetBounds(15, 25, 390, 30);
            label2.Font = new Font(Font.FontFamily, 12F, FontStyle.Bold);
            lblMessage.SetBounds(15, 75, 390, 20);
            progressBar1.SetBounds(15, 122, 390, 16);
        }

        private void WelcomeForm_Load(object sender, EventArgs e)
        {
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // For example, with Value 0 and Maximum 100 the bar shows 20, 40, 60 and 80. At 80,
            // adding 20 is no longer below 100, so the window closes without filling the bar.
            if (progressBar1.Value + 20 < progressBar1.Maximum)
                progressBar1.Value += 20;
            else
            {
                timer1.Stop();
                Close();
            }
        }

        private void lblMessage_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            Close();
        }
    }
}
