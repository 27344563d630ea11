/*
 * Persistent table print settings set with a code, a name and a comment, owning its field rows
 * through a one-to-many association.
 */
using System.Xml.Serialization;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;

namespace DalvoTia
{
    public class set_TablePrintSettings : XPObject
    {
        public string Kod;
        public string Name;
        public string Comment;

        public set_TablePrintSettings() : base() { }

        public set_TablePrintSettings(DevExpress.Xpo.Session session) : base(session) { }

        /// <summary>
        /// Must use the same association name as set_TablePrintSettingsFields.TablePrintSettings,
        /// and the GetCollection argument must equal the property name.
        /// </summary>
        [Association("Fields-TablePrintSettings", typeof(set_TablePrintSettingsFields))]
        public XPCollection<set_TablePrintSettingsFields> TablePrintSettingsFields
        {
            get
            {
                return GetCollection<set_TablePrintSettingsFields>("TablePrintSettingsFields");
            }
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
