/*
 * Persistent XPO model for reports. set_TypeReport describes a kind of report with a visibility
 * flag. set_Report holds one header with year, month, INNBalansoderjatel, INNOrg, the creating
 * user's name and the send and get dates. set_ReportDetails rows each point back to a set_Report.
 * set_ReportDetailsNedvijImu and set_ReportDetailsDvijImu extend a row with values that mirror
 * set_ImuNeDvij and set_ImuDvij fields, held as plain columns rather than references.
 */
using System;
using DevExpress.Xpo;

namespace DalvoTia
{
    public class set_TypeReport : XPObject
    {
        public string g_id;
        public int Index;
        public string Name;
        /// <summary>
        /// fl_visible starts false on each new instance.
        /// </summary>
        public bool fl_visible = false;
        public int EnumTypeReport;
        
        public set_TypeReport() { }
        public set_TypeReport(Session session) : base(session) { }

        public override string ToString()
        {
            return Name;
        }
    }
    public class set_Report : XPObject
    {
        public string g_id;
        public int Year;
        public int Month;
        /// <summary>
        /// EnTypeReport is an int stored beside the TypeReport reference, and nothing in this class
        /// keeps the two consistent.
        /// </summary>
        public int EnTypeReport;
        public string Name;
        public string INNBalansoderjatel;
        public string INNOrg;
        public string UserNameCreate;
        public DateTime DateCreate;
        public DateTime DateSend;

        [Size(254)]
        public string Comment;

        public set_TypeReport TypeReport;
        public set_Kontragent Balansoderjatel;

        public DateTime DateGet;
        public set_User UserGet;
        
        public set_Report() { }
        public set_Report(Session session) : base(session) { }

        public override string ToString()
        {
            return Name;
        }
    }
    public class set_ReportDetails : XPObject
    {
        public int Index;
        public string Kod;
        public string Name;
        [Size(254)]
        public string Comment;

        /// <summary>
        /// Report is a plain reference with no Association, so set_Report exposes no collection of
        /// its rows.
        /// </summary>
        public set_Report Report;

        public set_ReportDetails() { }
        public set_ReportDetails(Session session) : base(session) { }
    }
    public class set_ReportDetailsNedvijImu : set_ReportDetails
    {
        public string NumReestr;
        /// <summary>
        /// DateReestrIn and DateReestrOut are non-nullable here, unlike on set_Imu, so a row cannot
        /// hold null for them.
        /// </summary>
        public DateTime DateReestrIn;
        public DateTime DateReestrOut;
        public string KadastrNumber;
        public decimal Area;
        public string Adres;
        public decimal CenaKadastr;
        public decimal CenaBalans;
        public decimal CenaOstat;
        /// <summary>
        /// PodRazdelImu is text rather than a set_PodRazdelImu reference, so the row keeps the
        /// string it was given even if that object later changes.
        /// </summary>
        public string PodRazdelImu;
        
        public set_ReportDetailsNedvijImu() { }
        public set_ReportDetailsNedvijImu(Session session) : base(session) { }
    }
    public class set_ReportDetailsDvijImu : set_ReportDetails
    {
        public string NumReestr;
        public DateTime DateReestrIn;
        public DateTime DateReestrOut;
        public string InventNumber;
        public string Adres;
        public int Kolvo;
        public decimal CenaBalans;
        public decimal CenaOstat;
        public string PodRazdelImu;

        public set_ReportDetailsDvijImu() { }
        public set_ReportDetailsDvijImu(Session session) : base(session) { }
    }
}
