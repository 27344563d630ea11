// Stand-in of AutoUpdater.NET: reads the update feed at the URL and compares its version with the assembly's, telling the user the result.
using System;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace AutoUpdaterDotNET
{
    public static class AutoUpdater
    {
        /// <summary>Обновление обязательно (в сообщении о новой версии).</summary>
        public static bool Mandatory { get; set; }

        /// <summary>Читает ленту обновлений (&lt;version&gt;, &lt;url&gt;, &lt;changelog&gt;) и сравнивает версию с версией сборки.</summary>
        public static void Start(string appCast, NetworkCredential myCredential, Assembly myAssembly)
        {
            string text, caption = "Обновление не требуется";
            try
            {
                var request = WebRequest.Create(appCast);
                if (myCredential != null) request.Credentials = myCredential;
                var doc = new XmlDocument();
                using (var response = request.GetResponse())
                using (var stream = response.GetResponseStream())
                    doc.Load(stream);
                var feed = new Version(doc.SelectSingleNode("//version").InnerText.Trim());
                var installed = (myAssembly ?? Assembly.GetEntryAssembly()).GetName().Version;
                if (feed > installed)
                {
                    caption = "Доступно обновление";
                    text = "Доступна новая версия " + feed + " (установлена " + installed + ")."
                        + (Mandatory ? " Обновление обязательно." : "")
                        + "\nЗагрузка: " + doc.SelectSingleNode("//url")?.InnerText.Trim()
                        + "\nИзменения: " + doc.SelectSingleNode("//changelog")?.InnerText.Trim();
                }
                else
                    text = "Установлена последняя версия " + installed + " (в ленте " + feed + ").";
            }
            catch (Exception ex)
            {
                caption = "Ошибка проверки обновлений";
                text = "Не удалось проверить обновления (" + appCast + "): " + ex.Message;
            }
            MessageBox.Show(text, caption);
        }
    }
}
