using DevExpress.Xpo;

namespace DalvoTia
{
    /// <summary>
    /// Справочник банков
    /// </summary>
    public class set_SprBank : XPObject
    {
        public string g_id; //Глобальный идентификатор
        /// <summary>
        /// БИК
        /// </summary>
        public string BIK;
        /// <summary>
        /// Город
        /// </summary>
        public string Gorod;
        /// <summary>
        /// ОКПО
        /// </summary>
        public string OKPO;
        /// <summary>
        /// К/счет
        /// </summary>

        public string KSch;
        /// <summary>
        /// Наименование
        /// </summary>
        [Size(254)]
        public string Name;
        /// <summary>
        /// Признак стандартного банка
        /// </summary>
        public bool fl_def;

        /// <summary>
        /// With no session argument, XPO attaches the object to its default session. Pass a Session
        /// to work inside a specific unit of work.
        /// </summary>
        public set_SprBank() { }
        public set_SprBank(Session session) : base(session) { }

        /// <summary>
        /// Returns null when Name is unset, so a bank without a name shows no text in lists.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

    }
}
