using System;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;

namespace DalvoTia
{
    /// <summary>
    /// Класс контрагента
    /// </summary>
    public class set_Kontragent : DevExpress.Xpo.XPBaseObject
    {
        /// <summary>
        /// Конструктор по умолчанию 
        /// </summary>
        public set_Kontragent()
        {
        }
        /// <summary>
        /// Binds the object to the given session for loading and saving; the parameterless
        /// constructor above uses XPO's default session instead.
        /// </summary>
        public set_Kontragent(Session session) : base(session)  { }

        /// <summary>
        /// Key(true) makes XPO generate this value when the object is saved, so code should not
        /// assign it. Attributes placed above a region directive still apply to the property after
        /// it.
        /// </summary>
        [Key(true)]
        [MemberDesignTimeVisibility(false)]
        #region Идентификатор
        public int Oid { get; set; }
        #endregion
        /// <summary>
        /// As with Oid, the attribute before the region directive applies to g_id inside it.
        /// </summary>
        [MemberDesignTimeVisibility(false)]
        #region Глобальный идентификатор
        /// <summary>
        /// Глобальный идентификатор
        /// </summary>
        public string g_id { get; set; }
        #endregion
        #region Краткое наименование
        /// <summary>
        /// Краткое наименование  - первая строка - наименование организаци
        /// </summary>
        [DisplayName("Контрагент")]
        public string Name { get; set; }
        #endregion
        #region Полное наименование
        /// <summary>
        /// Полное наименование - вторая строка
        /// </summary>
        [MemberDesignTimeVisibility(false)]
        [Size(500)]
        public string FullName { get; set; }
        #endregion
        #region ИНН
        /// <summary>
        /// ИНН
        /// </summary>
        [DisplayName("ИНН")]
        public string INN { get; set; }
        #endregion
        #region КПП
        /// <summary>
        /// КПП
        /// </summary>
       [DisplayName("КПП")]
        public string KPP { get; set; }
        #endregion
        #region Юридический адрес
        /// <summary>
        /// Юридический адрес
        /// </summary>
        [MemberDesignTimeVisibility(false)]
        [Size(254)]
        public string AdresU { get; set; }
        #endregion
        #region Фактический адрес
        /// <summary>
        /// Фактический адрес
        /// </summary>
        [MemberDesignTimeVisibility(false)]
        [Size(254)]
        public string AdresP { get; set; }
        #endregion
        #region Телефон
        /// <summary>
        /// Телефон
        /// </summary>
        [DisplayName("Телефон")]
        public string Phone { get; set; }
        #endregion
        #region Emaile-mail
        /// <summary>
        /// Email
        /// </summary>
        [DisplayName("Электронная почта")]
        public string Email { get; set; }
        #endregion
        #region Комментарий
        /// <summary>
        /// Comment is a public field rather than a property; XPO still persists it, and Size sets
        /// its column length to 500 characters.
        /// </summary>
        [MemberDesignTimeVisibility(false)]
        [Size(500)]
        public string Comment;
        #endregion
        #region Должность руководителя
        /// <summary>
        /// Должность руководителя
        /// </summary>
        [MemberDesignTimeVisibility(false)]
        public string RukDolg { get; set; }
        #endregion
        #region ФИО руководителя
        /// <summary>
        /// фамилия, инициалы руководителя
        /// </summary>
        [MemberDesignTimeVisibility(false)]
        public string RukFIO { get; set; }
        #endregion
        #region Должность гл.бухгалтера
        /// <summary>
        /// Должность гл.бухгалтера
        /// </summary>
        [MemberDesignTimeVisibility(false)]
        public string GbDolg { get; set; }
        #endregion
        #region ФИО гл.бухгалтера
        /// <summary>
        /// ФИО гл.бухгалтера
        /// </summary>
        [MemberDesignTimeVisibility(false)]
        public string GbFIO { get; set; }
        #endregion
        #region Признак арендатора
        [MemberDesignTimeVisibility(false)]
        public bool FlArendator { get; set; }
        #endregion
        #region Признак балансодержателя
        [MemberDesignTimeVisibility(false)]
        public bool FlBalans { get; set; }
        #endregion
        #region Организация
        /// <summary>
        /// Reference to a set_Org record, stored by XPO through that record's key; it is null when
        /// no organisation is linked.
        /// </summary>
        [MemberDesignTimeVisibility(false)]
        public set_Org Org { get; set; }
        #endregion
        #region Идентификатор в реестре
        [MemberDesignTimeVisibility(false)]
        public int IdReestr { get; set; }
        #endregion
        /// <summary>
        /// Self-reference to another set_Kontragent row, stored through that row's Oid; null means
        /// none is linked.
        /// </summary>
        [MemberDesignTimeVisibility(false)]
        #region Балансодержатель
        public set_Kontragent Balansoderjatel { get; set; }
        #endregion
        [MemberDesignTimeVisibility(false)]
        #region  №счета
        public string RSch { get; set; }
        #endregion
        [MemberDesignTimeVisibility(false)]
        #region Банк
        public set_SprBank Bank { get; set; }
        #endregion
        #region Номер регистрации
        [MemberDesignTimeVisibility(false)]
        public string RegNum { get; set; }
        #endregion
        /// <summary>
        /// If never set, this DateTime keeps its default value, DateTime.MinValue.
        /// </summary>
        [MemberDesignTimeVisibility(false)]
        #region Дата регистрации
        public DateTime RegTime { get; set; }
        #endregion
        [MemberDesignTimeVisibility(false)]
        #region Признак стандартного контрагента
        public bool fl_def { get; set; }
        #endregion
        [MemberDesignTimeVisibility(false)]
        #region Категория контрагента
        public set_CategoryKontragent CategoryKontragent { get; set; }
        #endregion
        /// <summary>
        /// This property and the three after it all point to set_SprEnumeration records. Only Vid
        /// and Status feed the derived display columns below.
        /// </summary>
        [MemberDesignTimeVisibility(false)]
        #region Вид контрагента
        public set_SprEnumeration VidKontragent { get; set; }
        #endregion
        [MemberDesignTimeVisibility(false)]
        #region Тип контрагента
        public set_SprEnumeration TypeKontragent { get; set; }
        #endregion
        [MemberDesignTimeVisibility(false)]
        #region Группа контрагента
        public set_SprEnumeration GroupKontragent { get; set; }
        #endregion
        [MemberDesignTimeVisibility(false)]
        #region Статус контрагента
        public set_SprEnumeration StatusKontragent { get; set; }
        #endregion
        /// <summary>
        /// KodOKOPF is kept as plain text, not as a reference to set_SprOKOPF, so no record there
        /// is tied to it.
        /// </summary>
        [MemberDesignTimeVisibility(false)]
        #region Код ОКОПФ
        public string KodOKOPF { get; set; }
        #endregion

        /// <summary>
        /// Вид контрагента
        /// </summary>
        [DisplayName("Вид контрагента")]
        public string counterpartyVidKontragent
        {
            // Example: if VidKontragent links to a record whose Name is X, the column shows X;
            // with no link it shows null instead of throwing. Because it has only a getter, XPO
            // does not persist it.
            get { return VidKontragent != null ? VidKontragent.Name : null; }
        }

        /// <summary>
        /// Статус
        /// </summary>
        [DisplayName("Статус")]
        public string counterpartyStatusKontragent
        {
            // Follows the same pattern for the status reference and re-reads the linked record on
            // each access.
            get { return StatusKontragent != null ? StatusKontragent.Name : null; }
        }

        /// <summary>
        /// Returns Name as is, including null when no name was set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
