/*
 * Persistent XPO class for a named format with a comment. XPObject supplies an integer Oid key,
 * and the public fields are stored as columns.
 */
using System;
using System.Xml.Serialization;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;

namespace DalvoTia
{
    public class set_FormatList : XPObject
    {
        public String FormatName;
        public String Comment;

        public set_FormatList() : base() { }
        public set_FormatList(DevExpress.Xpo.Session session) : base(session) { }

        public override string ToString()
        {
            return this.FormatName;
        }
    }
}
