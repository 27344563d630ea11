/*
 * Persists an XPO record that ties a set_Imu to a user string, a date, a field name and an
 * arbitrary caption value, and turns the stored field name into display text.
 */
using System;
using DevExpress.Xpo;

namespace DalvoTia
{
    public class set_ImuHistory : XPObject
    {
        public string g_id;
        public String user;
        public DateTime date;
        public set_Imu imu;
        public string fieldname;
        public Object caption;

        public set_ImuHistory() { }
        public set_ImuHistory(Session session) : base(session) { }

        public override string ToString()
        {
            // A null caption shows as an empty string.
            return date.ToShortDateString() + " : " + imu + " " + fieldname + ", " + caption;
        }

        /// <summary>
        /// Only the field name CenaBalans maps to a Russian caption. Any other value, including
        /// null, matches no case and returns the empty string.
        /// </summary>
        public string GetFieldName()
        {
            string s = "";
            switch (fieldname) { 
                case "CenaBalans":
                    s = "Балансовая стоимость";
                    break;
            }
            return s;
        }
    }
}
