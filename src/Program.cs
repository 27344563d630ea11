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
            DXReestrImu.WelcomeForm splash = new DXReestrImu.WelcomeForm();
            splash.Show();
            _mainForm = new Form1();
            // под Mono закрытие по таймеру во время модального окна (сообщение, вход) не срабатывает
            _mainForm.Shown += delegate { if (!splash.IsDisposed) splash.Close(); };
            Application.Run(_mainForm);
        }
    }
}
