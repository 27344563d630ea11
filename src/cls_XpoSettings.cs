using System;
using System.IO;
using System.Xml;
using DevExpress.Xpo.DB;

namespace DalvoTia
{
    /// <summary>
    /// Подключение к основной базе из файла настроек settings\XpoSettingsDB.xml:
    /// Settings/DataBases/DataBase[@default='true'] с Provider (SQLite - по умолчанию, WebService) и DataSource
    /// </summary>
    public class cls_XpoSettings
    {
        /// <summary>
        /// Строка подключения (для web-сервиса - его адрес)
        /// </summary>
        public string ConnectionString { get; private set; }

        /// <summary>
        /// Подключение через web-сервис
        /// </summary>
        public bool WebServiceFlag { get; private set; }

        /// <summary>
        /// Прочитать файл настроек; false - файла нет или в нем нет базы по умолчанию
        /// (settingFilePath, param1..3, xpoTablesPrefix - не используются)
        /// </summary>
        public bool LoadXpoSettingsDB(string fullFileName, string settingFilePath, string param1, string param2, string param3, string xpoTablesPrefix)
        {
            ConnectionString = string.Empty;
            WebServiceFlag = false;
            if (!File.Exists(fullFileName)) return false;

            XmlDocument xml_doc = new XmlDocument();
            xml_doc.Load(fullFileName);
            // как в Form1.SaveBase: при нескольких базах по умолчанию берется последняя
            XmlNodeList list = xml_doc.SelectNodes("Settings/DataBases/DataBase[@default='true']");
            if (list.Count == 0) return false;
            XmlNode db = list[list.Count - 1];

            string source = db["DataSource"] == null ? string.Empty : db["DataSource"].InnerText.Trim();
            string provider = db["Provider"] == null ? "SQLite" : db["Provider"].InnerText.Trim();
            if (source == string.Empty) return false;

            switch (provider)
            {
                case "SQLite":
                    ConnectionString = SQLiteConnectionProvider.GetConnectionString(source);
                    return true;
                case "WebService":
                    ConnectionString = source;
                    WebServiceFlag = true;
                    return true;
            }
            return false;
        }
    }
}
