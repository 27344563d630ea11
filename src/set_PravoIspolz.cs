/*
 * Persistent XPO lookup entry whose name is its display text, with an fl_def flag that starts
 * false on every new instance.
 */
using DevExpress.Xpo;

namespace DalvoTia
{
    public class set_PravoIspolz : XPObject
    {
        public string g_id;
        public string name;
        public bool fl_def = false;

        public set_PravoIspolz() { }
        public set_PravoIspolz(Session session) : base(session) { }

        public override string ToString()
        {
            return name;
        }
    }
}
