/*
 * Persistent print settings set with a code and a name, owning a collection of field rows through
 * a one-to-many association.
 */
using System.Xml.Serialization;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;

namespace DalvoTia
{
    public class set_PrintSettings : XPObject
    {
        public string Kod;
        public string Name;

        public set_PrintSettings() : base() { }

        public set_PrintSettings(DevExpress.Xpo.Session session) : base(session) { }

        /// <summary>
        /// The association name must match the one on set_PrintSettingsFields.PrintSettings, and
        /// the GetCollection argument must equal the property name.
        /// </summary>
        [Association("Fields-PrintSettings", typeof(set_PrintSettingsFields))]
        public XPCollection<set_PrintSettingsFields> PrintSettingsFields
        {
            get
            {
                return GetCollection<set_PrintSettingsFields>("PrintSettingsFields");
            }
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
