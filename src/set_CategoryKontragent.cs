using System;
using DevExpress.Xpo;

namespace DalvoTia
{
    /// <summary>
    /// Категории контрагентов
    /// </summary>
    public class set_CategoryKontragent : XPObject
    {
        /// <summary>
        /// Глобальный идентификатор
        /// </summary>
        public string g_id;
        /// <summary>
        /// Индекс
        /// </summary>
        public int Index;
        /// <summary>
        /// Индекс изображения
        /// </summary>
        public int ImageIndex;
        /// <summary>
        /// Наименование
        /// </summary>
        public string Name;
        /// <summary>
        /// Полное наименование
        /// </summary>
        [Size(254)]
        public string FullName;
        /// <summary>
        /// Признак стандартной категории
        /// </summary>
        public bool fl_def;
        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public set_CategoryKontragent() { }
        /// <summary>
        ///  конструктор по умолчанию к указанной таблице в бд
        /// </summary>
        /// <param name="session"></param>
        public set_CategoryKontragent(Session session) : base(session) { }
        /// <summary>
        /// Наименования
        /// </summary>
        /// <param name="name">наименование</param>
        /// <param name="fullName">полное наименование</param>
        /// <param name="index">индекс</param>
        /// <param name="imageIndex">изображение</param>
        public set_CategoryKontragent(string name, string fullName, int index, int imageIndex)
        {
            // This overload calls no session constructor, so the object goes to XPO's default
            // session as with the parameterless one. It sets only the display fields, leaving g_id
            // null and fl_def false.
            Name = name;
            FullName = fullName;
            Index = index;
            ImageIndex = imageIndex;
        }
        /// <summary>
        /// Returns null when Name is unset, even if FullName is filled.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
