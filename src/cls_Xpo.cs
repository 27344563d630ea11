/*
 * Creates and caches DevExpress XPO sessions for a local database and for an SQL server or a web
 * service, and turns XPO collections and views into DataTables. Two fields hold sessions that
 * callers supply from outside. Each getter returns its stored session while it is connected;
 * otherwise it builds a new session from its argument, or from the stored connection string or
 * service URL when the argument is empty. WebSessionFlag decides whether the SQL-side getters go
 * through a database connection provider or through the web data store. User and Org can be
 * re-read into any session by their Oid, and GetObjectProperties lists the dotted property paths
 * of a persistent class.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;
using DXReestrImu;
using System.ComponentModel;
using DevExpress.Utils;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using System.Data.SqlClient;
using System.Collections;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.Xpo.DB;
using System.Reflection;
using DevExpress.Xpo.Metadata;

namespace DalvoTia
{
    internal class cls_Xpo
    {
        /// <summary>
        /// Set through SetSessionStoreLocal. Get_SessionLocal hands it out only while IsConnected
        /// is true, and DisconnectSessionStoreLocal disconnects it and clears it.
        /// </summary>
        private DevExpress.Xpo.Session _SessionStoreLocal;   /* основная сессия для работы с таблицами пользователей */
        /// <summary>
        /// One cache shared by all three SQL-side getters. Each returns it while it is connected
        /// unless fl_new_sess is true. Sessions those getters build are not stored here.
        /// </summary>
        private DevExpress.Xpo.Session _SessionStoreSQL;  /* элементарная сессия для синхронизации */

        public cls_Xpo()
        {
            // Both caches start empty, so the first getter call builds a session.
            // Connection_stringSQL and Connection_stringLocal are not set here.
            SetSessionStoreLocal(null);
            SetSessionStoreSQL(null);
            Service_URL_Xpo = string.Empty;
            WebSessionFlag = false;
            User = null;
            Org = null;
        }

        /// <summary>
        /// Признак web соединения
        /// </summary>
        public bool WebSessionFlag { get; set; }

        /// <summary>
        /// Строка подключения к БД SQL-Server
        /// </summary>
        public string Connection_stringSQL { get; set; }

        /// <summary>
        /// Строка подключения к локальной БД xpo
        /// </summary>
        public string Connection_stringLocal { get; set; }

        /// <summary>
        /// Пути к web - серверу
        /// </summary>
        public string Service_URL_Xpo { get; set; }

        /// <summary>
        /// Установить локальную сессию хранения
        /// </summary>
        /// <param name="sessionStore"></param>
        public void SetSessionStoreLocal(DevExpress.Xpo.Session sessionStore)
        {
            _SessionStoreLocal = sessionStore;
        }

        /// <summary>
        /// Установить сессию хранения SQL
        /// </summary>
        /// <param name="sessionStore"></param>
        public void SetSessionStoreSQL(DevExpress.Xpo.Session sessionStore)
        {
            _SessionStoreSQL = sessionStore;
        }

        /// <summary>
        /// очистить сессию хранения
        /// </summary>
        public void DisconnectSessionStoreLocal()
        {
            if (_SessionStoreLocal != null)
            {
                // The session is disconnected before the field is cleared. A second call does
                // nothing because the field is then null.
                _SessionStoreLocal.Disconnect();
                _SessionStoreLocal = null;
            }
        }

        /// <summary>
        /// Имя пользователя в конфигурации
        /// </summary>
        public set_User User { get; set; }

        /// <summary>
        /// Имя организации в конфигурации
        /// </summary>
        public set_Org Org { get; set; }

        /// <summary>
        /// Текущий пользователь
        /// </summary>
        /// <param name="sess"></param>
        /// <returns></returns>
        public set_User GetUserBySession(DevExpress.Xpo.Session sess)
        {
            // Needs User to be set. The lookup by Oid returns the user object that belongs to
            // sess, so it can be referenced by other objects of that session. The true argument
            // makes XPO read it from the store even if it is cached.
            return sess.GetObjectByKey<set_User>(User.Oid, true);
        }

        /// <summary>
        /// Organization для конфигурации
        /// </summary>
        /// <param name="sess"></param>
        /// <returns></returns>
        public set_Org GetOrgBySession(DevExpress.Xpo.Session sess)
        {
            // Works the same way for Org, which must be set first.
            return sess.GetObjectByKey<set_Org>(Org.Oid, true);
        }

        /// <summary>
        /// Wraps the typed collection in a non-generic XPCollection and converts it with the
        /// overload below.
        /// </summary>
        public DataTable XPCollectionToDataTable<T>(XPCollection<T> xpCollection) where T : IXPObject
        {
            return XPCollectionToDataTable(new XPCollection(xpCollection));
        }

        public DataTable XPCollectionToDataTable(XPCollection xpCollection)
        {
            DataTable res = new DataTable();
            DataRow addingRow;
            DataColumn addingColumn;
            Type mt = typeof(string);
            int count = 0;
            // Builds one column per persistent property, named after it. DataColumn cannot hold
            // Nullable types, so an int? property becomes an int column. A reference property gets
            // a column typed as the referenced class.
            foreach (XPMemberInfo xpMemberInfo in xpCollection.ObjectClassInfo.PersistentProperties)
            {
                addingColumn = new DataColumn(xpMemberInfo.Name, Nullable.GetUnderlyingType(xpMemberInfo.MemberType) ?? xpMemberInfo.MemberType);
                addingColumn.AllowDBNull = true;
                res.Columns.Add(addingColumn);
                count++;
            }
            // Each row is filled by looking up every column name among the object's runtime
            // properties, so column and value stay paired by name.
            foreach (object xpObject in xpCollection)
            {
                addingRow = res.NewRow();
                for (int i = 0; i < count; i++)
                {
                    PropertyDescriptor pd = ((ICustomTypeDescriptor)xpObject).GetProperties()[res.Columns[i].ColumnName];
                    // A null value, such as an unset reference, is stored as DBNull.Value, which
                    // AllowDBNull permits.
                    if (pd.GetValue(xpObject) == null) addingRow[i] = DBNull.Value;
                    else
                    {
                        mt = xpObject.GetType();
                        addingRow[i] = pd.GetValue(xpObject);
                    }
                }

                res.Rows.Add(addingRow);
            }
            return res;
        }

        /// <summary>
        /// Converts a view by the same by-name lookup. Its columns come from the view's properties,
        /// not from class metadata.
        /// </summary>
        public DataTable XPViewToDataTable(XPView xpView)
        {
            DataTable res = new DataTable();
            DataRow addingRow;
            DataColumn addingColumn;
            int count = 0;
            foreach (ViewProperty vp in xpView.Properties)
            {
                // Column types come from the first record; an empty view gets object columns.
                PropertyDescriptor pd = xpView.Count > 0 ? ((ICustomTypeDescriptor)xpView[0]).GetProperties()[vp.Name] : null;
                addingColumn = new DataColumn(vp.Name, pd != null ? pd.PropertyType : typeof(object));
                addingColumn.AllowDBNull = true;
                res.Columns.Add(addingColumn);
                count++;
            }
            foreach (ViewRecord xpObject in xpView)
            {
                addingRow = res.NewRow();
                for (int i = 0; i < count; i++)
                {
                    // Reads each record by column name, so values follow the order of the view's
                    // properties. A null value becomes DBNull.
                    PropertyDescriptor pd = ((ICustomTypeDescriptor)xpObject).GetProperties()[res.Columns[i].ColumnName];
                    if (pd.GetValue(xpObject) == null) addingRow[i] = DBNull.Value;
                    else addingRow[i] = pd.GetValue(xpObject);
                }

                res.Rows.Add(addingRow);
            }
            return res;
        }

        /// <summary>
        /// Сессия для локальных баз
        /// </summary>
        /// <param name="conn_string"></param>
        /// <returns></returns>
        public DevExpress.Xpo.Session Get_SessionLocal(string conn_string = "")
        {
            // Reuses the stored session only while it is connected. Otherwise every call builds a
            // new session that is not stored, so the caller owns it.
            if (_SessionStoreLocal != null && _SessionStoreLocal.IsConnected)
            {
                return _SessionStoreLocal;
            }
            else
            {
                // An empty argument falls back to Connection_stringLocal. AutoCreateOption.None
                // keeps XPO from creating or altering tables in that database.
                var myODB = new DevExpress.Xpo.SimpleDataLayer(XpoDefault.GetConnectionProvider(conn_string == string.Empty ? Connection_stringLocal : conn_string, DevExpress.Xpo.DB.AutoCreateOption.None));
                Session session = new Session(myODB);
                return session;
            }
        }

        /// <summary>
        /// Сессия для сервера БД SQL
        /// </summary>
        /// <param name="url_or_connectionstring"></param>
        /// <param name="fl_new_sess"></param>
        /// <returns></returns>
        public DevExpress.Xpo.Session GetSessionThreadSafeDataLayer(string url_or_connectionstring = "", bool fl_new_sess = false)
        {
            // When fl_new_sess is true, a fresh session is always built, even if the cached one is
            // connected.
            if (_SessionStoreSQL != null && _SessionStoreSQL.IsConnected && fl_new_sess == false)
            {
                return _SessionStoreSQL;
            }
            else
            {
                // The thread-safe layer is given its class dictionary from XpoTypesInfoHelper.
                XPDictionary xPDictionary = XpoTypesInfoHelper.GetXpoTypeInfoSource().XPDictionary;
                IDataStore dataStore = WebSessionFlag ? null : XpoDefault.GetConnectionProvider(url_or_connectionstring == string.Empty ? Connection_stringSQL : url_or_connectionstring, DevExpress.Xpo.DB.AutoCreateOption.None);
                // In web mode the argument is read as a service URL, and an empty one falls back
                // to Service_URL_Xpo. No SQL provider is made in that mode.
                if (WebSessionFlag)
                {
                    dataStore = new AldatixWebDataStore(url_or_connectionstring == string.Empty ? Service_URL_Xpo : url_or_connectionstring);
                }
                // A ThreadSafeDataLayer can be shared by sessions on different threads.
                ThreadSafeDataLayer threadSafeDataLayer = new ThreadSafeDataLayer(xPDictionary, dataStore);
                // LockingOption.None turns off the optimistic lock check on save.
                // TrackPropertiesModifications makes updates write only the properties that
                // changed.
                Session session = new Session(threadSafeDataLayer) { LockingOption = LockingOption.None, TrackPropertiesModifications = true };
                return session;
            }
        }

        /// <summary>
        /// Элементарная сессия
        /// </summary>
        /// <param name="url_or_connectionstring"></param>
        /// <param name="fl_new_sess"></param>
        /// <returns></returns>
        public DevExpress.Xpo.Session GetSessionSimpleDataLayer(string url_or_connectionstring = "", bool fl_new_sess = false)
        {
            // Uses the same cache rule as GetSessionThreadSafeDataLayer.
            if (_SessionStoreSQL != null && _SessionStoreSQL.IsConnected && fl_new_sess == false)
            {
                return _SessionStoreSQL;
            }
            else
            {
                XPDictionary xPDictionary = XpoTypesInfoHelper.GetXpoTypeInfoSource().XPDictionary;
                IDataStore dataStore = WebSessionFlag ? null : XpoDefault.GetConnectionProvider(url_or_connectionstring == string.Empty ? Connection_stringSQL : url_or_connectionstring, DevExpress.Xpo.DB.AutoCreateOption.None);
                if (WebSessionFlag)
                {
                    dataStore = new AldatixWebDataStore(url_or_connectionstring == string.Empty ? Service_URL_Xpo : url_or_connectionstring);
                }
                // Differs from GetSessionThreadSafeDataLayer only in building a SimpleDataLayer,
                // which is meant for use from one thread at a time.
                SimpleDataLayer simpleDataLayer = new SimpleDataLayer(xPDictionary, dataStore);
                Session session = new Session(simpleDataLayer) { LockingOption = LockingOption.None, TrackPropertiesModifications = true };
                return session;
            }
        }

        /// <summary>
        /// Сессия для синхронизации данных через web-server
        /// </summary>
        /// <param name="url_or_connectionstring"></param>
        /// <param name="fl_new_sess"></param>
        /// <returns></returns>
        public DevExpress.Xpo.Session Get_SessionSync(string url_or_connectionstring = "", bool fl_new_sess = false)
        {
            // Uses the same cache check. Unlike the other SQL-side getters, it builds no explicit
            // class dictionary.
            if (_SessionStoreSQL != null && _SessionStoreSQL.IsConnected && fl_new_sess == false) return _SessionStoreSQL;
            if (WebSessionFlag)
            {
                // In web mode the argument is a service URL, and an empty one falls back to
                // Service_URL_Xpo.
                var myODB = new DevExpress.Xpo.SimpleDataLayer(new AldatixWebDataStore(url_or_connectionstring == string.Empty ? this.Service_URL_Xpo : url_or_connectionstring));
                Session session = new Session(myODB);
                return session;
            }
            else
            {
                string conn = url_or_connectionstring == string.Empty ? Connection_stringSQL : url_or_connectionstring;
                // In direct mode, XpoDefault.GetDataLayer builds both the provider and the layer
                // from the connection string, which falls back to Connection_stringSQL. No schema
                // is created.
                IDataLayer dataLayer = XpoDefault.GetDataLayer(conn, DevExpress.Xpo.DB.AutoCreateOption.None);
                DevExpress.Xpo.Session session = new Session(dataLayer);
                return session;
            }
        }

        /// <summary>
        /// Lists the dotted paths of persistent members reachable from classInfo. A null class
        /// gives an empty array.
        /// </summary>
        public string[] GetObjectProperties(XPClassInfo classInfo)
        {
            if (classInfo != null)
                return GetObjectProperties(classInfo, new System.Collections.ArrayList());
            else
                return new string[0];
        }

        /// <summary>
        /// Recursive worker. processed holds the classes already expanded in this walk, which ends
        /// cycles. Example: class A has Name and a reference B, and B has Code and a reference back
        /// to A. The result is Name, B, B.Code, B.A; because A is already processed, B.A gets no
        /// nested paths. A class reached by a second route is not expanded again either.
        /// </summary>
        public string[] GetObjectProperties(XPClassInfo xpoInfo, System.Collections.ArrayList processed)
        {
            if (processed.Contains(xpoInfo)) return new string[0];
            processed.Add(xpoInfo);

            System.Collections.ArrayList result = new System.Collections.ArrayList();
            // persistent properties (incl. references objects)
            foreach (XPMemberInfo prop in xpoInfo.PersistentProperties)
                if (!(prop is DevExpress.Xpo.Metadata.Helpers.ServiceField) && prop.IsPersistent)
                {
                    // Service fields are skipped. Each other persistent property is listed by
                    // name, and a reference is also expanded with its name as prefix.
                    result.Add(prop.Name);
                    if (prop.ReferenceType != null)
                    {
                        string[] nested = GetObjectProperties(prop.ReferenceType, processed);
                        foreach (string np in nested) result.Add(string.Format("{0}.{1}", prop.Name, np));
                    }  // detect reference types
                }

            // collections
            foreach (XPMemberInfo collProp in xpoInfo.CollectionProperties)
            {
                // Collections add only prefixed paths of their element class, never the collection
                // name itself.
                string[] nested = GetObjectProperties(collProp.CollectionElementType, processed);
                foreach (string np in nested) result.Add(string.Format("{0}.{1}", collProp.Name, np));
            }

            // ArrayList.ToArray with a type argument yields an array that the cast turns into
            // string[].
            return result.ToArray(typeof(string)) as string[];
        }
    }
}
