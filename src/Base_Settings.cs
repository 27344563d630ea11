/*
 * Persistent XPO record pairing a name with a date and a free-text parameter string; ToString
 * returns Name, so lists display that.
 */
using System;
using DevExpress.Xpo;

namespace DalvoTia
{
    public class Base_Settings : XPObject
    {
        public string g_id;
        [Size(254)]
        public string Name;
        public DateTime Date;
        public string Param;

        public Base_Settings()
        {
        }

        public Base_Settings(Session session) : base(session)
        {
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
