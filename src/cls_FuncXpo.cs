/*
 * Stores and reads named string settings as set_LocalSettings rows keyed by Name plus a user
 * string kept in FullName, and builds the program parameters from a fixed table of defaults
 * overridden by stored rows. It also checks whether a licence row's date has passed and finds the
 * list position of an object by comparing its Oid or g_id, read by reflection.
 * FillSettingsParameters first writes any missing defaults and then calls FillAppParam, so the
 * parameters it reads and the folders it creates reflect the stored values. A session passed in by
 * the caller is left open, and any session a method opens itself is disposed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace DalvoTia
{
    /// <summary>
    /// Функции работы с данными через Xpo: локальные настройки, лицензии, параметры программы
    /// </summary>
    public class cls_FuncXpo
    {
        /// <summary>
        /// Значение именованного параметра локальных настроек (set_LocalSettings; для пользователя user, если задан).
        /// Чтение возвращает сохраненное значение или value; flWrite записывает value, flSave сохраняет запись в базе.
        /// sess = null - локальная база программы; n и s1..s3 - не используются (одно значение - Value1).
        /// </summary>
        public string Get_LocalSettings_Param(Session sess, string name, string value, bool flWrite = false, bool flSave = false,
            int n = 1, string user = "", string s1 = "", string s2 = "", string s3 = "")
        {
            // With no session given, one is opened on the local database and disposed in finally;
            // a caller's session stays open, so saving and lifetime stay with the caller.
            Session session = sess ?? SOLRILIAGlobal.oXpo.Get_SessionLocal("");
            try
            {
                // The lookup treats a null user as empty, so passing null finds the common row
                // whose FullName is empty.
                set_LocalSettings ls = FindLocalSettings(session, name, user);
                // In read mode the default comes back when there is no row or its Value1 is null;
                // a stored "x" returns "x".
                if (!flWrite) return (ls == null || ls.Value1 == null) ? value : ls.Value1;

                // A new row gets a fresh Guid in g_id and the user in FullName (empty for null),
                // so the next lookup with the same name and user finds it.
                if (ls == null)
                    ls = new set_LocalSettings(session) { g_id = Guid.NewGuid().ToString(), Name = name, FullName = user ?? string.Empty };
                ls.Value1 = value;
                // Without flSave the value stays only in the session's object and reaches the
                // database only when that object is saved later.
                if (flSave) ls.Save();
                return value;
            }
            finally
            {
                if (sess == null) session.Dispose();
            }
        }

        private static set_LocalSettings FindLocalSettings(Session session, string name, string user)
        {
            // Only Name is filtered in the query; the user is matched in memory, with null and
            // empty treated as equal, and the first match wins.
            foreach (set_LocalSettings ls in new XPCollection<set_LocalSettings>(session, new BinaryOperator("Name", name)))
                if ((ls.FullName ?? string.Empty) == (user ?? string.Empty)) return ls;
            return null;
        }

        /// <summary>
        /// Индекс элемента списка, объект которого имеет тот же ключ (Oid, или g_id при flag), что и obj; -1 - нет
        /// (group - справочник списка, для выбора не нужен)
        /// </summary>
        public int Get_Index_of_Oid_or_g_id(IEnumerable items, object obj, int group, bool flag = false)
        {
            if (obj == null) return -1;
            object key = GetKey(obj, flag);
            int i = 0;
            foreach (object item in items)
            {
                // ComboBoxItem entries are compared by their Value, and other entries are compared
                // as they are.
                object o = item is ComboBoxItem ? ((ComboBoxItem)item).Value : item;
                // object.Equals compares boxed keys by value, so an item whose Oid is 5 matches an
                // obj whose Oid is 5.
                if (o != null && Equals(GetKey(o, flag), key)) return i;
                i++;
            }
            return -1;
        }

        /// <summary>
        /// То же для ImageComboBoxEdit
        /// </summary>
        public int Get_Index_of_Oid_or_g_id_img(IEnumerable items, object obj, int group, bool flag = false)
        {
            return Get_Index_of_Oid_or_g_id(items, obj, group, flag);
        }

        private static object GetKey(object o, bool flag)
        {
            try
            {
                // Reads a property or field named g_id or Oid; when the type has neither, the key
                // is null.
                return o.GetType().InvokeMember(flag ? "g_id" : "Oid", BindingFlags.GetProperty | BindingFlags.GetField, null, o, null);
            }
            catch (MissingMemberException)
            {
                return null;
            }
        }

        /// <summary>
        /// Лицензия действует, пока дата записи Base_Settings с именем name не раньше сегодняшней (системной) даты
        /// </summary>
        public bool CheckLicense(Session sess, string name, bool showMessage = false)
        {
            Session session = sess ?? SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
            try
            {
                // Only date parts are compared, so a row dated today still counts as valid and
                // expires after midnight; a missing row fails.
                Base_Settings bs = session.FindObject<Base_Settings>(new BinaryOperator("Name", name));
                if (bs != null && bs.Date.Date >= DateTime.Now.Date) return true;
            }
            finally
            {
                // The session is released before any message box is shown.
                if (sess == null) session.Dispose();
            }
            if (showMessage)
                XtraMessageBox.Show("Срок действия лицензии \"" + name + "\" истек.\nПродлите лицензию: Сервис - Продление лицензии.",
                    " Лицензия", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        // параметры программы (cls_AppParam) и их значения по умолчанию
        private static Dictionary<string, string> DefaultAppParams()
        {
            // Folder defaults are built on the program folder and end with a separator, e.g. base
            // folder plus "Out" plus separator.
            string dir = SOLRILIAGlobal.oApp.BaseDirectory + Path.DirectorySeparatorChar;
            // Each key here must also be read in FillAppParam; boolean values are kept as the text
            // "False" or "True".
            return new Dictionary<string, string>
            {
                { "TemplatesDir", dir + "Templates" + Path.DirectorySeparatorChar },
                { "OutDir", dir + "Out" + Path.DirectorySeparatorChar },
                { "TmpDir", dir + "tmp" + Path.DirectorySeparatorChar },
                { "FlLoging", bool.FalseString },
                { "Service_to_Updates", "http://127.0.0.1/Updates/ReestrImu.Update.xml" },
                { "Service_URL_Mess", "http://127.0.0.1/ServiceMessage.asmx" },
                { "Service_Xpo_Sync", "http://127.0.0.1/ServiceXpo.asmx" },
                { "Service_GetLicense", "http://127.0.0.1/GetLicense.asmx" },
                { "BudgetClassificationCodeAccrual", string.Empty },
                { "BudgetClassificationCodePayment", string.Empty },
                { "RoundingPenalties", bool.FalseString }
            };
        }

        /// <summary>
        /// Записать в локальные настройки недостающие параметры программы (значения по умолчанию), создать папки Out и tmp
        /// </summary>
        public void FillSettingsParameters()
        {
            using (Session session = SOLRILIAGlobal.oXpo.Get_SessionLocal(""))
            {
                // Only keys without a common row are written and saved, so values already stored,
                // including changed ones, are kept.
                foreach (KeyValuePair<string, string> p in DefaultAppParams())
                    if (FindLocalSettings(session, p.Key, string.Empty) == null)
                        Get_LocalSettings_Param(session, p.Key, p.Value, true, true);
            }
            // The parameters are read back after seeding, so the folders created come from the
            // stored OutDir and TmpDir.
            cls_AppParam ap = FillAppParam();
            Directory.CreateDirectory(ap.OutDir);
            Directory.CreateDirectory(ap.TmpDir);
        }

        /// <summary>
        /// Параметры программы из локальных настроек
        /// </summary>
        public cls_AppParam FillAppParam()
        {
            Dictionary<string, string> d = DefaultAppParams();
            using (Session session = SOLRILIAGlobal.oXpo.Get_SessionLocal(""))
            {
                // The keys are copied first because assigning through the indexer while
                // enumerating d.Keys would invalidate the enumerator.
                foreach (string key in new List<string>(d.Keys))
                    d[key] = Get_LocalSettings_Param(session, key, d[key]);
            }
            // Convert.ToBoolean accepts "True" or "False" in any letter case; any other stored
            // text throws FormatException.
            return new cls_AppParam
            {
                TemplatesDir = d["TemplatesDir"],
                OutDir = d["OutDir"],
                TmpDir = d["TmpDir"],
                FlLoging = Convert.ToBoolean(d["FlLoging"]),
                Service_to_Updates = d["Service_to_Updates"],
                Service_URL_Mess = d["Service_URL_Mess"],
                Service_Xpo_Sync = d["Service_Xpo_Sync"],
                Service_GetLicense = d["Service_GetLicense"],
                BudgetClassificationCodeAccrual = d["BudgetClassificationCodeAccrual"],
                BudgetClassificationCodePayment = d["BudgetClassificationCodePayment"],
                RoundingPenalties = Convert.ToBoolean(d["RoundingPenalties"])
            };
        }
    }
}
