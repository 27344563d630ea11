using DevExpress.Xpo;

namespace DalvoTia
{
    /// <summary>
    /// Именованное значение локальных настроек (для строк пользователя имя пользователя в FullName)
    /// </summary>
    public class set_LocalSettings : XPObject
    {
        public string g_id;
        [Size(254)]
        public string Name;
        [Size(254)]
        public string FullName;
        [Size(SizeAttribute.Unlimited)]
        public string Value1;

        public set_LocalSettings() { }
        public set_LocalSettings(Session session) : base(session) { }
    }
}
