using DevExpress.Xpo;

namespace DalvoTia
{
    /// <summary>
    /// Справочник "Формы собственности"
    /// </summary>
    public class set_SprOKOPF : XPObject
    {
        /// <summary>
        /// Код
        /// </summary>
        public string kod;
        /// <summary>
        /// Код родителя
        /// </summary>
        public string parent_kod;
        /// <summary>
        /// Наименование
        /// </summary>
        [Size(500)]
        public string Name;
        /// <summary>
        /// Признак видимости записи
        /// </summary>
        public bool fl_visible;

        /// <summary>
        /// With no session argument, the object goes to XPO's default session.
        /// </summary>
        public set_SprOKOPF() { }
        public set_SprOKOPF(Session session) : base(session) { }

        /// <summary>
        /// Joins code and name with " - ", e.g. kod "1" and Name "A" give "1 - A". Null parts
        /// concatenate as empty strings, so an empty record gives " - ".
        /// </summary>
        public override string ToString()
        {
            return kod + " - " + Name;
        }
    }
}
