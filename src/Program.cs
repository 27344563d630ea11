using System;
using System.Windows.Forms;

namespace DalvoTia
{
    static class Program
    {
        /// <summary>
        /// Главное окно программы
        /// </summary>
        public static Form1 _mainForm;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // заставка закрывается сама по таймеру (пока идет загрузка и вход)
            new DXReestrImu.WelcomeForm().Show();
            _mainForm = new Form1();
            Application.Run(_mainForm);
        }
    }
}
