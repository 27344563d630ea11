/*
 * Persistent field row of a print settings set: its owner, a tag, a variable name and format data.
 */
using System;
using System.Xml.Serialization;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;

namespace DalvoTia
{
    public class set_PrintSettingsFields : XPObject
    {
        /// <summary>
        /// Pairs by the shared name with the PrintSettingsFields collection of set_PrintSettings.
        /// </summary>
        [Association("Fields-PrintSettings")]
        public set_PrintSettings PrintSettings;
        public set_TagList Tag;
        public String VarName;
        public String FormatName;
        public string FormatValue;

        public set_PrintSettingsFields() : base() { }
        public set_PrintSettingsFields(DevExpress.Xpo.Session session) : base(session) { }
    }
}
