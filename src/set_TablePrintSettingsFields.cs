/*
 * Persistent field row of a table print settings set: its owner, a numeric position, a tag and
 * format data.
 */
using System;
using System.Xml.Serialization;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;

namespace DalvoTia
{
    public class set_TablePrintSettingsFields : XPObject
    {
        #region persist


        /// <summary>
        /// This reference is the many side of the Fields-TablePrintSettings association. The
        /// owner's TablePrintSettingsFields collection lists the rows that point to it.
        /// </summary>
        [Association("Fields-TablePrintSettings")]
        public set_TablePrintSettings TablePrintSettings;

        public int NumPosition;

        public set_TagList Tag;

        public String FormatName;

        public string FormatValue;

        #endregion
        #region constructors

        public set_TablePrintSettingsFields() : base() { }
        public set_TablePrintSettingsFields(DevExpress.Xpo.Session session) : base(session) { }
        #endregion
    }
}
