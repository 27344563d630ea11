using DevExpress.Xpo;

namespace DalvoTia
{
    /// <summary>
    /// Реквизиты организации (Регистр сведений)
    /// </summary>
    public class set_Org : XPObject
    {
        public string g_id;
        /// <summary>
        /// Признак действий организации
        /// </summary>
        public bool center;
        /// <summary>
        /// Полное наименование организации
        /// </summary>
        [Size(500)]
        public string FullName;
        /// <summary>
        /// ИНН организации
        /// </summary>
        public string INN;
        /// <summary>
        /// КПП организации
        /// </summary>
        public string KPP;
        /// <summary>
        /// Код ОКТМО
        /// </summary>
        public string OKTMO;
        /// <summary>
        /// Юридический адрес
        /// </summary>
        [Size(254)]
        public string AdresU;
        /// <summary>
        /// Фактический адрес
        /// </summary>
        [Size(254)]
        public string AdresP;
        /// <summary>
        /// Телефон
        /// </summary>
        public string Phone;
        /// <summary>
        /// Должность руководителя
        /// </summary>
        public string RukDolg;
        /// <summary>
        /// ФИО руководителя
        /// </summary>
        public string RukFIO;
        /// <summary>
        /// Должность гл.бухгалтера
        /// </summary>
        public string GbDolg;
        /// <summary>
        /// ФИО главного бухгалтера
        /// </summary>
        public string GbFIO;
        /// <summary>
        /// No Size attribute, so the account number gets XPO's default string column length.
        /// </summary>
        public string RSch;
        /// <summary>
        /// Persisted as a reference to a set_SprBank row. It may be null when no bank is chosen.
        /// </summary>
        public set_SprBank Bank;
        public set_Org() { }
        public set_Org(Session session) : base(session) { }

        /// <summary>
        /// Name is declared after the constructors and, unlike the other members, is a property.
        /// DisplayName supplies the caption shown for it.
        /// </summary>
        [Size(254)]
        [DisplayName("Наименование организации")]
        public string Name { get; set; }     

        /// <summary>
        /// Returns null when Name is unset.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
