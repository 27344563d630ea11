/*
 * Persistent XPO model around set_Zumo, a record that links a set_Org, a set_AdresZumo, several
 * set_SprZumo values and a set of numbers and dates, and that may point to a set_Imu through
 * Property. set_UchZumo and set_UchZumoHistory extend it, with the history adding a user, a date
 * and vlad text. set_VladZumo ties a set_PeopleZumo to a set_UchZumo with its own registration and
 * stop details. set_AdresZumo supplies the name text that set_Zumo's ToString shows.
 */
using System;
using DevExpress.Xpo;

namespace DalvoTia
{
    public class set_SprZumo : XPObject
    {
        public string guid;
        public string kod;
        public string name;
        public string info;
        public string type;

        public set_SprZumo() { }
        public set_SprZumo(Session session) : base(session) { }

        /// <summary>
        /// Records whose type equals "edizm" show info, and every other type, including null, shows
        /// name.
        /// </summary>
        public override string ToString()
        {
            if (type == "edizm")
                return info;
            else
                return name;
        }
    }
    public class set_Zumo : XPObject
    {
        public string guid;
        public set_Org org;
        public set_SprZumo form;

        public int num;
        public string kadnum;
        public DateTime date1;
        public set_SprZumo status;

        public set_AdresZumo adres;

        public set_SprZumo katzem;
        public set_SprZumo razr;
        public bool jilstr;
        public bool indstr;
        public double stavka;
        public string orname;
        public int orrast;
        public set_SprZumo oredizm;
        public set_SprZumo ornapr;
        public string oropr;
        public string dkk;
        
        public double zempl;
        public set_SprZumo zemedizm;
        public string prim;
        public double kadstoim;
        public DateTime datestoim;
        public set_SprZumo formsob;

        /// <summary>
        /// Property is hidden from design-time member lists. Its setter goes through
        /// SetPropertyValue, so assigning a set_Imu raises change notification. There is no
        /// association, so set_Imu holds no collection of these records.
        /// </summary>
        [MemberDesignTimeVisibility(false)]
        public set_Imu Property
        {
            get { return fProperty; }
            set { SetPropertyValue<set_Imu>("Property", ref fProperty, value); }
        }
        private set_Imu fProperty;

        public set_Zumo() { }
        public set_Zumo(Session session) : base(session) { }

        public override string ToString()
        {
            // Returns empty text when adres is not set; the subclasses below repeat
            // this.
            return adres != null ? adres.ToString() : string.Empty;
        }
    }
    public class set_UchZumo : set_Zumo
    {
        public set_UchZumo() { }
        public set_UchZumo(Session session) : base(session) { }
        public override string ToString()
        {
            return adres != null ? adres.ToString() : string.Empty;
        }
    }
    public class set_UchZumoHistory : set_Zumo
    {
        public set_User user;
        public DateTime date;
        public string vlad;

        public set_UchZumoHistory() { }
        public set_UchZumoHistory(Session session) : base(session) { }
        public override string ToString()
        {
            return adres != null ? adres.ToString() : string.Empty;
        }
    }

    public class set_PeopleZumo : XPObject
    {
        public string guid;
        public int kod;
        public bool fizur;
        public string inn;
        public string name;
        
        public string kpp;

        public string namef;
        public string names;
        public string namet;

        public set_SprZumo pasport;
        public string pasnum;
        public DateTime pasdate;
        public string paskem;
        
        public DateTime death;
        public set_AdresZumo adres;
        public string podr;
        public string prim;

        public set_PeopleZumo() { }
        public set_PeopleZumo(Session session) : base(session) { }

        /// <summary>
        /// When fizur is true, the method joins names, namef and namet with single spaces, and null
        /// parts become empty, which leaves extra spaces. Otherwise it returns name.
        /// </summary>
        public override string ToString()
        {
            if(fizur)
                return names + " " + namef + " " + namet;
            else
                return name;
        }
    }
    public class set_VladZumo : XPObject
    {
        public string guid;
        /// <summary>
        /// p and uch are plain references without an Association, so neither set_PeopleZumo nor
        /// set_UchZumo lists its set_VladZumo records.
        /// </summary>
        public set_PeopleZumo p;
        public set_UchZumo uch;

        public double dolch;
        public double dolzn;
        public set_SprZumo pravo;

        public DateTime regdate;
        public string docnum;
        public DateTime docdate;
        public string docprav;

        /// <summary>
        /// The stop fields and death are non-nullable DateTime and start at DateTime.MinValue on a
        /// new object.
        /// </summary>
        public DateTime stopdate;
        public string stopdocnum;
        public DateTime stopdocdate;
        public string stopdocname;

        public DateTime death;

        public set_VladZumo() { }
        public set_VladZumo(Session session) : base(session) { }
    }

    public class set_AdresZumo : XPObject
    {
        public string guid;
        /// <summary>
        /// street_guid is a string, not a reference, so XPO does not check that it matches an
        /// existing record.
        /// </summary>
        public string street_guid;
        public string house;
        public string flat;
        public string name;

        public set_AdresZumo() { }
        public set_AdresZumo(Session session) : base(session) { }

        public override string ToString()
        {
            return name;
        }
    }
}
