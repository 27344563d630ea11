using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DalvoTia
{
    /// <summary>
    /// Параметры и общие функции приложения
    /// </summary>
    public partial class cls_App
    {
        /// <summary>
        /// Номера справочников (cls_BaseSpr.RunBaseSpr); перечисления хранятся в set_SprEnumeration с Group = номеру
        /// </summary>
        public enum SprVariants
        {
            Spr_Org = 0,
            Spr_User = 1,
            Spr_UserGroup = 2,
            Spr_Rule = 3,
            Spr_Kontragent = 4,
            Spr_CategoryKontragent = 5,
            Spr_BalanceHolder = 6,
            Spr_ContractCategory = 7,
            Spr_Bank = 8,
            Spr_TypeReestr = 9,
            Spr_RazdelImu = 10,
            Spr_PodRazdelImu = 11,
            Spr_EnumTypeKontragent = 12,    // типы контрагентов
            Spr_SprEnumHarakt = 13,         // виды контрагентов
            Spr_Division = 14,              // группы контрагентов
            Spr_Orientation = 15,           // статусы контрагентов
            Spr_SprEnumObjektArendi = 16,   // типы договоров
            Spr_MOL = 17,
            Spr_Podrazdelenie = 18,
            Spr_NeDvijImu = 19,
            Spr_RegimUseImugestva = 20,     // право пользования (собственность)
            Spr_EnumOKOPF = 21,             // организационно-правовые формы
            Spr_Type = 22,                  // типы документов
            Spr_DocFileExtension = 23,
            Spr_FileType = 24,
            Spr_TypesOfPayment = 25,
            Spr_OKOPF = 28,
            Spr_TagList = 30
        }

        /// <summary>
        /// Разделы имущества (= set_RazdelImu.EnumRazdelImu)
        /// </summary>
        public enum EnumRazdelImu
        {
            NeDvijImu = 0,
            DvijImu = 1,
            Org = 2
        }

        public cls_App()
        {
            WorkDate = DateTime.Today;
            BaseDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            User = string.Empty;
        }

        /// <summary>
        /// Версия программы
        /// </summary>
        public string ProgramVersion { get; set; }

        /// <summary>
        /// Рабочая дата программы
        /// </summary>
        public DateTime WorkDate { get; set; }

        /// <summary>
        /// Папка программы (без завершающего разделителя)
        /// </summary>
        public string BaseDirectory { get; set; }

        /// <summary>
        /// Имя вошедшего пользователя
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// Фоновый процесс программы (архивирование, импорт)
        /// </summary>
        public Thread AppWorkThread { get; set; }

        /// <summary>
        /// Идет ли фоновый процесс
        /// </summary>
        public bool Get_flagProcess()
        {
            Thread t = AppWorkThread;
            return t != null && t.IsAlive;
        }

        /// <summary>
        /// Односторонний хэш строки (SHA-256) в виде hex-текста: пароли, ИНН
        /// </summary>
        public static string GetHashStringApp(string str)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(str ?? string.Empty));
                StringBuilder sb = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash) sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }

        /// <summary>
        /// Точка вывода формы размера w x h около (x, y) так, чтобы форма целиком была на экране
        /// </summary>
        public static Point GetStartPositionPoint(int x, int y, int w, int h)
        {
            Rectangle wa = Screen.GetWorkingArea(new Point(x, y));
            if (x + w > wa.Right) x = wa.Right - w;
            if (y + h > wa.Bottom) y = wa.Bottom - h;
            if (x < wa.Left) x = wa.Left;
            if (y < wa.Top) y = wa.Top;
            return new Point(x, y);
        }

        /// <summary>
        /// Скачать файл url в папку dir; возвращает полный путь скачанного файла
        /// </summary>
        public static string DownloadFile(Form owner, string url, string dir)
        {
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, Path.GetFileName(new Uri(url).LocalPath));
            Cursor old = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                using (WebClient wc = new WebClient()) wc.DownloadFile(url, file);
            }
            finally
            {
                Cursor.Current = old;
            }
            return file;
        }
    }
}
