/*
 * Persistent XPO record holding an index, names and two flags. ToString returns FullName, so lists
 * show the full name rather than Name.
 */
using System;
using DevExpress.Xpo;

namespace DalvoTia
{
    public class set_Rule : XPObject
    {
        public string g_id;
        public int Index;
        public string Name;
        [Size(254)]
        public string FullName;
        public bool FlRuleAdmin;
        public bool FlRuleOnlyView;

        public set_Rule() { }
        public set_Rule(Session session) : base(session) { }

        public override string ToString()
        {
            return FullName;
        }
    }
}
