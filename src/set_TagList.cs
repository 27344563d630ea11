/*
 * Persistent tag entry linking a tag name to a table name, field name and field type, with a
 * comment. ToString shows the tag name.
 */
using System.Xml.Serialization;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;

namespace DalvoTia
{
    public class set_TagList : XPObject
    {
        public string TagName;
        public string TableName;
        public string TableFieldName;
        public string Comment;
        public string FieldType;

        public set_TagList() : base() { }
        public set_TagList(DevExpress.Xpo.Session session) : base(session) { }

        public override string ToString()
        {
            return this.TagName;
        }
    }
}
