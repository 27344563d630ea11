/*
 * Persistent print place with a name, an integer EnumPrintPlace code and a default flag. ToString
 * shows the name, for example in lookups.
 */
using System;
using System.Xml.Serialization;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;

namespace DalvoTia
{
    public class set_PrintPlace : XPObject
    {
        public String Name;

        public int EnumPrintPlace;

        public bool fl_def;

        public set_PrintPlace() : base() { }

        public set_PrintPlace(DevExpress.Xpo.Session session) : base(session) { }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
