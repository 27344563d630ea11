/*
 * Persistent XPO record holding a string parent, a name and a center flag, with no behaviour of
 * its own.
 */
using DevExpress.Xpo;

namespace DalvoTia
{
    public class set_Sync : XPObject
    {
        public string g_id;
        public string parent;
        public string name;
        public bool center;
        public set_Sync() { }
        public set_Sync(Session session) : base(session) { }
    }
}
