/*
 * Persistent XPO user record holding credentials, profile text, a set_Rule reference and a group
 * link; ToString returns Name.
 */
using System;
using DevExpress.Xpo;

namespace DalvoTia
{
    /// <summary>
    /// Краткая информация о пользователе приложения (логин, пароль)
    /// </summary>
    public class set_User : XPObject
    {
        public string g_id;
        public int Index;
        public int ImageIndex;
        /// <summary>
        /// Пароль
        /// </summary>
        public string Password;
        [DisplayName("Имя пользователя")]
        public string Name { get; set; }
        [Size(254)]
        public string FullName { get; set; }
        public bool MaleFemale;
        public bool FlRoot;
        public set_Rule Rule;
        public string Phone;
        public string Dolgnost;
        [Size(150)]
        public string Comment;
        /// <summary>
        /// The association name must equal the one on set_UserGroup.Users, which pairs this
        /// reference with that collection; each user belongs to at most one group.
        /// </summary>
        [Association("User-UserGroup")]
        public set_UserGroup UserGroup;

        public set_User() { }
        public set_User(Session session) : base(session) { }

        public override string ToString()
        {
            return Name;
        }
    }
}
