// Stand-in of the program's web data store (web mode): its server is not available here.
using DevExpress.Xpo.DB;

namespace DalvoTia
{
    /// <summary>
    /// Хранилище данных XPO через web-сервис (режим WebSessionFlag). Сервер этого режима здесь недоступен:
    /// сеанс над этим хранилищем сообщает, что хранилище недоступно.
    /// </summary>
    public class AldatixWebDataStore : IDataStore
    {
        public AldatixWebDataStore(string url)
        {
            Url = url;
        }

        /// <summary>
        /// Адрес web-сервиса
        /// </summary>
        public string Url { get; private set; }

        public AutoCreateOption AutoCreateOption { get { return AutoCreateOption.None; } }
    }
}
