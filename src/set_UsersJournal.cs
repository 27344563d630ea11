/*
 * Persistent XPO journal row that links a set_User to a date, HostName, UserNameWin, IP, a form
 * and table name with a record id, an action string and a comment.
 */
using DevExpress.Xpo;
using System;

namespace DalvoTia
{
    public class set_UsersJournal : XPObject
    {
        public set_User User;
        public DateTime Date;
        public string HostName;
        public string UserNameWin;
        public string IP;
        public string FormName;
        public string TableName;
        public int TableId;
        public string Action;
        /// <summary>
        /// Comment is widened to 500 characters, while the other strings keep XPO's default column
        /// size.
        /// </summary>
        [Size(500)]
        public string Comment;

        public set_UsersJournal() { }
        public set_UsersJournal(Session session) : base(session) { }
    }
}
