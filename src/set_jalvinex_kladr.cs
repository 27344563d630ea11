/*
 * Persistent XPO rows linked into a tree by a parent guid string, with GetAdres walking that chain
 * upward to build address text. set_Regions formats its short and formal names, choosing their
 * order by the short name.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace DalvoTia
{
    public class set_Kladr : XPObject
    {
        public string guid;
        public string id;
        public string code;
        public string name;
        public string offname;
        public string okato;
        public string oktmo;
        public string parent;
        public string shortname;
        public string indeks;
        public int lvl;

        public set_Kladr() { }
        public set_Kladr(Session session) : base(session) { }

        /// <summary>
        /// Finds the row whose guid equals id and writes its "shortname name". If the row has a
        /// parent, the method recurses with the parent guid and the same session, and each level
        /// prepends its text and a comma. For example, leaf L under P gives "P, L". On the
        /// outermost call (sess null) the incoming o_s is discarded. If id is not found, o_s is
        /// returned unchanged. Only the arguments are used, not this instance's fields.
        /// </summary>
        public string GetAdres(string id, string o_s, Session sess)
        {
            bool pom = false;
            if (sess == null)
            {
                pom = true;
                // The session comes from SOLRILIAGlobal.oXpo.Get_SessionLocal and belongs to this
                // call, which pom records.
                sess = SOLRILIAGlobal.oXpo.Get_SessionLocal("");
            }

            // The using disposes sess only in the call that opened it; passed-in sessions,
            // including those received by recursive calls, are left to their owner.
            using (pom ? sess : null)
            {
                set_Kladr s_k = (set_Kladr)sess.FindObject(typeof(set_Kladr), new BinaryOperator("guid", id), false);
                if (s_k != null) { 
                    if (pom) o_s = s_k.shortname.Trim() + " " + s_k.name.Trim();
                    else o_s = s_k.shortname.Trim() + " " + s_k.name.Trim() + ", " + o_s;

                    if (s_k.parent.Trim() != string.Empty) o_s = GetAdres(s_k.parent, o_s, sess);
                    // Disconnect runs only in the call that opened the session, after the
                    // recursion has returned.
                    if (pom) sess.Disconnect();
                }
            }
            return o_s;
        }
        public override string ToString()
        {
            // A shortname of "Чувашия" gets fixed text. Otherwise the method shows name and
            // shortname with trailing spaces removed, so "X  " and "г " give "X (г)".
            if(shortname.Trim()== "Чувашия")
                return "Чувашская (Респ)";
            else
                return name.TrimEnd() + " (" + shortname.TrimEnd() + ")";
        }
    }
    public class set_Regions : XPObject
    {
        public string aoguid;
        public string formalname;
        public string shortname;
        public string shortcode;
        public bool beingused;
        public bool bydefault;

        public set_Regions() { }
        public set_Regions(Session session) : base(session) { }

        public override string ToString()
        {
            string key;
            // Респ and г go before the formal name, giving "Респ X". Any other shortname except
            // Чувашия goes after it, giving "X обл".
            if (shortname.Trim() == "Респ" || shortname.Trim() == "г")
            {
                key = shortname.Trim() + " " + formalname.Trim();
            }
            else if (shortname.Trim() == "Чувашия")
                key = "Чувашская Республика";
            else
                key = formalname.Trim() + " " + shortname.Trim();

            return key;
        }
    }
}
