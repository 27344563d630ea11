/*
 * Persistent XPO record for one entry of a lookup list, with integer Index and ImageIndex fields
 * and the flag fl_def. ToString returns Name, so editors that show the object as text show its
 * Name.
 */
using DevExpress.Xpo;

namespace DalvoTia
{
    /// <summary>
    /// Общий справочник-перечисление: строки разных справочников различаются полем Group
    /// </summary>
    public class set_SprEnumeration : XPObject
    {
        public string g_id;
        public int Group;
        public int Index;
        public int ImageIndex;
        public string Name;
        [Size(254)]
        public string FullName;
        public bool fl_def;

        public set_SprEnumeration() { }
        public set_SprEnumeration(Session session) : base(session) { }

        public override string ToString()
        {
            return Name;
        }
    }
}
