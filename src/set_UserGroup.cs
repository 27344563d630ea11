/*
 * Persistent XPO user group whose Users collection is the one side of the association with
 * set_User.UserGroup; ToString returns FullName.
 */
using System;
using DevExpress.Xpo;

namespace DalvoTia
{
    public class set_UserGroup : XPObject
    {
        public string g_id;
        public int Index;
        public int ImageIndex;
        public string Name;
        [Size(254)]
        public string FullName;

        public set_UserGroup() { }
        public set_UserGroup(Session session) : base(session) { }

        [Association("User-UserGroup", typeof(set_User))]
        public XPCollection<set_User> Users
        {
            // The string passed must match the property name, because XPO uses it to find the
            // association.
            get { return GetCollection<set_User>("Users"); }
        }

        public override string ToString()
        {
            return FullName;
        }
    }
}
