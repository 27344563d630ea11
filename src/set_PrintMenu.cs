/*
 * Persistent print menu entry: a name, a template, an image index, two flags, and references to a
 * print place and to print settings.
 */
using System;
using System.Xml.Serialization;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;

namespace DalvoTia
{
    public class set_PrintMenu : XPObject
    {
        public String Name;
        public String Template;
        public int ImageIndex;
        public bool fl_visible;
        public bool fl_def;

        public set_PrintPlace PrintPlace;
        public set_PrintSettings PrintSettings;
        /// <summary>
        /// Three separate references of one type, each with its own key column. None has an
        /// Association, so the referenced objects get no back-collection.
        /// </summary>
        public set_TablePrintSettings TablePrintSettings1;
        public set_TablePrintSettings TablePrintSettings2;
        public set_TablePrintSettings TablePrintSettings3;

        public set_PrintMenu() : base() { }

        public set_PrintMenu(DevExpress.Xpo.Session session) : base(session) { }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
